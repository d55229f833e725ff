/*
 * Declares the control fields and cleanup for a Windows Forms form that works with the C1FlexGrid
 * grid and with worker threads. The fields hold references to grids, tabs, buttons, check boxes,
 * radio buttons, labels, scroll bars, a numeric up-down, a context menu and a UI timer, along with
 * a parent form reference and two thread references. Dispose releases the components container
 * before letting the base form release itself.
 */
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Threading;

namespace SELNEFEN
{
	public partial class FrmPosition : System.Windows.Forms.Form
	{
        /// <summary>
        /// Holds a FrmMain instance; it stays null until something assigns it, so code that uses it
        /// must expect null before then.
        /// </summary>
        private FrmMain m_pParent;

        /// <summary>
        /// Both thread references start out null; m_MoveTestThread gets the same default
        /// implicitly, so code must check for null before touching either thread.
        /// </summary>
        private Thread m_MonitorThread = null;
        private Thread m_MoveTestThread;

        /// <summary>
        /// Grid from the C1.Win.C1FlexGrid namespace; the form also holds a second one,
        /// flgdProgram.
        /// </summary>
        private C1FlexGrid flgdData;
        private GroupBox frmOperation;
        private GroupBox framMove;
        public Label label3;
        public Label lblCompleteNo;
        public TabControl SSTab1;
        public TabPage tabPage1;
        public CheckBox chkTimerUse;
        public GroupBox frmTimer;
        public TextBox txtTimer;
        public Label lblTimer;
        public Button cmdTmpStop;
        public CheckBox chkRepeat;
        public RadioButton optSelectMode_Step;
        public RadioButton optSelectMode_Continue;
        public Button cmdDataClear;
        public Button cmdMove;
        public Button cmdStop;
        public TabPage tabPage2;
        public CheckBox chkTimerUse2;
        public Label lblRepMovEnd;
        public Label lblRepMovStart;
        public Label lblStartPosiNo;
        public Label lblEndPosiNo;
        /// <summary>
        /// These two fields are horizontal scroll bars despite their names, so their Value is
        /// limited to the Minimum to Maximum range.
        /// </summary>
        private System.Windows.Forms.HScrollBar updownEndPosiNo;
        private System.Windows.Forms.HScrollBar updownStartPosiNo;
        public CheckBox chkRepeat2;
        public Button cmdSelectMove;
        public GroupBox framMoveWay;
        public RadioButton rdoMoveWay_Single;
        public RadioButton rdoMoveWay_Continue;
        public Button cmdTempStop2;
        public GroupBox framTimer2;
        public TextBox txtTimer2;
        public Label lblTimer2;
        public Button cmdStop2;
        public Button cmdHome;
        public Label lblCurrentPos1;
        private GroupBox groupBox2;
        public Label label10;
        public Label label9;
        public Label label8;
        public Label label6;
        public Label label4;
        public Label label1;
        public Label lblCurrentPos4;
        public Label lblCurrentPos3;
        public Label lblCurrentPos2;
        private Label lblMoveTestAcc;
        private Label lblMoveTestVel;
        private Button btnMoveTestSpeed;
        public Label label14;
        public Label label13;
        private GroupBox frmTeaching;
        private GroupBox grpAxis1;
        public PictureBox imgHomeGreen1;
        public PictureBox imgHomeWhite;
        public Label lblTeachingPos1;
        public Label label15;
        public Button cmdJOG_Fwd1;
        public Button cmdJOG_Bck1;
        private GroupBox grpAxis4;
        public Label label21;
        public Button cmdJOG_Fwd4;
        public Button cmdJOG_Bck4;
        public Label lblTeachingPos4;
        public PictureBox imgHomeGreen4;
        public PictureBox pictureBox6;
        private GroupBox grpAxis3;
        public Label label19;
        public Button cmdJOG_Fwd3;
        public Button cmdJOG_Bck3;
        public Label lblTeachingPos3;
        public PictureBox imgHomeGreen3;
        public PictureBox pictureBox4;
        private GroupBox grpAxis2;
        public Label label17;
        public Button cmdJOG_Fwd2;
        public Button cmdJOG_Bck2;
        public Label lblTeachingPos2;
        public PictureBox imgHomeGreen2;
        public PictureBox pictureBox2;
        public Label lblPosiNo;
        public Label label23;
        private GroupBox groupBox8;
        /// <summary>
        /// NumericUpDown holds a decimal Value that is clamped to its Minimum and Maximum.
        /// </summary>
        private NumericUpDown numVel;
        public Label lblPercent;
        private RadioButton rdoPulse100;
        private RadioButton rdoPulse10;
        private RadioButton rdoPulse1;
        private RadioButton rdoJog;
        private CheckBox chkDirectTeach;
        private GroupBox groupBox10;
        private CheckBox chkMoveAxis4;
        private CheckBox chkMoveAxis3;
        private Button btnTeachMove;
        private CheckBox chkMoveAxis2;
        private CheckBox chkZProtect;
        private CheckBox chkMoveAxis1;
        private GroupBox groupBox9;
        private CheckBox chkReadAxis4;
        private CheckBox chkReadAxis3;
        private Button btnReadPos;
        private CheckBox chkReadAxis2;
        private CheckBox chkReadAxis1;
        public Button btnTeachingHome;
        private GroupBox groupBox11;
        private Label lblReadyPos;
        private Label lblAcc;
        private Label lblVel;
        public Label label31;
        private Button btnTeachSet;
        public Label lblUnit;
        public Label label26;
        public Label label27;
        public Label label28;
        public Label label29;
        /// <summary>
        /// Context menu whose four ToolStripMenuItem fields follow.
        /// </summary>
        private ContextMenuStrip ctxPosEditMenu;
        private ToolStripMenuItem mnuCopy;
        private ToolStripMenuItem mnuPaste;
        private ToolStripMenuItem mnuInsert;
        private ToolStripMenuItem mnuDelete;
        private CheckBox chkServoOn4;
        private CheckBox chkServoOn3;
        private CheckBox chkServoOn2;
        private CheckBox chkServoOn1;
        private C1FlexGrid flgdProgram;
        public RadioButton rdoMoveTest;
        public RadioButton rdoTeaching;
        public RadioButton rdoInput;
        /// <summary>
        /// The type is fully qualified because the imported System.Threading namespace also defines
        /// a Timer class, and the short name would be ambiguous. Its Tick event runs on the UI
        /// thread, so handlers can update controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timerTeaching;


		/// <summary>
		/// disposing is true for an explicit Dispose call and false when the finalizer runs;
		/// managed components are released only in the first case.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The container can be null when nothing was added to it, so it is checked before
				// Dispose is called.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call runs on both paths so that the Form releases its window handle and
			// child controls.
			base.Dispose( disposing );
		}
	}
}
