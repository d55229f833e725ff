/*
 * Monitors a connected device and lets the user run or stop its stored programs, using three tabs:
 * IO and current position, flags and variables, and program execution. On load the grids are
 * labelled and two background threads start. MonitorProc repeatedly calls GetAllData, which reads
 * only the data the selected tab needs, through FrmMain, into fields of this form. DispProc
 * repeatedly marshals UpdateDispDetail onto the UI thread, which copies those fields into the
 * grids and labels. The watched flag and variable lists are shared statics in Common, and the add,
 * delete and sort handlers keep each grid's data rows in the same order as its list; output bits
 * toggled by double-click are staged and written by the monitor thread on its next IO pass.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using SELNEFEN;
 
namespace SELNEFEN	//V2.0.0.0
{
	/// <summary>
	/// Every device read, write and program command goes through the FrmMain passed to the
	/// constructor. The fields below are the only channel between the monitor thread, the display
	/// thread and the UI event handlers.
	/// </summary>
	public class FrmPrgExec : System.Windows.Forms.Form
	{
        /// <summary>
        /// Row offset for the flag, variable and position variable grids. Row 0 is the header, so
        /// list index i sits in grid row i + 1; the delete, sort and display code all rely on this
        /// one-row shift.
        /// </summary>
        static int D_DATA_ROW = 1;
        /// <summary>
        /// Offset of program 1 in the program title grid. DispProgramTitle and flgdPrgTitle_Click
        /// both work on the basis that row r holds program r.
        /// </summary>
        static int D_PRG_TITLE_ROW = 1;
        /// <summary>
        /// Header offset for the execution grid, so the i-th running program is written to row i +
        /// 1.
        /// </summary>
        static int D_PRG_EXEC_ROW = 1;

        /// <summary>
        /// Signature used by UpdateDisp to marshal UpdateDispDetail onto the UI thread from
        /// DispProc.
        /// </summary>
        private delegate void UpdateDispDelegate();

        /// <summary>
        /// The selected index is cast straight to Common.MonitorTab, so the order of the tab pages
        /// decides which data GetAllData reads.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabIoMonitor;
		private System.Windows.Forms.TabPage tabFlgVariable;
		private System.Windows.Forms.TabPage tabProgram;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Shows IN1 to IN16, one per row, with the on/off text in column 1.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid flgdInput1;
        /// <summary>
        /// Rows 0 to 7 show IN17 to IN24, and rows 8 to 13 show RES, STB and the four PRG bits.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flgdInput2;
        private System.Windows.Forms.Label label1;
		/// <summary>
		/// Together with rdo10, chooses whether lblPrg shows the PRG bit sum in hexadecimal or
		/// decimal; the choice is re-read on every display pass.
		/// </summary>
		private System.Windows.Forms.RadioButton rdo16;
		private System.Windows.Forms.RadioButton rdo10;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Shows the program number that is built from the PRG1, PRG2, PRG4 and PRG8 input bits.
		/// </summary>
		private System.Windows.Forms.Label lblPrg;
		private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Rows 0 to 7 show OUT17 to OUT24, and rows 8 to 10 show ALM, IN-PRG and RES-WAIT. A
        /// double-click stages a toggle of the chosen output.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flgdOutput2;
        /// <summary>
        /// Shows OUT1 to OUT16. A double-click stages a toggle of the selected output.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flgdOutput1;
		private System.Windows.Forms.GroupBox groupBox5;
		/// <summary>
		/// Four HOME LS rows. At load, rows for axes beyond the enabled axis count are shown in
		/// gray text.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid flgdLs;
		private System.Windows.Forms.GroupBox groupBox4;
		/// <summary>
		/// Current position labels on the IO tab. Each name ends in its axis number, which lets the
		/// load and display code look them up with Controls.Find.
		/// </summary>
		private System.Windows.Forms.Label lblCurrentPos4;
		private System.Windows.Forms.Label lblIoAixs4;
		private System.Windows.Forms.Label lblCurrentPos3;
		private System.Windows.Forms.Label lblIoAixs3;
		private System.Windows.Forms.Label lblCurrentPos2;
		private System.Windows.Forms.Label lblIoAixs2;
		private System.Windows.Forms.Label lblCurrentPos1;
		private System.Windows.Forms.Label lblIoAixs1;
		private System.Windows.Forms.GroupBox groupBox6;
		/// <summary>
		/// Watched flags. Its data rows mirror Common.g_arrFlgList one for one, and the read value
		/// goes in column 2.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid flgdFlg;
		private System.Windows.Forms.GroupBox groupBox8;
		/// <summary>
		/// Watched position variables, mirroring Common.g_arrPosVariList row for row.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid flgdPosVariable;
		private System.Windows.Forms.GroupBox groupBox7;
		/// <summary>
		/// Watched variables, mirroring Common.g_arrVariList. Values are shown scaled by 1/1000.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid flgdVariable;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.RadioButton rdoFlgLocal;
		/// <summary>
		/// A global flag is stored with program number 0 and shown as "(Global)". A local flag
		/// takes its program number from numFlgPrgNo.
		/// </summary>
		private System.Windows.Forms.RadioButton rdoFlgGlobal;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.Button btnFlgDelete;
		private System.Windows.Forms.Button btnFlgAdd;
		private System.Windows.Forms.GroupBox groupBox12;
		/// <summary>
		/// Its maximum switches between 100 for global flags and 50 for local ones.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numFlgNo;
		private System.Windows.Forms.GroupBox groupBox11;
		/// <summary>
		/// Enabled only for local flags, with a range of 1 to 50.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numFlgPrgNo;
		private System.Windows.Forms.GroupBox groupBox19;
		private System.Windows.Forms.Button btnPosDelete;
		private System.Windows.Forms.Button btnPosAdd;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.Button btnVariDelete;
		private System.Windows.Forms.Button btnVariAdd;
		private System.Windows.Forms.GroupBox groupBox16;
		/// <summary>
		/// Its maximum switches between 100 for global variables and 50 for local ones.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numVariNo;
		private System.Windows.Forms.GroupBox groupBox17;
		private System.Windows.Forms.GroupBox groupBox18;
		/// <summary>
		/// Program number for a position variable, from 1 to 50. Position variables are always
		/// added with a program number.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numPosPrgNo;
		private System.Windows.Forms.GroupBox groupBox20;
		/// <summary>
		/// Position variable number, limited to 1 to 4.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numPosVariNo;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.GroupBox groupBox14;
		/// <summary>
		/// Enabled only when the local variable option is chosen.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numVariPrgNo;
		private System.Windows.Forms.RadioButton rdoVariLocal;
		private System.Windows.Forms.RadioButton rdoVariGlobal;
        /// <summary>
        /// List of programs. Clicking a row selects that program number for Exec and Stop.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flgdPrgTitle;
        /// <summary>
        /// Programs currently running on the device. It is rebuilt from m_arrExecPrgList on every
        /// display pass.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flgdPrgExec;
        private System.Windows.Forms.GroupBox groupBox21;
        /// <summary>
        /// Runs the program whose number is shown in lblProgramNo.
        /// </summary>
        public System.Windows.Forms.Button btnExec;
        /// <summary>
        /// Enabled when the selected program appears in the latest execution list, and also right
        /// after Exec is pressed.
        /// </summary>
        public Button btnStop;
        public Button btnAllStop;
        private GroupBox groupBox22;
        /// <summary>
        /// Holds the selected program number as text. The Exec and Stop handlers parse it back to
        /// an int.
        /// </summary>
        private Label lblProgramNo;
        private Button btnClose;
        /// <summary>
        /// Marquee bar shown while monitoring. It is hidden with lblMonitor when the load fails or
        /// the port is found closed.
        /// </summary>
        private ProgressBar progressBar;
        private Label lblMonitor;
        /// <summary>
        /// Disabled in InitializeComponent and enabled at load only after the program list is
        /// drawn. Clicking it clears the device error and restarts any monitoring thread that has
        /// ended.
        /// </summary>
        private Button btnAlarmReset;
        private GroupBox groupBox23;
        /// <summary>
        /// Program tab copies of the position labels. They receive the same text as lblCurrentPos
        /// on each pass.
        /// </summary>
        private Label lblExecCurrentPos1;
        private Label lblExecAixs1;
        private Label lblExecCurrentPos2;
        private Label lblExecAixs2;
        private Label lblExecCurrentPos4;
        private Label lblExecAixs4;
        private Label lblExecCurrentPos3;
        private Label lblExecAixs3;
        private GroupBox groupBox2;

        // メインフォームへのポインタ
        private FrmMain m_pParent = null;

        /// <summary>フォームを閉じたかどうかのフラグ</summary>
        private bool m_bFrmClose = false;

        /// <summary>
        /// Set by the output double-click handlers on the UI thread. It is cleared by the monitor
        /// thread only after WriteOutputDataRpt succeeds, so every IO pass writes m_bWriteOutData
        /// while it is set. If the write fails the flag stays set and GetAllData returns false,
        /// which ends the monitor loop.
        /// </summary>
        private bool m_bUpdate = false;

        /// <summary>データ取得スレッド停止通知用</summary>
        private ManualResetEvent m_evMonitorStop = new ManualResetEvent(false);
        /// <summary>データ取得スレッド停止完了通知用</summary>
        private ManualResetEvent m_evMonitorComp = new ManualResetEvent(false);
        /// <summary>表示スレッド停止通知用</summary>
        private ManualResetEvent m_evDispStop = new ManualResetEvent(false);
        /// <summary>表示スレッド停止完了通知用</summary>
        private ManualResetEvent m_evDispComp = new ManualResetEvent(false);
        /// <summary>データ取得スレッド</summary>
        private Thread m_MonitorThread;
        /// <summary>表示処理スレッド</summary>
        private Thread m_DispThread;

        // 読み込んだ現在値データを保存する領域
        private long[] m_nNowPulse = new long[4];
        // 読み込んだINPUTデータを保存する領域
        private bool[] m_bInputData = new bool[36];
        // 読み込んだOUTPUTデータを保存する領域
        private bool[] m_bOutputData = new bool[28];
        // 書き込むOUTPUTデータを保存する領域
        private bool[] m_bWriteOutData = new bool[28];

        // 実行プログラムリスト
        private ArrayList m_arrExecPrgList = new ArrayList();
        /// <summary>
        /// Written by tabControl_SelectedIndexChanged and read by the monitor thread to choose what
        /// to fetch. It starts at IO, matching the first tab selected at load.
        /// </summary>
        private Common.MonitorTab m_MonitorTab = Common.MonitorTab.IO;

        // プログラムステップ数リスト
        private ArrayList m_arrPrgStepNum = new ArrayList();
        // プログラム名リスト
        private ArrayList m_arrPrgTitle = new ArrayList();

        /// <summary>
        /// Program contents, one Common.ProgramInfo per program in number order, so program n sits
        /// at index n - 1. GetAllData looks up each running step's command here. The ProgramData
        /// property exposes this same list.
        /// </summary>
        private ArrayList m_arrProgramData = new ArrayList();

        /// <summary>軸数</summary>
        private int m_nAxisNum = 0;

		/// <summary>
		/// Ԃ̌MJĂ܂B
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrgExec));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabIoMonitor = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.flgdLs = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblCurrentPos4 = new System.Windows.Forms.Label();
            this.lblIoAixs4 = new System.Windows.Forms.Label();
            this.lblCurrentPos3 = new System.Windows.Forms.Label();
            this.lblIoAixs3 = new System.Windows.Forms.Label();
            this.lblCurrentPos2 = new System.Windows.Forms.Label();
            this.lblIoAixs2 = new System.Windows.Forms.Label();
            this.lblCurrentPos1 = new System.Windows.Forms.Label();
            this.lblIoAixs1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.flgdOutput2 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.flgdOutput1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdo16 = new System.Windows.Forms.RadioButton();
            this.rdo10 = new System.Windows.Forms.RadioButton();
            this.lblPrg = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.flgdInput2 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.flgdInput1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabFlgVariable = new System.Windows.Forms.TabPage();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.numPosVariNo = new System.Windows.Forms.NumericUpDown();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.btnPosDelete = new System.Windows.Forms.Button();
            this.btnPosAdd = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.btnVariDelete = new System.Windows.Forms.Button();
            this.btnVariAdd = new System.Windows.Forms.Button();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.numVariNo = new System.Windows.Forms.NumericUpDown();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.numPosPrgNo = new System.Windows.Forms.NumericUpDown();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.numVariPrgNo = new System.Windows.Forms.NumericUpDown();
            this.rdoVariLocal = new System.Windows.Forms.RadioButton();
            this.rdoVariGlobal = new System.Windows.Forms.RadioButton();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.btnFlgDelete = new System.Windows.Forms.Button();
            this.btnFlgAdd = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.numFlgNo = new System.Windows.Forms.NumericUpDown();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.numFlgPrgNo = new System.Windows.Forms.NumericUpDown();
            this.rdoFlgLocal = new System.Windows.Forms.RadioButton();
            this.rdoFlgGlobal = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.flgdPosVariable = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.flgdVariable = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.flgdFlg = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabProgram = new System.Windows.Forms.TabPage();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.lblExecCurrentPos4 = new System.Windows.Forms.Label();
            this.lblExecAixs4 = new System.Windows.Forms.Label();
            this.lblExecCurrentPos3 = new System.Windows.Forms.Label();
            this.lblExecAixs3 = new System.Windows.Forms.Label();
            this.lblExecCurrentPos2 = new System.Windows.Forms.Label();
            this.lblExecAixs2 = new System.Windows.Forms.Label();
            this.lblExecCurrentPos1 = new System.Windows.Forms.Label();
            this.lblExecAixs1 = new System.Windows.Forms.Label();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.lblProgramNo = new System.Windows.Forms.Label();
            this.btnExec = new System.Windows.Forms.Button();
            this.btnAllStop = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.flgdPrgExec = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.flgdPrgTitle = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClose = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblMonitor = new System.Windows.Forms.Label();
            this.btnAlarmReset = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabIoMonitor.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flgdLs)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flgdOutput2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flgdOutput1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flgdInput2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flgdInput1)).BeginInit();
            this.tabFlgVariable.SuspendLayout();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPosVariNo)).BeginInit();
            this.groupBox19.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVariNo)).BeginInit();
            this.groupBox17.SuspendLayout();
            this.groupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPosPrgNo)).BeginInit();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVariPrgNo)).BeginInit();
            this.groupBox10.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFlgNo)).BeginInit();
            this.groupBox9.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFlgPrgNo)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flgdPosVariable)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flgdVariable)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flgdFlg)).BeginInit();
            this.tabProgram.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flgdPrgExec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flgdPrgTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabIoMonitor);
            this.tabControl.Controls.Add(this.tabFlgVariable);
            this.tabControl.Controls.Add(this.tabProgram);
            this.tabControl.Location = new System.Drawing.Point(10, 13);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(789, 491);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabIoMonitor
            // 
            this.tabIoMonitor.Controls.Add(this.groupBox5);
            this.tabIoMonitor.Controls.Add(this.groupBox4);
            this.tabIoMonitor.Controls.Add(this.groupBox3);
            this.tabIoMonitor.Controls.Add(this.groupBox1);
            this.tabIoMonitor.Location = new System.Drawing.Point(4, 21);
            this.tabIoMonitor.Name = "tabIoMonitor";
            this.tabIoMonitor.Padding = new System.Windows.Forms.Padding(3);
            this.tabIoMonitor.Size = new System.Drawing.Size(781, 466);
            this.tabIoMonitor.TabIndex = 0;
            this.tabIoMonitor.Tag = "765";
            this.tabIoMonitor.Text = "IO・現在値";
            this.tabIoMonitor.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.flgdLs);
            this.groupBox5.Location = new System.Drawing.Point(611, 227);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(151, 224);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "LS";
            // 
            // flgdLs
            // 
            this.flgdLs.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flgdLs.ColumnInfo = resources.GetString("flgdLs.ColumnInfo");
            this.flgdLs.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.flgdLs.Location = new System.Drawing.Point(13, 18);
            this.flgdLs.Name = "flgdLs";
            this.flgdLs.Rows.Count = 4;
            this.flgdLs.Rows.DefaultSize = 16;
            this.flgdLs.Rows.Fixed = 0;
            this.flgdLs.Size = new System.Drawing.Size(127, 197);
            this.flgdLs.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblCurrentPos4);
            this.groupBox4.Controls.Add(this.lblIoAixs4);
            this.groupBox4.Controls.Add(this.lblCurrentPos3);
            this.groupBox4.Controls.Add(this.lblIoAixs3);
            this.groupBox4.Controls.Add(this.lblCurrentPos2);
            this.groupBox4.Controls.Add(this.lblIoAixs2);
            this.groupBox4.Controls.Add(this.lblCurrentPos1);
            this.groupBox4.Controls.Add(this.lblIoAixs1);
            this.groupBox4.Location = new System.Drawing.Point(611, 11);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(151, 208);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "2212";
            this.groupBox4.Text = "現在値";
            // 
            // lblCurrentPos4
            // 
            this.lblCurrentPos4.BackColor = System.Drawing.Color.White;
            this.lblCurrentPos4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCurrentPos4.Font = new System.Drawing.Font("Digital", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentPos4.ForeColor = System.Drawing.Color.Blue;
            this.lblCurrentPos4.Location = new System.Drawing.Point(14, 173);
            this.lblCurrentPos4.Name = "lblCurrentPos4";
            this.lblCurrentPos4.Size = new System.Drawing.Size(111, 23);
            this.lblCurrentPos4.TabIndex = 3;
            this.lblCurrentPos4.Text = "0";
            this.lblCurrentPos4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIoAixs4
            // 
            this.lblIoAixs4.AutoSize = true;
            this.lblIoAixs4.Location = new System.Drawing.Point(14, 158);
            this.lblIoAixs4.Name = "lblIoAixs4";
            this.lblIoAixs4.Size = new System.Drawing.Size(23, 12);
            this.lblIoAixs4.TabIndex = 2;
            this.lblIoAixs4.Tag = "223";
            this.lblIoAixs4.Text = "4軸";
            // 
            // lblCurrentPos3
            // 
            this.lblCurrentPos3.BackColor = System.Drawing.Color.White;
            this.lblCurrentPos3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCurrentPos3.Font = new System.Drawing.Font("Digital", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentPos3.ForeColor = System.Drawing.Color.Blue;
            this.lblCurrentPos3.Location = new System.Drawing.Point(14, 128);
            this.lblCurrentPos3.Name = "lblCurrentPos3";
            this.lblCurrentPos3.Size = new System.Drawing.Size(111, 23);
            this.lblCurrentPos3.TabIndex = 3;
            this.lblCurrentPos3.Text = "0";
            this.lblCurrentPos3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIoAixs3
            // 
            this.lblIoAixs3.AutoSize = true;
            this.lblIoAixs3.Location = new System.Drawing.Point(14, 113);
            this.lblIoAixs3.Name = "lblIoAixs3";
            this.lblIoAixs3.Size = new System.Drawing.Size(23, 12);
            this.lblIoAixs3.TabIndex = 2;
            this.lblIoAixs3.Tag = "222";
            this.lblIoAixs3.Text = "3軸";
            // 
            // lblCurrentPos2
            // 
            this.lblCurrentPos2.BackColor = System.Drawing.Color.White;
            this.lblCurrentPos2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCurrentPos2.Font = new System.Drawing.Font("Digital", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentPos2.ForeColor = System.Drawing.Color.Blue;
            this.lblCurrentPos2.Location = new System.Drawing.Point(14, 83);
            this.lblCurrentPos2.Name = "lblCurrentPos2";
            this.lblCurrentPos2.Size = new System.Drawing.Size(111, 23);
            this.lblCurrentPos2.TabIndex = 3;
            this.lblCurrentPos2.Text = "0";
            this.lblCurrentPos2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIoAixs2
            // 
            this.lblIoAixs2.AutoSize = true;
            this.lblIoAixs2.Location = new System.Drawing.Point(14, 68);
            this.lblIoAixs2.Name = "lblIoAixs2";
            this.lblIoAixs2.Size = new System.Drawing.Size(23, 12);
            this.lblIoAixs2.TabIndex = 2;
            this.lblIoAixs2.Tag = "221";
            this.lblIoAixs2.Text = "2軸";
            // 
            // lblCurrentPos1
            // 
            this.lblCurrentPos1.BackColor = System.Drawing.Color.White;
            this.lblCurrentPos1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCurrentPos1.Font = new System.Drawing.Font("Digital", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentPos1.ForeColor = System.Drawing.Color.Blue;
            this.lblCurrentPos1.Location = new System.Drawing.Point(14, 38);
            this.lblCurrentPos1.Name = "lblCurrentPos1";
            this.lblCurrentPos1.Size = new System.Drawing.Size(111, 23);
            this.lblCurrentPos1.TabIndex = 3;
            this.lblCurrentPos1.Text = "0";
            this.lblCurrentPos1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIoAixs1
            // 
            this.lblIoAixs1.AutoSize = true;
            this.lblIoAixs1.Location = new System.Drawing.Point(14, 23);
            this.lblIoAixs1.Name = "lblIoAixs1";
            this.lblIoAixs1.Size = new System.Drawing.Size(23, 12);
            this.lblIoAixs1.TabIndex = 2;
            this.lblIoAixs1.Tag = "220";
            this.lblIoAixs1.Text = "1軸";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.flgdOutput2);
            this.groupBox3.Controls.Add(this.flgdOutput1);
            this.groupBox3.Location = new System.Drawing.Point(310, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(282, 440);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "OUTPUT";
            // 
            // flgdOutput2
            // 
            this.flgdOutput2.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flgdOutput2.ColumnInfo = resources.GetString("flgdOutput2.ColumnInfo");
            this.flgdOutput2.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.flgdOutput2.Location = new System.Drawing.Point(148, 17);
            this.flgdOutput2.Name = "flgdOutput2";
            this.flgdOutput2.Rows.Count = 11;
            this.flgdOutput2.Rows.DefaultSize = 16;
            this.flgdOutput2.Rows.Fixed = 0;
            this.flgdOutput2.Size = new System.Drawing.Size(122, 414);
            this.flgdOutput2.TabIndex = 1;
            this.flgdOutput2.DoubleClick += new System.EventHandler(this.flgdOutput2_DoubleClick);
            // 
            // flgdOutput1
            // 
            this.flgdOutput1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flgdOutput1.ColumnInfo = resources.GetString("flgdOutput1.ColumnInfo");
            this.flgdOutput1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.flgdOutput1.Location = new System.Drawing.Point(18, 17);
            this.flgdOutput1.Name = "flgdOutput1";
            this.flgdOutput1.Rows.Count = 16;
            this.flgdOutput1.Rows.DefaultSize = 16;
            this.flgdOutput1.Rows.Fixed = 0;
            this.flgdOutput1.Size = new System.Drawing.Size(118, 414);
            this.flgdOutput1.TabIndex = 1;
            this.flgdOutput1.DoubleClick += new System.EventHandler(this.flgdOutput1_DoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.flgdInput2);
            this.groupBox1.Controls.Add(this.flgdInput1);
            this.groupBox1.Location = new System.Drawing.Point(10, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(282, 440);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "INPUT";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdo16);
            this.groupBox2.Controls.Add(this.rdo10);
            this.groupBox2.Controls.Add(this.lblPrg);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(148, 343);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(117, 88);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // rdo16
            // 
            this.rdo16.AutoSize = true;
            this.rdo16.Location = new System.Drawing.Point(10, 63);
            this.rdo16.Name = "rdo16";
            this.rdo16.Size = new System.Drawing.Size(47, 16);
            this.rdo16.TabIndex = 4;
            this.rdo16.Tag = "2011";
            this.rdo16.Text = "16進";
            this.rdo16.UseVisualStyleBackColor = true;
            // 
            // rdo10
            // 
            this.rdo10.AutoSize = true;
            this.rdo10.Checked = true;
            this.rdo10.Location = new System.Drawing.Point(10, 44);
            this.rdo10.Name = "rdo10";
            this.rdo10.Size = new System.Drawing.Size(47, 16);
            this.rdo10.TabIndex = 4;
            this.rdo10.TabStop = true;
            this.rdo10.Tag = "2010";
            this.rdo10.Text = "10進";
            this.rdo10.UseVisualStyleBackColor = true;
            // 
            // lblPrg
            // 
            this.lblPrg.BackColor = System.Drawing.Color.White;
            this.lblPrg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPrg.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPrg.ForeColor = System.Drawing.Color.Blue;
            this.lblPrg.Location = new System.Drawing.Point(39, 14);
            this.lblPrg.Name = "lblPrg";
            this.lblPrg.Size = new System.Drawing.Size(63, 23);
            this.lblPrg.TabIndex = 3;
            this.lblPrg.Text = "0";
            this.lblPrg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "PRG";
            // 
            // flgdInput2
            // 
            this.flgdInput2.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flgdInput2.ColumnInfo = resources.GetString("flgdInput2.ColumnInfo");
            this.flgdInput2.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.flgdInput2.Location = new System.Drawing.Point(148, 17);
            this.flgdInput2.Name = "flgdInput2";
            this.flgdInput2.Rows.Count = 14;
            this.flgdInput2.Rows.DefaultSize = 16;
            this.flgdInput2.Rows.Fixed = 0;
            this.flgdInput2.Size = new System.Drawing.Size(117, 326);
            this.flgdInput2.TabIndex = 1;
            // 
            // flgdInput1
            // 
            this.flgdInput1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flgdInput1.ColumnInfo = resources.GetString("flgdInput1.ColumnInfo");
            this.flgdInput1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.flgdInput1.Location = new System.Drawing.Point(18, 17);
            this.flgdInput1.Name = "flgdInput1";
            this.flgdInput1.Rows.Count = 16;
            this.flgdInput1.Rows.DefaultSize = 16;
            this.flgdInput1.Rows.Fixed = 0;
            this.flgdInput1.Size = new System.Drawing.Size(118, 414);
            this.flgdInput1.StyleInfo = resources.GetString("flgdInput1.StyleInfo");
            this.flgdInput1.TabIndex = 1;
            // 
            // tabFlgVariable
            // 
            this.tabFlgVariable.Controls.Add(this.groupBox20);
            this.tabFlgVariable.Controls.Add(this.groupBox19);
            this.tabFlgVariable.Controls.Add(this.groupBox15);
            this.tabFlgVariable.Controls.Add(this.groupBox17);
            this.tabFlgVariable.Controls.Add(this.groupBox13);
            this.tabFlgVariable.Controls.Add(this.groupBox10);
            this.tabFlgVariable.Controls.Add(this.groupBox9);
            this.tabFlgVariable.Controls.Add(this.groupBox8);
            this.tabFlgVariable.Controls.Add(this.groupBox7);
            this.tabFlgVariable.Controls.Add(this.groupBox6);
            this.tabFlgVariable.Location = new System.Drawing.Point(4, 21);
            this.tabFlgVariable.Name = "tabFlgVariable";
            this.tabFlgVariable.Padding = new System.Windows.Forms.Padding(3);
            this.tabFlgVariable.Size = new System.Drawing.Size(781, 466);
            this.tabFlgVariable.TabIndex = 1;
            this.tabFlgVariable.Tag = "766";
            this.tabFlgVariable.Text = "フラグ・変数";
            this.tabFlgVariable.UseVisualStyleBackColor = true;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.numPosVariNo);
            this.groupBox20.Location = new System.Drawing.Point(669, 345);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(90, 47);
            this.groupBox20.TabIndex = 5;
            this.groupBox20.TabStop = false;
            this.groupBox20.Tag = "752";
            this.groupBox20.Text = "変数No.";
            // 
            // numPosVariNo
            // 
            this.numPosVariNo.BackColor = System.Drawing.Color.White;
            this.numPosVariNo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numPosVariNo.Location = new System.Drawing.Point(9, 18);
            this.numPosVariNo.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numPosVariNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPosVariNo.Name = "numPosVariNo";
            this.numPosVariNo.Size = new System.Drawing.Size(63, 20);
            this.numPosVariNo.TabIndex = 51;
            this.numPosVariNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPosVariNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.btnPosDelete);
            this.groupBox19.Controls.Add(this.btnPosAdd);
            this.groupBox19.Location = new System.Drawing.Point(659, 334);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(109, 122);
            this.groupBox19.TabIndex = 4;
            this.groupBox19.TabStop = false;
            // 
            // btnPosDelete
            // 
            this.btnPosDelete.Location = new System.Drawing.Point(10, 90);
            this.btnPosDelete.Name = "btnPosDelete";
            this.btnPosDelete.Size = new System.Drawing.Size(90, 23);
            this.btnPosDelete.TabIndex = 6;
            this.btnPosDelete.Tag = "747";
            this.btnPosDelete.Text = "削除";
            this.btnPosDelete.UseVisualStyleBackColor = true;
            this.btnPosDelete.Click += new System.EventHandler(this.btnPosDelete_Click);
            // 
            // btnPosAdd
            // 
            this.btnPosAdd.Location = new System.Drawing.Point(10, 64);
            this.btnPosAdd.Name = "btnPosAdd";
            this.btnPosAdd.Size = new System.Drawing.Size(90, 23);
            this.btnPosAdd.TabIndex = 6;
            this.btnPosAdd.Tag = "746";
            this.btnPosAdd.Text = "追加";
            this.btnPosAdd.UseVisualStyleBackColor = true;
            this.btnPosAdd.Click += new System.EventHandler(this.btnPosAdd_Click);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.btnVariDelete);
            this.groupBox15.Controls.Add(this.btnVariAdd);
            this.groupBox15.Controls.Add(this.groupBox16);
            this.groupBox15.Location = new System.Drawing.Point(394, 334);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(109, 122);
            this.groupBox15.TabIndex = 4;
            this.groupBox15.TabStop = false;
            // 
            // btnVariDelete
            // 
            this.btnVariDelete.Location = new System.Drawing.Point(10, 90);
            this.btnVariDelete.Name = "btnVariDelete";
            this.btnVariDelete.Size = new System.Drawing.Size(90, 23);
            this.btnVariDelete.TabIndex = 6;
            this.btnVariDelete.Tag = "747";
            this.btnVariDelete.Text = "削除";
            this.btnVariDelete.UseVisualStyleBackColor = true;
            this.btnVariDelete.Click += new System.EventHandler(this.btnVariDelete_Click);
            // 
            // btnVariAdd
            // 
            this.btnVariAdd.Location = new System.Drawing.Point(10, 64);
            this.btnVariAdd.Name = "btnVariAdd";
            this.btnVariAdd.Size = new System.Drawing.Size(90, 23);
            this.btnVariAdd.TabIndex = 6;
            this.btnVariAdd.Tag = "746";
            this.btnVariAdd.Text = "追加";
            this.btnVariAdd.UseVisualStyleBackColor = true;
            this.btnVariAdd.Click += new System.EventHandler(this.btnVariAdd_Click);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.numVariNo);
            this.groupBox16.Location = new System.Drawing.Point(10, 11);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(90, 47);
            this.groupBox16.TabIndex = 5;
            this.groupBox16.TabStop = false;
            this.groupBox16.Tag = "752";
            this.groupBox16.Text = "変数No.";
            // 
            // numVariNo
            // 
            this.numVariNo.BackColor = System.Drawing.Color.White;
            this.numVariNo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numVariNo.Location = new System.Drawing.Point(9, 18);
            this.numVariNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numVariNo.Name = "numVariNo";
            this.numVariNo.Size = new System.Drawing.Size(63, 20);
            this.numVariNo.TabIndex = 51;
            this.numVariNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numVariNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.groupBox18);
            this.groupBox17.Location = new System.Drawing.Point(509, 334);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(140, 122);
            this.groupBox17.TabIndex = 4;
            this.groupBox17.TabStop = false;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.numPosPrgNo);
            this.groupBox18.Location = new System.Drawing.Point(10, 11);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(118, 47);
            this.groupBox18.TabIndex = 5;
            this.groupBox18.TabStop = false;
            this.groupBox18.Tag = "741";
            this.groupBox18.Text = "プログラムNo.";
            // 
            // numPosPrgNo
            // 
            this.numPosPrgNo.BackColor = System.Drawing.Color.White;
            this.numPosPrgNo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numPosPrgNo.Location = new System.Drawing.Point(13, 18);
            this.numPosPrgNo.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numPosPrgNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPosPrgNo.Name = "numPosPrgNo";
            this.numPosPrgNo.Size = new System.Drawing.Size(63, 20);
            this.numPosPrgNo.TabIndex = 51;
            this.numPosPrgNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPosPrgNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.groupBox14);
            this.groupBox13.Controls.Add(this.rdoVariLocal);
            this.groupBox13.Controls.Add(this.rdoVariGlobal);
            this.groupBox13.Location = new System.Drawing.Point(244, 334);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(140, 122);
            this.groupBox13.TabIndex = 4;
            this.groupBox13.TabStop = false;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.numVariPrgNo);
            this.groupBox14.Location = new System.Drawing.Point(10, 66);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(118, 47);
            this.groupBox14.TabIndex = 5;
            this.groupBox14.TabStop = false;
            this.groupBox14.Tag = "741";
            this.groupBox14.Text = "プログラムNo.";
            // 
            // numVariPrgNo
            // 
            this.numVariPrgNo.BackColor = System.Drawing.Color.White;
            this.numVariPrgNo.Enabled = false;
            this.numVariPrgNo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numVariPrgNo.Location = new System.Drawing.Point(9, 18);
            this.numVariPrgNo.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numVariPrgNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numVariPrgNo.Name = "numVariPrgNo";
            this.numVariPrgNo.Size = new System.Drawing.Size(63, 20);
            this.numVariPrgNo.TabIndex = 51;
            this.numVariPrgNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numVariPrgNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rdoVariLocal
            // 
            this.rdoVariLocal.AutoSize = true;
            this.rdoVariLocal.Location = new System.Drawing.Point(10, 39);
            this.rdoVariLocal.Name = "rdoVariLocal";
            this.rdoVariLocal.Size = new System.Drawing.Size(73, 16);
            this.rdoVariLocal.TabIndex = 0;
            this.rdoVariLocal.Tag = "755";
            this.rdoVariLocal.Text = "r(ローカル)";
            this.rdoVariLocal.UseVisualStyleBackColor = true;
            // 
            // rdoVariGlobal
            // 
            this.rdoVariGlobal.AutoSize = true;
            this.rdoVariGlobal.Checked = true;
            this.rdoVariGlobal.Location = new System.Drawing.Point(10, 17);
            this.rdoVariGlobal.Name = "rdoVariGlobal";
            this.rdoVariGlobal.Size = new System.Drawing.Size(87, 16);
            this.rdoVariGlobal.TabIndex = 0;
            this.rdoVariGlobal.TabStop = true;
            this.rdoVariGlobal.Tag = "754";
            this.rdoVariGlobal.Text = "R(グローバル)";
            this.rdoVariGlobal.UseVisualStyleBackColor = true;
            this.rdoVariGlobal.CheckedChanged += new System.EventHandler(this.rdoVariGlobal_CheckedChanged);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.btnFlgDelete);
            this.groupBox10.Controls.Add(this.btnFlgAdd);
            this.groupBox10.Controls.Add(this.groupBox12);
            this.groupBox10.Location = new System.Drawing.Point(129, 334);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(109, 122);
            this.groupBox10.TabIndex = 4;
            this.groupBox10.TabStop = false;
            // 
            // btnFlgDelete
            // 
            this.btnFlgDelete.Location = new System.Drawing.Point(10, 90);
            this.btnFlgDelete.Name = "btnFlgDelete";
            this.btnFlgDelete.Size = new System.Drawing.Size(90, 23);
            this.btnFlgDelete.TabIndex = 6;
            this.btnFlgDelete.Tag = "747";
            this.btnFlgDelete.Text = "削除";
            this.btnFlgDelete.UseVisualStyleBackColor = true;
            this.btnFlgDelete.Click += new System.EventHandler(this.btnFlgDelete_Click);
            // 
            // btnFlgAdd
            // 
            this.btnFlgAdd.Location = new System.Drawing.Point(10, 64);
            this.btnFlgAdd.Name = "btnFlgAdd";
            this.btnFlgAdd.Size = new System.Drawing.Size(90, 23);
            this.btnFlgAdd.TabIndex = 6;
            this.btnFlgAdd.Tag = "746";
            this.btnFlgAdd.Text = "追加";
            this.btnFlgAdd.UseVisualStyleBackColor = true;
            this.btnFlgAdd.Click += new System.EventHandler(this.btnFlgAdd_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.numFlgNo);
            this.groupBox12.Location = new System.Drawing.Point(10, 11);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(90, 47);
            this.groupBox12.TabIndex = 5;
            this.groupBox12.TabStop = false;
            this.groupBox12.Tag = "748";
            this.groupBox12.Text = "フラグNo.";
            // 
            // numFlgNo
            // 
            this.numFlgNo.BackColor = System.Drawing.Color.White;
            this.numFlgNo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numFlgNo.Location = new System.Drawing.Point(6, 18);
            this.numFlgNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFlgNo.Name = "numFlgNo";
            this.numFlgNo.Size = new System.Drawing.Size(63, 20);
            this.numFlgNo.TabIndex = 51;
            this.numFlgNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numFlgNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.groupBox11);
            this.groupBox9.Controls.Add(this.rdoFlgLocal);
            this.groupBox9.Controls.Add(this.rdoFlgGlobal);
            this.groupBox9.Location = new System.Drawing.Point(10, 334);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(109, 122);
            this.groupBox9.TabIndex = 4;
            this.groupBox9.TabStop = false;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.numFlgPrgNo);
            this.groupBox11.Location = new System.Drawing.Point(10, 66);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(90, 47);
            this.groupBox11.TabIndex = 5;
            this.groupBox11.TabStop = false;
            this.groupBox11.Tag = "741";
            this.groupBox11.Text = "プログラムNo.";
            // 
            // numFlgPrgNo
            // 
            this.numFlgPrgNo.BackColor = System.Drawing.Color.White;
            this.numFlgPrgNo.Enabled = false;
            this.numFlgPrgNo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numFlgPrgNo.Location = new System.Drawing.Point(9, 18);
            this.numFlgPrgNo.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numFlgPrgNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFlgPrgNo.Name = "numFlgPrgNo";
            this.numFlgPrgNo.Size = new System.Drawing.Size(63, 20);
            this.numFlgPrgNo.TabIndex = 51;
            this.numFlgPrgNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numFlgPrgNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rdoFlgLocal
            // 
            this.rdoFlgLocal.AutoSize = true;
            this.rdoFlgLocal.Location = new System.Drawing.Point(10, 39);
            this.rdoFlgLocal.Name = "rdoFlgLocal";
            this.rdoFlgLocal.Size = new System.Drawing.Size(77, 16);
            this.rdoFlgLocal.TabIndex = 0;
            this.rdoFlgLocal.Tag = "745";
            this.rdoFlgLocal.Text = "f（ローカル）";
            this.rdoFlgLocal.UseVisualStyleBackColor = true;
            // 
            // rdoFlgGlobal
            // 
            this.rdoFlgGlobal.AutoSize = true;
            this.rdoFlgGlobal.Checked = true;
            this.rdoFlgGlobal.Location = new System.Drawing.Point(10, 17);
            this.rdoFlgGlobal.Name = "rdoFlgGlobal";
            this.rdoFlgGlobal.Size = new System.Drawing.Size(90, 16);
            this.rdoFlgGlobal.TabIndex = 0;
            this.rdoFlgGlobal.TabStop = true;
            this.rdoFlgGlobal.Tag = "744";
            this.rdoFlgGlobal.Text = "F（グローバル）";
            this.rdoFlgGlobal.UseVisualStyleBackColor = true;
            this.rdoFlgGlobal.CheckedChanged += new System.EventHandler(this.rdoFlgGlobal_CheckedChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.flgdPosVariable);
            this.groupBox8.Location = new System.Drawing.Point(509, 11);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(259, 321);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Tag = "709";
            this.groupBox8.Text = "ポジション変数";
            // 
            // flgdPosVariable
            // 
            this.flgdPosVariable.AllowEditing = false;
            this.flgdPosVariable.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.flgdPosVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flgdPosVariable.ColumnInfo = resources.GetString("flgdPosVariable.ColumnInfo");
            this.flgdPosVariable.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flgdPosVariable.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.flgdPosVariable.Location = new System.Drawing.Point(7, 22);
            this.flgdPosVariable.Name = "flgdPosVariable";
            this.flgdPosVariable.Rows.Count = 1;
            this.flgdPosVariable.Rows.DefaultSize = 16;
            this.flgdPosVariable.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.flgdPosVariable.Size = new System.Drawing.Size(246, 286);
            this.flgdPosVariable.TabIndex = 1;
            this.flgdPosVariable.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.flgdPosVariable_AfterSort);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.flgdVariable);
            this.groupBox7.Location = new System.Drawing.Point(244, 11);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(259, 321);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Tag = "708";
            this.groupBox7.Text = "変数";
            // 
            // flgdVariable
            // 
            this.flgdVariable.AllowEditing = false;
            this.flgdVariable.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.flgdVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flgdVariable.ColumnInfo = resources.GetString("flgdVariable.ColumnInfo");
            this.flgdVariable.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flgdVariable.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.flgdVariable.Location = new System.Drawing.Point(7, 22);
            this.flgdVariable.Name = "flgdVariable";
            this.flgdVariable.Rows.Count = 1;
            this.flgdVariable.Rows.DefaultSize = 16;
            this.flgdVariable.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.flgdVariable.Size = new System.Drawing.Size(246, 286);
            this.flgdVariable.TabIndex = 1;
            this.flgdVariable.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.flgdVariable_AfterSort);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.flgdFlg);
            this.groupBox6.Location = new System.Drawing.Point(10, 11);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(228, 321);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Tag = "707";
            this.groupBox6.Text = "フラグ";
            // 
            // flgdFlg
            // 
            this.flgdFlg.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flgdFlg.AllowEditing = false;
            this.flgdFlg.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.flgdFlg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flgdFlg.ColumnInfo = resources.GetString("flgdFlg.ColumnInfo");
            this.flgdFlg.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flgdFlg.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.flgdFlg.Location = new System.Drawing.Point(6, 22);
            this.flgdFlg.Name = "flgdFlg";
            this.flgdFlg.Rows.Count = 1;
            this.flgdFlg.Rows.DefaultSize = 16;
            this.flgdFlg.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.flgdFlg.Size = new System.Drawing.Size(218, 286);
            this.flgdFlg.TabIndex = 1;
            this.flgdFlg.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.flgdFlg_AfterSort);
            // 
            // tabProgram
            // 
            this.tabProgram.Controls.Add(this.groupBox23);
            this.tabProgram.Controls.Add(this.groupBox21);
            this.tabProgram.Controls.Add(this.flgdPrgExec);
            this.tabProgram.Controls.Add(this.flgdPrgTitle);
            this.tabProgram.Location = new System.Drawing.Point(4, 21);
            this.tabProgram.Name = "tabProgram";
            this.tabProgram.Size = new System.Drawing.Size(781, 466);
            this.tabProgram.TabIndex = 2;
            this.tabProgram.Tag = "767";
            this.tabProgram.Text = "プログラム";
            this.tabProgram.UseVisualStyleBackColor = true;
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.lblExecCurrentPos4);
            this.groupBox23.Controls.Add(this.lblExecAixs4);
            this.groupBox23.Controls.Add(this.lblExecCurrentPos3);
            this.groupBox23.Controls.Add(this.lblExecAixs3);
            this.groupBox23.Controls.Add(this.lblExecCurrentPos2);
            this.groupBox23.Controls.Add(this.lblExecAixs2);
            this.groupBox23.Controls.Add(this.lblExecCurrentPos1);
            this.groupBox23.Controls.Add(this.lblExecAixs1);
            this.groupBox23.Location = new System.Drawing.Point(256, 377);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(508, 73);
            this.groupBox23.TabIndex = 4;
            this.groupBox23.TabStop = false;
            this.groupBox23.Tag = "2212";
            this.groupBox23.Text = "現在値";
            // 
            // lblExecCurrentPos4
            // 
            this.lblExecCurrentPos4.BackColor = System.Drawing.Color.White;
            this.lblExecCurrentPos4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblExecCurrentPos4.Font = new System.Drawing.Font("Digital", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExecCurrentPos4.ForeColor = System.Drawing.Color.Blue;
            this.lblExecCurrentPos4.Location = new System.Drawing.Point(375, 34);
            this.lblExecCurrentPos4.Name = "lblExecCurrentPos4";
            this.lblExecCurrentPos4.Size = new System.Drawing.Size(111, 23);
            this.lblExecCurrentPos4.TabIndex = 11;
            this.lblExecCurrentPos4.Text = "0";
            this.lblExecCurrentPos4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblExecAixs4
            // 
            this.lblExecAixs4.AutoSize = true;
            this.lblExecAixs4.Location = new System.Drawing.Point(375, 19);
            this.lblExecAixs4.Name = "lblExecAixs4";
            this.lblExecAixs4.Size = new System.Drawing.Size(23, 12);
            this.lblExecAixs4.TabIndex = 10;
            this.lblExecAixs4.Tag = "223";
            this.lblExecAixs4.Text = "4軸";
            // 
            // lblExecCurrentPos3
            // 
            this.lblExecCurrentPos3.BackColor = System.Drawing.Color.White;
            this.lblExecCurrentPos3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblExecCurrentPos3.Font = new System.Drawing.Font("Digital", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExecCurrentPos3.ForeColor = System.Drawing.Color.Blue;
            this.lblExecCurrentPos3.Location = new System.Drawing.Point(258, 34);
            this.lblExecCurrentPos3.Name = "lblExecCurrentPos3";
            this.lblExecCurrentPos3.Size = new System.Drawing.Size(111, 23);
            this.lblExecCurrentPos3.TabIndex = 9;
            this.lblExecCurrentPos3.Text = "0";
            this.lblExecCurrentPos3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblExecAixs3
            // 
            this.lblExecAixs3.AutoSize = true;
            this.lblExecAixs3.Location = new System.Drawing.Point(258, 19);
            this.lblExecAixs3.Name = "lblExecAixs3";
            this.lblExecAixs3.Size = new System.Drawing.Size(23, 12);
            this.lblExecAixs3.TabIndex = 8;
            this.lblExecAixs3.Tag = "222";
            this.lblExecAixs3.Text = "3軸";
            // 
            // lblExecCurrentPos2
            // 
            this.lblExecCurrentPos2.BackColor = System.Drawing.Color.White;
            this.lblExecCurrentPos2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblExecCurrentPos2.Font = new System.Drawing.Font("Digital", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExecCurrentPos2.ForeColor = System.Drawing.Color.Blue;
            this.lblExecCurrentPos2.Location = new System.Drawing.Point(141, 34);
            this.lblExecCurrentPos2.Name = "lblExecCurrentPos2";
            this.lblExecCurrentPos2.Size = new System.Drawing.Size(111, 23);
            this.lblExecCurrentPos2.TabIndex = 7;
            this.lblExecCurrentPos2.Text = "0";
            this.lblExecCurrentPos2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblExecAixs2
            // 
            this.lblExecAixs2.AutoSize = true;
            this.lblExecAixs2.Location = new System.Drawing.Point(141, 19);
            this.lblExecAixs2.Name = "lblExecAixs2";
            this.lblExecAixs2.Size = new System.Drawing.Size(23, 12);
            this.lblExecAixs2.TabIndex = 6;
            this.lblExecAixs2.Tag = "221";
            this.lblExecAixs2.Text = "2軸";
            // 
            // lblExecCurrentPos1
            // 
            this.lblExecCurrentPos1.BackColor = System.Drawing.Color.White;
            this.lblExecCurrentPos1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblExecCurrentPos1.Font = new System.Drawing.Font("Digital", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExecCurrentPos1.ForeColor = System.Drawing.Color.Blue;
            this.lblExecCurrentPos1.Location = new System.Drawing.Point(24, 34);
            this.lblExecCurrentPos1.Name = "lblExecCurrentPos1";
            this.lblExecCurrentPos1.Size = new System.Drawing.Size(111, 23);
            this.lblExecCurrentPos1.TabIndex = 5;
            this.lblExecCurrentPos1.Text = "0";
            this.lblExecCurrentPos1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblExecAixs1
            // 
            this.lblExecAixs1.AutoSize = true;
            this.lblExecAixs1.Location = new System.Drawing.Point(24, 19);
            this.lblExecAixs1.Name = "lblExecAixs1";
            this.lblExecAixs1.Size = new System.Drawing.Size(23, 12);
            this.lblExecAixs1.TabIndex = 4;
            this.lblExecAixs1.Tag = "220";
            this.lblExecAixs1.Text = "1軸";
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.groupBox22);
            this.groupBox21.Controls.Add(this.btnExec);
            this.groupBox21.Controls.Add(this.btnAllStop);
            this.groupBox21.Controls.Add(this.btnStop);
            this.groupBox21.Location = new System.Drawing.Point(256, 280);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(508, 86);
            this.groupBox21.TabIndex = 3;
            this.groupBox21.TabStop = false;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.lblProgramNo);
            this.groupBox22.Location = new System.Drawing.Point(30, 16);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(119, 56);
            this.groupBox22.TabIndex = 42;
            this.groupBox22.TabStop = false;
            this.groupBox22.Tag = "713";
            this.groupBox22.Text = "プログラムNo";
            // 
            // lblProgramNo
            // 
            this.lblProgramNo.BackColor = System.Drawing.Color.White;
            this.lblProgramNo.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblProgramNo.Location = new System.Drawing.Point(18, 20);
            this.lblProgramNo.Name = "lblProgramNo";
            this.lblProgramNo.Size = new System.Drawing.Size(81, 23);
            this.lblProgramNo.TabIndex = 0;
            this.lblProgramNo.Text = "1";
            this.lblProgramNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExec
            // 
            this.btnExec.BackColor = System.Drawing.SystemColors.Control;
            this.btnExec.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnExec.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExec.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExec.Image = ((System.Drawing.Image)(resources.GetObject("btnExec.Image")));
            this.btnExec.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExec.Location = new System.Drawing.Point(251, 20);
            this.btnExec.Name = "btnExec";
            this.btnExec.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnExec.Size = new System.Drawing.Size(65, 52);
            this.btnExec.TabIndex = 40;
            this.btnExec.Tag = "721";
            this.btnExec.Text = "実行";
            this.btnExec.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExec.UseVisualStyleBackColor = false;
            this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
            // 
            // btnAllStop
            // 
            this.btnAllStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnAllStop.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnAllStop.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllStop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAllStop.Image = ((System.Drawing.Image)(resources.GetObject("btnAllStop.Image")));
            this.btnAllStop.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAllStop.Location = new System.Drawing.Point(427, 20);
            this.btnAllStop.Name = "btnAllStop";
            this.btnAllStop.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.btnAllStop.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnAllStop.Size = new System.Drawing.Size(65, 52);
            this.btnAllStop.TabIndex = 41;
            this.btnAllStop.Tag = "723";
            this.btnAllStop.Text = "全停止";
            this.btnAllStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAllStop.UseVisualStyleBackColor = false;
            this.btnAllStop.Click += new System.EventHandler(this.btnAllStop_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnStop.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnStop.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnStop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnStop.Location = new System.Drawing.Point(339, 20);
            this.btnStop.Name = "btnStop";
            this.btnStop.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnStop.Size = new System.Drawing.Size(65, 52);
            this.btnStop.TabIndex = 41;
            this.btnStop.Tag = "515";
            this.btnStop.Text = "停止";
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // flgdPrgExec
            // 
            this.flgdPrgExec.AllowEditing = false;
            this.flgdPrgExec.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flgdPrgExec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flgdPrgExec.ColumnInfo = resources.GetString("flgdPrgExec.ColumnInfo");
            this.flgdPrgExec.Cursor = System.Windows.Forms.Cursors.Default;
            this.flgdPrgExec.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flgdPrgExec.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.flgdPrgExec.Location = new System.Drawing.Point(256, 19);
            this.flgdPrgExec.Name = "flgdPrgExec";
            this.flgdPrgExec.Rows.Count = 11;
            this.flgdPrgExec.Rows.DefaultSize = 16;
            this.flgdPrgExec.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flgdPrgExec.Size = new System.Drawing.Size(508, 252);
            this.flgdPrgExec.TabIndex = 2;
            // 
            // flgdPrgTitle
            // 
            this.flgdPrgTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flgdPrgTitle.ColumnInfo = resources.GetString("flgdPrgTitle.ColumnInfo");
            this.flgdPrgTitle.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flgdPrgTitle.Location = new System.Drawing.Point(12, 19);
            this.flgdPrgTitle.Name = "flgdPrgTitle";
            this.flgdPrgTitle.Rows.Count = 26;
            this.flgdPrgTitle.Rows.DefaultSize = 16;
            this.flgdPrgTitle.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flgdPrgTitle.Size = new System.Drawing.Size(239, 434);
            this.flgdPrgTitle.TabIndex = 2;
            this.flgdPrgTitle.Click += new System.EventHandler(this.flgdPrgTitle_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(720, 519);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Tag = "524";
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(10, 527);
            this.progressBar.MarqueeAnimationSpeed = 25;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(695, 15);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 2;
            // 
            // lblMonitor
            // 
            this.lblMonitor.AutoSize = true;
            this.lblMonitor.Location = new System.Drawing.Point(11, 510);
            this.lblMonitor.Name = "lblMonitor";
            this.lblMonitor.Size = new System.Drawing.Size(49, 12);
            this.lblMonitor.TabIndex = 3;
            this.lblMonitor.Tag = "3206";
            this.lblMonitor.Text = "モニタ中...";
            // 
            // btnAlarmReset
            // 
            this.btnAlarmReset.Enabled = false;
            this.btnAlarmReset.Location = new System.Drawing.Point(692, 5);
            this.btnAlarmReset.Name = "btnAlarmReset";
            this.btnAlarmReset.Size = new System.Drawing.Size(103, 23);
            this.btnAlarmReset.TabIndex = 1;
            this.btnAlarmReset.Tag = "970";
            this.btnAlarmReset.Text = "アラームリセット";
            this.btnAlarmReset.UseVisualStyleBackColor = true;
            this.btnAlarmReset.Click += new System.EventHandler(this.btnAlarmReset_Click);
            // 
            // FrmPrgExec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 551);
            this.Controls.Add(this.lblMonitor);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnAlarmReset);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrgExec";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "3062";
            this.Text = "モニタ/プログラム実行";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPrgExec_FormClosed);
            this.Load += new System.EventHandler(this.FrmPrgExec_Load);
            this.tabControl.ResumeLayout(false);
            this.tabIoMonitor.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flgdLs)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flgdOutput2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flgdOutput1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flgdInput2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flgdInput1)).EndInit();
            this.tabFlgVariable.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPosVariNo)).EndInit();
            this.groupBox19.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numVariNo)).EndInit();
            this.groupBox17.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPosPrgNo)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numVariPrgNo)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numFlgNo)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numFlgPrgNo)).EndInit();
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flgdPosVariable)).EndInit();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flgdVariable)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flgdFlg)).EndInit();
            this.tabProgram.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flgdPrgExec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flgdPrgTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// ̎gp\[XNB
		/// </summary>
        protected override void Dispose(bool disposing)
		{
			// Managed components are released only when called through Dispose, not from a
			// finalizer.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			// The base form then releases its own controls and window handle.
			base.Dispose(disposing);
		}

        /// <summary>
        /// vO[XꗗQ
        /// </summary>
        public ArrayList ProgramStep
        {
            get
            {
                // Returns the live list rather than a copy. DispProgramTitle unboxes each entry as
                // an int step count.
                return m_arrPrgStepNum;
            }
        }

        /// <summary>
        /// vO^Cgꗗ擾
        /// </summary>
        public ArrayList ProgramTitle
        {
            get
            {
                // Returns the live list. DispProgramTitle casts each entry to string and pairs it
                // with the step count at the same index.
                return m_arrPrgTitle;
            }
        }

        /// <summary>
        /// Exposes m_arrProgramData itself. GetAllData expects it to hold Common.ProgramInfo
        /// entries ordered by program number.
        /// </summary>
        public ArrayList ProgramData
        {
            get
            {
                return m_arrProgramData;
            }
        }

        /// <summary>
        /// R[哔b
        /// </summary>
        /// <param name="p_Main">C̃tH[</param>
		public FrmPrgExec(FrmMain p_Main)
		{
			// Controls are created before the parent is stored. FrmPrgExec_Load and every device
			// call go through m_pParent.
			InitializeComponent();

            // tH[ʒuƃtH[̕\
            m_pParent = p_Main;

        }

        /// <summary>
        /// tH[[hCxg
        /// </summary>
        /// <param name="sender">Cxg</param>
        /// <param name="e">CxgNX</param>
        private void FrmPrgExec_Load(object sender, System.EventArgs e)
        {
            // ϐ
            Common.InitFormDisp(this);

            // Asks the parent for the enabled axis count. If that fails the method returns here,
            // so the grids stay unlabelled, the program list is not drawn and no monitoring thread
            // starts.
            if (!m_pParent.GetEnableAxisNum(out m_nAxisNum))
            {
                return;
            }
            // Disables the position and axis labels of every axis at or beyond the enabled count;
            // with 2 axes, labels 3 and 4 on both tabs are disabled. Controls.Find searches child
            // containers because the labels sit inside group boxes, and the [0] index expects each
            // name to exist.
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                Control[] ctrl = Controls.Find("lblCurrentPos" + (i + 1), true);
                Control[] ctrlExec = Controls.Find("lblExecCurrentPos" + (i + 1), true);
                Control[] ctrl2 = Controls.Find("lblIoAixs" + (i + 1), true);
                Control[] ctrl2Exec = Controls.Find("lblExecAixs" + (i + 1), true);
                if (m_nAxisNum <= i)
                {
                    ctrl[0].Enabled = false;
                    ctrlExec[0].Enabled = false;
                    ctrl2[0].Enabled = false;
                    ctrl2Exec[0].Enabled = false;
                }
            }

            // IOj^O[INPUT]̐ݒ
            int i1 = 0;
            // Rows 0 to 15 are labelled IN1 to IN16. Each row is raised from the default height of
            // 16 set in InitializeComponent to 23.
            for (i1 = 0; i1 < flgdInput1.Rows.Count; i1++)
            {
                flgdInput1.Rows[i1].Height = 23;
                flgdInput1.SetData(i1, 0, "IN" + (i1 + 1));
            }
            // flgdInput2 has 14 rows, so this loop labels rows 0 to 7 (14 - 6 = 8 rows) as IN17 to
            // IN24.
            for (i1 = 0; i1 < flgdInput2.Rows.Count - 6; i1++)
            {
                flgdInput2.Rows[i1].Height = 23;
                flgdInput2.SetData(i1, 0, "IN" + (16 + i1 + 1));
            }
            string[] arrInput = { "RES", "STB", "PRG1", "PRG2", "PRG4", "PRG8" };
            // The next 14 - 8 = 6 passes fill rows 8 to 13 with the six names. That count matches
            // the length of arrInput, so a different row count would overrun the array or leave
            // rows blank.
            for (i1 = 0; i1 < flgdInput2.Rows.Count - 8; i1++)
            {
                flgdInput2.Rows[i1 + 8].Height = 23;
                flgdInput2.SetData(i1 + 8, 0, arrInput[i1]);
            }

            // IOj^O[OUTPUT]̐ݒ
            for (i1 = 0; i1 < flgdOutput1.Rows.Count; i1++)
            {
                // OUT1 to OUT16 go on rows 0 to 15.
                flgdOutput1.Rows[i1].Height = 23;
                flgdOutput1.SetData(i1, 0, "OUT" + (i1 + 1));
            }
            // With 11 rows, rows 0 to 7 (11 - 3 = 8 rows) become OUT17 to OUT24.
            for (i1 = 0; i1 < flgdOutput2.Rows.Count - 3; i1++)
            {
                flgdOutput2.Rows[i1].Height = 23;
                flgdOutput2.SetData(i1, 0, "OUT" + (16 + i1 + 1));
            }
            string[] arrOutput = { "ALM", "IN-PRG", "RES-WAIT" };
            // Rows 8 to 10 (11 - 8 = 3 passes) take ALM, IN-PRG and RES-WAIT. These are the same
            // rows UpdateDispDetail writes the ALM, IN_P and RES_WAIT bits to.
            for (i1 = 0; i1 < flgdOutput2.Rows.Count - 8; i1++)
            {
                flgdOutput2.Rows[i1 + 8].Height = 23;
                flgdOutput2.SetData(i1 + 8, 0, arrOutput[i1]);
            }

            // IOj^O[LS]̐ݒ
            for (i1 = 0; i1 < flgdLs.Rows.Count; i1++)
            {
                flgdLs.Rows[i1].Height = 23;
                flgdLs.SetData(i1, 0, "HOME LS" + (i1 + 1));
                // Rows for axes beyond m_nAxisNum get gray text; with 3 axes only HOME LS4 is
                // grayed. The value column of grayed rows is still written on every display pass.
                if ((m_nAxisNum <= i1))
                {
                    flgdLs.Rows[i1].StyleNew.ForeColor = SystemColors.GrayText;
                    flgdLs.SetCellStyle(i1, 0, flgdLs.Rows[i1].StyleNew);
                }
            }

            // tOꗗ̐ݒ
            for (i1 = 0; i1 < flgdFlg.Rows.Count; i1++)
            {
                flgdFlg.Rows[i1].Height = 20;
            }
            // Column captions are looked up by resource number through Common.GetResourceStr.
            flgdFlg.Cols[0].Caption = Common.GetResourceStr(741);
            flgdFlg.Cols[1].Caption = Common.GetResourceStr(742);
            flgdFlg.Cols[2].Caption = Common.GetResourceStr(743);

            // ϐꗗ̐ݒ
            for (i1 = 0; i1 < flgdVariable.Rows.Count; i1++)
            {
                flgdVariable.Rows[i1].Height = 20;
            }
            flgdVariable.Cols[0].Caption = Common.GetResourceStr(751);
            flgdVariable.Cols[1].Caption = Common.GetResourceStr(752);
            flgdVariable.Cols[2].Caption = Common.GetResourceStr(753);

            // ϐꗗ̐ݒ
            for (i1 = 0; i1 < flgdPosVariable.Rows.Count; i1++)
            {
                flgdPosVariable.Rows[i1].Height = 20;
            }
            // The position variable grid uses the same captions as the variable grid (751 to 753).
            flgdPosVariable.Cols[0].Caption = Common.GetResourceStr(751);
            flgdPosVariable.Cols[1].Caption = Common.GetResourceStr(752);
            flgdPosVariable.Cols[2].Caption = Common.GetResourceStr(753);

            // vO^Ci^uꗗ̐ݒ
            for (i1 = 0; i1 < flgdPrgTitle.Rows.Count; i1++)
            {
                flgdPrgTitle.Rows[i1].Height = 20;
                // Column 0 of each row gets the row's own index, so row r reads r.
                // DispProgramTitle writes the same value there as the program number.
                flgdPrgTitle.SetData(i1, 0, i1.ToString());
            }
            flgdPrgTitle.Cols[0].Caption = Common.GetResourceStr(711);
            flgdPrgTitle.Cols[1].Caption = Common.GetResourceStr(712);
            flgdPrgTitle.Cols[2].Caption = Common.GetResourceStr(749);

            // vOs^uꗗ̐ݒ
            for (i1 = 0; i1 < flgdPrgExec.Rows.Count; i1++)
            {
                flgdPrgExec.Rows[i1].Height = 20;
                // Each row shows its index. UpdateDispDetail later writes i + 1 to column 0 of
                // filled rows, which is the same value because D_PRG_EXEC_ROW is 1.
                flgdPrgExec.SetData(i1, 0, i1.ToString());
            }
            flgdPrgExec.Cols[0].Caption = Common.GetResourceStr(711);
            flgdPrgExec.Cols[1].Caption = Common.GetResourceStr(724);
            flgdPrgExec.Cols[2].Caption = Common.GetResourceStr(725);
            flgdPrgExec.Cols[3].Caption = Common.GetResourceStr(726);
            flgdPrgExec.Cols[4].Caption = Common.GetResourceStr(727);
            flgdPrgExec.Cols[5].Caption = Common.GetResourceStr(728);
            flgdPrgExec.Cols[6].Caption = Common.GetResourceStr(729);
            flgdPrgExec.Cols[7].Caption = Common.GetResourceStr(730);
	
            // vO^Ci\
            if (DispProgramTitle())
            {
                // The alarm reset button becomes usable only on this path, once the program list
                // has been drawn.
                btnAlarmReset.Enabled = true;
                // tO\
                DispFlgVariable();

                // s/ЁACXlebiXbhJnj
                m_evMonitorStop.Reset();
                // Both stop events are cleared before the threads start, so neither loop sees a
                // stop request on its first check.
                m_evDispStop.Reset();
                // The monitor thread fetches device data and the display thread pushes it to the
                // controls. They communicate only through the array and list fields of this form.
                m_MonitorThread = new System.Threading.Thread(MonitorProc);
                m_MonitorThread.Start();
                m_DispThread = new System.Threading.Thread(DispProc);
                m_DispThread.Start();
            }
            else
            {
                // Without the program list the whole tab area is disabled and the monitoring
                // indicators are hidden.
                tabControl.Enabled = false;
                progressBar.Visible = false;
                lblMonitor.Visible = false;
            }
        }

        /// <summary>
        /// tH[̃N[Yʒm
        /// </summary>
        /// <param name="sender">CxgM</param>
        /// <param name="e">CxgNX</param>
        private void FrmPrgExec_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // X
            StopDisp();
            // The display thread is stopped first, so no further Invoke onto this form is queued
            // while the monitor thread winds down. Each stop waits up to about 2 seconds, and
            // m_bFrmClose is set only after both have returned.
            StopMonitor();

            // tOZbg
            m_bFrmClose = true;
        }

        /// <summary>
        /// Clears the device error through the parent and, on success, shows again the tabs and
        /// indicators hidden at load or when the port closed. A monitoring thread is restarted only
        /// if its completion event is set, which means its loop has exited, for example after
        /// GetAllData returned false on a failed read.
        /// </summary>
        private void btnAlarmReset_Click(object sender, EventArgs e)
        {
            if (m_pParent.ErrorReset())
            {
                tabControl.Enabled = true;
                progressBar.Visible = true;
                lblMonitor.Visible = true;
                // WaitOne with a zero timeout tests the event without blocking the UI thread.
                if (m_evMonitorComp.WaitOne(0, false))
                {
                    // Clearing the completion event lets a later StopMonitor wait for the new
                    // thread instead of seeing the old signal.
                    m_evMonitorComp.Reset();
                    m_MonitorThread = new System.Threading.Thread(MonitorProc);
                    m_MonitorThread.Start();
                }
                if (m_evDispComp.WaitOne(0, false))
                {
                    // Clearing the stop request lets the new DispProc loop run instead of exiting
                    // at once.
                    m_evDispStop.Reset();
                    m_DispThread = new System.Threading.Thread(DispProc);
                    m_DispThread.Start();
                }
            }
        }

        /// <summary>
        /// {^NbN
        /// </summary>
        /// <param name="sender">CxgM</param>
        /// <param name="e">CxgNX</param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown as a dialog. That raises
            // FrmPrgExec_FormClosed, which stops both threads.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Stages a toggle of one output bit. It starts from the last read output state, flips the
        /// bit for the clicked row and sets m_bUpdate, so the monitor thread writes the whole array
        /// on its next IO pass.
        /// </summary>
        private void flgdOutput1_DoubleClick(object sender, System.EventArgs e)
        {
            // Copying from m_bOutputData means the written array is the device's current outputs
            // plus this one change. A second double-click before the write starts again from the
            // read state, so only the latest toggle is written.
            m_bWriteOutData = (bool[])m_bOutputData.Clone();
            // Output n sits at write index 28 - n, so OUT1 is index 27 and OUT16 is index 12. A
            // row that matches no case still sets m_bUpdate, which writes the outputs back
            // unchanged.
            switch (flgdOutput1.Row)
            {
                case (int)Common.OutputDisp1.OUT1:
                    m_bWriteOutData[27] = !m_bWriteOutData[27];
                    break;
                case (int)Common.OutputDisp1.OUT2:
                    m_bWriteOutData[26] = !m_bWriteOutData[26];
                    break;
                case (int)Common.OutputDisp1.OUT3:
                    m_bWriteOutData[25] = !m_bWriteOutData[25];
                    break;
                case (int)Common.OutputDisp1.OUT4:
                    m_bWriteOutData[24] = !m_bWriteOutData[24];
                    break;
                case (int)Common.OutputDisp1.OUT5:
                    m_bWriteOutData[23] = !m_bWriteOutData[23];
                    break;
                case (int)Common.OutputDisp1.OUT6:
                    m_bWriteOutData[22] = !m_bWriteOutData[22];
                    break;
                case (int)Common.OutputDisp1.OUT7:
                    m_bWriteOutData[21] = !m_bWriteOutData[21];
                    break;
                case (int)Common.OutputDisp1.OUT8:
                    m_bWriteOutData[20] = !m_bWriteOutData[20];
                    break;
                case (int)Common.OutputDisp1.OUT9:
                    m_bWriteOutData[19] = !m_bWriteOutData[19];
                    break;
                case (int)Common.OutputDisp1.OUT10:
                    m_bWriteOutData[18] = !m_bWriteOutData[18];
                    break;
                case (int)Common.OutputDisp1.OUT11:
                    m_bWriteOutData[17] = !m_bWriteOutData[17];
                    break;
                case (int)Common.OutputDisp1.OUT12:
                    m_bWriteOutData[16] = !m_bWriteOutData[16];
                    break;
                case (int)Common.OutputDisp1.OUT13:
                    m_bWriteOutData[15] = !m_bWriteOutData[15];
                    break;
                case (int)Common.OutputDisp1.OUT14:
                    m_bWriteOutData[14] = !m_bWriteOutData[14];
                    break;
                case (int)Common.OutputDisp1.OUT15:
                    m_bWriteOutData[13] = !m_bWriteOutData[13];
                    break;
                case (int)Common.OutputDisp1.OUT16:
                    m_bWriteOutData[12] = !m_bWriteOutData[12];
                    break;
                default:
                    break;
            }
            // Read by GetAllData on the monitor thread, which clears it only after a successful
            // write.
            m_bUpdate = true;
            return;
        }

        /// <summary>
        /// Same staging as flgdOutput1_DoubleClick, for the second output grid.
        /// </summary>
        private void flgdOutput2_DoubleClick(object sender, System.EventArgs e)
        {
            m_bWriteOutData = (bool[])m_bOutputData.Clone();
            // OUT17 to OUT24 continue the 28 - n pattern, so OUT17 is index 11 and OUT24 is index
            // 4. ALM, IN-PRG and RES-WAIT use indices 1, 2 and 3, and index 0 is toggled by
            // neither handler.
            switch (flgdOutput2.Row)
            {
                case (int)Common.OutputDisp2.OUT17:
                    m_bWriteOutData[11] = !m_bWriteOutData[11];
                    break;
                case (int)Common.OutputDisp2.OUT18:
                    m_bWriteOutData[10] = !m_bWriteOutData[10];
                    break;
                case (int)Common.OutputDisp2.OUT19:
                    m_bWriteOutData[9] = !m_bWriteOutData[9];
                    break;
                case (int)Common.OutputDisp2.OUT20:
                    m_bWriteOutData[8] = !m_bWriteOutData[8];
                    break;
                case (int)Common.OutputDisp2.OUT21:
                    m_bWriteOutData[7] = !m_bWriteOutData[7];
                    break;
                case (int)Common.OutputDisp2.OUT22:
                    m_bWriteOutData[6] = !m_bWriteOutData[6];
                    break;
                case (int)Common.OutputDisp2.OUT23:
                    m_bWriteOutData[5] = !m_bWriteOutData[5];
                    break;
                case (int)Common.OutputDisp2.OUT24:
                    m_bWriteOutData[4] = !m_bWriteOutData[4];
                    break;
                case (int)Common.OutputDisp2.ALM:
                    m_bWriteOutData[1] = !m_bWriteOutData[1];
                    break;
                case (int)Common.OutputDisp2.IN_P:
                    m_bWriteOutData[2] = !m_bWriteOutData[2];
                    break;
                case (int)Common.OutputDisp2.RES_WAIT:
                    m_bWriteOutData[3] = !m_bWriteOutData[3];
                    break;
                default:
                    break;
            }
            m_bUpdate = true;
        }

        /// <summary>
        /// A global flag needs no program number and allows flag numbers up to 100. A local flag
        /// enables the program number box and caps the flag number at 50; lowering Maximum also
        /// pulls a larger current Value down to 50, since NumericUpDown keeps Value within its
        /// range.
        /// </summary>
        private void rdoFlgGlobal_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoFlgGlobal.Checked == true)
            {
                numFlgPrgNo.Enabled = false;
                numFlgNo.Maximum = 100;
            }
            else
            {
                numFlgPrgNo.Enabled = true;
                numFlgNo.Maximum = 50;
            }
        }

        /// <summary>
        /// Same rule for variables: global allows numbers up to 100, while local caps them at 50
        /// and enables the program number box.
        /// </summary>
        private void rdoVariGlobal_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoVariGlobal.Checked == true)
            {
                numVariPrgNo.Enabled = false;
                numVariNo.Maximum = 100;
            }
            else
            {
                numVariPrgNo.Enabled = true;
                numVariNo.Maximum = 50;
            }
        }

        /// <summary>
        /// Adds a flag to the watch list and its grid. The row text is tab separated: program
        /// column, then flag number, with column 2 left for the value from UpdateDispDetail. For
        /// example, local program 3 and flag 7 give "3", a tab, "7" and a tab.
        /// </summary>
        private void btnFlgAdd_Click(object sender, EventArgs e)
        {
            int prgno = 0;
            string str = "";
            // At most 20 flags are watched. A click when the list is full does nothing.
            if (Common.g_arrFlgList.Count < 20) // 羐͊TȂ
            {
                if (rdoFlgGlobal.Checked == true)
                {
                    prgno = 0;
                    str += "(Global)" + "\t";
                    // Column 0's data type is set on each add and follows the latest entry: String
                    // for global, Int32 for local.
                    flgdFlg.Cols[0].DataType = System.Type.GetType("System.String");
                }
                else
                {
                    prgno = (int)numFlgPrgNo.Value;
                    str += numFlgPrgNo.Value + "\t";
                    flgdFlg.Cols[0].DataType = System.Type.GetType("System.Int32");
                }
                str += numFlgNo.Value + "\t";

                // The grid row is added only when AddItem appends to the list. A duplicate with
                // the same program and flag number changes neither, so the grid stays in list
                // order.
                if (AddItem(Common.g_arrFlgList, prgno, (int)numFlgNo.Value))
                {
                    flgdFlg.AddItem(str);
                    flgdFlg.Rows[flgdFlg.Rows.Count - 1].Height = 23;
                }
            }
        }

        /// <summary>
        /// Deletes the selected row range from both the grid and Common.g_arrFlgList. Row and
        /// RowSel are swapped when the selection was made upward, so min is always the top row.
        /// </summary>
        private void btnFlgDelete_Click(object sender, EventArgs e)
        {
            int min = flgdFlg.Row;
            int max = flgdFlg.RowSel;
            if (max < min)
            {
                max = flgdFlg.Row;
                min = flgdFlg.RowSel;
            }
            // Nothing is removed when the range starts in the header row.
            if (D_DATA_ROW <= min)
            {
                // Removing at min again and again deletes the whole range, because each removal
                // shifts the next row up. For rows 2 to 4, row 2 is removed three times.
                for (int i = 0; i < (max - min + 1); i++)
                {
                    flgdFlg.RemoveItem(min);
                }
                // The list loses the same items shifted by the header row. Rows 2 to 4 become
                // RemoveRange(1, 3), which removes list indices 1 to 3.
                Common.g_arrFlgList.RemoveRange(min - D_DATA_ROW, (max - min + 1));
            }
        }

        /// <summary>
        /// Variable counterpart of btnFlgAdd. Global entries use program number 0 and show
        /// "(Global)", and at most 20 entries are kept.
        /// </summary>
        private void btnVariAdd_Click(object sender, EventArgs e)
        {
            int prgno = 0;
            string str = "";
            if (Common.g_arrVariList.Count < 20) // 羐͊TȂ
            {
                if (rdoVariGlobal.Checked == true)
                {
                    prgno = 0;
                    str += "(Global)" + "\t";
                    flgdVariable.Cols[0].DataType = System.Type.GetType("System.String");
                }
                else
                {
                    prgno = (int)numVariPrgNo.Value;
                    str += numVariPrgNo.Value + "\t";
                    flgdVariable.Cols[0].DataType = System.Type.GetType("System.Int32");
                }
                str += numVariNo.Value + "\t";

                // Only a new program and number pair adds a grid row, which keeps row i + 1 paired
                // with list index i.
                if (AddItem(Common.g_arrVariList, prgno, (int)numVariNo.Value))
                {
                    flgdVariable.AddItem(str);
                    flgdVariable.Rows[flgdVariable.Rows.Count - 1].Height = 23;
                }
            }
        }

        /// <summary>
        /// Same range removal as btnFlgDelete, applied to the variable grid and
        /// Common.g_arrVariList.
        /// </summary>
        private void btnVariDelete_Click(object sender, EventArgs e)
        {
            int min = flgdVariable.Row;
            int max = flgdVariable.RowSel;
            if (max < min)
            {
                max = flgdVariable.Row;
                min = flgdVariable.RowSel;
            }
            if (D_DATA_ROW <= min)
            {
                for (int i = 0; i < (max - min + 1); i++)
                {
                    flgdVariable.RemoveItem(min);
                }
                // Grid rows and list entries are removed together. This keeps UpdateDispDetail,
                // which writes list index i to row i + 1, aligned.
                Common.g_arrVariList.RemoveRange(min - D_DATA_ROW, (max - min + 1));
            }
        }

        /// <summary>
        /// Position variables are always tied to a program number, so column 0 is always Int32 and
        /// there is no global case here.
        /// </summary>
        private void btnPosAdd_Click(object sender, EventArgs e)
        {
            string str = "";
            if (Common.g_arrPosVariList.Count < 20) // 羐͊TȂ
            {
                str += numPosPrgNo.Value + "\t";
                str += numPosVariNo.Value + "\t";
                flgdPosVariable.Cols[0].DataType = System.Type.GetType("System.Int32");

                // A duplicate of the same program and variable number is refused, and no row is
                // added.
                if (AddItem(Common.g_arrPosVariList, (int)numPosPrgNo.Value, (int)numPosVariNo.Value))
                {
                    flgdPosVariable.AddItem(str);
                    flgdPosVariable.Rows[flgdPosVariable.Rows.Count - 1].Height = 23;
                }
            }
        }

        /// <summary>
        /// Same range removal for the position variable grid and Common.g_arrPosVariList.
        /// </summary>
        private void btnPosDelete_Click(object sender, EventArgs e)
        {
            int min = flgdPosVariable.Row;
            int max = flgdPosVariable.RowSel;
            if (max < min)
            {
                max = flgdPosVariable.Row;
                min = flgdPosVariable.RowSel;
            }
            if (D_DATA_ROW <= min)
            {
                for (int i = 0; i < (max - min + 1); i++)
                {
                    flgdPosVariable.RemoveItem(min);
                }
                Common.g_arrPosVariList.RemoveRange(min - D_DATA_ROW, (max - min + 1));
            }
        }

        /// <summary>
        /// Maps the clicked title row to a program number. Stop is enabled only if that program is
        /// in the latest execution list built by the monitor thread.
        /// </summary>
        private void flgdPrgTitle_Click(object sender, EventArgs e)
        {
            // Rows 1 to D_PRG_MAX are programs. The header row 0 and any row after the last
            // program are ignored.
            if (0 < flgdPrgTitle.Row && flgdPrgTitle.Row < (Common.D_PRG_MAX + D_PRG_TITLE_ROW))
            {
                // With D_PRG_TITLE_ROW at 1 this is simply the row number, so row 4 selects
                // program 4.
                int prgno = flgdPrgTitle.Row - D_PRG_TITLE_ROW + 1;
                lblProgramNo.Text = prgno.ToString();
                btnStop.Enabled = false;
                // The monitor thread replaces m_arrExecPrgList as a whole, and this loop reads
                // whichever list is current. That list is refreshed only while the Program tab is
                // selected.
                for (int i = 0; i < m_arrExecPrgList.Count; i++)
                {
                    Common.ExecProgram execPrg = (Common.ExecProgram)m_arrExecPrgList[i];
                    if (execPrg.nPrgNo == prgno)
                    {
                        btnStop.Enabled = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// vO^C\
        /// </summary>
        public bool DispProgramTitle()
        {
            // vO^C\s̓NA
            for (int i1 = D_PRG_TITLE_ROW; i1 <= Common.D_PRG_MAX; i1++)
            {
                // Fills rows 1 to D_PRG_MAX. Row r shows program r, with its step count and title
                // taken from index r - 1 of the two lists.
                flgdPrgTitle.Rows[i1].Height = 20;       //̍ݒ
                flgdPrgTitle.SetData(i1, 0, i1.ToString());
                //vOԍ̕\

                int prgno = i1 - 1;

                // Rows whose index lies beyond either list keep only the number; row 3, for
                // instance, needs index 2 in both lists. The other columns of such rows are left
                // as they were.
                if (prgno < m_arrPrgStepNum.Count && prgno < m_arrPrgTitle.Count)
                {
                    // vO^Cs̕\
                    int prgstepnum = (int)m_arrPrgStepNum[prgno];
                    string strPrgTitle = (string)m_arrPrgTitle[prgno];
                    flgdPrgTitle.SetData(i1, 1, prgstepnum.ToString());
                    flgdPrgTitle.SetData(i1, 2, strPrgTitle);
                }
            }
            // Returns true on every path. FrmPrgExec_Load starts monitoring only when this returns
            // true.
            return (true);
        }

        /// <summary>
        /// vOAϐĂԂ̕\
        /// </summary>
        public void DispFlgVariable()
        {
            // Builds the three grids from the shared lists in list order, so data row i + 1
            // matches list index i. The value column is left for UpdateDispDetail to fill.
            Common.FlgVariableData data;
            string str;
            foreach (object item in Common.g_arrFlgList)
            {
                data = (Common.FlgVariableData)item;
                str = "";
                // Program number 0 marks a global entry, which is shown as "(Global)". Column 0's
                // data type ends up matching the last entry added.
                if (data.nPrgNo == 0)
                {
                    str += "(Global)" + "\t";
                    flgdFlg.Cols[0].DataType = System.Type.GetType("System.String");
                }
                else
                {
                    str += data.nPrgNo + "\t";
                    flgdFlg.Cols[0].DataType = System.Type.GetType("System.Int32");
                }
                str += data.nItemNo + "\t";

                flgdFlg.AddItem(str);
                flgdFlg.Rows[flgdFlg.Rows.Count - 1].Height = 23;
            }

            foreach (object item in Common.g_arrVariList)
            {
                data = (Common.FlgVariableData)item;
                str = "";
                if (data.nPrgNo == 0)
                {
                    str += "(Global)" + "\t";
                    flgdVariable.Cols[0].DataType = System.Type.GetType("System.String");
                }
                else
                {
                    str += data.nPrgNo + "\t";
                    flgdVariable.Cols[0].DataType = System.Type.GetType("System.Int32");
                }
                str += data.nItemNo + "\t";

                flgdVariable.AddItem(str);
                flgdVariable.Rows[flgdVariable.Rows.Count - 1].Height = 23;
            }

            foreach (object item in Common.g_arrPosVariList)
            {
                data = (Common.FlgVariableData)item;
                str = "";
                if (data.nPrgNo == 0)
                {
                    str += "(Global)" + "\t";
                    flgdPosVariable.Cols[0].DataType = System.Type.GetType("System.String");
                }
                else
                {
                    str += data.nPrgNo + "\t";
                    flgdPosVariable.Cols[0].DataType = System.Type.GetType("System.Int32");
                }
                str += data.nItemNo + "\t";

                flgdPosVariable.AddItem(str);
                flgdPosVariable.Rows[flgdPosVariable.Rows.Count - 1].Height = 23;
            }
        }

        /// <summary>
        /// Xbhw^f[^擾
        /// </summary>
        private void MonitorProc()
        {
            // Polls about every 10 ms until StopMonitor signals the stop event or a read fails.
            // Either way the completion event is set at the end; StopMonitor waits for it and
            // btnAlarmReset_Click checks it before starting a new thread.
            while (!m_evMonitorStop.WaitOne(0, false)) // X`FbN
            {
                // S[^擾
                if (!GetAllData())
                {
                    // A failed read ends the thread. Monitoring resumes only through
                    // btnAlarmReset_Click.
                    break;
                }

                Thread.Sleep(10);
            }
            // Ch~ʒm
            m_evMonitorComp.Set();
        }

        /// <summary>
        /// XbhwX\
        /// </summary>
        private void DispProc()
        {
            // Repaints about every 10 ms. UpdateDisp blocks in Invoke until the UI thread has run
            // UpdateDispDetail, so this loop advances only while the UI thread is processing
            // messages.
            while (!m_evDispStop.WaitOne(0, false)) // X`FbN
            {
                // \f[^X
                UpdateDisp();

                // The pause leaves the UI thread time for user input between repaints.
                Thread.Sleep(10);
            }
            // Ch~ʒm
            m_evDispComp.Set();
        }

        /// <summary>
        /// XbhX~
        /// </summary>
        public void StopMonitor()
        {
            // ~
            m_evMonitorStop.Set();
            // Waits up to 2000 ms for MonitorProc to set its completion event, then aborts the
            // thread. The stop event is set even if no thread was ever started.
            Stopwatch sw = new Stopwatch();
            sw.Start();
            if (m_MonitorThread != null)
            {
                // The wait polls instead of blocking and pumps messages with Application.DoEvents.
                // That lets the UI thread keep running queued work, such as a pending Invoke from
                // the display thread, while it waits.
                while (!m_evMonitorComp.WaitOne(0, false))
                {
                    Application.DoEvents();
                    if (sw.Elapsed.TotalMilliseconds > 2000)
                    {
                        // After the time limit the thread is aborted, and the loop exits without
                        // waiting for confirmation that it ended.
                        m_MonitorThread.Abort();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// XbhX~
        /// </summary>
        public void StopDisp()
        {
            // ~
            m_evDispStop.Set();
            // Same pattern as StopMonitor, for the display thread. Pumping with DoEvents matters
            // most here: DispProc may be blocked in Invoke, which finishes only when the UI thread
            // processes messages, so a blocking wait would hang until the 2-second abort.
            Stopwatch sw = new Stopwatch();
            sw.Start();
            if (m_DispThread != null)
            {
                while (!m_evDispComp.WaitOne(0, false))
                {
                    Application.DoEvents();
                    if (sw.Elapsed.TotalMilliseconds > 2000)
                    {
                        m_DispThread.Abort();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// f[^̎擾
        /// </summary>
        /// <returns>true:ISi@false:ISs</returns>
        public bool GetAllData()
        {
            // Fetches only what the selected tab shows, through the parent's read calls. It
            // returns false as soon as one call fails, which ends MonitorProc. After the form has
            // closed it returns true without reading anything.
            bool res = false;
            if (!m_bFrmClose)
            {
                // IO tab: reads axis positions into m_nNowPulse, inputs into m_bInputData and
                // outputs into m_bOutputData, then sends any staged output write.
                if (m_MonitorTab == Common.MonitorTab.IO) // IOj^Ȃ
                {
                    // 撅݇ʒm
                    if (!m_pParent.ReadCurrentPosRpt(m_nAxisNum, m_nNowPulse))
                    {
                        return (res);
                    }
                    // INPUTf[^擾
                    if (!m_pParent.ReadInputDataRpt(m_bInputData))
                    {
                        return (res);
                    }
                    // OUTPUTf[^擾
                    if (!m_pParent.ReadOutputDataRpt(m_bOutputData))
                    {
                        return (res);
                    }
                    // A pending write is sent after the outputs are read in the same pass.
                    // m_bUpdate is cleared only after the write succeeds.
                    if (m_bUpdate)
                    {
                        if (!m_pParent.WriteOutputDataRpt(m_bWriteOutData))
                        {
                            return (res);
                        }
                        m_bUpdate = false;
                    }
                }
                else if (m_MonitorTab == Common.MonitorTab.Variable) // tOAϐtB[h
                {
                    // Variable tab: each watched flag, variable and position variable is passed in
                    // turn to the parent's matching read call, in list order.
                    for (int i = 0; i < Common.g_arrFlgList.Count; i++)
                    {
                        Common.FlgVariableData data = (Common.FlgVariableData)Common.g_arrFlgList[i];
                        // tO擾
                        if (!m_pParent.ReadFlgDataRpt(data))
                        {
                            return (res);
                        }
                    }
                    for (int i = 0; i < Common.g_arrVariList.Count; i++)
                    {
                        Common.FlgVariableData data = (Common.FlgVariableData)Common.g_arrVariList[i];
                        // ϐ擾
                        if (!m_pParent.ReadVariableDataRpt(data))
                        {
                            return (res);
                        }
                    }
                    for (int i = 0; i < Common.g_arrPosVariList.Count; i++)
                    {
                        Common.FlgVariableData data = (Common.FlgVariableData)Common.g_arrPosVariList[i];
                        // ϐ擾
                        if (!m_pParent.ReadPosVariableDataRpt(data))
                        {
                            return (res);
                        }
                    }

                }
                else if (m_MonitorTab == Common.MonitorTab.Program)  // vOȂ
                {
                    // 撅݇ʒm
                    if (!m_pParent.ReadCurrentPosRpt(m_nAxisNum, m_nNowPulse))
                    {
                        return (res);
                    }

                    // svO[^擾
                    ArrayList execPrgList = new ArrayList();
                    // Program tab: the parent returns the numbers of the running programs and then
                    // each one's current step; both numbers start at 1. Program 3 at step 5 is
                    // looked up as m_arrProgramData[2].arrCmdList[4].
                    ArrayList execPrgNoList = new ArrayList();
                    if (m_pParent.ReadExecPrgNoRpt(execPrgNoList))
                    {
                        int nStepNo = 0;
                        for (int i = 0; i < execPrgNoList.Count; i++)
                        {
                            Common.CommandData data = new Common.CommandData();
                            if (m_pParent.ReadExecCommandRpt((int)execPrgNoList[i], out nStepNo))
                            {
                                // An unknown program number fails the whole pass, while a step
                                // outside its program's command list only drops that entry.
                                if (0 <= ((int)execPrgNoList[i] - 1) && ((int)execPrgNoList[i] - 1) < m_arrProgramData.Count)
                                {
                                    Common.ProgramInfo prg = (Common.ProgramInfo)m_arrProgramData[(int)execPrgNoList[i] - 1];
                                    if (0 <= (nStepNo - 1) && (nStepNo - 1) < prg.arrCmdList.Count)
                                    {
                                        Common.ExecProgram execPrg = new Common.ExecProgram();
                                        execPrg.nPrgNo = (int)execPrgNoList[i];
                                        execPrg.nStepNo = nStepNo;
                                        execPrg.Data = (Common.CommandData)prg.arrCmdList[nStepNo - 1];
                                        execPrgList.Add(execPrg);
                                    }
                                }
                                else
                                {
                                    return (res);
                                }
                            }
                            else
                            {
                                return (res);
                            }
                        }
                        // The finished list replaces m_arrExecPrgList in one assignment, so the UI
                        // thread sees either the old list or the new one, never one being built. A
                        // failure before this point keeps the previous list.
                        m_arrExecPrgList = (ArrayList)execPrgList.Clone();
                    }
                    else
                    {
                        return (res);
                    }
                }
            }
            // Reached when every call in the chosen branch succeeded, when the tab matched no
            // branch, or when the form has closed.
            res = true;
            return (res);
        }

        /// <summary>
        /// \XV
        /// </summary>
        public void UpdateDisp()
        {
            // Runs on the display thread. Invoke runs UpdateDispDetail on the thread that created
            // the controls, as Windows Forms requires, and waits for it to finish.
            if (!m_bFrmClose)
            {
                // XbhZ[tO
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateDispDelegate(UpdateDispDetail));
                }
                else
                {
                    UpdateDispDetail();
                }
            }
        }

        /// <summary>
        /// \X
        /// </summary>
        public void UpdateDispDetail()
        {
            // Copies every monitored value into the controls on each pass, whichever tab is
            // selected. Fields that GetAllData does not refresh for the current tab keep showing
            // their last read values. An on bit shows resource string 3216 and an off bit shows
            // "-".
            if (!m_bFrmClose)
            {
                string str = "";
                // Inputf[^̕\
                if (m_bInputData[(int)Common.InputBitDisp.IN1])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(0, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN2])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(1, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN3])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(2, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN4])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(3, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN5])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(4, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN6])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(5, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN7])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(6, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN8])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(7, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN9])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(8, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN10])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(9, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN11])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(10, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN12])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(11, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN13])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(12, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN14])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(13, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN15])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(14, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN16])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput1.SetData(15, 1, str);

                // The program number is the sum of the PRG bits: 1, 2, 4 and 8, giving a range of
                // 0 to 15. For example, PRG1 and PRG4 on gives 5. PRG2 and PRG8 on gives 10, shown
                // as "A" in hex.
                long prgData = 0;
                if (m_bInputData[(int)Common.InputBitDisp.IN17])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput2.SetData(0, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN18])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput2.SetData(1, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN19])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput2.SetData(2, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN20])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput2.SetData(3, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN21])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput2.SetData(4, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN22])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput2.SetData(5, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN23])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput2.SetData(6, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.IN24])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput2.SetData(7, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.RES])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput2.SetData(8, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.STB])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdInput2.SetData(9, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.PRG1])
                {
                    str = Common.GetResourceStr(3216);
                    prgData += 1;
                }
                else
                {
                    str = "-";
                }
                flgdInput2.SetData(10, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.PRG2])
                {
                    str = Common.GetResourceStr(3216);
                    prgData += 2; 
                }
                else
                {
                    str = "-";
                }
                flgdInput2.SetData(11, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.PRG4])
                {
                    str = Common.GetResourceStr(3216);
                    prgData += 4; 
                }
                else
                {
                    str = "-";
                }
                flgdInput2.SetData(12, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.PRG8])
                {
                    str = Common.GetResourceStr(3216);
                    prgData += 8; 
                }
                else
                {
                    str = "-";
                }
                flgdInput2.SetData(13, 1, str);

                // The decimal or hex choice is checked on every pass, so switching the radio
                // buttons shows, for example, 12 or C on the next repaint.
                if (rdo10.Checked)
                {
                    lblPrg.Text = prgData.ToString();
                }
                else
                {
                    lblPrg.Text = prgData.ToString("X");
                }

                // LS1 to LS4 go to rows 0 to 3 of flgdLs, including rows grayed out for absent
                // axes.
                if (m_bInputData[(int)Common.InputBitDisp.LS1])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdLs.SetData(0, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.LS2])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdLs.SetData(1, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.LS3])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdLs.SetData(2, 1, str);
                if (m_bInputData[(int)Common.InputBitDisp.LS4])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdLs.SetData(3, 1, str);

                //------------------------------------------
                // Outputf[^̕\
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT1])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                // Output bits are read through the Common.OutputBitDisp indices, separately from
                // the fixed write indices used by the double-click handlers.
                flgdOutput1.SetData(0, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT2])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(1, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT3])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(2, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT4])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(3, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT5])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(4, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT6])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(5, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT7])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(6, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT8])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(7, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT9])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(8, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT10])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(9, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT11])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(10, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT12])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(11, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT13])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(12, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT14])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(13, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT15])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(14, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT16])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput1.SetData(15, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT17])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput2.SetData(0, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT18])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput2.SetData(1, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT19])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput2.SetData(2, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT20])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput2.SetData(3, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT21])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput2.SetData(4, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT22])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput2.SetData(5, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT23])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput2.SetData(6, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.OUT24])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput2.SetData(7, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.ALM])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                // Rows 8 to 10 of flgdOutput2 hold ALM, IN_P and RES_WAIT, matching the labels set
                // at load.
                flgdOutput2.SetData(8, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.IN_P])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput2.SetData(9, 1, str);
                if (m_bOutputData[(int)Common.OutputBitDisp.RES_WAIT])
                {
                    str = Common.GetResourceStr(3216);
                }
                else
                {
                    str = "-";
                }
                flgdOutput2.SetData(10, 1, str);

                // Currenṱ݈ʒu̕\
                for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                {
                    // Each axis updates its IO tab label and its Program tab label with the same
                    // text.
                    Control[] ctrl = Controls.Find("lblCurrentPos" + (i + 1), true);
                    Control[] ctrlExec = Controls.Find("lblExecCurrentPos" + (i + 1), true);
                    if (i < m_nAxisNum)
                    {
                        // When nDispMmUnit is 1, the pulse count is converted using that axis's
                        // device data and shown to three decimals, such as 12.500. Otherwise the
                        // raw pulse count is shown.
                        if (Common.g_SystemInfo.nDispMmUnit == 1)
                        {
                            double dData = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[i], m_nNowPulse[i]);
                            ctrl[0].Text = dData.ToString("f3");
                            ctrlExec[0].Text = dData.ToString("f3");
                        }
                        else
                        {
                            ctrl[0].Text = m_nNowPulse[i].ToString();
                            ctrlExec[0].Text = m_nNowPulse[i].ToString();
                        }
                    }
                    else
                    {
                        // Axes beyond the enabled count show "-" on both tabs.
                        ctrl[0].Text = "-";
                        ctrlExec[0].Text = "-";
                    }
                }

                // tOf[^
                for (int i = 0; i < Common.g_arrFlgList.Count; i++)
                {
                    Common.FlgVariableData data = (Common.FlgVariableData)Common.g_arrFlgList[i];
                    // Flag values are shown as stored, in column 2 of row i + 1.
                    flgdFlg.SetData(D_DATA_ROW + i, 2, data.nValue);
                }

                // ϐf[^
                for (int i = 0; i < Common.g_arrVariList.Count; i++)
                {
                    Common.FlgVariableData data = (Common.FlgVariableData)Common.g_arrVariList[i];
                    // Variable values are stored in thousandths. A value with a fraction is
                    // divided as a double, so 12345 shows 12.345 and -2500 shows -2.5. An exact
                    // multiple uses integer division, so 5000 shows 5 with no decimal point.
                    if (data.nValue % 1000 != 0)
                    {
                        flgdVariable.SetData(D_DATA_ROW + i, 2, data.nValue / 1000d);
                    }
                    else
                    {
                        flgdVariable.SetData(D_DATA_ROW + i, 2, data.nValue / 1000);
                    }
                }

                // ϐf[^
                for (int i = 0; i < Common.g_arrPosVariList.Count; i++)
                {
                    Common.FlgVariableData data = (Common.FlgVariableData)Common.g_arrPosVariList[i];
                    // Position variables use the same thousandths scaling, so 7250 shows 7.25.
                    if (data.nValue % 1000 != 0)
                    {
                        flgdPosVariable.SetData(D_DATA_ROW + i, 2, data.nValue / 1000d);
                    }
                    else
                    {
                        flgdPosVariable.SetData(D_DATA_ROW + i, 2, data.nValue / 1000);
                    }
                }

                // vOs
                // A snapshot is taken so that a swap by the monitor thread during the loop cannot
                // change the count or the items.
                ArrayList copyPrgList = (ArrayList)m_arrExecPrgList.Clone();
                // Rows 1 to D_MAX_PRG_EXEC are filled from the snapshot in order. Rows past its
                // count are cleared, so a program that has stopped disappears on the next pass.
                for (int i = 0; i < Common.D_MAX_PRG_EXEC; i++)
                {
                    if (i < copyPrgList.Count)
                    {
                        Common.ExecProgram data = (Common.ExecProgram)copyPrgList[i];
                        // Column 0 shows the running order starting at 1. The other columns show
                        // the program number, the step number and the fields of that step's
                        // command.
                        flgdPrgExec.SetData(D_PRG_EXEC_ROW + i, 0, (i + 1).ToString());
                        flgdPrgExec.SetData(D_PRG_EXEC_ROW + i, 1, data.nPrgNo.ToString());
                        flgdPrgExec.SetData(D_PRG_EXEC_ROW + i, 2, data.nStepNo.ToString());
                        flgdPrgExec.SetData(D_PRG_EXEC_ROW + i, 3, data.Data.strCmd);
                        flgdPrgExec.SetData(D_PRG_EXEC_ROW + i, 4, data.Data.strOperation1);
                        flgdPrgExec.SetData(D_PRG_EXEC_ROW + i, 5, data.Data.strOperation2);
                        flgdPrgExec.SetData(D_PRG_EXEC_ROW + i, 6, data.Data.strCondition);
                        flgdPrgExec.SetData(D_PRG_EXEC_ROW + i, 7, data.Data.strResult);
                    }
                    else
                    {
                        // Clearing only the content removes the text but keeps the row and its
                        // style.
                        flgdPrgExec.Rows[D_PRG_EXEC_ROW + i].Clear(C1.Win.C1FlexGrid.ClearFlags.Content);
                    }
                }

                //΂
                if (!Common.g_Comm.IsOpen)
                {
                    // Once Common.g_Comm reports the port closed, the monitoring indicators are
                    // hidden. Only btnAlarmReset_Click shows them again.
                    progressBar.Visible = false;
                    lblMonitor.Visible = false;
                }
            }
        }

        /// <summary>
        /// ꗗAC`tOAϐ
        /// </summary>
        /// <param name="p_arrList"> ꗗArraylist</param>  
        /// <param name="p_nPrgNo">vO:0(Global)/1ȏ(Local)</param>  
        /// <param name="p_nItemNo">ԍ</param>  
        /// <returns>true:OKAfalse:NG</returns>
        public bool AddItem(ArrayList p_arrList, int p_nPrgNo, int p_nItemNo)
        {
            // Appends a new Common.FlgVariableData for the pair unless an entry with the same
            // program and item number already exists. It returns true only when it appended, which
            // tells the add handlers whether to add a grid row. Adding (0, 5) twice gives true and
            // then false, while (3, 5) is a separate entry.
            bool bFind = true;
            // The foreach casts every element to Common.FlgVariableData, so the list must hold
            // only that type.
            foreach (Common.FlgVariableData data in p_arrList)
            {
                if (data.nPrgNo == p_nPrgNo && data.nItemNo == p_nItemNo)
                {
                    // \ɍݒ
                    bFind = false;
                    break;
                }
            }
            if (bFind)
            {
                // ꗗɒǉ
                p_arrList.Add(new Common.FlgVariableData(p_nPrgNo, p_nItemNo));
            }
            return (bFind);
        }

        /// <summary>
        /// CxglۂɃ\bhN
        /// </summary>
        /// <param name="sender">Cxg</param>
        /// <param name="e">CxgNX</param>
        private void btnExec_Click(object sender, EventArgs e)
        {
            int prgno = 0;
            // The program number is parsed from lblProgramNo, which flgdPrgTitle_Click sets and
            // which starts as "1". Stop is enabled at once, before the next execution list
            // confirms the program is running.
            if (int.TryParse(lblProgramNo.Text, out prgno))
            {
                m_pParent.ProgramExec(prgno);
                btnStop.Enabled = true;
            }
        }

        /// <summary>
        /// Cxg~ۂɃ\bhN
        /// </summary>
        /// <param name="sender">Cxg</param>
        /// <param name="e">CxgNX</param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            int prgno = 0;
            // Stops only the selected program. The label text is parsed the same way as in
            // btnExec_Click.
            if (int.TryParse(lblProgramNo.Text, out prgno))
            {
                m_pParent.ProgramStop(prgno);
            }
        }

        /// <summary>
        /// CxgSۂɃ\bhN
        /// </summary>
        /// <param name="sender">Cxg</param>
        /// <param name="e">CxgNX</param>
        private void btnAllStop_Click(object sender, EventArgs e)
        {
            // Stops every program through the parent, regardless of which program is selected.
            m_pParent.AllProgramStop();
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Takes effect on the monitor thread's next pass. The cast requires the
            // Common.MonitorTab values to follow the tab order (IO, flags and variables, program)
            // so that GetAllData reads what the visible tab shows.
            m_MonitorTab = (Common.MonitorTab)tabControl.SelectedIndex;
        }

        /// <summary>
        /// tOꗗڂ̓Cxg
        /// </summary>
        /// <param name="sender">Cxg</param>
        /// <param name="e">CxgNX</param>
        private void flgdFlg_AfterSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
        {
            // After a sort on the program or number column, Common.g_arrFlgList is rearranged into
            // the grid's new row order, so list index i again matches row i + 1.
            if (e.Col != 2)
            {
                // The clone keeps the old order to search in while the shared list is overwritten
                // slot by slot.
                ArrayList flgList = (ArrayList)Common.g_arrFlgList.Clone();
                for (int i = D_DATA_ROW; i <= Common.g_arrFlgList.Count; i++)
                {
                    int prgno = 0;
                    int itemno = 0;
                    // "(Global)" fails to parse and leaves prgno at 0, which is the program number
                    // that global entries are stored with.
                    int.TryParse(flgdFlg.GetData(i, 0).ToString(), out prgno);
                    int.TryParse(flgdFlg.GetData(i, 1).ToString(), out itemno);
                    // The first entry with the same program and item number fills slot i - 1.
                    // AddItem keeps these pairs unique, so each entry is placed once.
                    for (int j = 0; j < flgList.Count; j++)
                    {
                        Common.FlgVariableData data = (Common.FlgVariableData)flgList[j];
                        if (data.nPrgNo == prgno && data.nItemNo == itemno)
                        {
                            Common.g_arrFlgList[i - D_DATA_ROW] = flgList[j];
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ϐꗗڂ̓Cxg
        /// </summary>
        /// <param name="sender">Cxg</param>
        /// <param name="e">CxgNX</param>
        private void flgdVariable_AfterSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
        {
            // Same reordering for Common.g_arrVariList after a sort on the program or number
            // column.
            if (e.Col != 2)
            {
                ArrayList varList = (ArrayList)Common.g_arrVariList.Clone();
                for (int i = D_DATA_ROW; i <= Common.g_arrVariList.Count; i++)
                {
                    int prgno = 0;
                    int itemno = 0;
                    int.TryParse(flgdVariable.GetData(i, 0).ToString(), out prgno);
                    int.TryParse(flgdVariable.GetData(i, 1).ToString(), out itemno);
                    for (int j = 0; j < varList.Count; j++)
                    {
                        Common.FlgVariableData data = (Common.FlgVariableData)varList[j];
                        if (data.nPrgNo == prgno && data.nItemNo == itemno)
                        {
                            Common.g_arrVariList[i - D_DATA_ROW] = varList[j];
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ϐꗗڂ̓Cxg
        /// </summary>
        /// <param name="sender">Cxg</param>
        /// <param name="e">CxgNX</param>
        private void flgdPosVariable_AfterSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
        {
            // Same reordering for Common.g_arrPosVariList after a sort on the program or number
            // column.
            if (e.Col != 2)
            {
                ArrayList varList = (ArrayList)Common.g_arrPosVariList.Clone();
                for (int i = D_DATA_ROW; i <= Common.g_arrPosVariList.Count; i++)
                {
                    int prgno = 0;
                    int itemno = 0;
                    int.TryParse(flgdPosVariable.GetData(i, 0).ToString(), out prgno);
                    int.TryParse(flgdPosVariable.GetData(i, 1).ToString(), out itemno);
                    for (int j = 0; j < varList.Count; j++)
                    {
                        Common.FlgVariableData data = (Common.FlgVariableData)varList[j];
                        if (data.nPrgNo == prgno && data.nItemNo == itemno)
                        {
                            Common.g_arrPosVariList[i - D_DATA_ROW] = varList[j];
                            break;
                        }
                    }
                }
            }
        }
    }
}
