/*
 * Handles the main window's menu and toolbar commands for a motion controller. These include
 * options, position data and program transfer between the PC and the controller, device setup,
 * version display, window layout and help. Most handlers follow one pattern: find the open
 * position or program child window, disable the menus, run a chain of controller calls that each
 * return bool, and re-enable the menus at the end. Inside try blocks, a failed step throws a bare
 * Exception that an empty catch swallows, so the chain stops silently. The handlers share global
 * state in Common: g_SystemInfo, g_PosInfo, g_AxisDataList, g_SystemParam and g_Comm.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace SELNEFEN
{
	/// <summary>
	/// FrmMain の概要の説明です。
	/// </summary>
	public partial class FrmMain : System.Windows.Forms.Form
	{
        #region "COMMON"
        #region "MENU"

        //*** オプションの設定
        private void mnuViewOption_Click(object sender, System.EventArgs e)
        {
            // Taken before the dialog opens so that a language change made in the dialog can be
            // detected afterwards.
            int nPrevLang = Common.g_SystemInfo.nLanguage;

            FrmOption dialog = new FrmOption();

            // Settings are applied only on OK. Cancel leaves every g_SystemInfo field and the open
            // port unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string strPort;

                // The port is reopened only when the chosen text differs from the current one. For
                // example, with nPort 3 and "COM3" still selected, the port is left open as is.
                if (dialog.comboPortNo.Text != "COM" + Common.g_SystemInfo.nPort)
                {
                    if (dialog.comboPortNo.Items.Count > 0)
                    {
                        // The selected item's text has its "COM" prefix removed, so "COM5" becomes
                        // "5" before parsing.
                        strPort = dialog.comboPortNo.Items[dialog.comboPortNo.SelectedIndex].ToString();
                        strPort = strPort.Replace("COM", "");

                        // The port is closed while it still has the old number, then renumbered
                        // and reopened. Reversing the order would leave the old port open.
                        Common.g_Comm.PortClose();

                        // TryParse writes straight into the global. If the text is not a number,
                        // nPort becomes 0 and that value is passed to the comm object.
                        int.TryParse(strPort, out Common.g_SystemInfo.nPort);
                        Common.g_Comm.PortNo = Common.g_SystemInfo.nPort;
                        Common.g_Comm.PortOpen();
                    }
                }
                // The calculation method is stored as 1 when the "up" radio button is checked and
                // as 0 otherwise.
                if (dialog.rdoCalcUp.Checked)
                {
                    Common.g_SystemInfo.nCalcMethod = 1;
                }
                else
                {
                    Common.g_SystemInfo.nCalcMethod = 0;
                }
                // The display unit is stored as 1 when the mm option is checked and as 0
                // otherwise.
                if (dialog.optDispPos_mm.Checked)
                {
                    Common.g_SystemInfo.nDispMmUnit = 1;
                }
                else
                {
                    Common.g_SystemInfo.nDispMmUnit = 0;
                }

                bool bChildFlag = false;
                // An open position window recomputes its data so that the new unit and calculation
                // settings show immediately.
                FrmPosition childWin = GetPositionFrm(out bChildFlag);
                if (bChildFlag)
                {
                    childWin.UpdatePosData();
                }

                // Language is read from the dialog only when g_OsType is 0. For any other value
                // nLanguage keeps its previous setting.
                if (Common.g_OsType == 0)	//***2003/11/04 多言語対応
                {
                    if (dialog.optLang_Japanese.Checked)
                    {
                        Common.g_SystemInfo.nLanguage = 0;
                    }
                    else
                    {
                        Common.g_SystemInfo.nLanguage = 1;
                    }

                    // Nothing else in this handler reapplies the language. It stores the new value
                    // and, only when the value changed, shows a two-line notice built from
                    // resource strings.
                    if (nPrevLang != Common.g_SystemInfo.nLanguage)
                    {
                        string strMsg = "";
                        strMsg = strMsg + Common.GetResourceStr(420) + "\r\n";
                        strMsg = strMsg + Common.GetResourceStr(421);

                        MessageBox.Show(strMsg, Application.ProductName);
                    }
                }

            }
        }

        //*** システムパラメータの表示
        private void mnuViewSysParam_Click(object sender, System.EventArgs e)
        {
            // The system parameter dialog receives this form in its constructor and is shown
            // modally. Its result is not checked.
            FrmSysParam SysParamDlg = new FrmSysParam(this);
            SysParamDlg.ShowDialog();
        }

        //*** 位置データの読み込みボタンをクリック（コントローラから位置データを読み込む）
        private void mnuReadPos_Click(object sender, System.EventArgs e)
        {
            bool bChildFlag = false;
            // bChildFlag tells whether a position window is already open. childWin is used in both
            // branches: it is refreshed when open, or attached and shown as a new child after a
            // successful read.
            FrmPosition childWin = GetPositionFrm(out bChildFlag);

            // Reading is disabled for the whole operation. The finally block re-enables it on
            // every exit, including the silent aborts.
            PosReadEnable(false);

            // Each failure or user cancel throws a bare Exception. The empty catch turns that into
            // "stop here without a message".
            try
            {
                if (bChildFlag)			//***子ウィンドウが表示していたら
                {
                    // The window has unsaved edits. The user chooses between saving (Yes),
                    // discarding (No, which falls through) and aborting the read (Cancel).
                    if (childWin.DataEdit)
                    {
                        DialogResult result;
                        result = Common.DispMessage(394, MessageBoxButtons.YesNoCancel);
                        bool bRtn = false;
                        if (result == DialogResult.Yes)
                        {
                            string fileName = childWin.FilePath;
                            // An existing file is saved in place. Otherwise the overload that
                            // returns the chosen file name through its out parameter is used.
                            if (System.IO.File.Exists(fileName))
                            {
                                bRtn = SavePosData(childWin.StartIdx, childWin.PosNum, fileName, Common.g_PosInfo);
                            }
                            else
                            {
                                bRtn = SavePosData(childWin.StartIdx, childWin.PosNum, out fileName, Common.g_PosInfo);
                            }
                            // A failed save aborts the read, so unsaved edits are never
                            // overwritten by controller data.
                            if (!bRtn)
                            {
                                throw new Exception();
                            }
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            throw new Exception();
                        }
                    }

                    bool bAxisFlag = true;
                    int nAxisNum = 1;
                    ArrayList arrAxisList = new ArrayList();

                    // A false return means the comparison itself failed and the read is aborted. A
                    // false bAxisFlag means the PC and controller device setups differ, and the
                    // user is asked which one to keep.
                    if (ComparePcWithCtrl(out bAxisFlag, arrAxisList, out nAxisNum))
                    {
                        if (!bAxisFlag)
                        {
                            FrmOnlineSelDevice dlgDevSel = new FrmOnlineSelDevice();
                            if (dlgDevSel.ShowDialog() == DialogResult.OK)
                            {
                                // Choosing the controller's setup replaces the global axis list
                                // and axis count. The open window then rebuilds its device and
                                // position views. Any other choice keeps the PC setup.
                                if (dlgDevSel.rdoReadControl.Checked)
                                {
                                    // Clone gives the global its own ArrayList, though it is a
                                    // shallow copy and the device objects are shared with
                                    // arrAxisList.
                                    Common.g_AxisDataList = (ArrayList)arrAxisList.Clone();
                                    Common.g_SystemInfo.nAxisNum = nAxisNum;
                                    childWin.UpdateDevice();
                                    childWin.UpdatePosData();
                                }
                            }
                            else
                            {
                                // Cancelling the device choice aborts the whole read.
                                throw new Exception();
                            }
                        }
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                else
                {
                    // With no position window open, the device setup is taken from the controller
                    // before any positions are read. It first gets the enabled axis count, then
                    // the device info for that many axes.
                    int nAxisNum = 0;
                    ArrayList arrDevList = new ArrayList();

                    if (GetEnableAxisNum(out nAxisNum))
                    {
                        Common.g_SystemInfo.nAxisNum = nAxisNum;
                        if (GetDeviceInfo(arrDevList, nAxisNum))
                        {
                            Common.g_AxisDataList = (ArrayList)arrDevList.Clone();
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }
                    else
                    {
                        throw new Exception();
                    }
                }

                // The user picks either all positions or a numbered range. Range numbers are
                // 1-based in the dialog.
                FrmSelectPosNo2 SelCtPosNoDlg = new FrmSelectPosNo2();
                if (SelCtPosNoDlg.ShowDialog() == DialogResult.OK)
                {
                    int nStartNo = 0;
                    int nEndNo = 0;

                    // "All data" starts at index 0 and reads D_POS_MAX positions.
                    if (SelCtPosNoDlg.rdoAllData.Checked == true)
                    {
                        nStartNo = 0;
                        nEndNo = Common.D_POS_MAX;
                    }
                    else
                    {
                        // The dialog values become a 0-based start index and a count, not an end
                        // index. For example, positions 5 to 12 give nStartNo 4 and a count of 8.
                        nStartNo = (int)SelCtPosNoDlg.numStart.Value - 1;
                        nEndNo = (int)(SelCtPosNoDlg.numEnd.Value - SelCtPosNoDlg.numStart.Value + 1);
                    }

                    // The controller data is read into the shared g_PosInfo using the current
                    // global axis list. A failure leaves the window untouched and ends without a
                    // message.
                    if (ReadPosData(nStartNo, nEndNo, Common.g_PosInfo, Common.g_AxisDataList))
                    {
                        // FilePath is set to a resource string, not a saved file. The save step
                        // above then takes the File.Exists false branch unless a file by that name
                        // happens to exist.
                        childWin.FilePath = Common.GetResourceStr(374);
                        childWin.ConnectCtrl = true;

                        // The loaded range is stored on the window. The check and collation
                        // dialogs later bound their position numbers to it.
                        childWin.StartIdx = nStartNo;
                        childWin.PosNum = nEndNo;

                        // An already open window only redraws. A new one becomes an MDI child of
                        // this form, bound to g_PosInfo, and is shown.
                        if (bChildFlag)
                        {
                            childWin.DispPositionData();
                        }
                        else
                        {
                            childWin.MdiParent = this;
                            childWin.PosInfo = Common.g_PosInfo;
                            childWin.Show();
                        }
                    }
                }

            }
            catch
            {
            }
            finally
            {
                // Runs after success, after any user cancel and after any swallowed failure.
                PosReadEnable(true);
            }
        }

        //*** 位置データの確認ボタンをクリック
        private void mnuCheckPos_Click(object sender, System.EventArgs e)
        {
            bool bChildFlag = false;
            FrmPosition childWin = GetPositionFrm(out bChildFlag);

            // Menus stay disabled while the check runs and are re-enabled at the end of the
            // handler.
            DispMenu(false);

            if (bChildFlag)
            {
                if (childWin.IsPositionInput())
                {
                    FrmSelectPosNo3 SelPosNoDlg = new FrmSelectPosNo3();

                    // The number range is limited to what the window loaded. With StartIdx 10 and
                    // PosNum 20, both fields allow 11 to 30, start at 11 and end at 30.
                    SelPosNoDlg.numStart.Minimum = childWin.StartIdx + 1;
                    SelPosNoDlg.numEnd.Minimum = childWin.StartIdx + 1;
                    SelPosNoDlg.numStart.Maximum = childWin.StartIdx + childWin.PosNum;
                    SelPosNoDlg.numEnd.Maximum = childWin.StartIdx + childWin.PosNum;
                    SelPosNoDlg.numStart.Value = childWin.StartIdx + 1;
                    SelPosNoDlg.numEnd.Value = childWin.StartIdx + childWin.PosNum;

                    if (SelPosNoDlg.ShowDialog() == DialogResult.OK)
                    {
                        // The selection is converted to a 0-based start and a count, the same way
                        // as in the read handler.
                        int nStartNo = (int)SelPosNoDlg.numStart.Value - 1;
                        int nEndNo = (int)(SelPosNoDlg.numEnd.Value - SelPosNoDlg.numStart.Value + 1);
                        ArrayList arrRslt = new ArrayList();

                        // CheckPos returns true when every checked position is valid. Otherwise it
                        // fills arrRslt with the problems, which the result dialog then lists.
                        if (!CheckPos(nStartNo, nEndNo, Common.g_PosInfo, Common.g_SystemInfo.nAxisNum, arrRslt))
                        {
                            FrmCollationRst collationDlg = new FrmCollationRst();
                            collationDlg.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
                            collationDlg.ArrRslt = arrRslt;
                            // CollationFlg false shows the result dialog in local-check mode
                            // rather than PC/controller comparison mode.
                            collationDlg.CollationFlg = false;
                            collationDlg.ShowDialog();
                        }
                        else
                        {
                            Common.DispMessage(140);
                        }
                    }
                }
                else
                {
                    // IsPositionInput returned false. A two-line message is shown and nothing is
                    // checked.
                    string strMsg = Common.GetResourceStr(433) + "\r\n" + Common.GetResourceStr(434);
                    MessageBox.Show(strMsg, Application.ProductName);
                }
            }

            DispMenu(true);
        }

        //*** 位置データの書き込みボタンをクリック（PCからコントローラに位置データを書き込む）
        private void mnuWritePos_Click(object sender, System.EventArgs e)
        {
            bool bChildFlag = false;
            FrmPosition childWin = GetPositionFrm(out bChildFlag);
            // Without an open position window the command does nothing. The menus are disabled
            // only around the write itself.
            if (bChildFlag)
            {
                DispMenu(false);
                WritePosToCtrl(childWin);
                DispMenu(true);
            }
        }

        //*** 位置データの照合ボタンをクリック
        private void mnuCollationPos_Click(object sender, System.EventArgs e)
        {
            bool bChildFlag = false;
            FrmPosition childWin = GetPositionFrm(out bChildFlag);

            DispMenu(false);

            // Aborts use the throw/empty-catch pattern. DispMenu(true) after the catch runs in
            // every case that reaches it.
            try
            {
                if (bChildFlag)
                {
                    if (childWin.IsPositionInput())
                    {
                        FrmSelectPosNo3 SelPosNoDlg = new FrmSelectPosNo3();
                        SelPosNoDlg.numStart.Minimum = childWin.StartIdx + 1;
                        SelPosNoDlg.numEnd.Minimum = childWin.StartIdx + 1;
                        SelPosNoDlg.numStart.Maximum = childWin.StartIdx + childWin.PosNum;
                        SelPosNoDlg.numEnd.Maximum = childWin.StartIdx + childWin.PosNum;
                        SelPosNoDlg.numStart.Value = childWin.StartIdx + 1;
                        SelPosNoDlg.numEnd.Value = childWin.StartIdx + childWin.PosNum;

                        if (SelPosNoDlg.ShowDialog() == DialogResult.OK)
                        {
                            Common.PositionInfo arrCtPosition = new Common.PositionInfo();
                            int nStartNo = (int)SelPosNoDlg.numStart.Value - 1;
                            int nEndNo = (int)(SelPosNoDlg.numEnd.Value - SelPosNoDlg.numStart.Value + 1);
                            ArrayList arrRslt = new ArrayList();

                            // The PC data is compared with the controller only after it passes the
                            // local check. If it fails, the check results are shown instead.
                            if (CheckPos(nStartNo, nEndNo, Common.g_PosInfo, Common.g_SystemInfo.nAxisNum, arrRslt))
                            {
                                // A fresh buffer holding D_POS_MAX empty entries for each of
                                // D_MAX_AXIS_NUM axes is built, so ReadPosData has a slot for any
                                // axis and position index it fills.
                                for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                                {
                                    Common.PositionData[] data = new Common.PositionData[Common.D_POS_MAX];
                                    for (int j = 0; j < Common.D_POS_MAX; j++)
                                    {
                                        data[j] = new Common.PositionData();
                                    }
                                    arrCtPosition.arrPosData.Add(data);
                                }

                                // Controller data goes into the separate buffer rather than
                                // g_PosInfo, so the PC data shown in the window is not overwritten
                                // by the comparison.
                                if (ReadPosData(nStartNo, nEndNo, arrCtPosition, Common.g_AxisDataList))
                                {
                                    ArrayList arrCollationRslt = new ArrayList();
                                    // CollationPos returns true when the selected range matches.
                                    // On a mismatch it fills arrCollationRslt, which is shown with
                                    // CollationFlg true.
                                    if (!CollationPos(nStartNo, nEndNo, Common.g_PosInfo, arrCtPosition, Common.g_SystemInfo.nAxisNum, arrCollationRslt))
                                    {
                                        FrmCollationRst collationDlg = new FrmCollationRst();
                                        collationDlg.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
                                        collationDlg.ArrRslt = arrCollationRslt;
                                        collationDlg.CollationFlg = true;
                                        collationDlg.ShowDialog();
                                    }
                                    else
                                    {
                                        // Full match: a success message is shown, built from two
                                        // resource strings with a blank line between them.
                                        string strMsg = Common.GetResourceStr(354) + "\r\n\r\n" + Common.GetResourceStr(826);
                                        MessageBox.Show(strMsg, Application.ProductName);
                                    }
                                }
                            }
                            else
                            {
                                // Local check failures are shown, and the controller is not read.
                                FrmCollationRst collationDlg = new FrmCollationRst();
                                collationDlg.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
                                collationDlg.ArrRslt = arrRslt;
                                collationDlg.CollationFlg = false;
                                collationDlg.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        string strMsg = Common.GetResourceStr(433) + "\r\n" + Common.GetResourceStr(434);
                        MessageBox.Show(strMsg, Application.ProductName);
                    }
                }
            }
            catch
            {
            }

            DispMenu(true);
        }

        //*** プログラムの読み込みボタンをクリック（コントローラからプログラムを読み込む）
        private void mnuReadPrg_Click(object sender, System.EventArgs e)
        {
            // The program list needs two controller reads, step counts and titles. Both must
            // succeed before the selection dialog opens, and each list is indexed by program
            // number minus 1.
            ArrayList arrPrgStep = new ArrayList();
            ArrayList arrPrgTitle = new ArrayList();
            Common.ProgramInfo prgInfo = new Common.ProgramInfo();

            DispMenu(false);
            if (ReadPrgStepNum(arrPrgStep))
            {
                if (ReadPrgTitle(arrPrgTitle))
                {
                    FrmPrgNoSel dialog = new FrmPrgNoSel();
                    dialog.Title = Common.GetResourceStr(3212);
                    dialog.PrgStepNum = arrPrgStep;
                    dialog.PrgTitle = arrPrgTitle;
                    // The selection dialog opens with the first program preselected.
                    dialog.InitIdx = 0;

                    if (dialog.ShowDialog() == DialogResult.OK) 
                    {
                        int nPrgNo = 0;
                        // The chosen program number comes from the dialog label and is 1-based.
                        // For example, program 3 uses arrPrgStep[2] and arrPrgTitle[2].
                        int.TryParse(dialog.lblPrgNo.Text, out nPrgNo);

                        bool bRtn = false;
                        // Programs with fewer than 100 steps are read by the step-wise routine,
                        // and those with 100 or more by the batch routine. For example, 99 steps
                        // uses ReadPrgDataFromCtrl and 100 uses BatchReadPrgDataFromCtrl.
                        if ((int)arrPrgStep[nPrgNo - 1] < 100)
                        {
                            bRtn = ReadPrgDataFromCtrl(nPrgNo, (int)arrPrgStep[nPrgNo - 1], prgInfo);
                        }
                        else
                        {
                            bRtn = BatchReadPrgDataFromCtrl(nPrgNo, (int)arrPrgStep[nPrgNo - 1], prgInfo);
                        }

                        if (bRtn)
                        {
                            // The controller title is padded, so trailing whitespace is removed
                            // before display.
                            prgInfo.strTitle = ((string)arrPrgTitle[nPrgNo - 1]).TrimEnd();

                            FrmProgram prgWin = new FrmProgram(this);

                            prgWin.MdiParent = this;
                            prgWin.DlgTitle = dialog.lblPrgNo.Text;
                            // The window receives a clone, so it does not share the ProgramInfo
                            // built here.
                            prgWin.ProgramData = prgInfo.Clone();
                            // PrgNo is kept on the window. The write and collation dialogs later
                            // preselect it with InitIdx = PrgNo - 1.
                            prgWin.PrgNo = nPrgNo;
                            prgWin.Show();
                        }
                    }
                }
            }
            DispMenu(true);
        }

        //*** プログラムの確認ボタンをクリック
        private void mnuCheckPrg_Click(object sender, System.EventArgs e)
        {
            bool bChildFlag = false;
            FrmProgram childWin = GetProgramFrm(out bChildFlag);

            DispMenu(false);
            if (bChildFlag)
            {
                // The confirmation message appears only when CheckProgram returns true. A false
                // result adds nothing here.
                if (childWin.CheckProgram())
                {
                    Common.DispMessage(133);
                }
            }
            DispMenu(true);
        }

        //*** プログラムの書き込みボタンをクリック（PCからコントローラにプログラムを書き込む）
        private void mnuWritePrg_Click(object sender, System.EventArgs e)
        {
            bool bChildFlag = false;
            FrmProgram childWin = GetProgramFrm(out bChildFlag);

            // Without an open program window the command does nothing, and the menus are not
            // touched.
            if (bChildFlag)
            {
                DispMenu(false);

                // Every abort below throws into the empty catch. DispMenu(true) after it restores
                // the menus on all paths.
                try
                {
                    if (childWin.CheckProgram())
                    {
                        //---実行中タスクがないか確認 2006.01.24
                        int nTaskNum = 0;
                        // A failed task count read ends the handler with no further action and no
                        // message from this method.
                        if (ReadExecTaskNum(out nTaskNum))
                        {
                            // Writing is refused while any task runs on the controller.
                            if (nTaskNum > 0)
                            {
                                string strMsg = Common.GetResourceStr(451) + "\r\n\r\n" + Common.GetResourceStr(452);
                                MessageBox.Show(strMsg, Application.ProductName);
                                throw new Exception();
                            }

                            ArrayList arrPrgStep = new ArrayList();
                            ArrayList arrPrgTitle = new ArrayList();

                            //---プログラム情報を読み込む
                            if (!ReadPrgStepNum(arrPrgStep) || !ReadPrgTitle(arrPrgTitle))
                            {
                                // Either list failing to load aborts the write. The dialog needs
                                // both step counts and titles.
                                throw new Exception();
                            }

                            FrmPrgNoSel dialog = new FrmPrgNoSel();
                            dialog.Title = Common.GetResourceStr(3213);
                            dialog.PrgStepNum = arrPrgStep;
                            dialog.PrgTitle = arrPrgTitle;
                            // The dialog preselects the program number the window was loaded from
                            // or last written to.
                            dialog.InitIdx = childWin.PrgNo - 1;

                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                int nPrgNo = 0;
                                int.TryParse(dialog.lblPrgNo.Text, out nPrgNo);

                                int nWriteStep = 0;
                                // The step capacity depends on the program number's tier. A number
                                // up to D_PRG_STEP_CHG_IDX_1 allows D_MAX_PRG_STEP_1 steps, up to
                                // D_PRG_STEP_CHG_IDX_2 allows D_MAX_PRG_STEP_2, and anything above
                                // allows D_MAX_PRG_STEP_3.
                                if (nPrgNo <= Common.D_PRG_STEP_CHG_IDX_1)
                                {
                                    nWriteStep = Common.D_MAX_PRG_STEP_1;
                                }
                                else if (nPrgNo <= Common.D_PRG_STEP_CHG_IDX_2)
                                {
                                    nWriteStep = Common.D_MAX_PRG_STEP_2;
                                }
                                else
                                {
                                    nWriteStep = Common.D_MAX_PRG_STEP_3;
                                }

                                //---プログラムサイズが制限内かを確認 2006.01.24
                                if (childWin.ProgramData.arrCmdList.Count <= nWriteStep)
                                {
                                    // Both controller reads below must succeed. If either returns
                                    // false, the write is skipped without a message.
                                    int nAxisCount = 0;
                                    bool bMoveFlag = false;

                                    if (GetEnableAxisNum(out nAxisCount))
                                    {
                                        if (IsAxisMove(nAxisCount, out bMoveFlag))
                                        {
                                            // The write runs only when no axis is moving. The
                                            // steps are: switch to check mode, write the title and
                                            // store it in EEPROM, write the program and store it
                                            // in EEPROM, then return to normal mode.
                                            if (!bMoveFlag)
                                            {
                                                // Check I/O mode with jog disabled is set before any
                                                // transfer and undone by the Normal switch after the
                                                // last EEPROM write.
                                                if (!ChangeMode(Common.JogMode.Disable, Common.IoMode.Check, Common.g_SystemInfo.nAxisNum))
                                                {
                                                    throw new Exception();
                                                }

                                                //---プログラムタイトル書き込み
                                                if (!WritePrgTitle(nPrgNo, childWin.ProgramData.strTitle))
                                                {
                                                    throw new Exception();
                                                }

                                                //---プログラムタイトルをEEPROMへ書き込む
                                                if (!PrgTitleEEPWrite(nPrgNo))
                                                {
                                                    // The title is first written and then committed to
                                                    // EEPROM as a separate step. Either failing aborts
                                                    // before the program body is sent.
                                                    throw new Exception();
                                                }

                                                //---プログラム情報書き込み
                                                if (!WritePrgData(nPrgNo, nWriteStep, childWin.ProgramData))
                                                {
                                                    // nWriteStep is the tier capacity chosen above, not
                                                    // the program's own command count.
                                                    throw new Exception();
                                                }

                                                //---プログラムをEEPROMへ書き込む
                                                if (!PrgDataEEPWrite(nPrgNo))
                                                {
                                                    // The program body is committed to EEPROM only after
                                                    // the data write succeeds.
                                                    throw new Exception();
                                                }

                                                //---プログラム番号を更新 2006.01.24
                                                childWin.DlgTitle = nPrgNo.ToString();

                                                // The window's unsaved-changes flag is cleared
                                                // because the controller now holds its content.
                                                childWin.DataEdit = false;

                                                // The controller returns to normal I/O mode once all
                                                // writes have succeeded.
                                                if (!ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, Common.g_SystemInfo.nAxisNum))
                                                {
                                                    throw new Exception();
                                                }
                                            }
                                            else
                                            {
                                                // An axis is moving. A message is shown and the
                                                // write is aborted.
                                                Common.DispMessage(424);
                                                throw new Exception();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The program has more commands than the tier allows. The
                                    // message places the program number and the step limit between
                                    // three resource strings.
                                    string strMsg = Common.GetResourceStr(453) + nPrgNo.ToString() + Common.GetResourceStr(454) + nWriteStep.ToString() + Common.GetResourceStr(455);
                                    MessageBox.Show(strMsg, Application.ProductName);
                                    throw new Exception();
                                }
                            }
                        }
                    }
                }
                catch
                {
                }

                DispMenu(true);
            }
        }

        //*** プログラムの照合ボタンをクリック 
        private void mnuCollationPrg_Click(object sender, System.EventArgs e)
        {
            bool bChildFlag = false;
            FrmProgram childWin = GetProgramFrm(out bChildFlag);

            if (bChildFlag)
            {
                // Collation runs the same checks as writing (valid program, no running task, lists
                // loaded) but only reads from the controller.
                DispMenu(false);

                try
                {
                    if (childWin.CheckProgram())
                    {
                        //---実行中タスクがないか確認 2006.01.24
                        int nTaskNum = 0;
                        if (ReadExecTaskNum(out nTaskNum))
                        {
                            // Collation is refused while any task runs on the controller.
                            if (nTaskNum > 0)
                            {
                                string strMsg = Common.GetResourceStr(451) + "\r\n\r\n" + Common.GetResourceStr(452);
                                MessageBox.Show(strMsg, Application.ProductName);
                                throw new Exception();
                            }

                            ArrayList arrPrgStep = new ArrayList();
                            ArrayList arrPrgTitle = new ArrayList();

                            //---プログラム情報を読み込む
                            if (!ReadPrgStepNum(arrPrgStep) || !ReadPrgTitle(arrPrgTitle))
                            {
                                // Either list failing to load aborts before the dialog opens.
                                throw new Exception();
                            }

                            FrmPrgNoSel dialog = new FrmPrgNoSel();
                            dialog.Title = Common.GetResourceStr(3214);
                            dialog.PrgStepNum = arrPrgStep;
                            dialog.PrgTitle = arrPrgTitle;
                            // The dialog preselects the program the window is associated with.
                            dialog.InitIdx = childWin.PrgNo - 1;

                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                bool bRtn = false;
                                int nPrgNo = 0;
                                int.TryParse(dialog.lblPrgNo.Text, out nPrgNo);
                                Common.ProgramInfo ctProgramData = new Common.ProgramInfo();

                                // The controller copy is read with the same 100-step threshold as
                                // the read command, into a separate ProgramInfo, so the window's
                                // data is untouched.
                                if ((int)arrPrgStep[nPrgNo - 1] < 100)
                                {
                                    bRtn = ReadPrgDataFromCtrl(nPrgNo, (int)arrPrgStep[nPrgNo - 1], ctProgramData);
                                }
                                else
                                {
                                    bRtn = BatchReadPrgDataFromCtrl(nPrgNo, (int)arrPrgStep[nPrgNo - 1], ctProgramData);
                                }

                                if (bRtn)
                                {
                                    ArrayList arrCollationRslt = new ArrayList();
                                    // CollationProgram returns true on a full match. Otherwise
                                    // arrCollationRslt holds the differences, which the result
                                    // dialog lists.
                                    if (CollationProgram(ctProgramData, childWin.ProgramData, arrCollationRslt))
                                    {
                                        string strMsg = Common.GetResourceStr(354) + "\r\n\r\n" + Common.GetResourceStr(826);
                                        MessageBox.Show(strMsg, Application.ProductName);
                                    }
                                    else
                                    {
                                        FrmPrgCollationRst collationDlg = new FrmPrgCollationRst();
                                        collationDlg.ArrRslt = arrCollationRslt;
                                        collationDlg.ShowDialog();
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }

                DispMenu(true);
            }
        }

        //*** プログラムの削除
        private void mnuDeletePrg_Click(object sender, System.EventArgs e)
        {
            string strVer = "";

            // Only the success of the version query matters here. It gates the delete dialog, so a
            // failed query leaves the menus untouched.
            if (GetVersionInfo(out strVer))
            {
                FrmDelPrg PrgDelDlg = new FrmDelPrg(this);

                // Menus are disabled only while the modal delete dialog is open.
                DispMenu(false);

                PrgDelDlg.ShowDialog();

                DispMenu(true);
            }
        }

        ////////////////////////////////////////////////
        //
        //   コントローラ バージョン表示ボタンとメニュー
        //
        ////////////////////////////////////////////////
        private void mnuContCtversion_Click(object sender, System.EventArgs e)
        {
            string strVer = "";

            if (GetVersionInfo(out strVer))
            {
                ArrayList arrAxisVer = new ArrayList();

                // Per-axis versions are read for the global axis count. Both queries must succeed
                // before anything is shown.
                if (GetAxisVersionInfo(Common.g_SystemInfo.nAxisNum, arrAxisVer))
                {
                    string strMsg;
                    // The message starts with a header and the controller version, followed by one
                    // entry per axis.
                    strMsg = Common.GetResourceStr(426) + "\r\n\r\n<" + Common.GetResourceStr(427) + "> " + strVer + "\r\n\r\n";

                    for (int i = 0; i < arrAxisVer.Count; i++)
                    {
                        // Axis labels come from consecutive resource ids starting at 1405. Axis 0
                        // uses 1405, axis 1 uses 1406, and so on.
                        strMsg += "<" + Common.GetResourceStr(1405 + i) + "> " + (string)arrAxisVer[i] + "\r\n\r\n";
                    }

                    MessageBox.Show(strMsg, Application.ProductName);
                }
            }
        }

        ////////////////////////////////////////////////
        //
        //   コントローラ モードリセットボタンとメニュー
        //
        ////////////////////////////////////////////////
        private void mnuContModeReset_Click(object sender, System.EventArgs e)
        {
            // Mode reset reuses the toolbar's alarm reset handler.
            btnAlarmReset_Click(sender, e);
        }

        //*** PCとコントローラを接続
        private void mnuSettingOnline_Click(object sender, System.EventArgs e)
        {
            // Connect reuses the online button handler.
            btnOnline_Click(sender, e);
        }

        //*** PCとコントローラを切断
        private void mnuSettingOffline_Click(object sender, System.EventArgs e)
        {
            // Disconnect calls the same handler as connect, so btnOnline_Click decides which
            // action takes place.
            btnOnline_Click(sender, e);
        }

        //*** コントローラから機器構成を読み込む
        private void mnuSettingDeviceOnline_Click(object sender, System.EventArgs e)
        {
            int nAxisNum = 0;

            // The controller's parameters are converted to device data. The user then edits the
            // device list, and a new parameter set built from the PC's default parameter files is
            // written back to the controller.
            if (GetEnableAxisNum(out nAxisNum))
            {
                Common.Parameter ctParam = new Common.Parameter();
                Common.Parameter tmpParam = new Common.Parameter();
                FrmParameter paramDlg = new FrmParameter(this);

                if (ReadParameter(nAxisNum, ctParam))
                {
                    ArrayList arrInfo = new ArrayList();
                    // One empty DeviceData slot is created for each of the D_MAX_AXIS_NUM possible
                    // axes for SetParamToDeviceData to fill.
                    for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                    {
                        arrInfo.Add(new Common.DeviceData(i));
                    }

                    // SetParamToDeviceData overwrites nAxisNum with the axis count derived from
                    // the parameters. That count is compared later to decide whether the axis
                    // count must be rewritten.
                    if (paramDlg.SetParamToDeviceData(ctParam, arrInfo, out nAxisNum))
                    {
                        FrmDeviceSelect dlg = new FrmDeviceSelect();
                        dlg.DispBtnBack = false;
                        dlg.ArrInitAxis = arrInfo;
                        dlg.InitAxisNum = nAxisNum;
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            ArrayList arrDev = new ArrayList();
                            ArrayList arrParam = new ArrayList();

                            // The device list holds only the axes the user configured in the
                            // dialog.
                            dlg.GetDeviceData(arrDev);

                            if (paramDlg.GetDefaultParam(arrParam))
                            {
                                // The global settings are taken from the first default parameter
                                // set. nAxis restarts at 0 and counts each detail added below.
                                if (arrParam.Count > 0)
                                {
                                    Common.Parameter tmpDefParam = (Common.Parameter)arrParam[0];
                                    tmpParam.nAutoPrg = tmpDefParam.nAutoPrg;
                                    tmpParam.nAxis = 0;
                                    tmpParam.nEMGLogic = tmpDefParam.nEMGLogic;
                                    tmpParam.nAlarmClear = tmpDefParam.nAlarmClear;
                                    tmpParam.nPputWrite = tmpDefParam.nPputWrite;
                                }

                                //---PCにあるパラメータから機種情報をもとにファイルの抽出
                                for (int i = 0; i < arrDev.Count; i++)
                                {
                                    // Each device takes the first default parameter set whose
                                    // first detail matches it on size, speed and stroke.
                                    bool find = false;
                                    Common.DeviceData tmpDevice = (Common.DeviceData)arrDev[i];
                                    for (int j = 0; j < arrParam.Count; j++)
                                    {
                                        Common.Parameter getParam = (Common.Parameter)arrParam[j];
                                        if (getParam.arrDetail.Count > 0)
                                        {
                                            Common.DetailParam tmpDetailParam = new Common.DetailParam();
                                            // The detail is copied so that setting the PG flag
                                            // does not change the default parameter it came from.
                                            tmpDetailParam.Copy((Common.DetailParam)getParam.arrDetail[0]);

                                            if (tmpDetailParam.nActuatorSize == tmpDevice.nDevSize &&
                                                tmpDetailParam.nActuatorSpeed == tmpDevice.nDevSpeed &&
                                                tmpDetailParam.nActuatorStroke == tmpDevice.nDevStroke)
                                            {

                                                // A device with PG turns on the copied detail's PG
                                                // function.
                                                if (tmpDevice.nWithPG == 1)
                                                {
                                                    tmpDetailParam.nPgFunc = 1;
                                                }

                                                tmpParam.arrDetail.Add(tmpDetailParam);
                                                tmpParam.nAxis = tmpParam.nAxis + 1;
                                                find = true;
                                                // Only the first matching parameter file is used for
                                                // each device.
                                                break;
                                            }
                                        }
                                    }
                                    // Unmatched axes are reported by 1-based number and skipped.
                                    // Later axes then move down. For example, with three devices
                                    // and axis 2 unmatched, the details of axes 1 and 3 are stored
                                    // at positions 0 and 1.
                                    if (find == false)
                                    {
                                        // 軸番号, 指定されたアクチュエータのパラメータファイルは存在しません．
                                        MessageBox.Show((i + 1) + Common.GetResourceStr(593) + " : " + Common.GetResourceStr(3209), Application.ProductName);
                                    }
                                }

                                // Nothing is written when no device matched.
                                if (tmpParam.arrDetail.Count > 0)
                                {
                                    int nTaskNum = 0;
                                    bool bAxisNumChanged = false;

                                    //---実行中タスクがないか確認 2006.01.24
                                    if (ReadExecTaskNum(out nTaskNum))
                                    {
                                        // With a running task, the new device setup is not
                                        // written.
                                        if (nTaskNum != 0)
                                        {//実行中タスク有り・・・機種情報を反映させない
                                            string strMsg = Common.GetResourceStr(451) + "\r\n\r\n" + Common.GetResourceStr(452);
                                            MessageBox.Show(strMsg, Application.ProductName);
                                            // Returning here also skips the position window
                                            // refresh at the end of the handler.
                                            return;
                                        }

                                    }
                                    else
                                    {//取得失敗
                                        return;
                                    }

                                    //システムパラメータ取得
                                    if (!ReadSystemParam(Common.g_SystemParam))
                                    {
                                        return;
                                    }

                                    //接続軸数の変更
                                    if (nAxisNum != tmpParam.arrDetail.Count)
                                    {
                                        // The controller's enabled axis count is changed only when
                                        // the matched count differs from the count read from the
                                        // controller. For example, 3 read but 2 matched writes 2.
                                        if (!WriteEnableAxisNum(tmpParam.arrDetail.Count))
                                        {
                                            return;
                                        }
                                        // Records that the axis count was changed, so the matching
                                        // message is shown after the parameter write succeeds.
                                        bAxisNumChanged = true;
                                    }

                                    // 機種情報の変更
                                    bool bMoveFlag = false;
                                    // The moving check, mode switches and parameter write all use
                                    // the matched axis count, not the original one.
                                    if (IsAxisMove(tmpParam.arrDetail.Count, out bMoveFlag))
                                    {
                                        if (!bMoveFlag)
                                        {
                                            if (!ChangeMode(Common.JogMode.Disable, Common.IoMode.Check, tmpParam.arrDetail.Count))
                                            {
                                                return;
                                            }
                                            // The parameters are written in check mode, between
                                            // the two ChangeMode calls.
                                            if (!WriteParameter(tmpParam.arrDetail.Count, tmpParam, Common.g_SystemParam))
                                            {
                                                return;
                                            }
                                            if (!ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, tmpParam.arrDetail.Count))
                                            {
                                                return;
                                            }
                                            if (bAxisNumChanged)
                                            {
                                                Common.DispMessage(3202);
                                            }
                                        }
                                        else
                                        {
                                            // An axis is moving. A message is shown and the
                                            // handler returns before the position window refresh.
                                            Common.DispMessage(424);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //---位置データ画面が開いている場合
            bool bChildFlag = false;
            // Reached after a successful write or when an earlier controller read returned false.
            // An open position window is then compared with the controller, as in the read
            // position command.
            FrmPosition childWin = GetPositionFrm(out bChildFlag);
            if (bChildFlag)
            {
                bool bAxisFlag = true;
                int nCtrlAxisNum = 1;
                ArrayList arrAxisList = new ArrayList();

                if (ComparePcWithCtrl(out bAxisFlag, arrAxisList, out nCtrlAxisNum))
                {
                    if (!bAxisFlag)
                    {
                        FrmOnlineSelDevice dlgDevSel = new FrmOnlineSelDevice();
                        // Cancelling here only skips the update. Nothing else follows.
                        if (dlgDevSel.ShowDialog() == DialogResult.OK)
                        {
                            if (dlgDevSel.rdoReadControl.Checked)
                            {
                                Common.g_AxisDataList = (ArrayList)arrAxisList.Clone();
                                Common.g_SystemInfo.nAxisNum = nCtrlAxisNum;
                                childWin.UpdateDevice();
                                childWin.UpdatePosData();
                            }
                        }
                    }
                }
            }
        }

        //*** ファイルから機器構成を読み込む
        private void mnuSettingDeviceOffline_Click(object sender, System.EventArgs e)
        {
            FrmDeviceFileSel sel = new FrmDeviceFileSel();
            // CancelMode is set on the file selection dialog. Its effect depends on that dialog.
            sel.CancelMode = true;
            if (sel.ShowDialog() == DialogResult.OK)
            {
                bool bChildFlag = false;
                FrmPosition childWin = GetPositionFrm(out bChildFlag);

                // DefaultFile selects building the setup by hand from the PC's default parameter
                // files. The other branch reads one chosen parameter file.
                if (sel.DefaultFile)
                {
                    FrmDeviceSelect dlg = new FrmDeviceSelect();
                    dlg.DispBtnBack = false;
                    // The device dialog starts from the current global device list and axis count.
                    dlg.ArrInitAxis = Common.g_AxisDataList;
                    dlg.InitAxisNum = Common.g_SystemInfo.nAxisNum;
                    DialogResult res = dlg.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        ArrayList arrDev = new ArrayList();
                        ArrayList arrParam = new ArrayList();

                        dlg.GetDeviceData(arrDev);
                        // The user configured a different number of devices than the current axis
                        // count. "No" resizes the list to the current count, while "Yes" keeps the
                        // new count.
                        if (arrDev.Count != Common.g_SystemInfo.nAxisNum)
                        {
                            string strMsg = Common.GetResourceStr(1151) + "\r\n" + Common.GetResourceStr(1152);
                            if (MessageBox.Show(strMsg, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                int nCount = arrDev.Count;
                                if (Common.g_SystemInfo.nAxisNum < arrDev.Count)
                                {
                                    //---接続軸数分にしない機種はカット
                                    for (int i = 0; i < nCount - Common.g_SystemInfo.nAxisNum; i++)
                                    {
                                        // Extra devices are removed from the end. For example, 4
                                        // devices with nAxisNum 2 removes the last 2.
                                        arrDev.RemoveAt(arrDev.Count - 1);
                                    }
                                }
                                else
                                {
                                    //---接続軸数分にするために未登録の機器情報を補充
                                    for (int i = 0; i < Common.g_SystemInfo.nAxisNum - nCount; i++)
                                    {
                                        // Missing devices are padded with blank entries numbered
                                        // by position. For example, 2 devices with nAxisNum 4 adds
                                        // DeviceData(2) and DeviceData(3).
                                        arrDev.Add(new Common.DeviceData(arrDev.Count));
                                    }
                                }
                            }
                        }

                        FrmParameter dlgParam = new FrmParameter(this);
                        if (dlgParam.GetDefaultParam(arrParam))
                        {
                            // One flag per device records whether a matching parameter file was
                            // found. All flags start false.
                            bool[] blnFind = new bool[arrDev.Count];

                            //---機器情報と機種情報を比較

                            int nAxis = 0;
                            // Every one of D_MAX_AXIS_NUM slots is visited. g_AxisDataList must
                            // already hold that many entries, since each slot is assigned by
                            // index.
                            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
                            {
                                // Slots beyond the device count are reset to blank devices below.
                                // Unmatched slots within the count keep their previous global
                                // entry.
                                if (i < arrDev.Count)
                                {
                                    blnFind[i] = false;
                                    Common.DeviceData tmpDevice = (Common.DeviceData)arrDev[i];
                                    for (int j = 0; j < arrParam.Count; j++)
                                    {
                                        Common.Parameter tmpParam = (Common.Parameter)arrParam[j];
                                        if (tmpParam.arrDetail.Count > 0)
                                        {
                                            Common.DetailParam tmpDetail = new Common.DetailParam();

                                            // The detail is copied so that the default parameter
                                            // set stays unchanged while it is read.
                                            tmpDetail.Copy((Common.DetailParam)tmpParam.arrDetail[0]);

                                            if (tmpDetail.nActuatorSize == tmpDevice.nDevSize && tmpDetail.nActuatorSpeed == tmpDevice.nDevSpeed && tmpDetail.nActuatorStroke == tmpDevice.nDevStroke)
                                            {

                                                // The name is "XA-", then the first four characters
                                                // of the actuator code, "-", the next three, then
                                                // "E" with PG or "_" without. This needs an actuator
                                                // code of at least 7 characters.
                                                string strWk = Common.D_ACT_NAME + "-" + tmpDetail.strAxisActuator.Substring(0, 4) + "-" + tmpDetail.strAxisActuator.Substring(4, 3);
                                                if (tmpDevice.nWithPG == 1)
                                                {
                                                    strWk = strWk + "E";
                                                }
                                                else
                                                {
                                                    strWk = strWk + "_";
                                                }

                                                // The built name and the lead, pulses per revolution
                                                // and max pulse values from the matching detail are
                                                // stored on the device.
                                                tmpDevice.strDeviceName = strWk;

                                                tmpDevice.nDevLead = (int)tmpDetail.nAxisLead;
                                                tmpDevice.nDevPPR = (int)tmpDetail.nAxisPulse;
                                                tmpDevice.nDevMaxPulse = tmpDetail.nAxisStroke;

                                                // SetMaxStrokeCt runs after the detail values are
                                                // set, because it works from the updated device.
                                                SetMaxStrokeCt(tmpDevice);
                                                // The global slot is replaced at once, even if a
                                                // later axis fails to match.
                                                Common.g_AxisDataList[i] = tmpDevice;

                                                // nAxis counts matched devices. It becomes the new
                                                // axis count only when every device matched.
                                                nAxis++;
                                                blnFind[i] = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    Common.g_AxisDataList[i] = new Common.DeviceData(i);
                                }
                            }

                            // Unmatched axes are collected into a comma-separated list of 1-based
                            // numbers, each followed by a resource label.
                            bool blnResult = true;
                            string strMsg2 = "";
                            for (int i = 0; i < blnFind.Length; i++)
                            {
                                if (blnFind[i] == false)
                                {
                                    strMsg2 = strMsg2 + (i + 1).ToString() + Common.GetResourceStr(593) + ",";
                                    blnResult = false;
                                }
                            }
                            if (blnResult == true)
                            {
                                // Every device matched, so nAxis equals the device count and
                                // becomes the global axis count.
                                Common.g_SystemInfo.nAxisNum = nAxis;
                                if (bChildFlag)
                                {
                                    childWin.UpdateDevice();
                                    childWin.UpdatePosData();
                                }
                                else
                                {
                                    // With no position window open, a new position dialog is
                                    // opened with the arguments 0 and 15.
                                    DispNewPosDlg(0, 15);
                                }
                            }
                            else
                            {
                                // 軸, 指定したアクチュエータのパラメタファイルはありません
                                MessageBox.Show(strMsg2.Substring(0, strMsg2.Length - 1) + " : " + Common.GetResourceStr(3209), Application.ProductName);
                            }
                        }
                    }
                }
                else
                {
                    FrmParameter dlgParam = new FrmParameter(this);
                    Common.Parameter tmpParam = new Common.Parameter();
                    // The other path reads one parameter file chosen in FrmParameter. Its details
                    // then replace the global device list and axis count directly through
                    // SetParamToDeviceData.
                    if (dlgParam.ReadParamFile(tmpParam))
                    {
                        if (dlgParam.SetParamToDeviceData(tmpParam, Common.g_AxisDataList, out Common.g_SystemInfo.nAxisNum))
                        {
                            // After a successful conversion, an open position window rebuilds
                            // itself, and otherwise a new position dialog is opened.
                            if (bChildFlag)
                            {
                                childWin.UpdateDevice();
                                childWin.UpdatePosData();
                            }
                            else
                            {
                                DispNewPosDlg(0, 15);
                            }
                        }
                    }
                }
            }
        }

        //*** 並べて重ねて表示
        private void mnuWindowCascade_Click(object sender, System.EventArgs e)
        {
            // Arranges the MDI children in cascade order.
            LayoutMdi(MdiLayout.Cascade);	//***2003/11/08
        }

        //*** 並べて平均に配置横へ
        private void mnuWindowTileHorizontal_Click(object sender, System.EventArgs e)
        {
            // Tiles the MDI children horizontally.
            LayoutMdi(MdiLayout.TileHorizontal);	//***2003/11/08
        }

        //*** 並べて平均に配置縦へ
        private void mnuWindowTileVertical_Click(object sender, System.EventArgs e)
        {
            // Tiles the MDI children vertically.
            LayoutMdi(MdiLayout.TileVertical);		//***2003/11/08
        }

        //*** ヘルプの目次と検索
        private void mnuHelpContents_Click(object sender, System.EventArgs e)
        {
            // The help file is looked up in the application's startup folder. If it is missing, a
            // message is shown instead of opening help.
            string strFilePath = System.Windows.Forms.Application.StartupPath + @"\" + Common.D_HELP_FILE;
            if (System.IO.File.Exists(strFilePath))
            {
                Help.ShowHelp(this, strFilePath);
            }
            else
            {
                Common.DispMessage(414);
            }
        }

        //*** バージョン情報
        private void mnuHelpAbout_Click(object sender, System.EventArgs e)
        {
            FrmAbout AboutDlg = new FrmAbout();
            AboutDlg.ShowDialog();
        }

        #endregion
        #region "TOOL BAR"

        //*** コピー
        private void tb7_Copy_Click(object sender, System.EventArgs e)
        {
            // Each toolbar button forwards to the menu handler for the same command with the same
            // sender and event arguments, so both run identical code.
            mnuEditCopy_Click(sender, e);
        }

        //*** 貼り付け
        private void tb8_Paste_Click(object sender, System.EventArgs e)
        {
            mnuEditPaste_Click(sender, e);
        }

        //*** Insert
        private void tb5_InsertLine_Click(object sender, System.EventArgs e)
        {
            mnuEditInsertLine_Click(sender, e); 
        }

        //*** Delete
        private void tb6_DeleteLine_Click(object sender, System.EventArgs e)
        {
            mnuEditLineDelete_Click(sender, e); 
        }

        //*** 新規位置ファイル作成
        private void tb1_NewPos_Click(object sender, System.EventArgs e)
        {
            mnuNewPos_Click(sender, e);
        }

        //*** ファイルから位置データを開く
        private void tb2_OpenPos_Click(object sender, System.EventArgs e)
        {
            mnuOpenPos_Click(sender, e);
        }

        //*** 新規プログラムファイル作成
        private void tb3_NewPrg_Click(object sender, System.EventArgs e)
        {
            mnuNewPrg_Click(sender, e);
        }

        //*** ファイルからプログラムを開く
        private void tb4_OpenPrg_Click(object sender, System.EventArgs e)
        {
            mnuOpenPrg_Click(sender, e);
        }

        //*** 上書き保存
        private void tb3_Save_Click(object sender, System.EventArgs e)
        {
            mnuFileSave_Click(sender, e);
        }

        //*** 名前をつけて保存
        private void tb4_SaveAs_Click(object sender, System.EventArgs e)
        {
            mnuFileSaveAs_Click(sender, e);
        }

        private void tb9_ReadCtPos_Click(object sender, System.EventArgs e)
        {
            // The toolbar read button runs the full read position command, including the
            // unsaved-changes prompt and the device comparison.
            mnuReadPos_Click(sender, e);
        }

        private void tb9_ReadCtPrg_Click(object sender, System.EventArgs e)
        {
            // The toolbar read button runs the full program read command.
            mnuReadPrg_Click(sender, e);
        }

        #endregion
        #endregion
    }
}
