/*
 * Main MDI window of the application. At startup it loads settings and per-axis device data, then
 * it opens the position-data and program child windows and saves, prints and edits them through
 * shared state in Common. FrmMain_Load builds Common.g_PosInfo.arrPosData and
 * Common.g_AxisDataList with one entry per axis index below D_MAX_AXIS_NUM, sets up g_Comm on the
 * chosen COM port and only then starts TimerPort. FrmMain_FormClosed signals m_evConnectCancel and
 * writes the system and per-axis settings back. Menu handlers test ActiveMdiChild.Name to tell a
 * FrmPosition from a FrmProgram, fetch it through GetPositionFrm or GetProgramFrm, and then save,
 * print or forward edit commands to it.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
namespace SELNEFEN
{
	public partial class FrmMain : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code 

		/// <summary>
		/// Only builds the designer controls. Settings, axis lists and communication are set up
		/// later in FrmMain_Load.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		public FrmMain() : base()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		// Windows Form Designer を使用して更新できます
		// コード エディタを使った変更はしないでください。
		public System.Windows.Forms.MenuStrip ctrlMainMenu
		{
			// Returns the MainMenu field itself, so any change made through this accessor acts on
			// the live menu strip.
			get { return MainMenu; }
		}

		/// <summary>
		/// Returns the tbMainToolBar instance itself. The accessor below does the same for
		/// tbSubToolBar.
		/// </summary>
		public System.Windows.Forms.ToolStrip ctrlMainToolBar
		{
			get { return tbMainToolBar; }
		}

		public System.Windows.Forms.ToolStrip ctrlSubToolBar
		{
			get { return tbSubToolBar; }
		}
		/// <summary>軸番号(g_AxisDataList のインデックス)</summary>
		public enum enumAxisNo
		{
			/// <summary>
			/// The values run 0 to 3 in declaration order, so X_AXIS is 0 and R_AXIS is 3.
			/// </summary>
			X_AXIS,
			Y_AXIS,
			Z_AXIS,
			R_AXIS,
		}

		/// <summary>
		/// These are designer-created controls assigned in InitializeComponent. Being fields, they
		/// are null until the constructor has called it.
		/// </summary>
		public System.Windows.Forms.MenuStrip MainMenu;
		public System.Windows.Forms.ToolStripMenuItem mnuFile;
		public System.Windows.Forms.ToolStripMenuItem mnuFileNew;
		public System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
		public System.Windows.Forms.ToolStripSeparator mnuFileBar1;
		public System.Windows.Forms.ToolStripMenuItem mnuFileSave;
		public System.Windows.Forms.ToolStripMenuItem mnuFileSaveAs;
		public System.Windows.Forms.ToolStripSeparator mnuFileBar2;
		public System.Windows.Forms.ToolStripMenuItem mnuFilePageSetup;
		public System.Windows.Forms.ToolStripMenuItem mnuFilePrint;
		public System.Windows.Forms.ToolStripSeparator mnuFileBar3;
		public System.Windows.Forms.ToolStripMenuItem mnuFileExit;
		public System.Windows.Forms.ToolStripSeparator _mnuFileRecent_0;
		public System.Windows.Forms.ToolStripMenuItem mnuEdit;
		public System.Windows.Forms.ToolStripMenuItem mnuEditCopy;
		public System.Windows.Forms.ToolStripMenuItem mnuEditPaste;
		public System.Windows.Forms.ToolStripMenuItem mnuEditInsertLine;
		public System.Windows.Forms.ToolStripMenuItem mnuEditLineDelete;
		public System.Windows.Forms.ToolStripMenuItem mnuView;
		public System.Windows.Forms.ToolStripMenuItem mnuViewParameta;
		public System.Windows.Forms.ToolStripMenuItem mnuViewOption;
		public System.Windows.Forms.ToolStripMenuItem mnuPosi;
		public System.Windows.Forms.ToolStripMenuItem mnuReadPos;
		public System.Windows.Forms.ToolStripMenuItem mnuCheckPos;
		public System.Windows.Forms.ToolStripMenuItem mnuWritePos;
		public System.Windows.Forms.ToolStripMenuItem mnuCollationPos;
		private System.Windows.Forms.ToolStripMenuItem プログラムToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem mnuCont;
        public System.Windows.Forms.ToolStripMenuItem mnuContModeReset;
        public System.Windows.Forms.ToolStripMenuItem mnuContCtversion;
		private System.Windows.Forms.ToolStripMenuItem mnuMonitor;
		public System.Windows.Forms.ToolStripMenuItem mnuSetting;
		public System.Windows.Forms.ToolStripMenuItem mnuSettingOnline;
		private System.Windows.Forms.ToolStripMenuItem mnuWindow;
		public System.Windows.Forms.ToolStripMenuItem mnuHelp;
		public System.Windows.Forms.ToolStripMenuItem mnuHelpContents;
		public System.Windows.Forms.ToolStripSeparator mnuHelpBar1;
		public System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
		public System.Windows.Forms.ToolStripMenuItem mnuPopup;
		public System.Windows.Forms.ToolStripMenuItem mnuPopupCopy;
		public System.Windows.Forms.ToolStripMenuItem mnuPopupPaste;
		public System.Windows.Forms.ToolStripMenuItem mnuPopupLineInsert;
		public System.Windows.Forms.ToolStripMenuItem mnuPopupLineDelete;
		private System.Windows.Forms.ToolStripMenuItem mnuReadPrg;
		private System.Windows.Forms.ToolStripMenuItem mnuCheckPrg;
		private System.Windows.Forms.ToolStripMenuItem mnuWritePrg;
		private System.Windows.Forms.ToolStripMenuItem mnuCollationPrg;
		private System.Windows.Forms.ToolStripMenuItem mnuDeletePrg;
		public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuSettingDeviceOnline;
		private System.Windows.Forms.ToolStripMenuItem mnuSettingDeviceOffline;
		private System.Windows.Forms.ToolStripMenuItem mnuWindowCascade;
		private System.Windows.Forms.ToolStripMenuItem mnuWindowTileHorizontal;
		private System.Windows.Forms.ToolStripMenuItem mnuWindowTileVertical;
		private System.Windows.Forms.ToolStripMenuItem mnuNewPos;
		private System.Windows.Forms.ToolStripMenuItem mnuNewPrg;
		private System.Windows.Forms.ToolStripMenuItem mnuOpenPos;
		private System.Windows.Forms.ToolStripMenuItem mnuOpenPrg;
		public System.Windows.Forms.ToolStrip tbMainToolBar;
		public System.Windows.Forms.ToolStripButton tb1_NewPos;
		public System.Windows.Forms.ToolStripButton tb2_OpenPos;
		public System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tb3_NewPrg;
		private System.Windows.Forms.ToolStripButton tb4_OpenPrg;
		public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button3;
		public System.Windows.Forms.ToolStripButton tb3_Save;
		public System.Windows.Forms.ToolStripButton tb4_SaveAs;
		public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button6;
		public System.Windows.Forms.ToolStripButton tb5_InsertLine;
		public System.Windows.Forms.ToolStripButton tb6_DeleteLine;
		public System.Windows.Forms.ToolStripButton tb7_Copy;
		public System.Windows.Forms.ToolStripButton tb8_Paste;
		public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button11;
		public System.Windows.Forms.ToolStripButton tb9_ReadCtPos;
		public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button13;
		public System.Windows.Forms.ToolStripButton tb10_DataCheck;
		public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button15;
		public System.Windows.Forms.ToolStripButton tb11_WriteCt;
		public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button17;
		public System.Windows.Forms.ToolStripButton tb12_DataVerify;
		public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button19;
		public System.Windows.Forms.ToolStripButton tb13_Print;
		public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button21;
		public System.Windows.Forms.ToolStripButton tb14_Monitor;
		public System.Windows.Forms.ToolStripSeparator _tbToolBar_Button23;
		public System.Windows.Forms.ToolStripButton tb15_Teaching;
		private System.Windows.Forms.ToolStripButton tb9_ReadCtPrg;
		private System.Windows.Forms.ToolStripMenuItem mnuClose;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Label lblComPort;
		public System.Windows.Forms.PictureBox imgPortGreen;
		public System.Windows.Forms.PictureBox imgAlarmLed;
		private System.Windows.Forms.Label lblAlarm;
		public System.Windows.Forms.ToolStrip tbSubToolBar;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		/// <summary>
		/// TimerPort is enabled only at the very end of FrmMain_Load, after g_Comm has been
		/// initialized and given this form.
		/// </summary>
		private System.Windows.Forms.Timer TimerPort;
		public System.Windows.Forms.ToolStripButton btnOnline;
		public System.Windows.Forms.ToolStripButton btnAlarmReset;
		/// <summary>
		/// The same printDialog instance serves both the page-setup command and both print paths.
		/// The print paths switch UseEXDialog on only while they show it.
		/// </summary>
		private System.Windows.Forms.PrintDialog printDialog;
        /// <summary>
        /// Print is called only after m_PrintInfo has been filled and its page and item counters
        /// reset.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument;
        public System.Windows.Forms.ToolStripStatusLabel lblStatus;
		private System.Windows.Forms.Timer TimerMenu;
		public System.Windows.Forms.Button btnCancel;
		public System.Windows.Forms.ProgressBar MainProgress;
		public System.Windows.Forms.Label lblProgress;
		public System.Windows.Forms.PictureBox imgAlarmGray;
		public System.Windows.Forms.PictureBox imgPortGray;
		public System.Windows.Forms.ToolStripMenuItem mnuSettingOffline;
		private System.Windows.Forms.ToolStripMenuItem mnuViewSysParam;
		public System.Windows.Forms.ToolStripStatusLabel lblPulsePerMm;
		public System.Windows.Forms.ToolStripStatusLabel lblMmPerPulse;
		private System.ComponentModel.IContainer components = null;
		#endregion
		/// <summary>
		/// Write-only switch. Each assignment sets the four edit menu items and the four matching
		/// toolbar buttons to the same Enabled value, so menu and toolbar always agree afterwards.
		/// </summary>
		public bool PosEditButton
		{
			set
			{
				mnuEditCopy.Enabled = value;
				mnuEditPaste.Enabled = value;
				mnuEditInsertLine.Enabled = value;
				mnuEditLineDelete.Enabled = value;

				tb5_InsertLine.Enabled = value;
				tb6_DeleteLine.Enabled = value;
				tb7_Copy.Enabled = value;
				tb8_Paste.Enabled = value;
			}
		}

        // 現在のエラー位置
        private string m_strNowErr = "";

        /// <summary>
        /// Set to true in FrmMain_FormClosed right after the cancel event is signalled. Nothing in
        /// this form sets it back to false.
        /// </summary>
        private bool m_bMainExit = false;

        // 印刷情報
        private Common.PrintInfo m_PrintInfo = new Common.PrintInfo();

        /// <summary>
        /// Created unsignalled. FrmMain_FormClosed calls Set on it, and because it is a
        /// ManualResetEvent it then stays signalled for every waiter until Reset is called.
        /// </summary>
        public ManualResetEvent m_evConnectCancel = new ManualResetEvent(false);

        /// <summary>
        /// The startup order matters. The splash dialog is modal, so nothing below runs until it
        /// closes. Ini settings are read before the port number is checked and turned into the
        /// "COM" + number name passed to g_Comm.Init. Per-axis data, the error list and the command
        /// list (read from StartupPath) are all loaded before InitFormDisp runs, before g_Comm
        /// receives this form and before TimerPort starts.
        /// </summary>
        private void FrmMain_Load(System.Object eventSender, System.EventArgs eventArgs)
        {

            // スプラッシュ画面表示
            FrmSplash dlg = new FrmSplash();
            // ShowDialog blocks here, so the splash stays up before any settings are read.
            dlg.ShowDialog();

            //System Information
            Common.g_SystemInfo.ReadIni();

            // Stretches the progress label so that it ends at the cancel button's right edge. For
            // example, with Left 10 and btnCancel.Right 310, the width becomes 300.
            lblProgress.Width = btnCancel.Right - lblProgress.Left;

            // 軸リスト初期化
            if (CreateDeviceList(Common.g_arrDeviceList) == false)
            {
                // A failed device-list load only shows a two-line warning built from resources 15
                // and 16. Startup carries on with whatever Common.g_arrDeviceList holds.
                string Msg = "";
                Msg = Common.GetResourceStr(15) + "\r\n" + Common.GetResourceStr(16);
                System.Windows.Forms.MessageBox.Show(Msg, System.Windows.Forms.Application.ProductName);
            }

            // Both lists are cleared so that the loop below leaves exactly D_MAX_AXIS_NUM entries
            // in each. Entry n of arrPosData and entry n of g_AxisDataList then belong to the same
            // axis index.
            Common.g_PosInfo.arrPosData.Clear();

            Common.g_AxisDataList.Clear();

            int nAxis = 0;
            // For each axis index, a full array of D_POS_MAX position slots is added, along with a
            // DeviceData built with that index.
            for (nAxis = 0; nAxis < Common.D_MAX_AXIS_NUM; nAxis++)
            {

                // Every slot gets its own new PositionData, so the array never holds null entries.
                Common.PositionData[] pos = new Common.PositionData[Common.D_POS_MAX];
                int nCounter = 0;
                for (nCounter = 0; nCounter < Common.D_POS_MAX; nCounter++)
                {
                    pos[nCounter] = new Common.PositionData();
                }
                Common.g_PosInfo.arrPosData.Add(pos);

                //device Data
                Common.DeviceData device = new Common.DeviceData(nAxis);
                // ReadIni loads this axis's saved settings, and ConvertIniData adjusts them. The
                // device is added to the list only after both calls.
                device.ReadIni();
                ConvertIniData(device);
                Common.g_AxisDataList.Add(device);
            }

            // エラーリスト初期化
            if (GetErrList(Common.g_ErrorList) == false)
            {
                // A failed error-list load is reported with resources 30 and 31, but startup still
                // continues.
                string strMsg = "";
                strMsg += Common.GetResourceStr(30) + "\r\n";
                strMsg += Common.GetResourceStr(31);
                System.Windows.Forms.MessageBox.Show(strMsg, System.Windows.Forms.Application.ProductName);
            }

            // 通信ポートのチェック
            Common.g_SystemInfo.nPort = CheckPortNo(Common.g_SystemInfo.nPort);

            // 非同期通信のパラメータ初期化
            Common.g_Comm.Init("COM" + Common.g_SystemInfo.nPort.ToString(), Common.D_COMM_SPEED, Common.D_COMM_PARITY, Common.D_COMM_DATA_BITS, Common.D_COMM_STOP_BITS, "\r\n", Common.D_COMM_TIME_OUT, Common.D_COMM_BUFF_SIZE);

            // コマンドリストの読み込み
            ReadCommandList(System.Windows.Forms.Application.StartupPath + @"\" + Common.D_COMMAND_LIST_FILE);

            // 表示の初期化
            Common.InitFormDisp(this);

            // When the resource base equals D_LANGUAGE_OFFSET, the help contents item is hidden
            // together with the mnuHelpBar1 separator, so no stray separator stays visible.
            if (Common.LangResBase == Common.D_LANGUAGE_OFFSET)
            {
                // 日本語以外は、ヘルプを表示できないので非表示にする。
                mnuHelpContents.Visible = false;
                mnuHelpBar1.Visible = false;
            }

            // メインフォームをポートクラスに割り付け
            Common.g_Comm.frmMain = this;

            // ポート情報取得タイマを動かす。
            TimerPort.Enabled = true;

        }

        /// <summary>
        /// Runs once the main form has closed. It signals m_evConnectCancel first and raises
        /// m_bMainExit, then persists the system settings and each axis's DeviceData. The loop
        /// casts each of the first D_MAX_AXIS_NUM entries of g_AxisDataList to DeviceData, so the
        /// list is expected to hold at least that many DeviceData items, as FrmMain_Load builds it.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_evConnectCancel.Set();
            m_bMainExit = true;
            Common.g_SystemInfo.WriteIni();
            int nCounter = 0;
            for (nCounter = 0; nCounter < Common.D_MAX_AXIS_NUM; nCounter++)
            {
                Common.DeviceData device = (Common.DeviceData)Common.g_AxisDataList[nCounter];
                device.WriteIni();
            }
        }

        #region		［位置データ編集］

        // *********************************************************
        // Title   : mnuNewPos_Click
        // Content : ［ファイル］－［新規－位置データ］イベント
        // Args    : 
        // Return  : 
        // *********************************************************
        private void mnuNewPos_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // フォームの表示終了フラグ
            bool FormEnd = false;

            // Form exists
            bool bExist = false;
            // bExist tells whether a position window is already open. Only in that case can it
            // hold unsaved edits worth asking about.
            FrmPosition frmPosition = GetPositionFrm(out bExist);
            // Asks about unsaved data only when a position form was found open with changes.
            if (bExist == true && frmPosition.DataEdit == true)
            {

                // 入力データを変更していたら、確認
                // 新規データを作成しますか？編集中の今のデータを保存しますか？
                System.Windows.Forms.DialogResult Res = Common.DispMessage(394, System.Windows.Forms.MessageBoxButtons.YesNoCancel);
                // bSaveRes stays false unless the Yes branch saves successfully.
                bool bSaveRes = false;

                // 編集データを保存する。
                if (Res == System.Windows.Forms.DialogResult.Yes)
                {
                    // 表示データを更新する。
                    string strPath = frmPosition.FilePath;

                    // 上書き保存
                    if (System.IO.File.Exists(strPath) == true)
                    {
                        // An existing file is overwritten in place. Otherwise the out overload
                        // returns in strPath the path it saved to, so a window that was never
                        // saved can still be stored.
                        bSaveRes = SavePosData(frmPosition.StartIdx, frmPosition.PosNum, strPath, Common.g_PosInfo);
                    }
                    else
                    {
                        bSaveRes = SavePosData(frmPosition.StartIdx, frmPosition.PosNum, out strPath, Common.g_PosInfo);
                    }

                    // A failed or abandoned save stops the whole New command and leaves the
                    // current window and its edits untouched.
                    if (bSaveRes == false)
                    {
                        return;
                    }
                    // The data is marked as not edited only after the save has succeeded.
                    frmPosition.DataEdit = false;
                }
                else if (Res == DialogResult.No)
                {
                    // On No, the edits are discarded by clearing DataEdit before the window is
                    // closed below.
                    frmPosition.DataEdit = false;
                }
                else if (Res == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Cancel aborts the command before anything is closed.
                    return;
                }
            }
            // Reached for every outcome except a failed save or Cancel. The current position
            // window is closed before a new range is chosen, so it is gone even if the user then
            // cancels the range dialog.
            frmPosition.Close();

            // One instance is reused across loop passes, so its controls keep their values each
            // time it is shown again.
            FrmSelectPosNo1 frmSel = new FrmSelectPosNo1();

            // The outer loop keeps showing the range dialog until some path sets FormEnd.
            // Cancelling the file-source dialog below breaks only the inner loop, which returns
            // control here.
            while (FormEnd == false)
            {
                // Any result other than OK from the range dialog ends the command.
                if (frmSel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    int nStartIdx = 0;
                    int nPosNum = 0;

                    // すべてのデータを選択
                    if (frmSel.rdoAllData.Checked == true)
                    {
                        // Choosing all data covers every slot: index 0 with a count of D_POS_MAX.
                        nStartIdx = 0;
                        nPosNum = Common.D_POS_MAX;
                    }
                    else
                    {
                        // The dialog numbers are 1-based and inclusive. For example, start 3 and
                        // end 10 give nStartIdx 2 and nPosNum 10 - 3 + 1 = 8.
                        nStartIdx = (int)frmSel.numStart.Value - 1;
                        nPosNum = (int)(frmSel.numEnd.Value - frmSel.numStart.Value + 1);
                    }



					// Created once per range choice and reused when the Back button repeats the
					// inner loop.
					FrmDeviceFileSel FileSel = new FrmDeviceFileSel();
					
                    // The inner loop repeats the file-source step. It exits through FormEnd, or
                    // through the break when that dialog is cancelled.
                    while (FormEnd == false)
                    {
						
                        // Offline means axis data comes from the defaults or a parameter file.
                        // Otherwise it is read from the connected controller.
                        if (frmSel.Offline == true)
                        {
							
                            if (FileSel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
								
								// DefaultFile selects the path where the user picks axis types and
								// they are matched against the default parameters. The else branch
								// reads a parameter file instead.
								if (FileSel.DefaultFile == true)
								{
									
                                    // The dialog starts from the current axis list and axis count,
                                    // and it shows a Back button.
                                    FrmDeviceSelect frmDevSel = new FrmDeviceSelect();
                                    frmDevSel.ArrInitAxis = Common.g_AxisDataList;
                                    frmDevSel.InitAxisNum = Common.g_SystemInfo.nAxisNum;
                                    frmDevSel.DispBtnBack = true;
                                    // OK continues, Retry (Back) repeats the inner loop, and any
                                    // other result ends the command.
                                    System.Windows.Forms.DialogResult Res = frmDevSel.ShowDialog();

                                    if (Res == DialogResult.OK)
                                    {
                                        System.Collections.ArrayList arrDev = new System.Collections.ArrayList();
                                        System.Collections.ArrayList arrParam = new System.Collections.ArrayList();

                                        // GetDeviceData fills arrDev with the chosen devices, one
                                        // per axis.
                                        frmDevSel.GetDeviceData(arrDev);

										// When the selection's size differs from nAxisNum,
										// answering Yes keeps arrDev as chosen. Answering No trims
										// or pads it to nAxisNum.
										if (arrDev.Count != Common.g_SystemInfo.nAxisNum)
										{
											
											string strMsg = Common.GetResourceStr(1151) + "\r\n" + Common.GetResourceStr(1152);
											if (MessageBox.Show(strMsg, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
											{
												
                                                int nDev = arrDev.Count;
                                                int nCntAxis = 0;
												if (Common.g_SystemInfo.nAxisNum < arrDev.Count)
												{
													
													// Removes entries from the end. For example, nDev 5
													// and nAxisNum 3 run the loop for 0 and 1, which
													// removes two entries and leaves three.
													for (nCntAxis = 0; nCntAxis <= nDev - Common.g_SystemInfo.nAxisNum - 1; nCntAxis++)
													{
														
														arrDev.RemoveAt(arrDev.Count - 1);
													}
												}
												else
												{
													
													// Pads with blank devices. For example, nDev 2 and
													// nAxisNum 4 run the loop twice, adding devices
													// built with indices 2 and 3.
													for (nCntAxis = 0; nCntAxis <= Common.g_SystemInfo.nAxisNum - nDev - 1; nCntAxis++)
													{
														
														// The new device is built with the current count, so
														// its index equals the position it is added at.
														Common.DeviceData DummyDevice = new Common.DeviceData(arrDev.Count);
														arrDev.Add(DummyDevice);
													}
												}
											}
										}
										
                                        // デフォールトのパラメータを取得
                                        FrmParameter frmParam = new FrmParameter(this);

                                        // GetDefaultParam fills arrParam with the default
                                        // parameter records. A false result ends the command
                                        // without changing any axis.
                                        if (frmParam.GetDefaultParam(arrParam) == true)
                                        {

                                            // bChk has one flag per selected device, and each
                                            // stays false until that device matches a record.
                                            // nOKCount counts the matches.
                                            bool[] bChk = new bool[arrDev.Count];
                                            int nOKCount = 0;
                                            int nCounter = 0;

											// 軸分ループ
											for (nCounter = 0; nCounter < Common.D_MAX_AXIS_NUM; nCounter++)
											{
												
												// Selected axes are matched against the parameters.
												// Axis indices beyond the selection are reset
												// further down.
												if (nCounter < arrDev.Count)
												{
													
													bChk[nCounter] = false;
                                                    Common.DeviceData Dev = (Common.DeviceData)arrDev[nCounter];
                                                    int nCnt = 0;
                                                    // Records are scanned in list order. The break after
                                                    // a match means the first matching record wins.
                                                    for (nCnt = 0; nCnt < arrParam.Count; nCnt++)
                                                    {
                                                        Common.Parameter param = (Common.Parameter)arrParam[nCnt];
                                                        // Records with an empty arrDetail are skipped. Only
                                                        // the first detail entry is compared, through
                                                        // detParam.
                                                        if (param.arrDetail.Count > 0)
                                                        {
                                                            Common.DetailParam detParam = new Common.DetailParam();
                                                            detParam.Copy((Common.DetailParam)param.arrDetail[0]);

														   //型番に勝てあったものを探す
														   if (detParam.nActuatorSize == Dev.nDevSize && detParam.nActuatorSpeed == Dev.nDevSpeed && detParam.nActuatorStroke == Dev.nDevStroke)
														   {
															   
															   // The name is built from the first 7 characters of
															   // strAxisActuator, split 4 then 3. For example,
															   // "ABCD123" gives "XA-ABCD-123", then "E" is
															   // appended when nWithPG is 1 and "_" otherwise. A
															   // shorter string makes Substring throw.
															   string strName = Common.D_ACT_NAME + "-" + detParam.strAxisActuator.Substring(0, 4) + "-" + detParam.strAxisActuator.Substring(4, 3);
															   if (Dev.nWithPG == 1)
															   {
																   
																   strName = strName + "E";
															   }
															   else
															   {
																   
																   strName = strName + "_";
															   }
															   // The matched record supplies the name, lead, pulses
															   // per revolution and maximum pulse, replacing the
															   // device's values.
															   Dev.strDeviceName = strName;
															   Dev.nDevLead = (int)detParam.nAxisLead;
															   Dev.nDevPPR = (int)detParam.nAxisPulse;
															   Dev.nDevMaxPulse = detParam.nAxisStroke;

															   // SetMaxStrokeCt is called only after those fields
															   // are set, so the device it receives already carries
															   // the matched values.
															   SetMaxStrokeCt(Dev);
															   // The matched device replaces the startup entry at
															   // the same axis index in the global list.
															   Common.g_AxisDataList[nCounter] = Dev;
															   nOKCount += 1;
															   bChk[nCounter] = true;
															   break;
														   }
														   
												}
													}
												}
												else
												{
													
													// Axis indices past the selection get a fresh
													// DeviceData built with their own index.
													Common.g_AxisDataList[nCounter] = new Common.DeviceData(nCounter);
												}
												
											}
											
											// bOKFlag becomes false when any selected device found
											// no match.
											bool bOKFlag = true;
											string strErrAxis = "";
											for (nCounter = 0; nCounter <= bChk.Length - 1; nCounter++)
											{
												
												if (bChk[nCounter] == false)
												{
													
                                                    // Builds a comma-separated list of unmatched axes.
                                                    // For example, if axes 1 and 3 fail, the result is
                                                    // "1" + suffix + "," + "3" + suffix + ",".
                                                    strErrAxis = strErrAxis + (nCounter + 1).ToString() + Common.GetResourceStr(593) + ",";
													bOKFlag = false;
												}
												
											}
											
											// Only when every selected device matched is nAxisNum
											// set to the match count and the new position window
											// shown.
											if (bOKFlag == true)
											{
												
												Common.g_SystemInfo.nAxisNum = nOKCount;
												DispNewPosDlg(nStartIdx, nPosNum);
												FormEnd = true;
											}
											else
											{
												
												// At least one axis failed here, so the string is
												// non-empty and Substring just drops the trailing
												// comma. The list still holds the devices that did
												// match.
												MessageBox.Show(strErrAxis.Substring(0, strErrAxis.Length - 1) + " : " + Common.GetResourceStr(3209), System.Windows.Forms.Application.ProductName);
												FormEnd = true;
											}
											
                                        }
										else
										{
											
                                            // If the default parameters cannot be obtained, the
                                            // command ends.
                                            FormEnd = true;
                                        }
                                    }
									else if (Res == DialogResult.Retry)
									{
										
										// 戻るボタン
										
									}
									else
									{
										
										// Any result other than OK or Retry ends the command.
										// Retry leaves FormEnd false, so the inner loop shows the
										// file-source dialog again.
										FormEnd = true;
									}
									
                                }
								else
								{
									//ファイル
									
									FrmParameter frmParam = new FrmParameter(this);
									// paramtemp receives the parameter file's contents, which
									// SetParamToDeviceData then writes into g_AxisDataList.
									Common.Parameter paramtemp = new Common.Parameter();
									if (frmParam.ReadParamFile(paramtemp) == true)
									{
										
										// The axis count is written straight into
										// Common.g_SystemInfo.nAxisNum through the out argument.
										// On false, FormEnd stays false and the file-source dialog
										// is shown again.
										if (frmParam.SetParamToDeviceData(paramtemp, Common.g_AxisDataList, out Common.g_SystemInfo.nAxisNum) == true)
										{
											
											DispNewPosDlg(nStartIdx, nPosNum);
											FormEnd = true;
										}
									}
									else
									{
										
										// If reading the parameter file fails, the command ends.
										FormEnd = true;
									}
								}
								
							}
                            else
                            {
                                // Cancelling the file-source dialog leaves the inner loop, and the
                                // outer loop shows the range dialog again.
                                break;
                            }

                        }
						else
						{
							
							// The online path asks the controller for the enabled axis count and
							// then for the device info of that many axes.
							System.Collections.ArrayList arrDevInfo = new System.Collections.ArrayList();
							int nEnableAxis = 0;
							if (GetEnableAxisNum(out nEnableAxis) == true)
							{
								
								// nAxisNum is updated before GetDeviceInfo runs, so it keeps the
								// new count even if that call fails.
								Common.g_SystemInfo.nAxisNum = nEnableAxis;
								if (GetDeviceInfo(arrDevInfo, Common.g_SystemInfo.nAxisNum) == true)
								{
									
									// The global list is replaced by an ArrayList.Clone of
									// arrDevInfo, which is a shallow copy holding the same device
									// objects.
									Common.g_AxisDataList = (System.Collections.ArrayList)arrDevInfo.Clone();
									DispNewPosDlg(nStartIdx, nPosNum);
								}
							}
							// The online path ends after a single attempt, whether it succeeded or
							// not.
							FormEnd = true;
						}
                    }

                }
                else
                {
                    // Cancelling the range dialog ends the command.
                    FormEnd = true;
                }
            }
        }



        // *********************************************************
        // Title   : mnuNewPrg_Click
        // Content : ［ファイル］－［新規－プログラム］イベント
        // Args    : 
        // Return  : 
        // *********************************************************
        private void mnuNewPrg_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // D_SHOW_PRG_SEL_DLG decides whether the user first picks a program number.
            if (Common.D_SHOW_PRG_SEL_DLG == true)
            {
                // The selector opens in new-data mode at index 0.
                FrmPrgNoSel frmNo = new FrmPrgNoSel();
                frmNo.NewData = true;
                frmNo.InitIdx = 0;
                if (frmNo.ShowDialog() == DialogResult.OK)
                {
                    int nNo = 0;

                    FrmProgram frmPrg = new FrmProgram(this);

                    frmPrg.MdiParent = this;
                    frmPrg.DlgTitle = frmNo.lblPrgNo.Text;
                    // If the label text is not a number, TryParse leaves nNo at 0. The title still
                    // shows that text unchanged.
                    int.TryParse(frmNo.lblPrgNo.Text, out nNo);
                    frmPrg.PrgNo = nNo;
                    frmPrg.Show();
                }
            }
            else
            {
                // Without the selector, the program number is 0 and the title is resource 213 with
                // a leading space.
                int nNo = 0;

                FrmProgram frmPrg = new FrmProgram(this);

                frmPrg.MdiParent = this;
                frmPrg.DlgTitle = " " + Common.GetResourceStr(213);
                frmPrg.PrgNo = nNo;
                frmPrg.Show();
            }
        }

        // *********************************************************
        // Title   : mnuOpenPos_Click
        // Content : ［ファイル］－［開く－位置データ］イベント
        // Args    : 
        // Return  : 
        // *********************************************************
        private void mnuOpenPos_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Form exists
            bool bExist = false;

            // bExist tells whether a position window is already open. When it is false, the
            // returned form is the one shown after a successful open.
            FrmPosition frmPosition = GetPositionFrm(out bExist);

            if (bExist == true && frmPosition.DataEdit == true)
            {

                // 入力データを変更していたら、確認
                System.Windows.Forms.DialogResult Res = Common.DispMessage(394, MessageBoxButtons.YesNoCancel);
                // Yes saves first, Cancel aborts, and No continues without saving and without
                // touching DataEdit.
                bool bSaveRes = false;

                // 編集データを保存する。
                if (Res == System.Windows.Forms.DialogResult.Yes)
                {
                    // 表示データを更新する。
                    string strPath = frmPosition.FilePath;

                    // 上書き保存
                    if (System.IO.File.Exists(strPath) == true)
                    {
                        // An existing file is overwritten. Otherwise the out overload reports the
                        // chosen path in strPath.
                        bSaveRes = SavePosData(frmPosition.StartIdx, frmPosition.PosNum, strPath, Common.g_PosInfo);
                    }
                    else
                    {
                        bSaveRes = SavePosData(frmPosition.StartIdx, frmPosition.PosNum, out strPath, Common.g_PosInfo);
                    }

                    // A failed save stops the open, so the current edits are kept.
                    if (bSaveRes == false)
                    {
                        return;
                    }
                }
                else if (Res == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }

            // 新規ファイルを開く。
            string strFilename = "";
            // Reached after a successful save, on No, or when no edited window exists.
            int nStartIdx = 0;
            int nPosNum = 0;
            // OpenPosData returns the file name and the loaded range. If it returns false, the
            // window is left as it was.
            if (OpenPosData(out strFilename, out nStartIdx, out nPosNum) == true)
            {
                // The window is pointed at the shared g_PosInfo and the loaded range, with
                // ConnectCtrl switched off.
                frmPosition.MdiParent = this;
                frmPosition.PosInfo = Common.g_PosInfo;
                frmPosition.FilePath = strFilename;
                frmPosition.StartIdx = nStartIdx;
                frmPosition.PosNum = nPosNum;
                frmPosition.ConnectCtrl = false;


                // An already open window is refreshed in place. A window that was not open is
                // shown instead.
                if (bExist == true)
                {
                    frmPosition.ChangeInputData();
                    frmPosition.DispPositionData();
                }
                else
                {
                    frmPosition.Show();
                }
            }
        }

        // *********************************************************
        // Title   : mnuOpenPrg_Click
        // Content : ［ファイル］－［開く－プログラム］イベント
        // Args    : 
        // Return  : 
        // *********************************************************
        private void mnuOpenPrg_Click(System.Object eventSender, System.EventArgs eventArgs)
        {

            // Every successful open creates a new program window. Existing program windows are not
            // reused.
            string strfilename = "";
            Common.ProgramInfo Data = new Common.ProgramInfo();

            // プログラムデータを開く。
            if (ReadPrgData(out strfilename, Data) == true)
            {
                FrmProgram frmPrg = new FrmProgram(this);
                frmPrg.MdiParent = this;
                frmPrg.FilePath = strfilename;
                // The window receives the result of Data.Clone(), not the local Data object.
                frmPrg.ProgramData = Data.Clone();
                frmPrg.Show();
            }
        }

        /// <summary>
        /// Closes the active child only when its Name is FrmPosition or FrmProgram. Any other child
        /// is left open.
        /// </summary>
        private void mnuClose_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (ActiveMdiChild == null)
            {
                return;
            }
            if (ActiveMdiChild.Name == "FrmPosition")
            {
                bool bExist = false;
                FrmPosition frmPosition = GetPositionFrm(out bExist);
                frmPosition.Close();
                
            }
            else if (ActiveMdiChild.Name == "FrmProgram")
            {
                bool bExist = false;
                FrmProgram frmProgram = GetProgramFrm(out bExist);
                frmProgram.Close();
                
            }
        }

        // *********************************************************
        // Title   : mnuFileSave_Click
        // Content : ［ファイル］－［上書き保存］イベント
        // Args    : 
        // Return  : 
        // *********************************************************
        private void mnuFileSave_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Saves the active child. An existing file is overwritten, while a child whose file
            // does not exist is saved through the out overload that returns a new path.
            string strPath = "";
            bool bExist = false;
            bool bSaveRes = false;

            if (ActiveMdiChild != null)
            {
                if (ActiveMdiChild.Name == "FrmPosition")
                {
                    FrmPosition frmPosition = GetPositionFrm(out bExist);
                    // The choice depends on whether the file exists on disk now, not on whether a
                    // path was ever set.
                    if (System.IO.File.Exists(frmPosition.FilePath) == true)
                    {
                        bSaveRes = SavePosData(frmPosition.StartIdx, frmPosition.PosNum, frmPosition.FilePath, Common.g_PosInfo);
                    }
                    else
                    {
                        // FilePath takes the returned path before the result is checked.
                        bSaveRes = SavePosData(frmPosition.StartIdx, frmPosition.PosNum, out strPath, Common.g_PosInfo);
                        frmPosition.FilePath = strPath;
                    }
                    // Only a successful save clears DataEdit and restores the normal display
                    // style.
                    if (bSaveRes == true)
                    {
                        frmPosition.DataEdit = false;
                        frmPosition.ChangeToNormalStyle();
                    }
                }
                else if (ActiveMdiChild.Name == "FrmProgram")
                {
                    FrmProgram frmProgram = GetProgramFrm(out bExist);

                    // プログラムチェック、表示
                    if (frmProgram.CheckProgram() == false)
                    {
                        // プログラムに不整合箇所があります。
                        Common.DispMessage(134);

                        // After message 134, the user chooses: Cancel aborts the save, and OK
                        // saves the program despite the failed check.
                        if (MessageBox.Show(Common.GetResourceStr(441), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    if (System.IO.File.Exists(frmProgram.FilePath) == true)
                    {
                        strPath = frmProgram.FilePath;
                        // strPath is set here so that the check below sees a non-empty path for an
                        // overwrite.
                        bSaveRes = SavePrgData(frmProgram.FilePath, frmProgram.ProgramData);
                    }
                    else
                    {
                        // The out overload returns the chosen path, which may be empty.
                        bSaveRes = SavePrgData(out strPath, frmProgram.ProgramData);
                    }

                    // An empty path leaves the form unchanged and shows no error message.
                    if (strPath != "")
                    {
                        if (bSaveRes == true)
                        {
                            frmProgram.FilePath = strPath;
                            frmProgram.DataEdit = false;
                        }
                        else
                        {
                            // A failed save with a known path shows message 422, and the form
                            // keeps its edited state.
                            Common.DispMessage(422);
                        }
                    }
                }
            }
        }

        // *********************************************************
        // Title   : mnuFileSaveAs_Click
        // Content : ［ファイル］－［名前を付けて保存］イベント
        // Args    : 
        // Return  : 
        // *********************************************************
        private void mnuFileSaveAs_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Always obtains a new path through the out overloads, even when the child already has
            // a file.
            string strPath = "";
            bool bExist = false;
            bool bSaveRes = false;

            if (ActiveMdiChild != null)
            {
                if (ActiveMdiChild.Name == "FrmPosition")
                {
                    FrmPosition frmPosition = GetPositionFrm(out bExist);
                    // FilePath, DataEdit and the display style change only when the save succeeds.
                    bSaveRes = SavePosData(frmPosition.StartIdx, frmPosition.PosNum, out strPath, Common.g_PosInfo);
                    if (bSaveRes == true)
                    {
                        frmPosition.FilePath = strPath;
                        frmPosition.DataEdit = false;
                        frmPosition.ChangeToNormalStyle();
                    }
                }
                else if (ActiveMdiChild.Name == "FrmProgram")
                {
                    FrmProgram frmProgram = GetProgramFrm(out bExist);

                    // プログラムチェック、表示
                    if (frmProgram.CheckProgram() == false)
                    {
                        // プログラムに不整合箇所があります。
                        Common.DispMessage(134);
                        // As with Save, a failed program check lets the user cancel or save
                        // anyway.
                        if (System.Windows.Forms.MessageBox.Show(Common.GetResourceStr(441), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    bSaveRes = SavePrgData(out strPath, frmProgram.ProgramData);

                    // A non-empty path is adopted as FilePath even when bSaveRes is false. In that
                    // case message 422 is shown and DataEdit stays set.
                    if (strPath != "")
                    {
                        frmProgram.FilePath = strPath;
                        if (bSaveRes == true)
                        {
                            frmProgram.DataEdit = false;
                        }
                        else
                        {
                            Common.DispMessage(422);
                        }
                    }
                }
            }
        }

        // *********************************************************
        // Title   : mnuFilePageSetup_Click
        // Content : ［ファイル］－［印刷ページ設定］イベント
        // Args    : 
        // Return  : 
        // *********************************************************
        private void mnuFilePageSetup_Click(System.Object eventSender, System.EventArgs eventArgs)
        {

            // Shows the shared print dialog without starting a print.
            printDialog.ShowDialog();
        }

        // *********************************************************
        // Title   : mnuFilePrint_Click
        // Content : ［ファイル］－［印刷］イベント
        // Args    : 
        // Return  : 
        // *********************************************************
        private void mnuFilePrint_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // With no active child, there is nothing to print.
            if (ActiveMdiChild == null)
                return;

            if (ActiveMdiChild.Name == "FrmPosition")
            {
                // The active child is cast directly, since its Name has already been checked.
                FrmPosition frmPosition = (FrmPosition)ActiveMdiChild;

                FrmSelectPosNo2 frmSel = new FrmSelectPosNo2();

                // The dialog is preset to the window's 1-based range. For example, StartIdx 2 and
                // PosNum 8 give 3 to 10.
                frmSel.numStart.Value = frmPosition.StartIdx + 1;
                frmSel.numEnd.Value = frmPosition.StartIdx + frmPosition.PosNum;
                if (frmSel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    int nStartIdx = 0;
                    int nEndIdx = 0;

                    // すべてのデータを選択
                    if (frmSel.rdoAllData.Checked == true)
                    {
                        nStartIdx = 0;
                        // Unlike the New command, the end here is an inclusive index: all data
                        // means 0 to D_POS_MAX - 1.
                        nEndIdx = Common.D_POS_MAX - 1;
                    }
                    else
                    {
                        // Both numbers convert to 0-based inclusive indices. For example, 3 to 10
                        // becomes 2 to 9.
                        nStartIdx = (int)frmSel.numStart.Value - 1;
                        nEndIdx = (int)frmSel.numEnd.Value - 1;
                    }

                    // m_PrintInfo is the one field instance reused by every print. Only the fields
                    // assigned here change, so values from an earlier program print stay in it.
                    m_PrintInfo.nStartPos = nStartIdx;
                    m_PrintInfo.nEndPos = nEndIdx;
                    m_PrintInfo.PosInfo = Common.g_PosInfo;
                    m_PrintInfo.arrDeviceData = Common.g_AxisDataList;

                    m_PrintInfo.strFile = "";
                    m_PrintInfo.PrintMode = Common.PrintMode.Position;
                    // UseEXDialog is on only while the print dialog is shown. It is switched back
                    // off after the try block, whether or not an exception occurred.
                    printDialog.UseEXDialog = true;
                    try
                    {
                        if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // The page and item counters are reset right before each Print, so
                            // every job starts at page 0 with the first selected position.
                            m_PrintInfo.nCurrentPage = 0;
                            m_PrintInfo.nCurrentNo = m_PrintInfo.nStartPos;
                            printDocument.Print();
                        }
                    }
                    catch (System.Exception e)
                    {
                        // Any exception from the dialog or from Print is shown as a message box
                        // instead of leaving the handler.
                        System.Windows.Forms.MessageBox.Show(e.Message, System.Windows.Forms.Application.ProductName);
                    }

                    printDialog.UseEXDialog = false;
                }
            }
            else if (ActiveMdiChild.Name == "FrmProgram")
            {
                FrmProgram frmProgram = (FrmProgram)ActiveMdiChild;

                m_PrintInfo.ProgramData = frmProgram.ProgramData;
                m_PrintInfo.PrintMode = Common.PrintMode.Program;
                m_PrintInfo.nStartPos = 0;
                // The whole command list is printed. An empty list gives an end position of -1.
                m_PrintInfo.nEndPos = m_PrintInfo.ProgramData.arrCmdList.Count - 1;
                printDialog.UseEXDialog = true;
                try
                {
                    if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        m_PrintInfo.nCurrentPage = 0;
                        // Program printing always starts at command 0.
                        m_PrintInfo.nCurrentNo = 0;
                        printDocument.Print();
                    }
                }
                catch (System.Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message, System.Windows.Forms.Application.ProductName);
                }

                printDialog.UseEXDialog = false;
            }
        }

        // *********************************************************
        // Title   : mnuFileExit_Click
        // Content : ［ファイル］－［アプリケーションの終了］イベント
        // Args    : 
        // Return  : 
        // *********************************************************
        private void mnuFileExit_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Close raises the FormClosed handling above, which saves the settings.
            Close();
        }

        // *********************************************************
        // Title   : mnuEditCopy_Click
        // Content : ［編集］－［コピー］イベント
        // Args    : 
        // Return  : 
        // *********************************************************
        private void mnuEditCopy_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            bool bExist = false;

            if (ActiveMdiChild != null)
            {

                // Edit commands go to the active child only when the lookup finds it open.
                if (ActiveMdiChild.Name == "FrmPosition")
                {
                    FrmPosition frmPosition = GetPositionFrm(out bExist);
                    if (bExist)
                    {
                        // The original sender and arguments are passed to the child's own copy
                        // handler.
                        frmPosition.mnuCopy_Click(eventSender, eventArgs);
                    }
                }
                else if (ActiveMdiChild.Name == "FrmProgram")
                {
                    FrmProgram frmProgram = GetProgramFrm(out bExist);
                    if (bExist)
                    {
                        frmProgram.mnuCopy_Click(eventSender, eventArgs);
                    }
                }
            }
        }

        // *********************************************************
        // Title   : mnuEditPaste_Click
        // Content : ［編集］－［貼り付け］イベント
        // Args    : 
        // Return  : 
        // *********************************************************
        private void mnuEditPaste_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Routes paste to the active position or program window, but only when the lookup
            // reports it as open.
            bool bExist = false;

            if (ActiveMdiChild != null)
            {
                if (ActiveMdiChild.Name == "FrmPosition")
                {
                    FrmPosition frmPosition = GetPositionFrm(out bExist);
                    if (bExist)
                    {
                        frmPosition.mnuPaste_Click(eventSender, eventArgs);
                    }
                }
                else if (ActiveMdiChild.Name == "FrmProgram")
                {
                    FrmProgram frmProgram = GetProgramFrm(out bExist);
                    if (bExist)
                    {
                        frmProgram.mnuPaste_Click(eventSender, eventArgs);
                    }
                }
            }
        }

        // *********************************************************
        // Title   : mnuEditInsertLine_Click
        // Content : ［編集］－［行の挿入］イベント
        // Args    : 
        // Return  : 
        // *********************************************************
        private void mnuEditInsertLine_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Routes line insertion to the active child's insert handler. Other child types are
            // ignored.
            bool bExist = false;

            if (ActiveMdiChild != null)
            {
                if (ActiveMdiChild.Name == "FrmPosition")
                {
                    FrmPosition frmPosition = GetPositionFrm(out bExist);
                    if (bExist)
                    {
                        frmPosition.mnuInsert_Click(eventSender, eventArgs);
                    }
                }
                else if (ActiveMdiChild.Name == "FrmProgram")
                {
                    FrmProgram frmProgram = GetProgramFrm(out bExist);
                    if (bExist)
                    {
                        frmProgram.mnuInsert_Click(eventSender, eventArgs);
                    }
                }
            }
        }

        // *********************************************************
        // Title   : mnuEditLineDelete_Click
        // Content : ［編集］－［行の削除］イベント
        // Args    : 
        // Return  : 
        // *********************************************************
        private void mnuEditLineDelete_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Routes line deletion to the active child's delete handler, in the same way as the
            // other edit commands.
            bool bExist = false;

            if (ActiveMdiChild != null)
            {
                if (ActiveMdiChild.Name == "FrmPosition")
                {
                    FrmPosition frmPosition = GetPositionFrm(out bExist);
                    if (bExist)
                    {
                        frmPosition.mnuDelete_Click(eventSender, eventArgs);
                    }
                }
                else if (ActiveMdiChild.Name == "FrmProgram")
                {
                    FrmProgram frmProgram = GetProgramFrm(out bExist);
                    if (bExist)
                    {
                        frmProgram.mnuDelete_Click(eventSender, eventArgs);
                    }
                }
            }
        }

                #endregion

        #region ［オプション］メニュー
        
        // *********************************************************
        // Title   : mnuViewParameta_Click
        // Content : ［表示］-［パラメータ表示］イベント
        // Args    : 
        // Return  : 
        // *********************************************************
        private void mnuViewParameta_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The parameter window is given this form and shown modally, so the main window waits
            // until it closes.
            FrmParameter frmParam = new FrmParameter(this);
            frmParam.ShowDialog();

        }

		
		#endregion

    }
}
