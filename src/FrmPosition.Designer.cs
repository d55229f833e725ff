using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SELNEFEN
{
	public partial class FrmPosition : Form
	{
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPosition));
			this.flgdData = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.frmOperation = new System.Windows.Forms.GroupBox();
			this.rdoMoveTest = new System.Windows.Forms.RadioButton();
			this.rdoTeaching = new System.Windows.Forms.RadioButton();
			this.rdoInput = new System.Windows.Forms.RadioButton();
			this.framMove = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblMoveTestAcc = new System.Windows.Forms.Label();
			this.lblMoveTestVel = new System.Windows.Forms.Label();
			this.btnMoveTestSpeed = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cmdHome = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblCompleteNo = new System.Windows.Forms.Label();
			this.SSTab1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.flgdProgram = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.chkTimerUse = new System.Windows.Forms.CheckBox();
			this.frmTimer = new System.Windows.Forms.GroupBox();
			this.txtTimer = new System.Windows.Forms.TextBox();
			this.lblTimer = new System.Windows.Forms.Label();
			this.cmdTmpStop = new System.Windows.Forms.Button();
			this.chkRepeat = new System.Windows.Forms.CheckBox();
			this.optSelectMode_Step = new System.Windows.Forms.RadioButton();
			this.optSelectMode_Continue = new System.Windows.Forms.RadioButton();
			this.cmdDataClear = new System.Windows.Forms.Button();
			this.cmdMove = new System.Windows.Forms.Button();
			this.cmdStop = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.chkTimerUse2 = new System.Windows.Forms.CheckBox();
			this.lblRepMovEnd = new System.Windows.Forms.Label();
			this.lblRepMovStart = new System.Windows.Forms.Label();
			this.lblStartPosiNo = new System.Windows.Forms.Label();
			this.lblEndPosiNo = new System.Windows.Forms.Label();
			this.updownEndPosiNo = new System.Windows.Forms.HScrollBar();
			this.updownStartPosiNo = new System.Windows.Forms.HScrollBar();
			this.chkRepeat2 = new System.Windows.Forms.CheckBox();
			this.cmdSelectMove = new System.Windows.Forms.Button();
			this.framMoveWay = new System.Windows.Forms.GroupBox();
			this.rdoMoveWay_Single = new System.Windows.Forms.RadioButton();
			this.rdoMoveWay_Continue = new System.Windows.Forms.RadioButton();
			this.cmdTempStop2 = new System.Windows.Forms.Button();
			this.framTimer2 = new System.Windows.Forms.GroupBox();
			this.txtTimer2 = new System.Windows.Forms.TextBox();
			this.lblTimer2 = new System.Windows.Forms.Label();
			this.cmdStop2 = new System.Windows.Forms.Button();
			this.lblCurrentPos4 = new System.Windows.Forms.Label();
			this.lblCurrentPos3 = new System.Windows.Forms.Label();
			this.lblCurrentPos2 = new System.Windows.Forms.Label();
			this.lblCurrentPos1 = new System.Windows.Forms.Label();
			this.frmTeaching = new System.Windows.Forms.GroupBox();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.lblReadyPos = new System.Windows.Forms.Label();
			this.lblAcc = new System.Windows.Forms.Label();
			this.lblVel = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.btnTeachSet = new System.Windows.Forms.Button();
			this.lblUnit = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.chkMoveAxis4 = new System.Windows.Forms.CheckBox();
			this.chkMoveAxis3 = new System.Windows.Forms.CheckBox();
			this.btnTeachMove = new System.Windows.Forms.Button();
			this.chkMoveAxis2 = new System.Windows.Forms.CheckBox();
			this.chkZProtect = new System.Windows.Forms.CheckBox();
			this.chkMoveAxis1 = new System.Windows.Forms.CheckBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.chkReadAxis4 = new System.Windows.Forms.CheckBox();
			this.chkReadAxis3 = new System.Windows.Forms.CheckBox();
			this.btnReadPos = new System.Windows.Forms.Button();
			this.chkReadAxis2 = new System.Windows.Forms.CheckBox();
			this.chkReadAxis1 = new System.Windows.Forms.CheckBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.numVel = new System.Windows.Forms.NumericUpDown();
			this.lblPercent = new System.Windows.Forms.Label();
			this.rdoPulse100 = new System.Windows.Forms.RadioButton();
			this.rdoPulse10 = new System.Windows.Forms.RadioButton();
			this.rdoPulse1 = new System.Windows.Forms.RadioButton();
			this.rdoJog = new System.Windows.Forms.RadioButton();
			this.chkDirectTeach = new System.Windows.Forms.CheckBox();
			this.lblPosiNo = new System.Windows.Forms.Label();
			this.btnTeachingHome = new System.Windows.Forms.Button();
			this.label23 = new System.Windows.Forms.Label();
			this.grpAxis4 = new System.Windows.Forms.GroupBox();
			this.chkServoOn4 = new System.Windows.Forms.CheckBox();
			this.label21 = new System.Windows.Forms.Label();
			this.cmdJOG_Fwd4 = new System.Windows.Forms.Button();
			this.cmdJOG_Bck4 = new System.Windows.Forms.Button();
			this.lblTeachingPos4 = new System.Windows.Forms.Label();
			this.imgHomeGreen4 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.grpAxis3 = new System.Windows.Forms.GroupBox();
			this.chkServoOn3 = new System.Windows.Forms.CheckBox();
			this.label19 = new System.Windows.Forms.Label();
			this.cmdJOG_Fwd3 = new System.Windows.Forms.Button();
			this.cmdJOG_Bck3 = new System.Windows.Forms.Button();
			this.lblTeachingPos3 = new System.Windows.Forms.Label();
			this.imgHomeGreen3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.grpAxis2 = new System.Windows.Forms.GroupBox();
			this.chkServoOn2 = new System.Windows.Forms.CheckBox();
			this.label17 = new System.Windows.Forms.Label();
			this.cmdJOG_Fwd2 = new System.Windows.Forms.Button();
			this.cmdJOG_Bck2 = new System.Windows.Forms.Button();
			this.lblTeachingPos2 = new System.Windows.Forms.Label();
			this.imgHomeGreen2 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.grpAxis1 = new System.Windows.Forms.GroupBox();
			this.chkServoOn1 = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.cmdJOG_Fwd1 = new System.Windows.Forms.Button();
			this.cmdJOG_Bck1 = new System.Windows.Forms.Button();
			this.lblTeachingPos1 = new System.Windows.Forms.Label();
			this.imgHomeGreen1 = new System.Windows.Forms.PictureBox();
			this.imgHomeWhite = new System.Windows.Forms.PictureBox();
			this.ctxPosEditMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInsert = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.timerTeaching = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.flgdData)).BeginInit();
			this.frmOperation.SuspendLayout();
			this.framMove.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SSTab1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.flgdProgram)).BeginInit();
			this.frmTimer.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.framMoveWay.SuspendLayout();
			this.framTimer2.SuspendLayout();
			this.frmTeaching.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numVel)).BeginInit();
			this.grpAxis4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgHomeGreen4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.grpAxis3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgHomeGreen3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.grpAxis2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgHomeGreen2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.grpAxis1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgHomeGreen1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgHomeWhite)).BeginInit();
			this.ctxPosEditMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// flgdData
			// 
			this.flgdData.AllowDragging = ((C1.Win.C1FlexGrid.AllowDraggingEnum)(C1.Win.C1FlexGrid.AllowDraggingEnum.None));
			this.flgdData.AllowSorting = ((C1.Win.C1FlexGrid.AllowSortingEnum)(C1.Win.C1FlexGrid.AllowSortingEnum.None));
			this.flgdData.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.flgdData.ColumnInfo = resources.GetString("flgdData.ColumnInfo");
			this.flgdData.KeyActionEnter = ((C1.Win.C1FlexGrid.KeyActionEnum)(C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross));
			this.flgdData.KeyActionTab = ((C1.Win.C1FlexGrid.KeyActionEnum)(C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross));
			this.flgdData.Location = new Point(8, 466);
			this.flgdData.Name = "flgdData";
			this.flgdData.Rows.Count = 2;
			this.flgdData.Rows.DefaultSize = 16;
			this.flgdData.Rows.Fixed = 2;
			this.flgdData.Size = new Size(856, 33);
			this.flgdData.TabIndex = 3;
			this.flgdData.BeforeRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.flgdData_BeforeRowColChange);
			this.flgdData.RowColChange += new EventHandler(this.flgdData_RowColChange);
			this.flgdData.SelChange += new EventHandler(this.flgdData_SelChange);
			this.flgdData.EnterCell += new EventHandler(this.flgdData_EnterCell);
			this.flgdData.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flgdData_StartEdit);
			this.flgdData.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.flgdData_ValidateEdit);
			this.flgdData.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flgdData_LeaveEdit);
			this.flgdData.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.flgdData_KeyDownEdit);
			this.flgdData.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.flgdData_KeyPressEdit);
			this.flgdData.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.flgdData_CellChanged);
			this.flgdData.Enter += new EventHandler(this.flgdData_Enter);
			this.flgdData.KeyDown += new KeyEventHandler(this.flgdData_KeyDown);
			this.flgdData.Leave += new EventHandler(this.flgdData_Leave);
			this.flgdData.MouseDown += new MouseEventHandler(this.flgdData_MouseDown);
			// 
			// frmOperation
			// 
			this.frmOperation.Controls.Add(this.rdoMoveTest);
			this.frmOperation.Controls.Add(this.rdoTeaching);
			this.frmOperation.Controls.Add(this.rdoInput);
			this.frmOperation.Location = new Point(8, -2);
			this.frmOperation.Name = "frmOperation";
			this.frmOperation.Size = new Size(327, 40);
			this.frmOperation.TabIndex = 0;
			this.frmOperation.TabStop = false;
			// 
			// rdoMoveTest
			// 
			this.rdoMoveTest.Appearance = Appearance.Button;
			this.rdoMoveTest.BackColor = Color.FromArgb(192, 255, 192);
			this.rdoMoveTest.Location = new Point(215, 11);
			this.rdoMoveTest.Name = "rdoMoveTest";
			this.rdoMoveTest.Size = new Size(104, 24);
			this.rdoMoveTest.TabIndex = 2;
			this.rdoMoveTest.Tag = "245";
			this.rdoMoveTest.Text = "移動テスト";
			this.rdoMoveTest.TextAlign = ContentAlignment.MiddleCenter;
			this.rdoMoveTest.UseVisualStyleBackColor = false;
			this.rdoMoveTest.CheckedChanged += new EventHandler(this.rdoMoveTest_CheckedChanged);
			// 
			// rdoTeaching
			// 
			this.rdoTeaching.Appearance = Appearance.Button;
			this.rdoTeaching.BackColor = Color.FromArgb(255, 255, 192);
			this.rdoTeaching.Location = new Point(112, 11);
			this.rdoTeaching.Name = "rdoTeaching";
			this.rdoTeaching.Size = new Size(104, 24);
			this.rdoTeaching.TabIndex = 1;
			this.rdoTeaching.Tag = "210";
			this.rdoTeaching.Text = "JOGティーチング";
			this.rdoTeaching.TextAlign = ContentAlignment.MiddleCenter;
			this.rdoTeaching.UseVisualStyleBackColor = false;
			this.rdoTeaching.CheckedChanged += new EventHandler(this.rdoTeaching_CheckedChanged);
			// 
			// rdoInput
			// 
			this.rdoInput.Appearance = Appearance.Button;
			this.rdoInput.BackColor = Color.FromArgb(255, 224, 192);
			this.rdoInput.Checked = true;
			this.rdoInput.Location = new Point(9, 11);
			this.rdoInput.Name = "rdoInput";
			this.rdoInput.Size = new Size(104, 24);
			this.rdoInput.TabIndex = 0;
			this.rdoInput.TabStop = true;
			this.rdoInput.Tag = "152";
			this.rdoInput.Text = "数値入力";
			this.rdoInput.TextAlign = ContentAlignment.MiddleCenter;
			this.rdoInput.UseVisualStyleBackColor = false;
			this.rdoInput.CheckedChanged += new EventHandler(this.rdoInput_CheckedChanged);
			// 
			// framMove
			// 
			this.framMove.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.framMove.Controls.Add(this.groupBox2);
			this.framMove.Controls.Add(this.label8);
			this.framMove.Controls.Add(this.label6);
			this.framMove.Controls.Add(this.label4);
			this.framMove.Controls.Add(this.cmdHome);
			this.framMove.Controls.Add(this.label1);
			this.framMove.Controls.Add(this.label3);
			this.framMove.Controls.Add(this.lblCompleteNo);
			this.framMove.Controls.Add(this.SSTab1);
			this.framMove.Controls.Add(this.lblCurrentPos4);
			this.framMove.Controls.Add(this.lblCurrentPos3);
			this.framMove.Controls.Add(this.lblCurrentPos2);
			this.framMove.Controls.Add(this.lblCurrentPos1);
			this.framMove.Location = new Point(8, 46);
			this.framMove.Name = "framMove";
			this.framMove.Size = new Size(856, 196);
			this.framMove.TabIndex = 1;
			this.framMove.TabStop = false;
			this.framMove.Visible = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblMoveTestAcc);
			this.groupBox2.Controls.Add(this.lblMoveTestVel);
			this.groupBox2.Controls.Add(this.btnMoveTestSpeed);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Location = new Point(756, 77);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(90, 98);
			this.groupBox2.TabIndex = 109;
			this.groupBox2.TabStop = false;
			// 
			// lblMoveTestAcc
			// 
			this.lblMoveTestAcc.BackColor = Color.White;
			this.lblMoveTestAcc.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblMoveTestAcc.Location = new Point(6, 53);
			this.lblMoveTestAcc.Name = "lblMoveTestAcc";
			this.lblMoveTestAcc.Size = new Size(44, 13);
			this.lblMoveTestAcc.TabIndex = 110;
			this.lblMoveTestAcc.Text = "50";
			this.lblMoveTestAcc.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblMoveTestVel
			// 
			this.lblMoveTestVel.BackColor = Color.White;
			this.lblMoveTestVel.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblMoveTestVel.Location = new Point(7, 25);
			this.lblMoveTestVel.Name = "lblMoveTestVel";
			this.lblMoveTestVel.Size = new Size(44, 13);
			this.lblMoveTestVel.TabIndex = 110;
			this.lblMoveTestVel.Text = "50";
			this.lblMoveTestVel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// btnMoveTestSpeed
			// 
			this.btnMoveTestSpeed.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.btnMoveTestSpeed.Location = new Point(7, 73);
			this.btnMoveTestSpeed.Name = "btnMoveTestSpeed";
			this.btnMoveTestSpeed.Size = new Size(75, 20);
			this.btnMoveTestSpeed.TabIndex = 109;
			this.btnMoveTestSpeed.Tag = "280";
			this.btnMoveTestSpeed.Text = "設定";
			this.btnMoveTestSpeed.UseVisualStyleBackColor = true;
			this.btnMoveTestSpeed.Click += new EventHandler(this.btnMoveTestSpeed_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = Color.Transparent;
			this.label10.Cursor = Cursors.Default;
			this.label10.Font = new Font("ＭＳ Ｐゴシック", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label10.ForeColor = SystemColors.ControlText;
			this.label10.Location = new Point(7, 41);
			this.label10.Name = "label10";
			this.label10.RightToLeft = RightToLeft.No;
			this.label10.Size = new Size(38, 11);
			this.label10.TabIndex = 108;
			this.label10.Tag = "226";
			this.label10.Text = "加速度";
			this.label10.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = Color.Transparent;
			this.label14.Cursor = Cursors.Default;
			this.label14.Font = new Font("ＭＳ Ｐゴシック", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label14.ForeColor = SystemColors.ControlText;
			this.label14.Location = new Point(54, 54);
			this.label14.Name = "label14";
			this.label14.RightToLeft = RightToLeft.No;
			this.label14.Size = new Size(18, 11);
			this.label14.TabIndex = 108;
			this.label14.Text = "ms";
			this.label14.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = Color.Transparent;
			this.label13.Cursor = Cursors.Default;
			this.label13.Font = new Font("ＭＳ Ｐゴシック", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label13.ForeColor = SystemColors.ControlText;
			this.label13.Location = new Point(54, 26);
			this.label13.Name = "label13";
			this.label13.RightToLeft = RightToLeft.No;
			this.label13.Size = new Size(32, 11);
			this.label13.TabIndex = 108;
			this.label13.Text = "mm/s";
			this.label13.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = Color.Transparent;
			this.label9.Cursor = Cursors.Default;
			this.label9.Font = new Font("ＭＳ Ｐゴシック", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label9.ForeColor = SystemColors.ControlText;
			this.label9.Location = new Point(7, 13);
			this.label9.Name = "label9";
			this.label9.RightToLeft = RightToLeft.No;
			this.label9.Size = new Size(27, 11);
			this.label9.TabIndex = 108;
			this.label9.Tag = "225";
			this.label9.Text = "速度";
			this.label9.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.BackColor = Color.Transparent;
			this.label8.Cursor = Cursors.Default;
			this.label8.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label8.ForeColor = SystemColors.ControlText;
			this.label8.Location = new Point(614, 152);
			this.label8.Name = "label8";
			this.label8.RightToLeft = RightToLeft.No;
			this.label8.Size = new Size(62, 20);
			this.label8.TabIndex = 108;
			this.label8.Tag = "223";
			this.label8.Text = "4軸";
			this.label8.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.BackColor = Color.Transparent;
			this.label6.Cursor = Cursors.Default;
			this.label6.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label6.ForeColor = SystemColors.ControlText;
			this.label6.Location = new Point(614, 127);
			this.label6.Name = "label6";
			this.label6.RightToLeft = RightToLeft.No;
			this.label6.Size = new Size(62, 20);
			this.label6.TabIndex = 108;
			this.label6.Tag = "222";
			this.label6.Text = "3軸";
			this.label6.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.BackColor = Color.Transparent;
			this.label4.Cursor = Cursors.Default;
			this.label4.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label4.ForeColor = SystemColors.ControlText;
			this.label4.Location = new Point(614, 102);
			this.label4.Name = "label4";
			this.label4.RightToLeft = RightToLeft.No;
			this.label4.Size = new Size(62, 20);
			this.label4.TabIndex = 108;
			this.label4.Tag = "221";
			this.label4.Text = "2軸";
			this.label4.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cmdHome
			// 
			this.cmdHome.BackColor = SystemColors.Control;
			this.cmdHome.Cursor = Cursors.Default;
			this.cmdHome.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.cmdHome.ForeColor = SystemColors.ControlText;
			this.cmdHome.Image = ((Image)(resources.GetObject("cmdHome.Image")));
			this.cmdHome.ImageAlign = ContentAlignment.TopCenter;
			this.cmdHome.Location = new Point(756, 36);
			this.cmdHome.Name = "cmdHome";
			this.cmdHome.RightToLeft = RightToLeft.No;
			this.cmdHome.Size = new Size(90, 41);
			this.cmdHome.TabIndex = 61;
			this.cmdHome.Tag = "542";
			this.cmdHome.Text = "原点復帰";
			this.cmdHome.TextAlign = ContentAlignment.BottomCenter;
			this.cmdHome.UseVisualStyleBackColor = false;
			this.cmdHome.Click += new EventHandler(this.cmdHome_Click);
			// 
			// label1
			// 
			this.label1.BackColor = Color.Transparent;
			this.label1.Cursor = Cursors.Default;
			this.label1.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label1.ForeColor = SystemColors.ControlText;
			this.label1.Location = new Point(614, 77);
			this.label1.Name = "label1";
			this.label1.RightToLeft = RightToLeft.No;
			this.label1.Size = new Size(62, 20);
			this.label1.TabIndex = 108;
			this.label1.Tag = "220";
			this.label1.Text = "1軸";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.BackColor = Color.Transparent;
			this.label3.Cursor = Cursors.Default;
			this.label3.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label3.ForeColor = SystemColors.ControlText;
			this.label3.Location = new Point(614, 40);
			this.label3.Name = "label3";
			this.label3.RightToLeft = RightToLeft.No;
			this.label3.Size = new Size(62, 20);
			this.label3.TabIndex = 108;
			this.label3.Tag = "507";
			this.label3.Text = "完了位置";
			this.label3.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblCompleteNo
			// 
			this.lblCompleteNo.BackColor = Color.FromArgb(255, 255, 192);
			this.lblCompleteNo.BorderStyle = BorderStyle.Fixed3D;
			this.lblCompleteNo.Cursor = Cursors.Default;
			this.lblCompleteNo.Font = new Font("ＭＳ Ｐゴシック", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
			this.lblCompleteNo.ForeColor = SystemColors.ControlText;
			this.lblCompleteNo.Location = new Point(678, 38);
			this.lblCompleteNo.Name = "lblCompleteNo";
			this.lblCompleteNo.RightToLeft = RightToLeft.No;
			this.lblCompleteNo.Size = new Size(64, 25);
			this.lblCompleteNo.TabIndex = 93;
			this.lblCompleteNo.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// SSTab1
			// 
			this.SSTab1.Controls.Add(this.tabPage1);
			this.SSTab1.Controls.Add(this.tabPage2);
			this.SSTab1.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.SSTab1.Location = new Point(8, 16);
			this.SSTab1.Name = "SSTab1";
			this.SSTab1.SelectedIndex = 0;
			this.SSTab1.Size = new Size(600, 163);
			this.SSTab1.TabIndex = 107;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.flgdProgram);
			this.tabPage1.Controls.Add(this.chkTimerUse);
			this.tabPage1.Controls.Add(this.frmTimer);
			this.tabPage1.Controls.Add(this.cmdTmpStop);
			this.tabPage1.Controls.Add(this.chkRepeat);
			this.tabPage1.Controls.Add(this.optSelectMode_Step);
			this.tabPage1.Controls.Add(this.optSelectMode_Continue);
			this.tabPage1.Controls.Add(this.cmdDataClear);
			this.tabPage1.Controls.Add(this.cmdMove);
			this.tabPage1.Controls.Add(this.cmdStop);
			this.tabPage1.Location = new Point(4, 24);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(592, 135);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Tag = "503";
			this.tabPage1.Text = "選択移動";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// flgdProgram
			// 
			this.flgdProgram.AllowDragging = ((C1.Win.C1FlexGrid.AllowDraggingEnum)(C1.Win.C1FlexGrid.AllowDraggingEnum.None));
			this.flgdProgram.AllowResizing = ((C1.Win.C1FlexGrid.AllowResizingEnum)(C1.Win.C1FlexGrid.AllowResizingEnum.None));
			this.flgdProgram.AllowSorting = ((C1.Win.C1FlexGrid.AllowSortingEnum)(C1.Win.C1FlexGrid.AllowSortingEnum.None));
			this.flgdProgram.ColumnInfo = resources.GetString("flgdProgram.ColumnInfo");
			this.flgdProgram.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.flgdProgram.HighLight = ((C1.Win.C1FlexGrid.HighLightEnum)(C1.Win.C1FlexGrid.HighLightEnum.Never));
			this.flgdProgram.KeyActionEnter = ((C1.Win.C1FlexGrid.KeyActionEnum)(C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross));
			this.flgdProgram.KeyActionTab = ((C1.Win.C1FlexGrid.KeyActionEnum)(C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross));
			this.flgdProgram.Location = new Point(17, 76);
			this.flgdProgram.Name = "flgdProgram";
			this.flgdProgram.Rows.Count = 2;
			this.flgdProgram.Rows.DefaultSize = 17;
			this.flgdProgram.ScrollBars = ScrollBars.Vertical;
			this.flgdProgram.Size = new Size(549, 51);
			this.flgdProgram.StyleInfo = resources.GetString("flgdProgram.StyleInfo");
			this.flgdProgram.TabIndex = 44;
			this.flgdProgram.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.flgdProgram_ValidateEdit);
			this.flgdProgram.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.flgdProgram_KeyPressEdit);
			this.flgdProgram.KeyDown += new KeyEventHandler(this.flgdProgram_KeyDown);
			// 
			// chkTimerUse
			// 
			this.chkTimerUse.BackColor = Color.Transparent;
			this.chkTimerUse.Cursor = Cursors.Default;
			this.chkTimerUse.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.chkTimerUse.ForeColor = SystemColors.ControlText;
			this.chkTimerUse.Location = new Point(464, 18);
			this.chkTimerUse.Name = "chkTimerUse";
			this.chkTimerUse.RightToLeft = RightToLeft.No;
			this.chkTimerUse.Size = new Size(85, 20);
			this.chkTimerUse.TabIndex = 32;
			this.chkTimerUse.Tag = "520";
			this.chkTimerUse.Text = "タイマー";
			this.chkTimerUse.UseVisualStyleBackColor = false;
			this.chkTimerUse.CheckedChanged += new EventHandler(this.chkTimerUse_CheckedChanged);
			// 
			// frmTimer
			// 
			this.frmTimer.BackColor = Color.Transparent;
			this.frmTimer.Controls.Add(this.txtTimer);
			this.frmTimer.Controls.Add(this.lblTimer);
			this.frmTimer.Enabled = false;
			this.frmTimer.ForeColor = SystemColors.ControlText;
			this.frmTimer.Location = new Point(451, 21);
			this.frmTimer.Name = "frmTimer";
			this.frmTimer.Padding = new Padding(0);
			this.frmTimer.RightToLeft = RightToLeft.No;
			this.frmTimer.Size = new Size(113, 49);
			this.frmTimer.TabIndex = 40;
			this.frmTimer.TabStop = false;
			this.frmTimer.Tag = "3076";
			this.frmTimer.Text = "          ";
			// 
			// txtTimer
			// 
			this.txtTimer.AcceptsReturn = true;
			this.txtTimer.BackColor = SystemColors.ScrollBar;
			this.txtTimer.Cursor = Cursors.IBeam;
			this.txtTimer.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.txtTimer.ForeColor = SystemColors.WindowText;
			this.txtTimer.ImeMode = ImeMode.Disable;
			this.txtTimer.Location = new Point(64, 19);
			this.txtTimer.MaxLength = 3;
			this.txtTimer.Name = "txtTimer";
			this.txtTimer.RightToLeft = RightToLeft.No;
			this.txtTimer.Size = new Size(41, 20);
			this.txtTimer.TabIndex = 32;
			this.txtTimer.Text = "10";
			this.txtTimer.TextAlign = HorizontalAlignment.Right;
			// 
			// lblTimer
			// 
			this.lblTimer.BackColor = Color.Transparent;
			this.lblTimer.Cursor = Cursors.Default;
			this.lblTimer.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblTimer.ForeColor = SystemColors.ControlText;
			this.lblTimer.Location = new Point(6, 17);
			this.lblTimer.Name = "lblTimer";
			this.lblTimer.RightToLeft = RightToLeft.No;
			this.lblTimer.Size = new Size(59, 25);
			this.lblTimer.TabIndex = 33;
			this.lblTimer.Tag = "521";
			this.lblTimer.Text = "停止時間(100msec)";
			// 
			// cmdTmpStop
			// 
			this.cmdTmpStop.BackColor = SystemColors.Control;
			this.cmdTmpStop.Cursor = Cursors.Default;
			this.cmdTmpStop.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.cmdTmpStop.ForeColor = SystemColors.ControlText;
			this.cmdTmpStop.Image = ((Image)(resources.GetObject("cmdTmpStop.Image")));
			this.cmdTmpStop.ImageAlign = ContentAlignment.TopCenter;
			this.cmdTmpStop.Location = new Point(164, 15);
			this.cmdTmpStop.Name = "cmdTmpStop";
			this.cmdTmpStop.RightToLeft = RightToLeft.No;
			this.cmdTmpStop.Size = new Size(70, 52);
			this.cmdTmpStop.TabIndex = 33;
			this.cmdTmpStop.Tag = "514";
			this.cmdTmpStop.Text = "一時停止";
			this.cmdTmpStop.TextAlign = ContentAlignment.BottomCenter;
			this.cmdTmpStop.UseVisualStyleBackColor = false;
			this.cmdTmpStop.Click += new EventHandler(this.cmdTmpStop_Click);
			// 
			// chkRepeat
			// 
			this.chkRepeat.BackColor = Color.Transparent;
			this.chkRepeat.Cursor = Cursors.Default;
			this.chkRepeat.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.chkRepeat.ForeColor = SystemColors.ControlText;
			this.chkRepeat.Location = new Point(316, 22);
			this.chkRepeat.Name = "chkRepeat";
			this.chkRepeat.RightToLeft = RightToLeft.No;
			this.chkRepeat.Size = new Size(81, 17);
			this.chkRepeat.TabIndex = 34;
			this.chkRepeat.Tag = "516";
			this.chkRepeat.Text = "くり返し";
			this.chkRepeat.UseVisualStyleBackColor = false;
			// 
			// optSelectMode_Step
			// 
			this.optSelectMode_Step.BackColor = Color.Transparent;
			this.optSelectMode_Step.Cursor = Cursors.Default;
			this.optSelectMode_Step.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.optSelectMode_Step.ForeColor = SystemColors.ControlText;
			this.optSelectMode_Step.Location = new Point(92, 45);
			this.optSelectMode_Step.Name = "optSelectMode_Step";
			this.optSelectMode_Step.RightToLeft = RightToLeft.No;
			this.optSelectMode_Step.Size = new Size(55, 21);
			this.optSelectMode_Step.TabIndex = 35;
			this.optSelectMode_Step.TabStop = true;
			this.optSelectMode_Step.Tag = "513";
			this.optSelectMode_Step.Text = "ｽﾃｯﾌﾟ";
			this.optSelectMode_Step.UseVisualStyleBackColor = false;
			// 
			// optSelectMode_Continue
			// 
			this.optSelectMode_Continue.BackColor = Color.Transparent;
			this.optSelectMode_Continue.Checked = true;
			this.optSelectMode_Continue.Cursor = Cursors.Default;
			this.optSelectMode_Continue.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.optSelectMode_Continue.ForeColor = SystemColors.ControlText;
			this.optSelectMode_Continue.Location = new Point(92, 15);
			this.optSelectMode_Continue.Name = "optSelectMode_Continue";
			this.optSelectMode_Continue.RightToLeft = RightToLeft.No;
			this.optSelectMode_Continue.Size = new Size(71, 31);
			this.optSelectMode_Continue.TabIndex = 36;
			this.optSelectMode_Continue.TabStop = true;
			this.optSelectMode_Continue.Tag = "512";
			this.optSelectMode_Continue.Text = "連続";
			this.optSelectMode_Continue.UseVisualStyleBackColor = false;
			// 
			// cmdDataClear
			// 
			this.cmdDataClear.BackColor = SystemColors.Control;
			this.cmdDataClear.Cursor = Cursors.Default;
			this.cmdDataClear.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.cmdDataClear.ForeColor = SystemColors.ControlText;
			this.cmdDataClear.Location = new Point(316, 42);
			this.cmdDataClear.Name = "cmdDataClear";
			this.cmdDataClear.RightToLeft = RightToLeft.No;
			this.cmdDataClear.Size = new Size(73, 25);
			this.cmdDataClear.TabIndex = 37;
			this.cmdDataClear.Tag = "519";
			this.cmdDataClear.Text = "全消去";
			this.cmdDataClear.UseVisualStyleBackColor = false;
			this.cmdDataClear.Click += new EventHandler(this.cmdDataClear_Click);
			// 
			// cmdMove
			// 
			this.cmdMove.BackColor = SystemColors.Control;
			this.cmdMove.Cursor = Cursors.Default;
			this.cmdMove.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.cmdMove.ForeColor = SystemColors.ControlText;
			this.cmdMove.Image = ((Image)(resources.GetObject("cmdMove.Image")));
			this.cmdMove.ImageAlign = ContentAlignment.TopCenter;
			this.cmdMove.Location = new Point(17, 15);
			this.cmdMove.Name = "cmdMove";
			this.cmdMove.RightToLeft = RightToLeft.No;
			this.cmdMove.Size = new Size(70, 51);
			this.cmdMove.TabIndex = 38;
			this.cmdMove.Tag = "511";
			this.cmdMove.Text = "移動";
			this.cmdMove.TextAlign = ContentAlignment.BottomCenter;
			this.cmdMove.UseVisualStyleBackColor = false;
			this.cmdMove.Click += new EventHandler(this.cmdMove_Click);
			// 
			// cmdStop
			// 
			this.cmdStop.BackColor = SystemColors.Control;
			this.cmdStop.Cursor = Cursors.Default;
			this.cmdStop.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.cmdStop.ForeColor = SystemColors.ControlText;
			this.cmdStop.Image = ((Image)(resources.GetObject("cmdStop.Image")));
			this.cmdStop.ImageAlign = ContentAlignment.TopCenter;
			this.cmdStop.Location = new Point(236, 15);
			this.cmdStop.Name = "cmdStop";
			this.cmdStop.RightToLeft = RightToLeft.No;
			this.cmdStop.Size = new Size(70, 52);
			this.cmdStop.TabIndex = 39;
			this.cmdStop.Tag = "515";
			this.cmdStop.Text = "停止";
			this.cmdStop.TextAlign = ContentAlignment.BottomCenter;
			this.cmdStop.UseVisualStyleBackColor = false;
			this.cmdStop.Click += new EventHandler(this.cmdStop_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.chkTimerUse2);
			this.tabPage2.Controls.Add(this.lblRepMovEnd);
			this.tabPage2.Controls.Add(this.lblRepMovStart);
			this.tabPage2.Controls.Add(this.lblStartPosiNo);
			this.tabPage2.Controls.Add(this.lblEndPosiNo);
			this.tabPage2.Controls.Add(this.updownEndPosiNo);
			this.tabPage2.Controls.Add(this.updownStartPosiNo);
			this.tabPage2.Controls.Add(this.chkRepeat2);
			this.tabPage2.Controls.Add(this.cmdSelectMove);
			this.tabPage2.Controls.Add(this.framMoveWay);
			this.tabPage2.Controls.Add(this.cmdTempStop2);
			this.tabPage2.Controls.Add(this.framTimer2);
			this.tabPage2.Controls.Add(this.cmdStop2);
			this.tabPage2.Location = new Point(4, 24);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(592, 135);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Tag = "504";
			this.tabPage2.Text = "連続移動";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// chkTimerUse2
			// 
			this.chkTimerUse2.BackColor = Color.Transparent;
			this.chkTimerUse2.Cursor = Cursors.Default;
			this.chkTimerUse2.Font = new Font("ＭＳ Ｐゴシック", 9F);
			this.chkTimerUse2.ForeColor = SystemColors.ControlText;
			this.chkTimerUse2.Location = new Point(253, 62);
			this.chkTimerUse2.Name = "chkTimerUse2";
			this.chkTimerUse2.RightToLeft = RightToLeft.No;
			this.chkTimerUse2.Size = new Size(81, 18);
			this.chkTimerUse2.TabIndex = 36;
			this.chkTimerUse2.Tag = "520";
			this.chkTimerUse2.Text = "タイマー";
			this.chkTimerUse2.UseVisualStyleBackColor = false;
			this.chkTimerUse2.CheckedChanged += new EventHandler(this.chkTimerUse2_CheckedChanged);
			// 
			// lblRepMovEnd
			// 
			this.lblRepMovEnd.BackColor = Color.Transparent;
			this.lblRepMovEnd.Cursor = Cursors.Default;
			this.lblRepMovEnd.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblRepMovEnd.ForeColor = SystemColors.ControlText;
			this.lblRepMovEnd.Location = new Point(131, 17);
			this.lblRepMovEnd.Name = "lblRepMovEnd";
			this.lblRepMovEnd.RightToLeft = RightToLeft.No;
			this.lblRepMovEnd.Size = new Size(78, 16);
			this.lblRepMovEnd.TabIndex = 59;
			this.lblRepMovEnd.Tag = "531";
			this.lblRepMovEnd.Text = "終了位置No";
			// 
			// lblRepMovStart
			// 
			this.lblRepMovStart.BackColor = Color.Transparent;
			this.lblRepMovStart.Cursor = Cursors.Default;
			this.lblRepMovStart.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblRepMovStart.ForeColor = SystemColors.ControlText;
			this.lblRepMovStart.Location = new Point(20, 17);
			this.lblRepMovStart.Name = "lblRepMovStart";
			this.lblRepMovStart.RightToLeft = RightToLeft.No;
			this.lblRepMovStart.Size = new Size(83, 17);
			this.lblRepMovStart.TabIndex = 60;
			this.lblRepMovStart.Tag = "530";
			this.lblRepMovStart.Text = "スタート位置No";
			// 
			// lblStartPosiNo
			// 
			this.lblStartPosiNo.BackColor = Color.White;
			this.lblStartPosiNo.BorderStyle = BorderStyle.Fixed3D;
			this.lblStartPosiNo.Cursor = Cursors.Default;
			this.lblStartPosiNo.Font = new Font("ＭＳ Ｐゴシック", 27.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblStartPosiNo.ForeColor = SystemColors.ControlText;
			this.lblStartPosiNo.Location = new Point(22, 40);
			this.lblStartPosiNo.Name = "lblStartPosiNo";
			this.lblStartPosiNo.RightToLeft = RightToLeft.No;
			this.lblStartPosiNo.Size = new Size(96, 50);
			this.lblStartPosiNo.TabIndex = 58;
			this.lblStartPosiNo.Tag = "532";
			this.lblStartPosiNo.Text = "1";
			this.lblStartPosiNo.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblEndPosiNo
			// 
			this.lblEndPosiNo.BackColor = Color.White;
			this.lblEndPosiNo.BorderStyle = BorderStyle.Fixed3D;
			this.lblEndPosiNo.Cursor = Cursors.Default;
			this.lblEndPosiNo.Font = new Font("ＭＳ Ｐゴシック", 27.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblEndPosiNo.ForeColor = SystemColors.ControlText;
			this.lblEndPosiNo.Location = new Point(131, 40);
			this.lblEndPosiNo.Name = "lblEndPosiNo";
			this.lblEndPosiNo.RightToLeft = RightToLeft.No;
			this.lblEndPosiNo.Size = new Size(96, 50);
			this.lblEndPosiNo.TabIndex = 57;
			this.lblEndPosiNo.Tag = "533";
			this.lblEndPosiNo.Text = "10";
			this.lblEndPosiNo.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// updownEndPosiNo
			// 
			this.updownEndPosiNo.Location = new Point(129, 94);
			this.updownEndPosiNo.Maximum = 1509;
			this.updownEndPosiNo.Minimum = 1;
			this.updownEndPosiNo.Name = "updownEndPosiNo";
			this.updownEndPosiNo.Size = new Size(100, 20);
			this.updownEndPosiNo.TabIndex = 65;
			this.updownEndPosiNo.Value = 10;
			this.updownEndPosiNo.ValueChanged += new EventHandler(this.updownEndPosiNo_ValueChanged);
			// 
			// updownStartPosiNo
			// 
			this.updownStartPosiNo.Cursor = Cursors.Default;
			this.updownStartPosiNo.Location = new Point(20, 94);
			this.updownStartPosiNo.Maximum = 1509;
			this.updownStartPosiNo.Minimum = 1;
			this.updownStartPosiNo.Name = "updownStartPosiNo";
			this.updownStartPosiNo.Size = new Size(100, 20);
			this.updownStartPosiNo.TabIndex = 64;
			this.updownStartPosiNo.Value = 1;
			this.updownStartPosiNo.ValueChanged += new EventHandler(this.updownStartPosiNo_ValueChanged);
			// 
			// chkRepeat2
			// 
			this.chkRepeat2.BackColor = Color.Transparent;
			this.chkRepeat2.Cursor = Cursors.Default;
			this.chkRepeat2.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.chkRepeat2.ForeColor = SystemColors.ControlText;
			this.chkRepeat2.Location = new Point(396, 25);
			this.chkRepeat2.Name = "chkRepeat2";
			this.chkRepeat2.RightToLeft = RightToLeft.No;
			this.chkRepeat2.Size = new Size(73, 21);
			this.chkRepeat2.TabIndex = 60;
			this.chkRepeat2.Tag = "516";
			this.chkRepeat2.Text = "くり返し";
			this.chkRepeat2.UseVisualStyleBackColor = false;
			// 
			// cmdSelectMove
			// 
			this.cmdSelectMove.BackColor = SystemColors.Control;
			this.cmdSelectMove.Cursor = Cursors.Default;
			this.cmdSelectMove.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.cmdSelectMove.ForeColor = SystemColors.ControlText;
			this.cmdSelectMove.Image = ((Image)(resources.GetObject("cmdSelectMove.Image")));
			this.cmdSelectMove.ImageAlign = ContentAlignment.TopCenter;
			this.cmdSelectMove.Location = new Point(395, 55);
			this.cmdSelectMove.Name = "cmdSelectMove";
			this.cmdSelectMove.RightToLeft = RightToLeft.No;
			this.cmdSelectMove.Size = new Size(45, 60);
			this.cmdSelectMove.TabIndex = 59;
			this.cmdSelectMove.Tag = "511";
			this.cmdSelectMove.Text = "移動";
			this.cmdSelectMove.TextAlign = ContentAlignment.BottomCenter;
			this.cmdSelectMove.UseVisualStyleBackColor = false;
			this.cmdSelectMove.Click += new EventHandler(this.cmdSelectMove_Click);
			// 
			// framMoveWay
			// 
			this.framMoveWay.BackColor = Color.Transparent;
			this.framMoveWay.Controls.Add(this.rdoMoveWay_Single);
			this.framMoveWay.Controls.Add(this.rdoMoveWay_Continue);
			this.framMoveWay.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.framMoveWay.ForeColor = SystemColors.ControlText;
			this.framMoveWay.Location = new Point(241, 5);
			this.framMoveWay.Name = "framMoveWay";
			this.framMoveWay.Padding = new Padding(0);
			this.framMoveWay.RightToLeft = RightToLeft.No;
			this.framMoveWay.Size = new Size(145, 49);
			this.framMoveWay.TabIndex = 58;
			this.framMoveWay.TabStop = false;
			this.framMoveWay.Tag = "534";
			this.framMoveWay.Text = "移動方法";
			// 
			// rdoMoveWay_Single
			// 
			this.rdoMoveWay_Single.BackColor = Color.Transparent;
			this.rdoMoveWay_Single.Cursor = Cursors.Default;
			this.rdoMoveWay_Single.ForeColor = SystemColors.ControlText;
			this.rdoMoveWay_Single.Location = new Point(80, 18);
			this.rdoMoveWay_Single.Name = "rdoMoveWay_Single";
			this.rdoMoveWay_Single.RightToLeft = RightToLeft.No;
			this.rdoMoveWay_Single.Size = new Size(62, 23);
			this.rdoMoveWay_Single.TabIndex = 41;
			this.rdoMoveWay_Single.TabStop = true;
			this.rdoMoveWay_Single.Tag = "536";
			this.rdoMoveWay_Single.Text = "単移動";
			this.rdoMoveWay_Single.UseVisualStyleBackColor = false;
			this.rdoMoveWay_Single.CheckedChanged += new EventHandler(this.rdoMoveWay_Single_CheckedChanged);
			// 
			// rdoMoveWay_Continue
			// 
			this.rdoMoveWay_Continue.BackColor = Color.Transparent;
			this.rdoMoveWay_Continue.Checked = true;
			this.rdoMoveWay_Continue.Cursor = Cursors.Default;
			this.rdoMoveWay_Continue.ForeColor = SystemColors.ControlText;
			this.rdoMoveWay_Continue.Location = new Point(8, 16);
			this.rdoMoveWay_Continue.Name = "rdoMoveWay_Continue";
			this.rdoMoveWay_Continue.RightToLeft = RightToLeft.No;
			this.rdoMoveWay_Continue.Size = new Size(75, 25);
			this.rdoMoveWay_Continue.TabIndex = 42;
			this.rdoMoveWay_Continue.TabStop = true;
			this.rdoMoveWay_Continue.Tag = "535";
			this.rdoMoveWay_Continue.Text = "連続";
			this.rdoMoveWay_Continue.UseVisualStyleBackColor = false;
			// 
			// cmdTempStop2
			// 
			this.cmdTempStop2.BackColor = SystemColors.Control;
			this.cmdTempStop2.Cursor = Cursors.Default;
			this.cmdTempStop2.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.cmdTempStop2.ForeColor = SystemColors.ControlText;
			this.cmdTempStop2.Image = ((Image)(resources.GetObject("cmdTempStop2.Image")));
			this.cmdTempStop2.ImageAlign = ContentAlignment.TopCenter;
			this.cmdTempStop2.Location = new Point(443, 55);
			this.cmdTempStop2.Name = "cmdTempStop2";
			this.cmdTempStop2.RightToLeft = RightToLeft.No;
			this.cmdTempStop2.Size = new Size(45, 60);
			this.cmdTempStop2.TabIndex = 57;
			this.cmdTempStop2.Tag = "514";
			this.cmdTempStop2.Text = "一時停止";
			this.cmdTempStop2.TextAlign = ContentAlignment.BottomCenter;
			this.cmdTempStop2.UseVisualStyleBackColor = false;
			this.cmdTempStop2.Click += new EventHandler(this.cmdTempStop2_Click);
			// 
			// framTimer2
			// 
			this.framTimer2.BackColor = Color.Transparent;
			this.framTimer2.Controls.Add(this.txtTimer2);
			this.framTimer2.Controls.Add(this.lblTimer2);
			this.framTimer2.Enabled = false;
			this.framTimer2.ForeColor = SystemColors.ControlText;
			this.framTimer2.Location = new Point(241, 65);
			this.framTimer2.Name = "framTimer2";
			this.framTimer2.Padding = new Padding(0);
			this.framTimer2.RightToLeft = RightToLeft.No;
			this.framTimer2.Size = new Size(145, 49);
			this.framTimer2.TabIndex = 56;
			this.framTimer2.TabStop = false;
			this.framTimer2.Tag = "3076";
			this.framTimer2.Text = "               ";
			// 
			// txtTimer2
			// 
			this.txtTimer2.AcceptsReturn = true;
			this.txtTimer2.BackColor = SystemColors.ActiveBorder;
			this.txtTimer2.Cursor = Cursors.IBeam;
			this.txtTimer2.ForeColor = SystemColors.WindowText;
			this.txtTimer2.Location = new Point(88, 18);
			this.txtTimer2.MaxLength = 3;
			this.txtTimer2.Name = "txtTimer2";
			this.txtTimer2.RightToLeft = RightToLeft.No;
			this.txtTimer2.Size = new Size(41, 22);
			this.txtTimer2.TabIndex = 37;
			this.txtTimer2.Tag = "522";
			this.txtTimer2.Text = "10";
			this.txtTimer2.TextAlign = HorizontalAlignment.Right;
			// 
			// lblTimer2
			// 
			this.lblTimer2.BackColor = Color.Transparent;
			this.lblTimer2.Cursor = Cursors.Default;
			this.lblTimer2.Font = new Font("ＭＳ Ｐゴシック", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblTimer2.ForeColor = SystemColors.ControlText;
			this.lblTimer2.Location = new Point(8, 17);
			this.lblTimer2.Name = "lblTimer2";
			this.lblTimer2.RightToLeft = RightToLeft.No;
			this.lblTimer2.Size = new Size(65, 25);
			this.lblTimer2.TabIndex = 38;
			this.lblTimer2.Tag = "521";
			this.lblTimer2.Text = "停止時間(100msec)";
			// 
			// cmdStop2
			// 
			this.cmdStop2.BackColor = SystemColors.Control;
			this.cmdStop2.Cursor = Cursors.Default;
			this.cmdStop2.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.cmdStop2.ForeColor = SystemColors.ControlText;
			this.cmdStop2.Image = ((Image)(resources.GetObject("cmdStop2.Image")));
			this.cmdStop2.ImageAlign = ContentAlignment.TopCenter;
			this.cmdStop2.Location = new Point(491, 55);
			this.cmdStop2.Name = "cmdStop2";
			this.cmdStop2.RightToLeft = RightToLeft.No;
			this.cmdStop2.Size = new Size(45, 60);
			this.cmdStop2.TabIndex = 55;
			this.cmdStop2.Tag = "515";
			this.cmdStop2.Text = "停止";
			this.cmdStop2.TextAlign = ContentAlignment.BottomCenter;
			this.cmdStop2.UseVisualStyleBackColor = false;
			this.cmdStop2.Click += new EventHandler(this.cmdStop2_Click);
			// 
			// lblCurrentPos4
			// 
			this.lblCurrentPos4.BackColor = Color.FromArgb(255, 255, 192);
			this.lblCurrentPos4.BorderStyle = BorderStyle.Fixed3D;
			this.lblCurrentPos4.Cursor = Cursors.Default;
			this.lblCurrentPos4.Font = new Font("Digital", 9.749999F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblCurrentPos4.ForeColor = Color.Blue;
			this.lblCurrentPos4.Location = new Point(678, 150);
			this.lblCurrentPos4.Name = "lblCurrentPos4";
			this.lblCurrentPos4.RightToLeft = RightToLeft.No;
			this.lblCurrentPos4.Size = new Size(64, 25);
			this.lblCurrentPos4.TabIndex = 98;
			this.lblCurrentPos4.Text = "-";
			this.lblCurrentPos4.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblCurrentPos3
			// 
			this.lblCurrentPos3.BackColor = Color.FromArgb(255, 255, 192);
			this.lblCurrentPos3.BorderStyle = BorderStyle.Fixed3D;
			this.lblCurrentPos3.Cursor = Cursors.Default;
			this.lblCurrentPos3.Font = new Font("Digital", 9.749999F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblCurrentPos3.ForeColor = Color.Blue;
			this.lblCurrentPos3.Location = new Point(678, 125);
			this.lblCurrentPos3.Name = "lblCurrentPos3";
			this.lblCurrentPos3.RightToLeft = RightToLeft.No;
			this.lblCurrentPos3.Size = new Size(64, 25);
			this.lblCurrentPos3.TabIndex = 98;
			this.lblCurrentPos3.Text = "-";
			this.lblCurrentPos3.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblCurrentPos2
			// 
			this.lblCurrentPos2.BackColor = Color.FromArgb(255, 255, 192);
			this.lblCurrentPos2.BorderStyle = BorderStyle.Fixed3D;
			this.lblCurrentPos2.Cursor = Cursors.Default;
			this.lblCurrentPos2.Font = new Font("Digital", 9.749999F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblCurrentPos2.ForeColor = Color.Blue;
			this.lblCurrentPos2.Location = new Point(678, 100);
			this.lblCurrentPos2.Name = "lblCurrentPos2";
			this.lblCurrentPos2.RightToLeft = RightToLeft.No;
			this.lblCurrentPos2.Size = new Size(64, 25);
			this.lblCurrentPos2.TabIndex = 98;
			this.lblCurrentPos2.Text = "-";
			this.lblCurrentPos2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblCurrentPos1
			// 
			this.lblCurrentPos1.BackColor = Color.FromArgb(255, 255, 192);
			this.lblCurrentPos1.BorderStyle = BorderStyle.Fixed3D;
			this.lblCurrentPos1.Cursor = Cursors.Default;
			this.lblCurrentPos1.Font = new Font("Digital", 9.749999F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblCurrentPos1.ForeColor = Color.Blue;
			this.lblCurrentPos1.Location = new Point(678, 75);
			this.lblCurrentPos1.Name = "lblCurrentPos1";
			this.lblCurrentPos1.RightToLeft = RightToLeft.No;
			this.lblCurrentPos1.Size = new Size(64, 25);
			this.lblCurrentPos1.TabIndex = 98;
			this.lblCurrentPos1.Text = "-";
			this.lblCurrentPos1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// frmTeaching
			// 
			this.frmTeaching.Controls.Add(this.groupBox10);
			this.frmTeaching.Controls.Add(this.groupBox9);
			this.frmTeaching.Controls.Add(this.groupBox8);
			this.frmTeaching.Controls.Add(this.lblPosiNo);
			this.frmTeaching.Controls.Add(this.btnTeachingHome);
			this.frmTeaching.Controls.Add(this.label23);
			this.frmTeaching.Controls.Add(this.grpAxis4);
			this.frmTeaching.Controls.Add(this.grpAxis3);
			this.frmTeaching.Controls.Add(this.grpAxis2);
			this.frmTeaching.Controls.Add(this.grpAxis1);
			this.frmTeaching.Location = new Point(8, 261);
			this.frmTeaching.Name = "frmTeaching";
			this.frmTeaching.Size = new Size(856, 196);
			this.frmTeaching.TabIndex = 2;
			this.frmTeaching.TabStop = false;
			this.frmTeaching.Visible = false;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.groupBox11);
			this.groupBox10.Controls.Add(this.chkMoveAxis4);
			this.groupBox10.Controls.Add(this.chkMoveAxis3);
			this.groupBox10.Controls.Add(this.btnTeachMove);
			this.groupBox10.Controls.Add(this.chkMoveAxis2);
			this.groupBox10.Controls.Add(this.chkZProtect);
			this.groupBox10.Controls.Add(this.chkMoveAxis1);
			this.groupBox10.Location = new Point(558, 18);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new Size(200, 164);
			this.groupBox10.TabIndex = 2;
			this.groupBox10.TabStop = false;
			this.groupBox10.Tag = "511";
			this.groupBox10.Text = "移動";
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.lblReadyPos);
			this.groupBox11.Controls.Add(this.lblAcc);
			this.groupBox11.Controls.Add(this.lblVel);
			this.groupBox11.Controls.Add(this.label31);
			this.groupBox11.Controls.Add(this.btnTeachSet);
			this.groupBox11.Controls.Add(this.lblUnit);
			this.groupBox11.Controls.Add(this.label26);
			this.groupBox11.Controls.Add(this.label27);
			this.groupBox11.Controls.Add(this.label28);
			this.groupBox11.Controls.Add(this.label29);
			this.groupBox11.Location = new Point(95, 8);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new Size(97, 150);
			this.groupBox11.TabIndex = 109;
			this.groupBox11.TabStop = false;
			// 
			// lblReadyPos
			// 
			this.lblReadyPos.BackColor = Color.White;
			this.lblReadyPos.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblReadyPos.Location = new Point(12, 82);
			this.lblReadyPos.Name = "lblReadyPos";
			this.lblReadyPos.Size = new Size(44, 13);
			this.lblReadyPos.TabIndex = 110;
			this.lblReadyPos.Text = "0";
			this.lblReadyPos.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblAcc
			// 
			this.lblAcc.BackColor = Color.White;
			this.lblAcc.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblAcc.Location = new Point(12, 53);
			this.lblAcc.Name = "lblAcc";
			this.lblAcc.Size = new Size(44, 13);
			this.lblAcc.TabIndex = 110;
			this.lblAcc.Text = "50";
			this.lblAcc.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblVel
			// 
			this.lblVel.BackColor = Color.White;
			this.lblVel.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblVel.Location = new Point(13, 25);
			this.lblVel.Name = "lblVel";
			this.lblVel.Size = new Size(44, 13);
			this.lblVel.TabIndex = 110;
			this.lblVel.Text = "50";
			this.lblVel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.BackColor = Color.Transparent;
			this.label31.Cursor = Cursors.Default;
			this.label31.Font = new Font("ＭＳ Ｐゴシック", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label31.ForeColor = SystemColors.ControlText;
			this.label31.Location = new Point(13, 70);
			this.label31.Name = "label31";
			this.label31.RightToLeft = RightToLeft.No;
			this.label31.Size = new Size(55, 11);
			this.label31.TabIndex = 108;
			this.label31.Tag = "1224";
			this.label31.Text = "Z軸待機点";
			this.label31.TextAlign = ContentAlignment.MiddleRight;
			// 
			// btnTeachSet
			// 
			this.btnTeachSet.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.btnTeachSet.Location = new Point(10, 121);
			this.btnTeachSet.Name = "btnTeachSet";
			this.btnTeachSet.Size = new Size(75, 24);
			this.btnTeachSet.TabIndex = 109;
			this.btnTeachSet.Tag = "2030";
			this.btnTeachSet.Text = "設定";
			this.btnTeachSet.UseVisualStyleBackColor = true;
			this.btnTeachSet.Click += new EventHandler(this.btnTeachSet_Click);
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.BackColor = Color.Transparent;
			this.lblUnit.Cursor = Cursors.Default;
			this.lblUnit.Font = new Font("ＭＳ Ｐゴシック", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblUnit.ForeColor = SystemColors.ControlText;
			this.lblUnit.Location = new Point(60, 83);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.RightToLeft = RightToLeft.No;
			this.lblUnit.Size = new Size(21, 11);
			this.lblUnit.TabIndex = 108;
			this.lblUnit.Text = "mm";
			this.lblUnit.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.BackColor = Color.Transparent;
			this.label26.Cursor = Cursors.Default;
			this.label26.Font = new Font("ＭＳ Ｐゴシック", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label26.ForeColor = SystemColors.ControlText;
			this.label26.Location = new Point(13, 41);
			this.label26.Name = "label26";
			this.label26.RightToLeft = RightToLeft.No;
			this.label26.Size = new Size(38, 11);
			this.label26.TabIndex = 108;
			this.label26.Tag = "226";
			this.label26.Text = "加速度";
			this.label26.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.BackColor = Color.Transparent;
			this.label27.Cursor = Cursors.Default;
			this.label27.Font = new Font("ＭＳ Ｐゴシック", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label27.ForeColor = SystemColors.ControlText;
			this.label27.Location = new Point(60, 54);
			this.label27.Name = "label27";
			this.label27.RightToLeft = RightToLeft.No;
			this.label27.Size = new Size(18, 11);
			this.label27.TabIndex = 108;
			this.label27.Text = "ms";
			this.label27.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.BackColor = Color.Transparent;
			this.label28.Cursor = Cursors.Default;
			this.label28.Font = new Font("ＭＳ Ｐゴシック", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label28.ForeColor = SystemColors.ControlText;
			this.label28.Location = new Point(60, 26);
			this.label28.Name = "label28";
			this.label28.RightToLeft = RightToLeft.No;
			this.label28.Size = new Size(32, 11);
			this.label28.TabIndex = 108;
			this.label28.Text = "mm/s";
			this.label28.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.BackColor = Color.Transparent;
			this.label29.Cursor = Cursors.Default;
			this.label29.Font = new Font("ＭＳ Ｐゴシック", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label29.ForeColor = SystemColors.ControlText;
			this.label29.Location = new Point(13, 13);
			this.label29.Name = "label29";
			this.label29.RightToLeft = RightToLeft.No;
			this.label29.Size = new Size(27, 11);
			this.label29.TabIndex = 108;
			this.label29.Tag = "225";
			this.label29.Text = "速度";
			this.label29.TextAlign = ContentAlignment.MiddleRight;
			// 
			// chkMoveAxis4
			// 
			this.chkMoveAxis4.AutoSize = true;
			this.chkMoveAxis4.Enabled = false;
			this.chkMoveAxis4.Location = new Point(14, 70);
			this.chkMoveAxis4.Name = "chkMoveAxis4";
			this.chkMoveAxis4.Size = new Size(42, 16);
			this.chkMoveAxis4.TabIndex = 3;
			this.chkMoveAxis4.Tag = "223";
			this.chkMoveAxis4.Text = "4軸";
			this.chkMoveAxis4.UseVisualStyleBackColor = true;
			// 
			// chkMoveAxis3
			// 
			this.chkMoveAxis3.AutoSize = true;
			this.chkMoveAxis3.Enabled = false;
			this.chkMoveAxis3.Location = new Point(14, 53);
			this.chkMoveAxis3.Name = "chkMoveAxis3";
			this.chkMoveAxis3.Size = new Size(42, 16);
			this.chkMoveAxis3.TabIndex = 2;
			this.chkMoveAxis3.Tag = "222";
			this.chkMoveAxis3.Text = "3軸";
			this.chkMoveAxis3.UseVisualStyleBackColor = true;
			// 
			// btnTeachMove
			// 
			this.btnTeachMove.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.btnTeachMove.Image = ((Image)(resources.GetObject("btnTeachMove.Image")));
			this.btnTeachMove.ImageAlign = ContentAlignment.TopCenter;
			this.btnTeachMove.Location = new Point(11, 118);
			this.btnTeachMove.Name = "btnTeachMove";
			this.btnTeachMove.Size = new Size(78, 38);
			this.btnTeachMove.TabIndex = 5;
			this.btnTeachMove.Tag = "511";
			this.btnTeachMove.Text = "移動";
			this.btnTeachMove.TextAlign = ContentAlignment.BottomCenter;
			this.btnTeachMove.UseVisualStyleBackColor = true;
			this.btnTeachMove.Click += new EventHandler(this.btnTeachMove_Click);
			// 
			// chkMoveAxis2
			// 
			this.chkMoveAxis2.AutoSize = true;
			this.chkMoveAxis2.Enabled = false;
			this.chkMoveAxis2.Location = new Point(14, 36);
			this.chkMoveAxis2.Name = "chkMoveAxis2";
			this.chkMoveAxis2.Size = new Size(42, 16);
			this.chkMoveAxis2.TabIndex = 1;
			this.chkMoveAxis2.Tag = "221";
			this.chkMoveAxis2.Text = "2軸";
			this.chkMoveAxis2.UseVisualStyleBackColor = true;
			// 
			// chkZProtect
			// 
			this.chkZProtect.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.chkZProtect.Location = new Point(14, 87);
			this.chkZProtect.Name = "chkZProtect";
			this.chkZProtect.Size = new Size(73, 28);
			this.chkZProtect.TabIndex = 4;
			this.chkZProtect.Tag = "95";
			this.chkZProtect.Text = "Z軸保護";
			this.chkZProtect.UseVisualStyleBackColor = true;
			// 
			// chkMoveAxis1
			// 
			this.chkMoveAxis1.AutoSize = true;
			this.chkMoveAxis1.Enabled = false;
			this.chkMoveAxis1.Location = new Point(14, 19);
			this.chkMoveAxis1.Name = "chkMoveAxis1";
			this.chkMoveAxis1.Size = new Size(42, 16);
			this.chkMoveAxis1.TabIndex = 0;
			this.chkMoveAxis1.Tag = "220";
			this.chkMoveAxis1.Text = "1軸";
			this.chkMoveAxis1.UseVisualStyleBackColor = true;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.chkReadAxis4);
			this.groupBox9.Controls.Add(this.chkReadAxis3);
			this.groupBox9.Controls.Add(this.btnReadPos);
			this.groupBox9.Controls.Add(this.chkReadAxis2);
			this.groupBox9.Controls.Add(this.chkReadAxis1);
			this.groupBox9.Location = new Point(763, 18);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new Size(83, 164);
			this.groupBox9.TabIndex = 3;
			this.groupBox9.TabStop = false;
			this.groupBox9.Tag = "2205";
			this.groupBox9.Text = "位置取込";
			// 
			// chkReadAxis4
			// 
			this.chkReadAxis4.AutoSize = true;
			this.chkReadAxis4.Enabled = false;
			this.chkReadAxis4.Location = new Point(13, 76);
			this.chkReadAxis4.Name = "chkReadAxis4";
			this.chkReadAxis4.Size = new Size(42, 16);
			this.chkReadAxis4.TabIndex = 3;
			this.chkReadAxis4.Tag = "223";
			this.chkReadAxis4.Text = "4軸";
			this.chkReadAxis4.UseVisualStyleBackColor = true;
			// 
			// chkReadAxis3
			// 
			this.chkReadAxis3.AutoSize = true;
			this.chkReadAxis3.Enabled = false;
			this.chkReadAxis3.Location = new Point(13, 57);
			this.chkReadAxis3.Name = "chkReadAxis3";
			this.chkReadAxis3.Size = new Size(42, 16);
			this.chkReadAxis3.TabIndex = 2;
			this.chkReadAxis3.Tag = "222";
			this.chkReadAxis3.Text = "3軸";
			this.chkReadAxis3.UseVisualStyleBackColor = true;
			// 
			// btnReadPos
			// 
			this.btnReadPos.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.btnReadPos.Image = ((Image)(resources.GetObject("btnReadPos.Image")));
			this.btnReadPos.ImageAlign = ContentAlignment.TopCenter;
			this.btnReadPos.Location = new Point(6, 118);
			this.btnReadPos.Name = "btnReadPos";
			this.btnReadPos.Size = new Size(72, 38);
			this.btnReadPos.TabIndex = 4;
			this.btnReadPos.Tag = "2205";
			this.btnReadPos.Text = "位置取込";
			this.btnReadPos.TextAlign = ContentAlignment.BottomCenter;
			this.btnReadPos.UseVisualStyleBackColor = true;
			this.btnReadPos.Click += new EventHandler(this.btnReadPos_Click);
			// 
			// chkReadAxis2
			// 
			this.chkReadAxis2.AutoSize = true;
			this.chkReadAxis2.Enabled = false;
			this.chkReadAxis2.Location = new Point(13, 38);
			this.chkReadAxis2.Name = "chkReadAxis2";
			this.chkReadAxis2.Size = new Size(42, 16);
			this.chkReadAxis2.TabIndex = 1;
			this.chkReadAxis2.Tag = "221";
			this.chkReadAxis2.Text = "2軸";
			this.chkReadAxis2.UseVisualStyleBackColor = true;
			// 
			// chkReadAxis1
			// 
			this.chkReadAxis1.AutoSize = true;
			this.chkReadAxis1.Enabled = false;
			this.chkReadAxis1.Location = new Point(13, 19);
			this.chkReadAxis1.Name = "chkReadAxis1";
			this.chkReadAxis1.Size = new Size(42, 16);
			this.chkReadAxis1.TabIndex = 0;
			this.chkReadAxis1.Tag = "220";
			this.chkReadAxis1.Text = "1軸";
			this.chkReadAxis1.UseVisualStyleBackColor = true;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.numVel);
			this.groupBox8.Controls.Add(this.lblPercent);
			this.groupBox8.Controls.Add(this.rdoPulse100);
			this.groupBox8.Controls.Add(this.rdoPulse10);
			this.groupBox8.Controls.Add(this.rdoPulse1);
			this.groupBox8.Controls.Add(this.rdoJog);
			this.groupBox8.Controls.Add(this.chkDirectTeach);
			this.groupBox8.Location = new Point(405, 18);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new Size(148, 163);
			this.groupBox8.TabIndex = 1;
			this.groupBox8.TabStop = false;
			this.groupBox8.Tag = "2207";
			this.groupBox8.Text = "動作選択";
			// 
			// numVel
			// 
			this.numVel.BackColor = Color.White;
			this.numVel.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.numVel.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numVel.Location = new Point(11, 37);
			this.numVel.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numVel.Name = "numVel";
			this.numVel.ReadOnly = true;
			this.numVel.Size = new Size(63, 20);
			this.numVel.TabIndex = 4;
			this.numVel.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// lblPercent
			// 
			this.lblPercent.AutoSize = true;
			this.lblPercent.BackColor = SystemColors.Control;
			this.lblPercent.Cursor = Cursors.Default;
			this.lblPercent.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblPercent.ForeColor = SystemColors.ControlText;
			this.lblPercent.Location = new Point(78, 39);
			this.lblPercent.Name = "lblPercent";
			this.lblPercent.RightToLeft = RightToLeft.No;
			this.lblPercent.Size = new Size(15, 15);
			this.lblPercent.TabIndex = 49;
			this.lblPercent.Text = "%";
			// 
			// rdoPulse100
			// 
			this.rdoPulse100.AutoSize = true;
			this.rdoPulse100.Location = new Point(11, 103);
			this.rdoPulse100.Name = "rdoPulse100";
			this.rdoPulse100.Size = new Size(123, 16);
			this.rdoPulse100.TabIndex = 3;
			this.rdoPulse100.Tag = "2211";
			this.rdoPulse100.Text = "パルス送り 100パルス";
			this.rdoPulse100.UseVisualStyleBackColor = true;
			// 
			// rdoPulse10
			// 
			this.rdoPulse10.AutoSize = true;
			this.rdoPulse10.Location = new Point(11, 85);
			this.rdoPulse10.Name = "rdoPulse10";
			this.rdoPulse10.Size = new Size(117, 16);
			this.rdoPulse10.TabIndex = 2;
			this.rdoPulse10.Tag = "2210";
			this.rdoPulse10.Text = "パルス送り 10パルス";
			this.rdoPulse10.UseVisualStyleBackColor = true;
			// 
			// rdoPulse1
			// 
			this.rdoPulse1.AutoSize = true;
			this.rdoPulse1.Location = new Point(11, 67);
			this.rdoPulse1.Name = "rdoPulse1";
			this.rdoPulse1.Size = new Size(111, 16);
			this.rdoPulse1.TabIndex = 1;
			this.rdoPulse1.Tag = "2209";
			this.rdoPulse1.Text = "パルス送り 1パルス";
			this.rdoPulse1.UseVisualStyleBackColor = true;
			// 
			// rdoJog
			// 
			this.rdoJog.AutoSize = true;
			this.rdoJog.Checked = true;
			this.rdoJog.Location = new Point(11, 18);
			this.rdoJog.Name = "rdoJog";
			this.rdoJog.Size = new Size(66, 16);
			this.rdoJog.TabIndex = 0;
			this.rdoJog.TabStop = true;
			this.rdoJog.Tag = "2208";
			this.rdoJog.Text = "JOG送り";
			this.rdoJog.UseVisualStyleBackColor = true;
			// 
			// chkDirectTeach
			// 
			this.chkDirectTeach.Appearance = Appearance.Button;
			this.chkDirectTeach.BackColor = SystemColors.Control;
			this.chkDirectTeach.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.chkDirectTeach.Location = new Point(11, 128);
			this.chkDirectTeach.Name = "chkDirectTeach";
			this.chkDirectTeach.Size = new Size(123, 26);
			this.chkDirectTeach.TabIndex = 5;
			this.chkDirectTeach.Tag = "2228";
			this.chkDirectTeach.Text = "ダイレクトティーチング";
			this.chkDirectTeach.TextAlign = ContentAlignment.MiddleCenter;
			this.chkDirectTeach.UseVisualStyleBackColor = false;
			this.chkDirectTeach.Visible = false;
			this.chkDirectTeach.CheckedChanged += new EventHandler(this.chkDirectTeach_CheckedChanged);
			// 
			// lblPosiNo
			// 
			this.lblPosiNo.BackColor = Color.White;
			this.lblPosiNo.BorderStyle = BorderStyle.Fixed3D;
			this.lblPosiNo.Cursor = Cursors.Default;
			this.lblPosiNo.Font = new Font("ＭＳ Ｐゴシック", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
			this.lblPosiNo.ForeColor = SystemColors.ControlText;
			this.lblPosiNo.Location = new Point(55, 25);
			this.lblPosiNo.Name = "lblPosiNo";
			this.lblPosiNo.RightToLeft = RightToLeft.No;
			this.lblPosiNo.Size = new Size(73, 25);
			this.lblPosiNo.TabIndex = 47;
			this.lblPosiNo.Text = "1";
			this.lblPosiNo.TextAlign = ContentAlignment.TopCenter;
			// 
			// btnTeachingHome
			// 
			this.btnTeachingHome.BackColor = SystemColors.Control;
			this.btnTeachingHome.Cursor = Cursors.Default;
			this.btnTeachingHome.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.btnTeachingHome.ForeColor = SystemColors.ControlText;
			this.btnTeachingHome.Image = ((Image)(resources.GetObject("btnTeachingHome.Image")));
			this.btnTeachingHome.ImageAlign = ContentAlignment.TopCenter;
			this.btnTeachingHome.Location = new Point(309, 22);
			this.btnTeachingHome.Name = "btnTeachingHome";
			this.btnTeachingHome.RightToLeft = RightToLeft.No;
			this.btnTeachingHome.Size = new Size(90, 41);
			this.btnTeachingHome.TabIndex = 0;
			this.btnTeachingHome.Tag = "542";
			this.btnTeachingHome.Text = "原点復帰";
			this.btnTeachingHome.TextAlign = ContentAlignment.BottomCenter;
			this.btnTeachingHome.UseVisualStyleBackColor = false;
			this.btnTeachingHome.Click += new EventHandler(this.btnTeachingHome_Click);
			// 
			// label23
			// 
			this.label23.BackColor = SystemColors.Control;
			this.label23.Cursor = Cursors.Default;
			this.label23.ForeColor = SystemColors.ControlText;
			this.label23.Location = new Point(8, 28);
			this.label23.Name = "label23";
			this.label23.RightToLeft = RightToLeft.No;
			this.label23.Size = new Size(45, 21);
			this.label23.TabIndex = 46;
			this.label23.Tag = "2206";
			this.label23.Text = "位置No.";
			this.label23.TextAlign = ContentAlignment.MiddleRight;
			// 
			// grpAxis4
			// 
			this.grpAxis4.Controls.Add(this.chkServoOn4);
			this.grpAxis4.Controls.Add(this.label21);
			this.grpAxis4.Controls.Add(this.cmdJOG_Fwd4);
			this.grpAxis4.Controls.Add(this.cmdJOG_Bck4);
			this.grpAxis4.Controls.Add(this.lblTeachingPos4);
			this.grpAxis4.Controls.Add(this.imgHomeGreen4);
			this.grpAxis4.Controls.Add(this.pictureBox6);
			this.grpAxis4.Enabled = false;
			this.grpAxis4.Location = new Point(304, 72);
			this.grpAxis4.Name = "grpAxis4";
			this.grpAxis4.Size = new Size(95, 109);
			this.grpAxis4.TabIndex = 0;
			this.grpAxis4.TabStop = false;
			this.grpAxis4.Tag = "223";
			this.grpAxis4.Text = "4軸";
			// 
			// chkServoOn4
			// 
			this.chkServoOn4.AutoSize = true;
			this.chkServoOn4.Location = new Point(43, -1);
			this.chkServoOn4.Name = "chkServoOn4";
			this.chkServoOn4.Size = new Size(40, 16);
			this.chkServoOn4.TabIndex = 48;
			this.chkServoOn4.Text = "ON";
			this.chkServoOn4.UseVisualStyleBackColor = true;
			this.chkServoOn4.Visible = false;
			this.chkServoOn4.CheckedChanged += new EventHandler(this.chkServoOn_CheckedChanged);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.BackColor = Color.Transparent;
			this.label21.Cursor = Cursors.Default;
			this.label21.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label21.ForeColor = SystemColors.ControlText;
			this.label21.Location = new Point(7, 23);
			this.label21.Name = "label21";
			this.label21.RightToLeft = RightToLeft.No;
			this.label21.Size = new Size(41, 13);
			this.label21.TabIndex = 108;
			this.label21.Tag = "217";
			this.label21.Text = "HOME";
			this.label21.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cmdJOG_Fwd4
			// 
			this.cmdJOG_Fwd4.BackColor = SystemColors.Control;
			this.cmdJOG_Fwd4.Cursor = Cursors.Default;
			this.cmdJOG_Fwd4.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Bold);
			this.cmdJOG_Fwd4.ForeColor = Color.White;
			this.cmdJOG_Fwd4.Image = ((Image)(resources.GetObject("cmdJOG_Fwd4.Image")));
			this.cmdJOG_Fwd4.Location = new Point(47, 69);
			this.cmdJOG_Fwd4.Name = "cmdJOG_Fwd4";
			this.cmdJOG_Fwd4.RightToLeft = RightToLeft.No;
			this.cmdJOG_Fwd4.Size = new Size(39, 33);
			this.cmdJOG_Fwd4.TabIndex = 1;
			this.cmdJOG_Fwd4.Text = "+";
			this.cmdJOG_Fwd4.UseVisualStyleBackColor = false;
			this.cmdJOG_Fwd4.MouseDown += new MouseEventHandler(this.cmdJOG_Fwd4_MouseDown);
			this.cmdJOG_Fwd4.MouseUp += new MouseEventHandler(this.cmdJOG_MouseUp);
			// 
			// cmdJOG_Bck4
			// 
			this.cmdJOG_Bck4.BackColor = SystemColors.Control;
			this.cmdJOG_Bck4.Cursor = Cursors.Default;
			this.cmdJOG_Bck4.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Bold);
			this.cmdJOG_Bck4.ForeColor = Color.White;
			this.cmdJOG_Bck4.Image = ((Image)(resources.GetObject("cmdJOG_Bck4.Image")));
			this.cmdJOG_Bck4.Location = new Point(8, 69);
			this.cmdJOG_Bck4.Name = "cmdJOG_Bck4";
			this.cmdJOG_Bck4.RightToLeft = RightToLeft.No;
			this.cmdJOG_Bck4.Size = new Size(39, 33);
			this.cmdJOG_Bck4.TabIndex = 0;
			this.cmdJOG_Bck4.Text = "-";
			this.cmdJOG_Bck4.UseVisualStyleBackColor = false;
			this.cmdJOG_Bck4.MouseDown += new MouseEventHandler(this.cmdJOG_Bck4_MouseDown);
			this.cmdJOG_Bck4.MouseUp += new MouseEventHandler(this.cmdJOG_MouseUp);
			// 
			// lblTeachingPos4
			// 
			this.lblTeachingPos4.BackColor = Color.Black;
			this.lblTeachingPos4.BorderStyle = BorderStyle.Fixed3D;
			this.lblTeachingPos4.Cursor = Cursors.Default;
			this.lblTeachingPos4.Font = new Font("Digital", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblTeachingPos4.ForeColor = Color.Lime;
			this.lblTeachingPos4.Location = new Point(8, 44);
			this.lblTeachingPos4.Name = "lblTeachingPos4";
			this.lblTeachingPos4.RightToLeft = RightToLeft.No;
			this.lblTeachingPos4.Size = new Size(76, 22);
			this.lblTeachingPos4.TabIndex = 98;
			this.lblTeachingPos4.Text = "-";
			this.lblTeachingPos4.TextAlign = ContentAlignment.MiddleRight;
			// 
			// imgHomeGreen4
			// 
			this.imgHomeGreen4.Cursor = Cursors.Default;
			this.imgHomeGreen4.Image = ((Image)(resources.GetObject("imgHomeGreen4.Image")));
			this.imgHomeGreen4.Location = new Point(60, 14);
			this.imgHomeGreen4.Name = "imgHomeGreen4";
			this.imgHomeGreen4.Size = new Size(32, 32);
			this.imgHomeGreen4.TabIndex = 2;
			this.imgHomeGreen4.TabStop = false;
			this.imgHomeGreen4.Visible = false;
			// 
			// pictureBox6
			// 
			this.pictureBox6.Cursor = Cursors.Default;
			this.pictureBox6.Image = ((Image)(resources.GetObject("pictureBox6.Image")));
			this.pictureBox6.Location = new Point(60, 14);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new Size(32, 32);
			this.pictureBox6.TabIndex = 3;
			this.pictureBox6.TabStop = false;
			// 
			// grpAxis3
			// 
			this.grpAxis3.Controls.Add(this.chkServoOn3);
			this.grpAxis3.Controls.Add(this.label19);
			this.grpAxis3.Controls.Add(this.cmdJOG_Fwd3);
			this.grpAxis3.Controls.Add(this.cmdJOG_Bck3);
			this.grpAxis3.Controls.Add(this.lblTeachingPos3);
			this.grpAxis3.Controls.Add(this.imgHomeGreen3);
			this.grpAxis3.Controls.Add(this.pictureBox4);
			this.grpAxis3.Enabled = false;
			this.grpAxis3.Location = new Point(206, 72);
			this.grpAxis3.Name = "grpAxis3";
			this.grpAxis3.Size = new Size(95, 109);
			this.grpAxis3.TabIndex = 0;
			this.grpAxis3.TabStop = false;
			this.grpAxis3.Tag = "222";
			this.grpAxis3.Text = "3軸";
			// 
			// chkServoOn3
			// 
			this.chkServoOn3.AutoSize = true;
			this.chkServoOn3.Location = new Point(43, -1);
			this.chkServoOn3.Name = "chkServoOn3";
			this.chkServoOn3.Size = new Size(40, 16);
			this.chkServoOn3.TabIndex = 48;
			this.chkServoOn3.Text = "ON";
			this.chkServoOn3.UseVisualStyleBackColor = true;
			this.chkServoOn3.Visible = false;
			this.chkServoOn3.CheckedChanged += new EventHandler(this.chkServoOn_CheckedChanged);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.BackColor = Color.Transparent;
			this.label19.Cursor = Cursors.Default;
			this.label19.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label19.ForeColor = SystemColors.ControlText;
			this.label19.Location = new Point(7, 23);
			this.label19.Name = "label19";
			this.label19.RightToLeft = RightToLeft.No;
			this.label19.Size = new Size(41, 13);
			this.label19.TabIndex = 108;
			this.label19.Tag = "217";
			this.label19.Text = "HOME";
			this.label19.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cmdJOG_Fwd3
			// 
			this.cmdJOG_Fwd3.BackColor = SystemColors.Control;
			this.cmdJOG_Fwd3.Cursor = Cursors.Default;
			this.cmdJOG_Fwd3.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Bold);
			this.cmdJOG_Fwd3.ForeColor = Color.White;
			this.cmdJOG_Fwd3.Image = ((Image)(resources.GetObject("cmdJOG_Fwd3.Image")));
			this.cmdJOG_Fwd3.ImageAlign = ContentAlignment.MiddleLeft;
			this.cmdJOG_Fwd3.Location = new Point(47, 69);
			this.cmdJOG_Fwd3.Name = "cmdJOG_Fwd3";
			this.cmdJOG_Fwd3.RightToLeft = RightToLeft.No;
			this.cmdJOG_Fwd3.Size = new Size(39, 33);
			this.cmdJOG_Fwd3.TabIndex = 1;
			this.cmdJOG_Fwd3.Text = "+";
			this.cmdJOG_Fwd3.UseVisualStyleBackColor = false;
			this.cmdJOG_Fwd3.MouseDown += new MouseEventHandler(this.cmdJOG_Fwd3_MouseDown);
			this.cmdJOG_Fwd3.MouseUp += new MouseEventHandler(this.cmdJOG_MouseUp);
			// 
			// cmdJOG_Bck3
			// 
			this.cmdJOG_Bck3.BackColor = SystemColors.Control;
			this.cmdJOG_Bck3.Cursor = Cursors.Default;
			this.cmdJOG_Bck3.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Bold);
			this.cmdJOG_Bck3.ForeColor = Color.White;
			this.cmdJOG_Bck3.Image = ((Image)(resources.GetObject("cmdJOG_Bck3.Image")));
			this.cmdJOG_Bck3.Location = new Point(8, 69);
			this.cmdJOG_Bck3.Name = "cmdJOG_Bck3";
			this.cmdJOG_Bck3.RightToLeft = RightToLeft.No;
			this.cmdJOG_Bck3.Size = new Size(39, 33);
			this.cmdJOG_Bck3.TabIndex = 0;
			this.cmdJOG_Bck3.Text = "-";
			this.cmdJOG_Bck3.UseVisualStyleBackColor = false;
			this.cmdJOG_Bck3.MouseDown += new MouseEventHandler(this.cmdJOG_Bck3_MouseDown);
			this.cmdJOG_Bck3.MouseUp += new MouseEventHandler(this.cmdJOG_MouseUp);
			// 
			// lblTeachingPos3
			// 
			this.lblTeachingPos3.BackColor = Color.Black;
			this.lblTeachingPos3.BorderStyle = BorderStyle.Fixed3D;
			this.lblTeachingPos3.Cursor = Cursors.Default;
			this.lblTeachingPos3.Font = new Font("Digital", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblTeachingPos3.ForeColor = Color.Lime;
			this.lblTeachingPos3.Location = new Point(8, 44);
			this.lblTeachingPos3.Name = "lblTeachingPos3";
			this.lblTeachingPos3.RightToLeft = RightToLeft.No;
			this.lblTeachingPos3.Size = new Size(76, 22);
			this.lblTeachingPos3.TabIndex = 98;
			this.lblTeachingPos3.Text = "-";
			this.lblTeachingPos3.TextAlign = ContentAlignment.MiddleRight;
			// 
			// imgHomeGreen3
			// 
			this.imgHomeGreen3.Cursor = Cursors.Default;
			this.imgHomeGreen3.Image = ((Image)(resources.GetObject("imgHomeGreen3.Image")));
			this.imgHomeGreen3.Location = new Point(60, 14);
			this.imgHomeGreen3.Name = "imgHomeGreen3";
			this.imgHomeGreen3.Size = new Size(32, 32);
			this.imgHomeGreen3.TabIndex = 2;
			this.imgHomeGreen3.TabStop = false;
			this.imgHomeGreen3.Visible = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Cursor = Cursors.Default;
			this.pictureBox4.Image = ((Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new Point(60, 14);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new Size(32, 32);
			this.pictureBox4.TabIndex = 3;
			this.pictureBox4.TabStop = false;
			// 
			// grpAxis2
			// 
			this.grpAxis2.Controls.Add(this.chkServoOn2);
			this.grpAxis2.Controls.Add(this.label17);
			this.grpAxis2.Controls.Add(this.cmdJOG_Fwd2);
			this.grpAxis2.Controls.Add(this.cmdJOG_Bck2);
			this.grpAxis2.Controls.Add(this.lblTeachingPos2);
			this.grpAxis2.Controls.Add(this.imgHomeGreen2);
			this.grpAxis2.Controls.Add(this.pictureBox2);
			this.grpAxis2.Enabled = false;
			this.grpAxis2.Location = new Point(108, 72);
			this.grpAxis2.Name = "grpAxis2";
			this.grpAxis2.Size = new Size(95, 109);
			this.grpAxis2.TabIndex = 0;
			this.grpAxis2.TabStop = false;
			this.grpAxis2.Tag = "221";
			this.grpAxis2.Text = "2軸";
			// 
			// chkServoOn2
			// 
			this.chkServoOn2.AutoSize = true;
			this.chkServoOn2.Location = new Point(42, -1);
			this.chkServoOn2.Name = "chkServoOn2";
			this.chkServoOn2.Size = new Size(40, 16);
			this.chkServoOn2.TabIndex = 48;
			this.chkServoOn2.Text = "ON";
			this.chkServoOn2.UseVisualStyleBackColor = true;
			this.chkServoOn2.Visible = false;
			this.chkServoOn2.CheckedChanged += new EventHandler(this.chkServoOn_CheckedChanged);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = Color.Transparent;
			this.label17.Cursor = Cursors.Default;
			this.label17.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label17.ForeColor = SystemColors.ControlText;
			this.label17.Location = new Point(7, 23);
			this.label17.Name = "label17";
			this.label17.RightToLeft = RightToLeft.No;
			this.label17.Size = new Size(41, 13);
			this.label17.TabIndex = 108;
			this.label17.Tag = "217";
			this.label17.Text = "HOME";
			this.label17.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cmdJOG_Fwd2
			// 
			this.cmdJOG_Fwd2.BackColor = SystemColors.Control;
			this.cmdJOG_Fwd2.Cursor = Cursors.Default;
			this.cmdJOG_Fwd2.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Bold);
			this.cmdJOG_Fwd2.ForeColor = Color.White;
			this.cmdJOG_Fwd2.Image = ((Image)(resources.GetObject("cmdJOG_Fwd2.Image")));
			this.cmdJOG_Fwd2.Location = new Point(47, 69);
			this.cmdJOG_Fwd2.Name = "cmdJOG_Fwd2";
			this.cmdJOG_Fwd2.RightToLeft = RightToLeft.No;
			this.cmdJOG_Fwd2.Size = new Size(39, 33);
			this.cmdJOG_Fwd2.TabIndex = 1;
			this.cmdJOG_Fwd2.Text = "+";
			this.cmdJOG_Fwd2.UseVisualStyleBackColor = false;
			this.cmdJOG_Fwd2.MouseDown += new MouseEventHandler(this.cmdJOG_Fwd2_MouseDown);
			this.cmdJOG_Fwd2.MouseUp += new MouseEventHandler(this.cmdJOG_MouseUp);
			// 
			// cmdJOG_Bck2
			// 
			this.cmdJOG_Bck2.BackColor = SystemColors.Control;
			this.cmdJOG_Bck2.Cursor = Cursors.Default;
			this.cmdJOG_Bck2.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Bold);
			this.cmdJOG_Bck2.ForeColor = Color.White;
			this.cmdJOG_Bck2.Image = ((Image)(resources.GetObject("cmdJOG_Bck2.Image")));
			this.cmdJOG_Bck2.Location = new Point(8, 69);
			this.cmdJOG_Bck2.Name = "cmdJOG_Bck2";
			this.cmdJOG_Bck2.RightToLeft = RightToLeft.No;
			this.cmdJOG_Bck2.Size = new Size(39, 33);
			this.cmdJOG_Bck2.TabIndex = 0;
			this.cmdJOG_Bck2.Text = "-";
			this.cmdJOG_Bck2.UseVisualStyleBackColor = false;
			this.cmdJOG_Bck2.MouseDown += new MouseEventHandler(this.cmdJOG_Bck2_MouseDown);
			this.cmdJOG_Bck2.MouseUp += new MouseEventHandler(this.cmdJOG_MouseUp);
			// 
			// lblTeachingPos2
			// 
			this.lblTeachingPos2.BackColor = Color.Black;
			this.lblTeachingPos2.BorderStyle = BorderStyle.Fixed3D;
			this.lblTeachingPos2.Cursor = Cursors.Default;
			this.lblTeachingPos2.Font = new Font("Digital", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblTeachingPos2.ForeColor = Color.Lime;
			this.lblTeachingPos2.Location = new Point(8, 44);
			this.lblTeachingPos2.Name = "lblTeachingPos2";
			this.lblTeachingPos2.RightToLeft = RightToLeft.No;
			this.lblTeachingPos2.Size = new Size(76, 22);
			this.lblTeachingPos2.TabIndex = 98;
			this.lblTeachingPos2.Text = "-";
			this.lblTeachingPos2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// imgHomeGreen2
			// 
			this.imgHomeGreen2.Cursor = Cursors.Default;
			this.imgHomeGreen2.Image = ((Image)(resources.GetObject("imgHomeGreen2.Image")));
			this.imgHomeGreen2.Location = new Point(60, 14);
			this.imgHomeGreen2.Name = "imgHomeGreen2";
			this.imgHomeGreen2.Size = new Size(32, 32);
			this.imgHomeGreen2.TabIndex = 2;
			this.imgHomeGreen2.TabStop = false;
			this.imgHomeGreen2.Visible = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Cursor = Cursors.Default;
			this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new Point(60, 14);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(32, 32);
			this.pictureBox2.TabIndex = 3;
			this.pictureBox2.TabStop = false;
			// 
			// grpAxis1
			// 
			this.grpAxis1.Controls.Add(this.chkServoOn1);
			this.grpAxis1.Controls.Add(this.label15);
			this.grpAxis1.Controls.Add(this.cmdJOG_Fwd1);
			this.grpAxis1.Controls.Add(this.cmdJOG_Bck1);
			this.grpAxis1.Controls.Add(this.lblTeachingPos1);
			this.grpAxis1.Controls.Add(this.imgHomeGreen1);
			this.grpAxis1.Controls.Add(this.imgHomeWhite);
			this.grpAxis1.Enabled = false;
			this.grpAxis1.Location = new Point(10, 72);
			this.grpAxis1.Name = "grpAxis1";
			this.grpAxis1.Size = new Size(95, 109);
			this.grpAxis1.TabIndex = 0;
			this.grpAxis1.TabStop = false;
			this.grpAxis1.Tag = "220";
			this.grpAxis1.Text = "1軸";
			// 
			// chkServoOn1
			// 
			this.chkServoOn1.AutoSize = true;
			this.chkServoOn1.Location = new Point(42, -1);
			this.chkServoOn1.Name = "chkServoOn1";
			this.chkServoOn1.Size = new Size(40, 16);
			this.chkServoOn1.TabIndex = 48;
			this.chkServoOn1.Text = "ON";
			this.chkServoOn1.UseVisualStyleBackColor = true;
			this.chkServoOn1.Visible = false;
			this.chkServoOn1.CheckedChanged += new EventHandler(this.chkServoOn_CheckedChanged);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = Color.Transparent;
			this.label15.Cursor = Cursors.Default;
			this.label15.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label15.ForeColor = SystemColors.ControlText;
			this.label15.Location = new Point(7, 23);
			this.label15.Name = "label15";
			this.label15.RightToLeft = RightToLeft.No;
			this.label15.Size = new Size(41, 13);
			this.label15.TabIndex = 108;
			this.label15.Tag = "217";
			this.label15.Text = "HOME";
			this.label15.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cmdJOG_Fwd1
			// 
			this.cmdJOG_Fwd1.BackColor = SystemColors.Control;
			this.cmdJOG_Fwd1.Cursor = Cursors.Default;
			this.cmdJOG_Fwd1.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Bold);
			this.cmdJOG_Fwd1.ForeColor = Color.White;
			this.cmdJOG_Fwd1.Image = ((Image)(resources.GetObject("cmdJOG_Fwd1.Image")));
			this.cmdJOG_Fwd1.Location = new Point(47, 69);
			this.cmdJOG_Fwd1.Name = "cmdJOG_Fwd1";
			this.cmdJOG_Fwd1.RightToLeft = RightToLeft.No;
			this.cmdJOG_Fwd1.Size = new Size(39, 33);
			this.cmdJOG_Fwd1.TabIndex = 1;
			this.cmdJOG_Fwd1.Text = "+";
			this.cmdJOG_Fwd1.UseVisualStyleBackColor = false;
			this.cmdJOG_Fwd1.MouseDown += new MouseEventHandler(this.cmdJOG_Fwd1_MouseDown);
			this.cmdJOG_Fwd1.MouseUp += new MouseEventHandler(this.cmdJOG_MouseUp);
			// 
			// cmdJOG_Bck1
			// 
			this.cmdJOG_Bck1.BackColor = SystemColors.Control;
			this.cmdJOG_Bck1.Cursor = Cursors.Default;
			this.cmdJOG_Bck1.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
			this.cmdJOG_Bck1.ForeColor = Color.White;
			this.cmdJOG_Bck1.Image = ((Image)(resources.GetObject("cmdJOG_Bck1.Image")));
			this.cmdJOG_Bck1.Location = new Point(8, 69);
			this.cmdJOG_Bck1.Name = "cmdJOG_Bck1";
			this.cmdJOG_Bck1.RightToLeft = RightToLeft.No;
			this.cmdJOG_Bck1.Size = new Size(39, 33);
			this.cmdJOG_Bck1.TabIndex = 0;
			this.cmdJOG_Bck1.Text = "-";
			this.cmdJOG_Bck1.UseVisualStyleBackColor = false;
			this.cmdJOG_Bck1.MouseDown += new MouseEventHandler(this.cmdJOG_Bck1_MouseDown);
			this.cmdJOG_Bck1.MouseUp += new MouseEventHandler(this.cmdJOG_MouseUp);
			// 
			// lblTeachingPos1
			// 
			this.lblTeachingPos1.BackColor = Color.Black;
			this.lblTeachingPos1.BorderStyle = BorderStyle.Fixed3D;
			this.lblTeachingPos1.Cursor = Cursors.Default;
			this.lblTeachingPos1.Font = new Font("Digital", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblTeachingPos1.ForeColor = Color.Lime;
			this.lblTeachingPos1.Location = new Point(8, 44);
			this.lblTeachingPos1.Name = "lblTeachingPos1";
			this.lblTeachingPos1.RightToLeft = RightToLeft.No;
			this.lblTeachingPos1.Size = new Size(76, 22);
			this.lblTeachingPos1.TabIndex = 98;
			this.lblTeachingPos1.Text = "-";
			this.lblTeachingPos1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// imgHomeGreen1
			// 
			this.imgHomeGreen1.Cursor = Cursors.Default;
			this.imgHomeGreen1.Image = ((Image)(resources.GetObject("imgHomeGreen1.Image")));
			this.imgHomeGreen1.Location = new Point(60, 14);
			this.imgHomeGreen1.Name = "imgHomeGreen1";
			this.imgHomeGreen1.Size = new Size(32, 32);
			this.imgHomeGreen1.TabIndex = 2;
			this.imgHomeGreen1.TabStop = false;
			this.imgHomeGreen1.Visible = false;
			// 
			// imgHomeWhite
			// 
			this.imgHomeWhite.Cursor = Cursors.Default;
			this.imgHomeWhite.Image = ((Image)(resources.GetObject("imgHomeWhite.Image")));
			this.imgHomeWhite.Location = new Point(60, 14);
			this.imgHomeWhite.Name = "imgHomeWhite";
			this.imgHomeWhite.Size = new Size(32, 32);
			this.imgHomeWhite.TabIndex = 3;
			this.imgHomeWhite.TabStop = false;
			// 
			// ctxPosEditMenu
			// 
			this.ctxPosEditMenu.Items.AddRange(new ToolStripItem[] {
            this.mnuCopy,
            this.mnuPaste,
            this.mnuInsert,
            this.mnuDelete});
			this.ctxPosEditMenu.Name = "ctxPrgEditMenu";
			this.ctxPosEditMenu.Size = new Size(129, 92);
			// 
			// mnuCopy
			// 
			this.mnuCopy.Name = "mnuCopy";
			this.mnuCopy.Size = new Size(128, 22);
			this.mnuCopy.Tag = "268";
			this.mnuCopy.Text = "コピー(&C)";
			this.mnuCopy.Click += new EventHandler(this.mnuCopy_Click);
			// 
			// mnuPaste
			// 
			this.mnuPaste.Name = "mnuPaste";
			this.mnuPaste.Size = new Size(128, 22);
			this.mnuPaste.Tag = "269";
			this.mnuPaste.Text = "貼り付け(&V)";
			this.mnuPaste.Click += new EventHandler(this.mnuPaste_Click);
			// 
			// mnuInsert
			// 
			this.mnuInsert.Name = "mnuInsert";
			this.mnuInsert.Size = new Size(128, 22);
			this.mnuInsert.Tag = "208";
			this.mnuInsert.Text = "行の挿入";
			this.mnuInsert.Click += new EventHandler(this.mnuInsert_Click);
			// 
			// mnuDelete
			// 
			this.mnuDelete.Name = "mnuDelete";
			this.mnuDelete.Size = new Size(128, 22);
			this.mnuDelete.Tag = "209";
			this.mnuDelete.Text = "行の削除";
			this.mnuDelete.Click += new EventHandler(this.mnuDelete_Click);
			// 
			// timerTeaching
			// 
			this.timerTeaching.Tick += new EventHandler(this.timerTeaching_Tick);
			// 
			// FrmPosition
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(876, 517);
			this.Controls.Add(this.frmTeaching);
			this.Controls.Add(this.framMove);
			this.Controls.Add(this.frmOperation);
			this.Controls.Add(this.flgdData);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new Size(400, 200);
			this.Name = "FrmPosition";
			this.Tag = "";
			this.Text = "位置データ";
			this.FormClosed += new FormClosedEventHandler(this.FrmPosition_FormClosed);
			this.Load += new EventHandler(this.FrmPosition_Load);
			this.Enter += new EventHandler(this.FrmPosition_Enter);
			this.Leave += new EventHandler(this.FrmPosition_Leave);
			this.Activated += new EventHandler(this.FrmPosition_Enter);
			this.Deactivate += new EventHandler(this.FrmPosition_Leave);
			((System.ComponentModel.ISupportInitialize)(this.flgdData)).EndInit();
			this.frmOperation.ResumeLayout(false);
			this.framMove.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.SSTab1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.flgdProgram)).EndInit();
			this.frmTimer.ResumeLayout(false);
			this.frmTimer.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.framMoveWay.ResumeLayout(false);
			this.framTimer2.ResumeLayout(false);
			this.framTimer2.PerformLayout();
			this.frmTeaching.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numVel)).EndInit();
			this.grpAxis4.ResumeLayout(false);
			this.grpAxis4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgHomeGreen4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.grpAxis3.ResumeLayout(false);
			this.grpAxis3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgHomeGreen3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.grpAxis2.ResumeLayout(false);
			this.grpAxis2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgHomeGreen2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.grpAxis1.ResumeLayout(false);
			this.grpAxis1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgHomeGreen1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgHomeWhite)).EndInit();
			this.ctxPosEditMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
