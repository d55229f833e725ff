/*
 * Runs the teaching and move-test parts of the position form. MonitorProc polls current axis
 * positions every 100 ms through the parent window and hands them to the UI thread for display.
 * MoveTestProc, on its own thread, walks the position numbers in m_arrMovePos: it commands each
 * move, waits for it to finish and can pause on a timer. Each loop is paired with two events: the
 * stop event, set by StopMonitor or StopMoveTest, and the completion event, set by the thread as
 * it ends. The stop methods wait up to two seconds for completion before aborting the thread. Most
 * display methods check m_bFrmClose first, and while a test runs MoveEnableControl disables this
 * form's and the parent's controls until CompleteMoveTest restores the saved tab page and
 * re-enables them.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace SELNEFEN
{
    #region フォームFrmPosition
    public partial class FrmPosition : Form
    {
        
        #region 初期化・変数宣言

        private static int D_AXIS_COL_WIDTH = 130;
        private static int D_POS_DATA_ROW = 2;

        /// <summary>
        /// Delegate types used with Control.Invoke so that the worker threads can run display
        /// updates on the UI thread that owns the controls.
        /// </summary>
        private delegate void UpdateControlDispDelegate();
        private delegate void UpdateCurrentPosDelegate(long[] p_nNowPulse, int p_nTeachAxisNum);
        private delegate void UpdateMoveTestPosDispDelegate(long[] p_nNowPulse, int p_nTeachAxisNum);
        #endregion

        #region ユーザ操作で呼び出すファンクション
        /// <summary>
        /// Enables or disables the jog buttons of the first p_nAxisNum axes together with the
        /// window buttons and teaching buttons. Jog buttons are looked up by name, so every
        /// numbered pair up to p_nAxisNum must exist on the form for the [0] index to succeed.
        /// </summary>
        public void ChangeCtrlStatus(bool p_bStatus, int p_nAxisNum)
        {
            // Once the form is marked as closing, no control is touched.
            if (m_bFrmClose == true)
            {
                return;
            }

            Control[] cPlusBtn;
            Control[] cMinusBtn;
            bool bEnable = p_bStatus;

            for (int i = 0; i < p_nAxisNum; i++)
            {
                // Names are 1-based: loop index 0 finds cmdJOG_Fwd1 and cmdJOG_Bck1. Passing true
                // makes Find search nested containers as well.
                cPlusBtn = Controls.Find("cmdJOG_Fwd" + (i + 1).ToString(), true);
                cMinusBtn = Controls.Find("cmdJOG_Bck" + (i + 1).ToString(), true);

                cPlusBtn[0].Enabled = bEnable;
                cMinusBtn[0].Enabled = bEnable;
            }
            // With ControlBox off the title bar has no close button, so the form cannot be closed
            // from there while disabled.
            ControlBox = bEnable;
            MaximizeBox = bEnable;
            MinimizeBox = bEnable;
            this.btnTeachingHome.Enabled = bEnable;
            this.chkDirectTeach.Enabled = bEnable;
            this.btnTeachMove.Enabled = bEnable;
            this.btnTeachSet.Enabled = bEnable;
            this.btnReadPos.Enabled = bEnable;
        }

        //*******************************サイクルタスクのイベントに配置********
        public void ChangeDirectTeachStatus(bool p_bStatus, int p_nAxisNum)
        {
            // Same as ChangeCtrlStatus, except that it also toggles the frmOperation group and
            // keeps chkDirectTeach and btnReadPos enabled whatever p_bStatus is.
            bool bEnable = p_bStatus;
            if (m_bFrmClose == true)
            {
                return;
            }

            Control[] cPlusBtn;
            Control[] cMinusBtn;
            for (int i = 0; i < p_nAxisNum; i++)
            {
                cPlusBtn = Controls.Find("cmdJOG_Fwd" + (i + 1).ToString(), true);
                cMinusBtn = Controls.Find("cmdJOG_Bck" + (i + 1).ToString(), true);

                cPlusBtn[0].Enabled = bEnable;
                cMinusBtn[0].Enabled = bEnable;
            }
            ControlBox = bEnable;
            MaximizeBox = bEnable;
            MinimizeBox = bEnable;
            frmOperation.Enabled = bEnable;
            this.btnTeachingHome.Enabled = bEnable;
            this.btnTeachMove.Enabled = bEnable;
            this.btnTeachSet.Enabled = bEnable;
            // Forced to true, so these two stay usable while everything else is off.
            this.chkDirectTeach.Enabled = true;
            this.btnReadPos.Enabled = true;
        }
        #endregion

        #region Monitorプロセス　
        //----------------------------------
        //     現在位置読み込み処理
        //----------------------------------
        private void MonitorProc()
        {
            // WaitOne(0) only tests the stop event without blocking. The loop ends on a stop
            // request or on the first failed read, and in both cases m_evComp is set afterwards,
            // which is what StopMonitor waits for.
            while (m_evStop.WaitOne(0, false) == false)		//終了シグナル 
            {
                // False here means the form is closing, a communication error is pending or the
                // read failed.
                if (UpdateCurrentPos() == false)
                {
                    break;
                }
                Thread.Sleep(100);
            }
            m_evComp.Set();
        }

        //----------------------------------
        //     現在位置読み込み
        //----------------------------------
        public bool UpdateCurrentPos()
        {
            // Stays false unless the form is open, Common.g_Comm.ErrNo is 0 and the parent reads
            // all m_nEnableAxisNum positions.
            bool bRet = false;
            long[] nNowPulse;

            if (m_bFrmClose == false)
            {
                if (Common.g_Comm.ErrNo == 0)
                {
                    // One slot per enabled axis; ReadCurrentPos fills it.
                    nNowPulse = new long[m_nEnableAxisNum];

                    if (m_pParent.ReadCurrentPos(m_nEnableAxisNum, nNowPulse))
                    {
                        // On the monitor thread this is true, and Invoke blocks until the UI
                        // thread has run UpdateCurrentPosDetail.
                        if (InvokeRequired)
                        {
                            UpdateCurrentPosDelegate d = new UpdateCurrentPosDelegate(UpdateCurrentPosDetail);
                            Invoke(d, new object[] { nNowPulse, m_nEnableAxisNum });
                        }
                        else
                        {
                            UpdateCurrentPosDetail(nNowPulse, m_nEnableAxisNum);
                        }
                        bRet = true;
                    }
                }
            }
            return bRet;
        }

        //----------------------------------
        //     現在位置表示
        //----------------------------------
        public void UpdateCurrentPosDetail(long[] p_nNowPulse, int p_nTeachAxisNum)
        {
            // Writes each axis value to lblTeachingPos1..N, index i going to label i+1. With
            // nDispMmUnit equal to 1 the pulses go through GetPulseToMm with that axis's
            // DeviceData and are shown with three decimals (12.5 becomes 12.500); otherwise the
            // raw pulse count is shown.
            Control[] cPos;
            double dMm;
            int i;

            if (m_bFrmClose == false)
            {
                for (i = 0; i < p_nTeachAxisNum; i++)
                {
                    cPos = this.Controls.Find("lblTeachingPos" + (i + 1).ToString(), true);

                    if (Common.g_SystemInfo.nDispMmUnit == 1)
                    {	//mm
                        dMm = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[i], p_nNowPulse[i]);
                        cPos[0].Text = dMm.ToString("f3");
                    }
                    else
                    {	//pulse
                        cPos[0].Text = p_nNowPulse[i].ToString();
                    }
                }
            }
        }
        //******************************************************************

        //----------------------------------
        //         モニター停止		 
        //----------------------------------
        public void StopMonitor()
        {
            // Signals the loop, then pumps UI messages while waiting for m_evComp. Pumping matters
            // because the monitor thread updates labels through Invoke, which needs the UI thread
            // to run. After 2000 ms the thread is aborted. With no monitor thread it returns right
            // after setting the event.
            m_evStop.Set();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            if (m_MonitorThread != null)
            {
                while (m_evComp.WaitOne(0, false) == false)
                {
                    Application.DoEvents();
                    if (sw.Elapsed.TotalMilliseconds > 2000)
                    {
                        m_MonitorThread.Abort();
                        break;
                    }
                }
            }
        }

        //----------------------------------
        //     現在の速度・加速度変更
        //----------------------------------
        public void UpdateSpeedSetting()
        {
            // Copies the global velocity and acceleration into both the teaching and the move-test
            // labels.
            lblVel.Text = Common.g_SystemInfo.nMoveVel.ToString();
            lblAcc.Text = Common.g_SystemInfo.nMoveAcc.ToString();

            lblMoveTestVel.Text = Common.g_SystemInfo.nMoveVel.ToString();
            lblMoveTestAcc.Text = Common.g_SystemInfo.nMoveAcc.ToString();

            if (Common.g_SystemInfo.nDispMmUnit == 1)
            {	//mm表示
                // The ready position is nZWaitPos converted with the axis data at index 2, the
                // third axis, and is shown with default double formatting rather than three
                // decimals.
                lblReadyPos.Text = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[2], Common.g_SystemInfo.nZWaitPos).ToString();
                lblUnit.Text = "mm";
            }
            else
            {	//pulse表示
                lblReadyPos.Text = Common.g_SystemInfo.nZWaitPos.ToString();
                lblUnit.Text = "pulse";
            }
        }
        #endregion

        #region クリックイベント
        //----------------------------------------------------
        //     サーボON/OFFボタンクリック・チェンジ
        //----------------------------------------------------
        public void ChangeServo()
        {
            // Builds a bit mask with bit i set for each visible chkServoOn(i+1) box that is
            // unchecked. With four visible boxes and only the second unchecked, the mask is 1 << 1
            // = 2. Hidden boxes add nothing.
            int nServoOn = 0;
            Control[] cServo;

            // Scans all D_MAX_AXIS_NUM boxes, not only enabled axes, so each chkServoOn control up
            // to that count must exist.
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                cServo = this.Controls.Find("chkServoOn" + (i + 1).ToString(), true);
                if (((CheckBox)cServo[0]).Visible == true)
                {
                    if (((CheckBox)cServo[0]).Checked == false)
                    {
                        nServoOn = nServoOn + (1 << i);
                    }
                }
            }
            m_pParent.DirectTeach(nServoOn, true);
        }
        #endregion

        #region 移動テスト移動を行う時のみ呼び出されるファンクション
        /// <summary>
        /// Switches the move-test controls on or off as one group, including the parent's menu,
        /// online and alarm-reset buttons and toolbar. StopMoveTest and UpdateControlDisp call it
        /// with true to restore them.
        /// </summary>
        public void MoveEnableControl(bool p_bFlg)		//移動テスト時の移動コントロール有効化
        {
            if (m_bFrmClose)		//ハンドルが無い場合は抜ける
            {
                return;
            }
            // Lets pending UI messages run before the controls change state.
            Application.DoEvents();
            //ウィンドウ、画面遷移
            this.ControlBox = p_bFlg;
            this.MaximizeBox = p_bFlg;
            this.MinimizeBox = p_bFlg;

            //移動ボタン
            this.cmdMove.Enabled = p_bFlg;
            //テスト移動・教示モード
            this.frmOperation.Enabled = p_bFlg;

            //メニューを使用不可にする
            m_pParent.MainMenu.Enabled = p_bFlg;
            //ツールバーを使用不可にする
            m_pParent.btnOnline.Enabled = p_bFlg;
            m_pParent.btnAlarmReset.Enabled = p_bFlg;
            m_pParent.tbMainToolBar.Enabled = p_bFlg;

            //ホームボタン
            this.cmdHome.Enabled = p_bFlg;

            //ツールバーのファイル関係がEnable変更出来なかった為、ここのステップ操作コントロールを無効化
            //さらに、連続動作用コントロールも無効にする
            this.optSelectMode_Continue.Enabled = p_bFlg;
            this.optSelectMode_Step.Enabled = p_bFlg;
            this.chkRepeat.Enabled = p_bFlg;
            this.cmdDataClear.Enabled = p_bFlg;
            this.chkTimerUse.Enabled = p_bFlg;
            this.txtTimer.Enabled = p_bFlg;
            this.flgdProgram.Enabled = p_bFlg;
            this.btnMoveTestSpeed.Enabled = p_bFlg;

            this.rdoMoveWay_Continue.Enabled = p_bFlg;
            this.rdoMoveWay_Single.Enabled = p_bFlg;
            this.chkRepeat2.Enabled = p_bFlg;
            this.updownStartPosiNo.Enabled = p_bFlg;
            this.updownEndPosiNo.Enabled = p_bFlg;
            this.chkTimerUse2.Enabled = p_bFlg;
            this.txtTimer2.Enabled = p_bFlg;
            this.cmdSelectMove.Enabled = p_bFlg;
            this.flgdData.Enabled = p_bFlg;

            //ボタンON時のみ有効化できる様にする
            if (this.optSelectMode_Step.Checked == true)
            {
                this.cmdTmpStop.Enabled = p_bFlg;
                this.cmdStop.Enabled = p_bFlg;
            }

            //単一移動ON
            if (this.rdoMoveWay_Single.Checked == true)
            {
                this.updownEndPosiNo.Enabled = false;
            }
        }


        //----------------------------------
        //       移動スレッド開始  	 	
        //----------------------------------
        private bool MoveTestStartThread()
        {
            // Clears the stop event, then starts MoveTestProc only while m_evMoveTestComp is
            // signalled, meaning no earlier test thread is still running; otherwise it returns
            // false. m_evMoveTestComp must be signalled before the first call, or no thread is
            // ever started.
            bool bRet = false;

            m_evMoveTestStop.Reset();

            if (m_evMoveTestComp.WaitOne(0, false) == true)
            {	//スレッドが動いていない場合	
                //制御スレッド起動
                this.m_MoveTestThread = new Thread(new ThreadStart(MoveTestProc));

                this.m_MoveTestThread.Start();
                bRet = true;
            }
            return bRet;
        }

        //------------------------------
        //       移動テスト移動
        //------------------------------
        private void MoveTestProc()
        {
            int nPos;
            int nAxisCount;
            int nEnableAxis;
            Common.MoveTestStep eStep = Common.MoveTestStep.Move;
            bool bErrFlg = false;
            bool bEndFlg = false;
            bool bMove = false;
            int nCount = 0;
            bool bEndWaitFlg;
            int timeout;
            Stopwatch swTimer = new Stopwatch();
            Stopwatch tElapsedTime = new Stopwatch();
            // 使用軸番号の作成
            nEnableAxis = 0;
            // One bit per enabled axis: with m_nEnableAxisNum = 3 the loop adds 1, 2 and 4, giving
            // 7.
            for (nAxisCount = 0; nAxisCount < m_nEnableAxisNum; nAxisCount++)
            {
                nEnableAxis = nEnableAxis + (1 << nAxisCount);
            }

            // With no positions queued the thread only runs CompleteMoveTest. m_evMoveTestComp is
            // then never reset, so a later start is still allowed.
            if (m_arrMovePos.Count > 0)
            {
                m_evMoveTestComp.Reset();

                // Resumes from the saved index, wrapping to 0 if it points past the end.
                if (m_nMoveTestPosIdx >= m_arrMovePos.Count)
                {
                    m_nMoveTestPosIdx = 0;
                }

                // The outer loop repeats whole passes; the inner loop is a state machine Move,
                // Wait, Timer, Move. eStep++ advances it, so these three enum members must be
                // declared in that order.
                do
                {
                    while (m_evMoveTestStop.WaitOne(0, false) == false)			//終了シグナル 
                    {
                        // The end of the list is only noticed after the last move has completed
                        // (step Timer), before its dwell time runs. The index then goes back to 0
                        // and the pass ends.
                        if (eStep == Common.MoveTestStep.Timer && m_nMoveTestPosIdx >= m_arrMovePos.Count)
                        {
                            m_nMoveTestPosIdx = 0;
                            bEndFlg = true;
                            break;
                        }
                        switch (eStep)
                        {
                            case Common.MoveTestStep.Move:
                                // On success the index moves on, while m_nMoveTestNowPosIdx keeps
                                // the one just sent for display. With index 2 the move goes to
                                // entry 2, the display index becomes 2 and the next index becomes
                                // 3.
                                nPos = (int)m_arrMovePos[m_nMoveTestPosIdx];
                                if (m_pParent.MoveToPosNo(nEnableAxis, nPos) == true)
                                {
                                    tElapsedTime.Reset();
                                    tElapsedTime.Start();
                                    m_nMoveTestNowPosIdx = m_nMoveTestPosIdx++;
                                    eStep++;
                                }
                                else
                                {
                                    bErrFlg = true;
                                    bEndFlg = true;
                                }
                                break;
                            case Common.MoveTestStep.Wait:	//移動完了判定
                                bEndWaitFlg = false;
                                // 100000 ms, measured by tElapsedTime from the moment the move
                                // command was accepted.
                                timeout = 100 * 1000;
                                if (m_pParent.IsAxisMove(m_nEnableAxisNum, out bEndWaitFlg) == true)
                                {	//待機位置軸移動状態判定

                                    // False means the axes have stopped: the final position is
                                    // shown, the dwell timer starts, and step mode is latched into
                                    // bMove, which ends the inner loop after this single move.
                                    if (bEndWaitFlg == false)
                                    {	//位置決め完了
                                        CurrentPosMoveTest();
                                        swTimer.Reset();
                                        swTimer.Start();
                                        bMove = m_ThreadInfo.bThreadStep;
                                        eStep++;
                                    }
                                    else
                                    {	//移動中
                                        // nCount cycles between 1 and 2, so the display refreshes
                                        // on every second poll. This state does not sleep, so
                                        // polls follow one another as fast as IsAxisMove returns.
                                        if (nCount > 1)
                                        {
                                            CurrentPosMoveTest();
                                            nCount = 0;
                                        }
                                        if (tElapsedTime.Elapsed.TotalMilliseconds > timeout)
                                        {
                                            // After 100 s still moving, message 3079 is shown and
                                            // the test ends as an error.
                                            Common.DispMessage(3079);
                                            bErrFlg = true;
                                            bEndFlg = true;
                                        }
                                    }
                                    nCount++;
                                }
                                else
                                {
                                    // A failed status read counts as an error and ends the test.
                                    bErrFlg = true;
                                    bEndFlg = true;
                                }
                                break;
                            case Common.MoveTestStep.Timer:
                                // Without the timer option the next move starts at once. With it,
                                // the next move waits until nThreadTime ms have passed since the
                                // previous move completed.
                                if (m_ThreadInfo.bThreadTimerFlg == false || swTimer.Elapsed.TotalMilliseconds > m_ThreadInfo.nThreadTime)
                                {
                                    eStep = Common.MoveTestStep.Move;
                                }
                                break;
                        } //switch

                        // An error, or a completed move in step mode, leaves the inner loop with
                        // the test marked finished.
                        if (bErrFlg == true || bMove == true)
                        {
                            bEndFlg = true;
                            break;
                        }
                    } //while (m_evMoveTestStop


                    if (bErrFlg == false)
                    {
                        // A stop arrived mid-move: wait up to 100 s for the axes to stop, then
                        // show where they ended.
                        if (eStep == Common.MoveTestStep.Wait)
                        {
                            timeout = 100 * 1000;
                            WaitMoveComplete(timeout);
                            CurrentPosMoveTest();
                        }

                        // In continuous mode a finished pass starts over when repeat is on, unless
                        // a stop was requested. A stop resets the index to 0 unless m_bOnceStop is
                        // set, which keeps the place for the next start.
                        if (m_ThreadInfo.bThreadStep == false)
                        {
                            if (m_ThreadInfo.bThreadRepeatFlg == true)
                            {
                                bEndFlg = false;
                            }
                            if (m_evMoveTestStop.WaitOne(0, false))
                            {
                                if (m_bOnceStop == false)
                                {
                                    m_nMoveTestPosIdx = 0;
                                }
                                bEndFlg = true;
                            }
                        }
                        else if (m_evMoveTestStop.WaitOne(0, false))
                        {
                            bEndFlg = true;
                        }
                    }
                } while (bEndFlg == false);
                // Lets StopMoveTest's wait and the next MoveTestStartThread proceed.
                m_evMoveTestComp.Set();
            }
            // Runs on the worker thread; CompleteMoveTest moves the tab restore and re-enabling
            // onto the UI thread.
            CompleteMoveTest();
        }

        //---------------------------------------
        //   現在位置表示（ﾗﾝﾀﾞﾑ移動時の現在位置表示）
        //---------------------------------------
        public void CurrentPosMoveTest()
        {
            // Same read-and-Invoke pattern as UpdateCurrentPos, but for the move-test labels. It
            // does not check the communication error, and it catches and ignores any exception, so
            // a failed display update does not end the test thread.
            long[] nNowPulse;

            try
            {
                if (m_bFrmClose == false)
                {		//ハンドルが無い場合は抜ける
                    nNowPulse = new long[m_nEnableAxisNum];

                    if (m_pParent.ReadCurrentPos(m_nEnableAxisNum, nNowPulse))
                    {
                        if (InvokeRequired)
                        {
                            UpdateMoveTestPosDispDelegate d = new UpdateMoveTestPosDispDelegate(UpdateMoveTestPos);
                            Invoke(d, new object[] { nNowPulse, m_nEnableAxisNum });
                        }
                        else
                        {
                            UpdateMoveTestPos(nNowPulse, m_nEnableAxisNum);
                        }
                    }
                }
            }
            catch { }
        }

        //---------------------------------------
        //     現在位置表示（移動テスト）
        //---------------------------------------
        public void UpdateMoveTestPos(long[] p_nNowPulse, int p_nTeachAxisNum)
        {
            // Shows the position number of the last commanded move in lblCompleteNo and at most
            // four axis values in lblCurrentPos1..4, whatever p_nTeachAxisNum is. Nothing is
            // updated when m_nMoveTestNowPosIdx is not a valid index into m_arrMovePos.
            Control[] cPos;
            double dMm;
            int i;

            if (m_bFrmClose == false)
            {
                if (m_nMoveTestNowPosIdx < m_arrMovePos.Count)
                {
                    lblCompleteNo.Text = m_arrMovePos[m_nMoveTestNowPosIdx].ToString(); ;

                    for (i = 0; i < 4 && i < p_nNowPulse.Length; i++)
                    {
                        cPos = this.Controls.Find("lblCurrentPos" + (i + 1).ToString(), true);

                        if (Common.g_SystemInfo.nDispMmUnit == 1)
                        {	//mm
                            dMm = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[i], p_nNowPulse[i]);
                            cPos[0].Text = dMm.ToString("f3");
                        }
                        else
                        {	//pulse
                            cPos[0].Text = p_nNowPulse[i].ToString();
                        }
                    }
                }
            }
        }

        //----------------------------------
        //     移動完了待ち
        //----------------------------------
        public bool WaitMoveComplete(int p_nTimeout)
        {
            // Polls IsAxisMove without sleeping until no axis is moving. It returns false if a
            // status read fails, or if the axes are still moving after p_nTimeout ms, in which
            // case message 3079 is shown.
            bool bRet = true;
            bool bRunning = false;
            Stopwatch sw = new Stopwatch();

            sw.Reset();
            sw.Start();
            do
            {
                if (m_pParent.IsAxisMove(m_nEnableAxisNum, out bRunning) == true)
                {	//待機位置軸移動状態判定
                    if (bRunning == true)
                    {
                        if (sw.Elapsed.TotalMilliseconds > p_nTimeout)
                        {
                            Common.DispMessage(3079);
                            bRet = false;
                            break;
                        }
                    }
                }
                else
                {
                    bRet = false;
                    break;
                }
            } while (bRunning == true);

            return bRet;
        }

        //----------------------------------
        //     移動テスト完了での画面表示更新
        //----------------------------------
        public void CompleteMoveTest()
        {

            // Skipped once the form is closing; Invoke waits for UpdateControlDisp to finish on
            // the UI thread.
            if (m_bFrmClose == false)
            {
                if (InvokeRequired)
                {
                    UpdateControlDispDelegate d = new UpdateControlDispDelegate(UpdateControlDisp);
                    Invoke(d);
                }
                else
                {
                    UpdateControlDisp();
                }
            }
        }

        public void UpdateControlDisp()
        {
            // Puts the tab page saved in m_tmpTabPage back at its saved index before the controls
            // are re-enabled.
            this.SSTab1.TabPages.Insert(m_tmpTabPage.nIndex, m_tmpTabPage.Page);
            MoveEnableControl(true);
        }

        //----------------------------------
        //         移動テスト停止		 
        //----------------------------------
        public void StopMoveTest()
        {
            // Same stop sequence as StopMonitor: signal, pump messages while waiting up to 2000 ms
            // for m_evMoveTestComp, then abort. Controls are re-enabled at the end even when no
            // thread was created.
            m_evMoveTestStop.Set();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            if (m_MoveTestThread != null)
            {
                while (m_evMoveTestComp.WaitOne(0, false) == false)
                {
                    Application.DoEvents();
                    if (sw.Elapsed.TotalMilliseconds > 2000)
                    {
                        m_MoveTestThread.Abort();
                        break;
                    }
                }
            }
            MoveEnableControl(true);
        }

        #endregion

        #region プログラム入力モードのみで発生するファンクション
        public void ChangeInputData()
        {
            // Switches the mode radio buttons to input mode, clearing the other two so that only
            // rdoInput stays checked.
            rdoTeaching.Checked = false;
            rdoMoveTest.Checked = false;
            rdoInput.Checked = true;
        }
        #endregion
    }
    #endregion
}
