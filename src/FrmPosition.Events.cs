/*
 * Runs a position-editing window with three modes picked by radio buttons: input mode, where the
 * grid of per-axis position data can be edited; teaching mode, where axes are jogged and their
 * current positions are written back into the data; and move-test mode, where a list of position
 * numbers is handed to a background move thread. Entering teaching or move-test mode first
 * validates the data with CheckPos, may write it to the controller, and checks the controller's
 * exec register. If any of these steps fails, the form is put back into input mode. The
 * enabled-axis count found on entry is kept in a field and reused by the jog, read and
 * direct-teach handlers. Closing the window offers to save edited data, returns the controller to
 * normal IO mode and stops both worker threads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using C1.Win.C1FlexGrid;

namespace SELNEFEN
{
	public partial class FrmPosition : Form
	{
		#region Designer
        private System.ComponentModel.IContainer components = null;
        #endregion

		#region プロパティ
        /// <summary>
        /// フォームメインクラスのアクセサ
        /// </summary>
        public FrmMain frmMain
        {
            // The handlers below reach the main form, and through it the controller, only via
            // m_pParent, which this setter fills.
            get { return m_pParent; }
            set { m_pParent = value; }
        }
        /// <summary>
        /// 座標情報のアクセサ
        /// </summary>
        public Common.PositionInfo PosInfo
        {
            // Position data that CheckPos validates on mode entry and that SavePosData receives on
            // close.
            get { return m_arrPosInfo; }
            set { m_arrPosInfo = value; }
        }
        /// <summary>
        /// 座標数のアクセサ
        /// </summary>
        public int PosNum
        {
            // Used with StartIdx as the range of positions that is checked and saved.
            get { return m_nPositionNum; }
            set { m_nPositionNum = value; }
        }
        /// <summary>
        /// 開始座標番号のアクセサ
        /// </summary>
        public int StartIdx
        {
            // Zero-based. Load shows it one-based in lblPosiNo, so a value of 0 appears as "1".
            get { return m_nStartIdx; }
            set { m_nStartIdx = value; }
        }
        /// <summary>
        /// 編集フラグのアクセサ
        /// </summary>
        public bool DataEdit
        {
            // When true, closing asks whether to save, and entering teaching or move test asks
            // before writing the data to the controller.
            get { return m_bDataEdit; }
            set { m_bDataEdit = value; }
        }
        /// <summary>
        /// CTRLへの反映フラグ
        /// </summary>
        public bool ConnectCtrl
        {
            // False also forces the write-to-controller prompt on entering teaching or move test.
            get { return m_bConnectCtrl; }
            set { m_bConnectCtrl = value; }
        }
        /// <summary>
        /// 座標データ反転フラグ
        /// </summary>
        public bool PosDataSwap
        {
            // Load sets this to true while it writes the header captions and back to false
            // afterwards.
            get { return m_bSwap; }
            set { m_bSwap = value; }
        }
        /// <summary>
        /// ファイルパスのアクセサ
        /// </summary>
        public string FilePath
        {
            get { return m_strFilePath; }
            set
            {
                // Besides storing the path, the setter rewrites the window title.
                m_strFilePath = value;
                // A value equal to either of these two resource strings is shown whole in
                // brackets, not parsed as a path.
                if (m_strFilePath == Common.GetResourceStr(213) || m_strFilePath == Common.GetResourceStr(374))
                {
                    this.Text = Common.GetResourceStr(202) + @"-[" + m_strFilePath + @"]";
                }
                else
                {
                    // Takes the text between the last backslash and the last dot. For example,
                    // "C:\data\pos.txt" has its backslash at 7 and its dot at 11, so Substring(8,
                    // 3) gives "pos". This expects an extension after the last backslash.
                    string strFileName = value.Substring(value.LastIndexOf("\\") + 1, value.LastIndexOf(".") - value.LastIndexOf("\\") - 1);
                    this.Text = Common.GetResourceStr(202) + @"-" + strFileName;
                }
            }
        }
        #endregion

		#region【メモリ変数定義】
        /// <summary>
        /// Reset just before the monitor thread starts in teaching mode, so the new thread does not
        /// see an earlier stop signal.
        /// </summary>
        private ManualResetEvent m_evStop = new ManualResetEvent(false);
        private ManualResetEvent m_evComp = new ManualResetEvent(false);
        /// <summary>
        /// Set first thing in FormClosed.
        /// </summary>
        private bool m_bFrmClose = false;
		#endregion

		#region 座標データ編集画面用メンバ変数
        private Common.PositionInfo m_arrPosInfo = null;
        private bool m_bSwap = false;   // 上下スワップフラグ
        private bool m_bDataEdit = false;
        private string m_strFilePath = "";
		private int m_nPositionNum = 0;
		private int m_nStartIdx = 0;
        private bool m_bEnableEdit = true;
        /// <summary>
        /// The smaller of the controller's enabled-axis count and the configured axis count. It is
        /// set when teaching or move test is entered and bounds every per-axis loop in the jog,
        /// read and direct-teach handlers.
        /// </summary>
        private int m_nEnableAxisNum = 0;
        #endregion

        #region 移動テスト画面用メンバ変数
        //テスト座標移動パラメータ
        private Common.MoveTestInfo m_ThreadInfo = new Common.MoveTestInfo();
        /// <summary>
        /// Position numbers for the move thread, cleared and rebuilt on each move click before the
        /// thread is started.
        /// </summary>
        private ArrayList m_arrMovePos = new ArrayList();
        /// <summary>
        /// Records which SSTab1 page was removed, and at what index, when a move thread starts.
        /// </summary>
        private Common.TmpTabPage m_tmpTabPage = new Common.TmpTabPage();
        /// <summary>
        /// Set by both the pause and the end buttons. m_bOnceStop tells the two apart.
        /// </summary>
        private ManualResetEvent m_evMoveTestStop = new ManualResetEvent(false);
        /// <summary>
        /// Starts signaled, unlike the other events in this form.
        /// </summary>
        private ManualResetEvent m_evMoveTestComp = new ManualResetEvent(true);
        /// <summary>
        /// Reset to 0 whenever the start-number slider changes.
        /// </summary>
        private int m_nMoveTestPosIdx = 0;
        private int m_nMoveTestNowPosIdx = 0;
        /// <summary>
        /// True for a pause request, false for an end request. It is always written before
        /// m_evMoveTestStop is set.
        /// </summary>
        private bool m_bOnceStop = false;
        private bool m_bConnectCtrl = false;
        #endregion

		public FrmPosition(FrmMain p_Main)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Handlers throughout this form call m_pParent directly, so the main form must be
			// supplied here.
			frmMain = p_Main;
		}

#region "フォームイベント"
        /// <summary>
        /// ロードイベント
        /// </summary>
        private void FrmPosition_Load(object sender, EventArgs e)
		{
			Common.InitFormDisp(this);

            // Replaces each context-menu caption with text looked up from its Tag, falling back to
            // the current text.
            foreach (ToolStripItem ctlMn in ctxPosEditMenu.Items)
            {
                ctlMn.Text = Common.GetTextFromTag(ctlMn.Tag, ctlMn.Text);
            }
			//単位コードのキャプションを取得する
            string sUnit = "";
			int nRow = 0;
			// Cell styles are created before the header rows are filled.
			CreateCellStyle();
			//単位[mm]or[pulse]
			if (Common.g_SystemInfo.nDispMmUnit == 1)
			{
				sUnit = Common.GetResourceStr(230);
			}
			else
			{
				sUnit = Common.GetResourceStr(229);
			}

			PosDataSwap = true;

            //ヘッダ設定
            flgdData.Rows[nRow].Height = 20;    // ヘッダ行だけ高さを変える
            // Row 0 only gets its height. The captions go into row 1.
            nRow = nRow + 1;
			flgdData.Rows[nRow].Height = 20;
            flgdData.SetData(nRow, 0, Common.GetResourceStr(248));  // 番号
            flgdData.SetData(nRow, 1, Common.GetResourceStr(228) + sUnit);  // X
			flgdData.SetData(nRow, 2, Common.GetResourceStr(228) + sUnit);  // Y
			flgdData.SetData(nRow, 3, Common.GetResourceStr(228) + sUnit);  // Z
			flgdData.SetData(nRow, 4, Common.GetResourceStr(228) + sUnit);  // U
			flgdData.SetData(nRow, 5, Common.GetResourceStr(234));  // コメント

			PosDataSwap = false;    // スワップｵﾌしないとｺﾝﾎﾞﾎﾞｯｸｽがつかなくなる

			//開始番号表示
			lblPosiNo.Text = (m_nStartIdx + 1).ToString();
			//データ表示
			DispPositionData();

            // 位置調整
            flgdData.Location = new System.Drawing.Point(flgdData.Location.X, framMove.Location.Y);
            flgdData.Size = new System.Drawing.Size(flgdData.Size.Width, 440);
			//テスト画面
			flgdProgram.Rows[0].Height = 23;	//ヘッダ行だけ高さを変える
			// The test grid keeps the move sequence in row 1 and reads it from column 1 onward.
			flgdProgram.Rows[1].Height = 23;

            // メインウィンドウから引き継いだ移動速度/加速度を設定
            if (Common.g_Comm.IsOpen)
            {
                // Only when the port is open are the stored move speed and acceleration from the
                // global settings sent to the controller.
                m_pParent.WriteMoveVelAcc(Common.g_SystemInfo.nMoveVel, Common.g_SystemInfo.nMoveAcc);
            }

            // RDO-ALの場合の表示更新
            UpdateSpeedSetting();

            // キャプション表示用のタイマーを起動
            timerTeaching.Enabled = true;
        }
        /// <summary>
        /// フォームクローズイベント
        /// </summary>
        private void FrmPosition_FormClosed(object sender, FormClosedEventArgs e)
		{
            DialogResult dlgResult;
            // The flag is set before anything else in the close path.
            m_bFrmClose = true;
            timerTeaching.Enabled = false;
			// The main form's online button and settings menu are re-enabled.
			m_pParent.btnOnline.Enabled = true;
            m_pParent.mnuSetting.Enabled = true;

            // このウィンドウが編集モードならダイアログを出す
            if (DataEdit)
            {
                // The form is already closed at this point, so the answer only decides whether to
                // save.
                dlgResult = Common.DispMessage(394, MessageBoxButtons.YesNo);
                bool changeSts = false;
                if(dlgResult == DialogResult.Yes)
                {
                    string FullPath = FilePath;
                    // An existing file is saved to its path. Otherwise the out overload supplies
                    // the path.
                    if (File.Exists(FullPath))
                    {
                        changeSts = m_pParent.SavePosData(StartIdx, PosNum, FullPath, PosInfo); // ファイルあり
                    }
                    else
                    {
                        changeSts = m_pParent.SavePosData(StartIdx, PosNum, out FullPath, PosInfo); // ファイルなし
                    }
                }
            }

			// The controller is returned to normal IO mode across all D_AXIS_NUM axes, but only
			// while the port is open and no communication error is recorded.
			if (Common.g_Comm.IsOpen && Common.g_Comm.ErrNo == 0)
			{
                m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, (short)Common.D_AXIS_NUM);
			}
            // Both background threads are stopped as the last step of closing.
            StopMonitor();
            StopMoveTest();
        }
        /// <summary>
        /// エンター時イベント
        /// </summary>
        private void FrmPosition_Enter(object sender, EventArgs e)
		{
			// The main form's position menu is switched on while this window has focus and off
			// again on Leave.
			m_pParent.UpdatePosMenu(true);
		}
        /// <summary>
        /// ロストフォーカス時イベント
        /// </summary>
        private void FrmPosition_Leave(object sender, EventArgs e)
		{
			m_pParent.UpdatePosMenu(false);
		}
#endregion
#region "ラジオボタンが変化したときのイベント"
        /// <summary>
        /// 座標編集開始イベント
        /// </summary>
        private void rdoInput_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the other mode handlers, this one has no Checked test, so it runs whenever
            // rdoInput changes state, including when it is unchecked.
            frmTeaching.Visible = false;
            framMove.Visible = false;

            //位置調整
            flgdData.Location = new System.Drawing.Point(flgdData.Location.X, framMove.Location.Y);
            flgdData.Size = new System.Drawing.Size(flgdData.Size.Width, 440);
            // スレッド停止
            StopMonitor();
            StopMoveTest();
            // 編集可能状態にする
            CtrlEdit(true);
            // Default selection allows cell editing. Teaching uses Row and move test uses
            // RowRange.
            flgdData.SelectionMode = SelectionModeEnum.Default;
        }
        /// <summary>
        /// ティーチング座標作成開始イベント
        /// </summary>
		private void rdoTeaching_CheckedChanged(object sender, EventArgs e)
		{
            bool bDirectFlg = false;
            // Only the transition to checked is handled.
            if(!rdoTeaching.Checked) { return; }

            // 座標データチェック
            ArrayList arrRslt = new ArrayList();
            // On a validation failure, the collision results are shown in a modal dialog and the
            // form falls back to input mode. Each later failing step below falls back the same
            // way.
            if(!m_pParent.CheckPos(m_nStartIdx, m_nPositionNum, m_arrPosInfo, Common.g_SystemInfo.nAxisNum, arrRslt))
            {
                //もし、衝突が発生している場合は、対象となる座標データと衝突部分をｸﾞﾘｯﾄﾞ表示して通知する。
                FrmCollationRst frmCollationRst = new FrmCollationRst();
                frmCollationRst.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
                frmCollationRst.ArrRslt = arrRslt;
                frmCollationRst.CollationFlg = false;
                frmCollationRst.ShowDialog();

                rdoTeaching.Checked = false;
                rdoInput.Checked = true;
            }
            else
            {
                string msg;
                // A prompt appears when the data has unsaved edits or has not yet been sent to the
                // controller. Cancelling, or a failed write, returns the form to input mode.
                if(DataEdit || !ConnectCtrl) {
                    //座標データを編集中か、ctrlに書かれていない場合はメッセージを出す ‘CTRLに座標データ転送します。よろしいですか？
                    msg = "";
                    msg += Common.GetResourceStr(81) + "\r\n\r\n";
                    msg += Common.GetResourceStr(82);
                    if (MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // 座標データの書き込み
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        bool changeSts = m_pParent.WritePosToCtrl(this);
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        if(!changeSts) {
                            rdoTeaching.Checked = false;
                            rdoInput.Checked = true;
                            return;
                        }
                    } else {
                        // キャンセルの場合、入力モードに戻す
                        rdoTeaching.Checked = false;
                        rdoInput.Checked = true;
                        return;
                    }
                }

                // 有効軸数を取得（システム設定と有効軸のうち小さい方）
                if (!m_pParent.GetEnableAxisNum(out m_nEnableAxisNum)) 
                { 
                    rdoTeaching.Checked = false;
                    rdoInput.Checked = true;
                    return;
                }
                // Worked example: the controller reports 4 enabled axes and the settings allow 3,
                // so 3 axes are used.
                if (Common.g_SystemInfo.nAxisNum < m_nEnableAxisNum) { m_nEnableAxisNum = Common.g_SystemInfo.nAxisNum; }

                // 位置設定
                frmTeaching.Location = new Point(frmTeaching.Location.X, framMove.Location.Y);
                // The teaching frame sits at the top, and the grid goes 15 pixels below it,
                // shortened to 250.
                flgdData.Location = new Point(flgdData.Location.X, framMove.Location.Y + frmTeaching.Height + 15);
                flgdData.Size = new Size(flgdData.Size.Width, 250);

                // データ編集不可にする
                CtrlEdit(false);
                flgdData.SelectionMode = SelectionModeEnum.Row;

                // 表示制御
                frmTeaching.Visible = true;
                framMove.Visible = false;

                // 動作設定レジスタ取得
                int exec = 0;
                // Teaching goes ahead only if the register can be read and holds 0. A nonzero
                // value or a read failure both return the form to input mode.
                if (m_pParent.ReadExecTaskNum(out exec))
                {
                    if (exec != 0)
                    {
                        //ﾒｯｾｰｼﾞに「動作設定レジスタに起動アドレスが設定されています。」と表示して終了
                        msg = Common.GetResourceStr(451) + "\r\n\r\n" + Common.GetResourceStr(452);
                        MessageBox.Show(msg, Application.ProductName);
                        // キャンセルの場合、入力モードに戻す
                        rdoTeaching.Checked = false;
                        rdoInput.Checked = true;
                        return;
                    }
                }
                else
                {
                    // キャンセルの場合、入力モードに戻す
                    rdoTeaching.Checked = false;
                    rdoInput.Checked = true;
                    return;
                }

                // CTRLにチェック用のモード指定
                if (!m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Check, (short)m_nEnableAxisNum))
                {
                    rdoTeaching.Checked = false;
                    rdoInput.Checked = true;
                }
                else
                {

                    // CTRLのジョグ加速度を指定
                    if (!m_pParent.WriteJogAcc(Common.g_SystemInfo.nJogAcc))
                    {
                        rdoTeaching.Checked = false;
                        rdoInput.Checked = true;
                    }
                    else
                    {
                        // CTRLの速度・加速度を指定（使われないはずだが、念のため、、、）
                        if (!m_pParent.WriteMoveVelAcc(Common.g_SystemInfo.nMoveVel, Common.g_SystemInfo.nMoveAcc))
                        {
                            rdoTeaching.Checked = false;
                            rdoInput.Checked = true;
                        }
                        else
                        {
                            // 原点未完了のｱｸｼｮﾝは防止する
                            bool bFlag = false;
                            // If homing is not complete, the user must accept a home move and it
                            // must succeed. If the homing status itself cannot be read, the form
                            // also falls back to input mode.
                            if (m_pParent.CheckOrgComp(m_nEnableAxisNum, out bFlag))
                            {
                                if (!bFlag)
                                {
                                    // ﾒｯｾｰｼﾞに「原点復帰が完了していません。座標位置から原点復帰は動作します。」と表示
                                    msg = "";
                                    msg += Common.GetResourceStr(338) + "\r\n\r\n";
                                    msg += Common.GetResourceStr(339);
                                    if (MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                                    {
                                        if (!m_pParent.MoveToHomeProc(m_nEnableAxisNum))
                                        {
                                            rdoTeaching.Checked = false;
                                            rdoInput.Checked = true;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        rdoTeaching.Checked = false;
                                        rdoInput.Checked = true;
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // キャンセルの場合、入力モードに戻す
                                rdoTeaching.Checked = false;
                                rdoInput.Checked = true;
                                return;
                            }

                            //有効軸分の操作部を有効にしておく
                            for (int i = 0; i < m_nEnableAxisNum; i++)
                            {
                                // Controls.Find searches nested containers by name, using a
                                // 1-based suffix, so axis index 0 maps to "grpAxis1",
                                // "chkMoveAxis1" and so on. Each named control must exist, because
                                // element [0] is used without a check. Axes at or above
                                // m_nEnableAxisNum are not changed here.
                                Control[] teachingTextBox = this.Controls.Find("lblTeachingPos" + (i + 1).ToString(), true);
                                Control[] teachingAxis = this.Controls.Find("grpAxis" + (i + 1).ToString(), true);
                                Control[] moveAxisCheckBox = this.Controls.Find("chkMoveAxis" + (i + 1).ToString(), true);
                                Control[] readAxisCheckBox = this.Controls.Find("chkReadAxis" + (i + 1).ToString(), true);
                                Control[] imgs = this.Controls.Find("imgHomeGreen" + (i + 1).ToString(), true);
                                teachingAxis[0].Enabled = true;
                                moveAxisCheckBox[0].Enabled = true;
                                readAxisCheckBox[0].Enabled = true;
                                // Both axis check boxes start checked, so moves and position reads
                                // cover every enabled axis by default.
                                moveAxisCheckBox[0].Enabled = true;
                                readAxisCheckBox[0].Enabled = true;
                                imgs[0].Visible = true;

                                ((CheckBox)moveAxisCheckBox[0]).Checked = true;
                                ((CheckBox)readAxisCheckBox[0]).Checked = true;

                                // 直接教示の実行可否の判定に使うので、PGが有効なら有効にしておく
                                Common.DeviceData dev = (Common.DeviceData)Common.g_AxisDataList[i];
                                // If any enabled axis has nWithPG == 1, the direct-teach toggle is
                                // shown. Otherwise it is hidden.
                                if (dev.nWithPG == 1)
                                {
                                    bDirectFlg = true;
                                }
                            }

                            // 直接教示のButton状態を更新
                            if (bDirectFlg)
                            {
                                chkDirectTeach.Visible = true;
                            }
                            else
                            {
                                chkDirectTeach.Visible = false;
                            }

                            // RDO-ALの場合の表示更新
                            UpdateSpeedSetting();

                            // サーボOnのモニタ用スレッドを起動
                            m_evStop.Reset();
                            // The monitor thread is the last thing started, after every controller
                            // step above has succeeded.
                            m_MonitorThread = new Thread(new ThreadStart(MonitorProc));
                            m_MonitorThread.Start();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// テスト移動画面開始イベント
        /// </summary>
		private void rdoMoveTest_CheckedChanged(object sender, EventArgs e)
		{
			// Only the transition to checked is handled.
			if(!rdoMoveTest.Checked) { return; }

            // サーボOnのモニタ用スレッドを停止
            StopMonitor();

            // 座標データチェック
            ArrayList arrRslt = new ArrayList();
            // The validation, write prompt and exec-register check match teaching mode. The check
            // mode, jog acceleration and homing steps are not done here; homing is checked when a
            // move button is clicked.
            if(!m_pParent.CheckPos(m_nStartIdx, m_nPositionNum, m_arrPosInfo, Common.g_SystemInfo.nAxisNum, arrRslt))
            {
                //もし、衝突が発生している場合は、対象となる座標データと衝突部分をｸﾞﾘｯﾄﾞ表示して通知する。
                FrmCollationRst frmCollationRst = new FrmCollationRst();
                frmCollationRst.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
                frmCollationRst.ArrRslt = arrRslt;
                frmCollationRst.CollationFlg = false;
                frmCollationRst.ShowDialog();

                rdoTeaching.Checked = false;
                rdoInput.Checked = true;
            }
            else
            {
                string msg;
                if(DataEdit || !ConnectCtrl)
                {
                    //座標データを編集中か、ctrlに書かれていない場合はメッセージを出す ‘CTRLに座標データ転送します。よろしいですか？
                    msg = "";
                    msg += Common.GetResourceStr(81) + "\r\n\r\n";
                    msg += Common.GetResourceStr(82);
                    if (MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // 座標データの書き込み
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        bool changeSts = m_pParent.WritePosToCtrl(this);
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        if (!changeSts)
                        {
                            rdoTeaching.Checked = false;
                            rdoInput.Checked = true;
                            return;
                        }
                    }
                    else
                    {
                        // キャンセルの場合、入力モードに戻す
                        rdoTeaching.Checked = false;
                        rdoInput.Checked = true;
                        return;
                    }
                }

                // 動作設定レジスタ取得
                int exec = 0;
                if (m_pParent.ReadExecTaskNum(out exec))
                {
                    if (exec != 0)
                    {
                        //ﾒｯｾｰｼﾞに「動作設定レジスタに起動アドレスが設定されています。」と表示して終了
                        msg = Common.GetResourceStr(451) + "\r\n\r\n" + Common.GetResourceStr(452);
                        MessageBox.Show(msg, Application.ProductName);
                        // キャンセルの場合、入力モードに戻す
                        rdoTeaching.Checked = false;
                        rdoInput.Checked = true;
                        return;
                    }
                }
                else
                {
                    // キャンセルの場合、入力モードに戻す
                    rdoTeaching.Checked = false;
                    rdoInput.Checked = true;
                    return;
                }

                // データ編集不可にする
                CtrlEdit(false);
                // RowRange selection lets several rows be selected, where teaching mode allows
                // only a single row.
                flgdData.SelectionMode = SelectionModeEnum.RowRange;

                // 有効軸数を取得（システム設定と有効軸のうち小さい方）
                if (!m_pParent.GetEnableAxisNum(out m_nEnableAxisNum))
                {
                    rdoTeaching.Checked = false;
                    rdoInput.Checked = true;
                    return;
                }
                if (Common.g_SystemInfo.nAxisNum < m_nEnableAxisNum) { m_nEnableAxisNum = Common.g_SystemInfo.nAxisNum; }

                // 位置設定
                flgdData.Location = new Point(flgdData.Location.X, framMove.Location.Y + framMove.Height + 15);
                flgdData.Size = new Size(flgdData.Size.Width, 250);

                framMove.Visible = true;
                frmTeaching.Visible = false;
            }
		}
#endregion
#region 「座標の作成」領域のボタンイベント
        /// <summary>
        /// 「原点復帰」クリックイベント
        /// </summary>
		private void btnTeachingHome_Click(object sender, EventArgs e)
		{
            // The same homing routine is also used by the move-test home button.
            MoveHomeProc();
        }
        /// <summary>
        /// 「ﾃﾞｰﾀNOでの移動」クリックイベント
        /// </summary>
		private void btnTeachMove_Click(object sender, EventArgs e)
		{
			PosNoMoveProc();
		}
        /// <summary>
        /// +manualボタンイベント
        /// </summary>
		private void cmdJOG_Fwd1_MouseDown(object sender, MouseEventArgs e)
		{
			// Each jog button sends a direction and a zero-based axis index: buttons 1 to 4 map to
			// axes 0 to 3.
			MoveProc(Common.JogDir.Fwd, 0);
		}
        /// <summary>
        /// -manualボタンイベント
        /// </summary>
		private void cmdJOG_Bck1_MouseDown(object sender, MouseEventArgs e)
		{
			MoveProc(Common.JogDir.Back, 0);
		}
        /// <summary>
        /// +manualボタンイベント
        /// </summary>
		private void cmdJOG_Fwd2_MouseDown(object sender, MouseEventArgs e)
		{
			MoveProc(Common.JogDir.Fwd, 1);
		}
        /// <summary>
        /// -manualボタンイベント
        /// </summary>
		private void cmdJOG_Bck2_MouseDown(object sender, MouseEventArgs e)
		{
			MoveProc(Common.JogDir.Back, 1);
		}
        /// <summary>
        /// +manualボタンイベント
        /// </summary>
		private void cmdJOG_Fwd3_MouseDown(object sender, MouseEventArgs e)
		{
			MoveProc(Common.JogDir.Fwd, 2);
		}
        /// <summary>
        /// -manualボタンイベント
        /// </summary>
		private void cmdJOG_Bck3_MouseDown(object sender, MouseEventArgs e)
		{
			MoveProc(Common.JogDir.Back, 2);
		}
        /// <summary>
        /// +manualボタンイベント
        /// </summary>
		private void cmdJOG_Fwd4_MouseDown(object sender, MouseEventArgs e)
		{
			MoveProc(Common.JogDir.Fwd, 3);
		}
        /// <summary>
        /// -manualボタンイベント
        /// </summary>
		private void cmdJOG_Bck4_MouseDown(object sender, MouseEventArgs e)
		{
			MoveProc(Common.JogDir.Back, 3);
		}
        /// <summary>
        /// manualボタン解除イベント
        /// </summary>
		private void cmdJOG_MouseUp(object sender, MouseEventArgs e)
		{
			Stopwatch sw = new Stopwatch();
			bool blFlag = false;        // 駆動中フラグ

			// The stop sequence runs only while jog mode is selected.
			if(rdoJog.Checked)
			{
				// After the stop command, the axes are polled every 50 ms. If they are still
				// reported moving after 1000 ms, the stop is sent once more and polling ends, so
				// roughly 20 polls at most.
				m_pParent.AxisStop();
				sw.Reset();
				sw.Start();			
				while(true)
				{
					if(sw.Elapsed.TotalMilliseconds > 1000)	{
						m_pParent.AxisStop();	// いけるかどうかわからないが、停止できるようになるまで繰り返す。
						break;
					}

					// ｉｆのどこかで失敗したときはｽﾙｰしてしまう。
					if(m_pParent.IsAxisMove(m_nEnableAxisNum, out blFlag)) {
						if(blFlag) {
							Thread.Sleep(50);
						} else {
							break;
						}
					} else {
						break;	// ステータス読み取りに失敗したら終了。モードが変わる場合があるので、どこまで書き込めているかわからない。
					}
				}
			}
		}
        /// <summary>
        /// テーチング直接教示チェックイベント
        /// </summary>
        private void chkDirectTeach_CheckedChanged(object sender, EventArgs e)
        {
            bool bFlag;

            // Turning direct teach on highlights the button and sets the axis controls for direct
            // teaching. Turning it off first returns the controller to normal IO mode for all
            // axes, then restores the controls.
            if (chkDirectTeach.Checked)
            {
                bFlag = true;
                chkDirectTeach.BackColor = SystemColors.GradientInactiveCaption;
                ChangeDirectTeachStatus(false, m_nEnableAxisNum);
            }
            else
            {
                chkDirectTeach.BackColor = SystemColors.Control;
                m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, (short)Common.D_AXIS_NUM);
                ChangeDirectTeachStatus(true, m_nEnableAxisNum);
                bFlag = false;
            }

            // This runs over all D_AXIS_NUM axes, not just the enabled ones. For each axis with
            // nWithPG == 1, the servo-on box is checked and shown only while direct teach is on.
            for (int i = 0; i < Common.D_AXIS_NUM; i++)
            {
                Control[] teachingServo = this.Controls.Find("chkServoOn" + (i + 1).ToString(), true);
                Common.DeviceData dev = (Common.DeviceData)Common.g_AxisDataList[i];
                if (dev.nWithPG == 1)
                {
                    ((CheckBox)teachingServo[0]).Checked = true;
                    ((CheckBox)teachingServo[0]).Visible = bFlag;
                }
            }
        }
        /// <summary>
        /// サーボONチェックイベント
        /// </summary>
        private void chkServoOn_CheckedChanged(object sender, EventArgs e)
        {
            // Every servo-on box shares this handler. ChangeServo works out the state itself
            // rather than using the sender.
            ChangeServo();
        }
        /// <summary>
        /// ティーチング設定ボタンイベント
        /// </summary>
        private void btnTeachSet_Click(object sender, EventArgs e)
        {
            FrmJogSetting frmJogSetting = new FrmJogSetting();
            if (frmJogSetting.ShowDialog() == DialogResult.OK)
            {
                int vel, acc;

                // 数値以外が入らないフォームなのでパースは必ずできるが、、、
                int.TryParse(frmJogSetting.txtVel.Text, out vel);
                int.TryParse(frmJogSetting.txtAcc.Text, out acc);

                // 移動速度/加速度を書き込み
                if (m_pParent.WriteMoveVelAcc(vel, acc)) {
                    Common.g_SystemInfo.nMoveVel = vel;
                    Common.g_SystemInfo.nMoveAcc = acc;

                    // 表示単位設定
                    if(Common.g_SystemInfo.nDispMmUnit == 1)
                    {
                        double dZPos;
                        double.TryParse(frmJogSetting.txtReadyPos.Text, out dZPos);
                        Common.g_SystemInfo.nZWaitPos = Common.GetMmToPulse((Common.DeviceData)Common.g_AxisDataList[2], dZPos);
                    } else {
                        long.TryParse(frmJogSetting.txtReadyPos.Text, out Common.g_SystemInfo.nZWaitPos);
                    }

                    // RDO-ALの場合の表示更新
                    UpdateSpeedSetting();
                }
            } 
        }
        /// <summary>
        /// 位置取得ボタンイベント
        /// </summary>
        private void btnReadPos_Click(object sender, EventArgs e)
        {
            bool update = false;
			int nPositionNo = 0;
			// The label is one-based. For example, "5" becomes index 4. An unparsable label gives
			// 0 and then -1, which the range check below rejects.
			int.TryParse(lblPosiNo.Text, out nPositionNo);	//座標番号
			nPositionNo = nPositionNo -1;

            // The axis controls are disabled for the whole read-and-write sequence and restored at
            // the end, whichever branch ran.
            ChangeCtrlStatus(false, m_nEnableAxisNum);

            // 座標番号は画面表示上１はじまりなので－１したものを入力とする。
            if (0 <= nPositionNo && nPositionNo < Common.D_POS_MAX) { 
                // 書き込みデータは別にコピーしないと、後続の座標書き込み関数の中で、どの軸の座標がないので
                // 現在位置を送ってくれって返されることを防げない。
                Common.PositionInfo PosInfoTemp = new Common.PositionInfo();
                // The outer ArrayList is cloned but still holds the global per-axis arrays. Each
                // axis array that is changed is cloned again below, so Common.g_PosInfo is not
                // touched until the write succeeds.
                PosInfoTemp.arrPosData = (ArrayList)Common.g_PosInfo.arrPosData.Clone();

                // 有効な軸数分、カレント座標の取得
                long[] lPos = new long[m_nEnableAxisNum];
                if (m_pParent.ReadCurrentPos(m_nEnableAxisNum, lPos))
                {
                    // 各軸ごとに位置取得チェックボックスを確認しつつ、現在位置を書き込むデータにコピー
                    for (int i = 0; i < m_nEnableAxisNum; i++)
                    {
                        Control[] readAxisCheckBox = this.Controls.Find("chkReadAxis" + (i + 1).ToString(), true);
                        // An axis is overwritten only if its read box is both enabled and checked.
                        // The other axes keep the arrays shared with the global data.
                        if (readAxisCheckBox[0].Enabled && ((CheckBox)readAxisCheckBox[0]).Checked)
                        {
                            // 表示軸設定無視して書き込む
                            Common.PositionData[] pd = (Common.PositionData[])((Common.PositionData[])PosInfoTemp.arrPosData[i]).Clone();
                            PosInfoTemp.arrPosData[i] = pd;
                            // The entry is copied before any field is changed, so the cloned array
                            // never changes an object the global array still refers to.
                            pd[nPositionNo] = new Common.PositionData(pd[nPositionNo]);
                            pd[nPositionNo].nPulse = lPos[i];
                            pd[nPositionNo].nWay = 1;   // 絶対値で書き込む
                            pd[nPositionNo].dPosition = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[i], pd[nPositionNo].nPulse);
                            update = true;
                        }
                    }
                    if (update) {
                        // 選択された座標番号に上書きする形で書き込み（１要素のみ）
                        if (m_pParent.WritePosToCtrl(this, PosInfoTemp, nPositionNo, 1))
                        {
                            // CTRL書き込み成功した場合のみ、表示データを更新
                            Common.g_PosInfo.arrPosData = (ArrayList)PosInfoTemp.arrPosData.Clone();
                            UpdatePosData();
                        }
                    }                           
                }
            }
            // The controls go back to the direct-teach layout if it is on, otherwise to normal jog
            // controls.
            if (chkDirectTeach.Checked) {
                ChangeDirectTeachStatus(false, m_nEnableAxisNum);
            } else {
                ChangeCtrlStatus(true, m_nEnableAxisNum);
            }

        }

#endregion
#region 「テストパターン設定」領域のボタンイベント
        /// <summary>
        /// 原点ボタンクリックイベント
        /// </summary>
        private void cmdHome_Click(object sender, EventArgs e)
		{
            MoveHomeProc();
			// After homing, the move-test display is refreshed and the completed-position label
			// reads "H0".
			CurrentPosMoveTest();
			lblCompleteNo.Text = "H0";
		}
        /// <summary>
        /// 移動ボタンクリックイベント
        /// </summary>
        private void cmdMove_Click(object sender, EventArgs e)
		{
            int nTimer = 0;
            bool bOkFlg = false;

            // 操作部無効化
            MoveEnableControl(false);

            // 中断再開時、PG0駆動成功時のテーブル表示切替を行うので、try-finallyで確実に処理する
            try
            {
                // 原点未完了状態ならPG0移動
                bool bFlag = false;
                if (m_pParent.CheckOrgComp(m_nEnableAxisNum, out bFlag))
                {
                    if (!bFlag)
                    {
                        // A failed home move throws only to skip ahead to finally. The empty catch
                        // swallows it. If the homing status cannot be read, nothing starts.
                        if (!m_pParent.MoveToHomeProc(m_nEnableAxisNum)) { throw new Exception(); }
                    }

                    // タイマー値　取得
                    int.TryParse(txtTimer.Text, out nTimer);
                    //移動スレッドに渡す座標の設定
                    m_arrMovePos.Clear();
                    // Row 1 is read from column 1 until the first cell that is empty, zero or not
                    // numeric. For example, cells "3","7","","9" give [3, 7], and the 9 is
                    // ignored.
                    for(int i = 1; i < flgdProgram.Cols.Count; i++){
                        int nNum = 0;
                        int.TryParse((string)flgdProgram[1, i], out nNum);
                        if (nNum != 0)
                        {
                            m_arrMovePos.Add(Convert.ToInt32(flgdProgram[1, i].ToString()));
                        } else {    // 設定値は抜けなく並んでいることが前提！
                            break;
                        }
                    }

                    //移動スレッドに渡すﾊﾟﾗﾒｰﾀ
                    m_ThreadInfo.bThreadStep = optSelectMode_Step.Checked;
                    m_ThreadInfo.bThreadRepeatFlg = chkRepeat.Checked;
                    m_ThreadInfo.bThreadTimerFlg = chkTimerUse.Checked;
                    // The entered timer value is multiplied by 100, so an entry of 5 passes 500 to
                    // the thread.
                    m_ThreadInfo.nThreadTime = nTimer * 100;

                    //移動スレッドを開始
                    if (MoveTestStartThread())
                    {
                        bOkFlg = true;
                        // 移動ボタンピに失敗しない場合のみ処理
                        m_tmpTabPage.nIndex = 1;
                        // While the test runs, the other tab page (index 1) is removed and
                        // remembered in m_tmpTabPage. DoEvents lets the tab control repaint at
                        // once.
                        m_tmpTabPage.Page = SSTab1.TabPages[1];
                        SSTab1.TabPages.RemoveAt(1);
                        Application.DoEvents();
                    }
                }
            }
            catch { }
            finally
            {
                if (!bOkFlg) { MoveEnableControl(true); }

            }
		}
        /// <summary>
        /// ストップボタンクリックイベント
        /// </summary>
        private void cmdTmpStop_Click(object sender, EventArgs e)
		{
            // A pause sets m_bOnceStop to true before signalling. The end buttons send the same
            // event with false.
            m_bOnceStop = true;
            m_evMoveTestStop.Set();	//停止命令をスレッドへ送る

		}
        /// <summary>
        /// 終了ボタンクリックイベント
        /// </summary>
        private void cmdStop_Click(object sender, EventArgs e)
		{
            m_bOnceStop = false;

            m_evMoveTestStop.Set();	//停止命令をスレッドへ送る
        }
        /// <summary>
        /// クリアボタンクリックイベント
        /// </summary>
        private void cmdDataClear_Click(object sender, EventArgs e)
		{
			// Only row 1, the move sequence, is cleared. Column 0 is left as it is.
			for(int i = 1; i < flgdProgram.Cols.Count; i++)
			{
				flgdProgram[1, i] = "";
			}
		}
        #region グリッド操作
        /// <summary>
        /// 移動シーケンス：ＫeyDownイベント
        /// </summary>
        private void flgdProgram_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete)
			{
				// Delete clears the current cell unless it is the corner cell (0,0).
				if(flgdProgram.Row>0 || flgdProgram.Col>0){
					flgdProgram[flgdProgram.Row, flgdProgram.Col] = "";
				}
			}
		}
        /// <summary>
        /// 移動シーケンス：KeyPressイベント
        /// </summary>
        private void flgdProgram_KeyPressEdit(object sender, KeyPressEditEventArgs e)
		{
			int nKeyCode = (int)e.KeyChar;	
			e.Handled = true; 
			// Only digits 0-9, backspace (8) and '.' (46) reach the editor. Every other key is
			// swallowed.
			if(48 <= nKeyCode && nKeyCode <= 57){
				e.Handled = false; 
			}else if ( 8 == nKeyCode){
				e.Handled = false; 
			}else if ( 46 == nKeyCode){
				e.Handled = false; 
			}
		}
        /// <summary>
        /// 移動シーケンス：バリデートエディットイベント
        /// </summary>
        private void flgdProgram_ValidateEdit(object sender, ValidateEditEventArgs e)
		{
			if( flgdProgram.Editor.Text != "")
			{
                int nNow = 0;
                // Text that does not parse as an int gives 0 and is rejected. For example, "1.5"
                // fails TryParse and is rejected like "0".
                int.TryParse(flgdProgram.Editor.Text, out nNow);
				// Valid numbers are 1 to D_POS_MAX. A rejected edit restores the cell's previous
				// text and cancels. Empty text is allowed, and the move button treats it as the
				// end of the sequence.
				if(nNow > Common.D_POS_MAX || nNow == 0)
				{
					//元に戻す
					if (flgdProgram[e.Row, e.Col] != null)
					{
						flgdProgram.Editor.Text = flgdProgram[e.Row, e.Col].ToString();
					}
					else
					{
						flgdProgram.Editor.Text = "";
					}

					e.Cancel = true;
				}
			}		
		}
        #endregion
        #region ボリュームスライダ操作イベント
        /// <summary>
        /// 選択移動：ボリュームスライダ（開始）変更イベント
        /// </summary>
        private void updownStartPosiNo_ValueChanged(object sender, EventArgs e)
        {
            lblStartPosiNo.Text = updownStartPosiNo.Value.ToString();

            // The end value must never be below the start, and in single-move mode it always
            // follows the start. Setting it raises the end slider's handler.
            if (updownStartPosiNo.Value > updownEndPosiNo.Value || rdoMoveWay_Single.Checked)
            {
                updownEndPosiNo.Value = updownStartPosiNo.Value;
            }
            // The move-test position index starts over whenever the range start moves.
            m_nMoveTestPosIdx = 0;
        }
        /// <summary>
        /// 選択移動：ボリュームスライダ（終了）変更イベント
        /// </summary>
        private void updownEndPosiNo_ValueChanged(object sender, EventArgs e)
        {
            lblEndPosiNo.Text = updownEndPosiNo.Value.ToString();

            // Pulling the start down raises the start handler, which sets the end to the equal
            // value again, so the pair settles without looping.
            if (updownStartPosiNo.Value > updownEndPosiNo.Value)
            {
                updownStartPosiNo.Value = updownEndPosiNo.Value;
            }
        }
        #endregion
        #region ON/OFFチェックボックスイベント
        /// <summary>
        /// 移動シーケンス：タイマー使用チェックボックスイベント
        /// </summary>
        private void chkTimerUse_CheckedChanged(object sender, EventArgs e)
		{
			// The timer entry is enabled only when the timer is used, and greyed out otherwise.
			frmTimer.Enabled = chkTimerUse.Checked;
			if(frmTimer.Enabled)
			{
				txtTimer.BackColor = Color.White;
			}
			else
			{
				txtTimer.BackColor = SystemColors.ScrollBar;
			}
		}
        /// <summary>
        /// 選択移動：タイマー使用チェックボックスイベント
        /// </summary>
		private void chkTimerUse2_CheckedChanged(object sender, EventArgs e)
		{
			framTimer2.Enabled = chkTimerUse2.Checked;
			if(framTimer2.Enabled)
			{
				txtTimer2.BackColor = Color.White;
			}
			else
			{
				txtTimer2.BackColor = SystemColors.ScrollBar;
			}
		}
        /// <summary>
        /// 選択移動：移動方向チェックボックスイベント
        /// </summary>
		private void rdoMoveWay_Single_CheckedChanged(object sender, EventArgs e)
		{
			if(rdoMoveWay_Single.Checked)
			{
				// Single mode locks the end slider to the start value and disables it.
				updownEndPosiNo.Value = updownStartPosiNo.Value;
				lblEndPosiNo.Enabled = false;
                updownEndPosiNo.Enabled = false;
			}
			else
			{
				lblEndPosiNo.Enabled = true;
                updownEndPosiNo.Enabled = true;
			}
		}
        /// <summary>
        /// 選択移動：移動ボタンクリックイベント
        /// </summary>
		private void cmdSelectMove_Click(object sender, EventArgs e)
		{
            int nTimer = 0;
            bool bOkFlg = false;

            // 操作部無効化
            MoveEnableControl(false);

            // 中断再開時、PG0駆動成功時のテーブル表示切替を行うので、try-finallyで確実に処理する
            try
            {
                // 原点未完了状態ならPG0移動
                bool bFlag = false;
                if (m_pParent.CheckOrgComp(m_nEnableAxisNum, out bFlag))
                {
                    if (!bFlag)
                    {
                        if (!m_pParent.MoveToHomeProc(m_nEnableAxisNum)) { throw new Exception(); }
                    }

                    // タイマー値　取得
                    int.TryParse(txtTimer2.Text, out nTimer);

                    //移動スレッドに渡す座標の設定
                    m_arrMovePos.Clear();
                    // The range is inclusive. For example, start 3 and end 6 give [3, 4, 5, 6].
                    for (int i = updownStartPosiNo.Value; i <= updownEndPosiNo.Value; i++){
						m_arrMovePos.Add(i);
					}
					//移動スレッドに渡すﾊﾟﾗﾒｰﾀ
                    m_ThreadInfo.bThreadStep = false;		//ステップ版は残すが、今は使用しない
                    m_ThreadInfo.bThreadRepeatFlg = chkRepeat2.Checked;
                    m_ThreadInfo.bThreadTimerFlg = chkTimerUse2.Checked;
                    // Same scaling as the sequence move: an entry of 5 gives 500.
                    m_ThreadInfo.nThreadTime = nTimer * 100;


                    //移動スレッドを開始
                    if (MoveTestStartThread())
                    {
                        bOkFlg = true;
                        // 移動ボタンピに失敗しない場合のみ処理
                        m_tmpTabPage.nIndex = 0;
                        // This mode removes tab page 0, where the sequence move removes page 1.
                        m_tmpTabPage.Page = SSTab1.TabPages[0];
                        SSTab1.TabPages.RemoveAt(0);
                        Application.DoEvents();
                    }
                }
            }
            catch { }
            finally
            {
                // The controls are re-enabled only if the thread did not start, as in
                // cmdMove_Click.
                if (!bOkFlg) { MoveEnableControl(true); }

            }
		}
        /// <summary>
        /// 選択移動：中断ボタンクリックイベント
        /// </summary>
		private void cmdTempStop2_Click(object sender, EventArgs e)
		{
            // The same pause protocol as cmdTmpStop_Click: the flag is written first, then the
            // event.
            m_bOnceStop = true;
			m_evMoveTestStop.Set();	//停止命令をスレッドへ送る
        }
        /// <summary>
        /// 選択移動：終了ボタンクリックイベント
        /// </summary>
		private void cmdStop2_Click(object sender, EventArgs e)
		{
            // An end request clears m_bOnceStop before the shared stop event is set.
            m_bOnceStop = false;
            m_evMoveTestStop.Set();	//停止命令をスレッドへ送る
        }

        #endregion
        #endregion
    }
}
