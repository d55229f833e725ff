/*
 * Event handlers for the parameter screen, plus the helpers that set button captions and enable
 * each axis's input controls. The per-axis actuator combo boxes pass a zero-based axis index to
 * ChangeActSize, ChangeActSpeed or ChangeActStroke. The Read/Open, Write/Save, Collation and Print
 * buttons each branch on rdoController: one path talks to the controller through m_pParent, the
 * other works with a parameter file. Before writing, collating or printing the screen's values,
 * the handlers run the same sequence: IsExistEmpty, then GetParamFromCtrl, then CheckParamValue,
 * and they stop with a message if either check fails. The handlers share state through m_nAxisNum
 * (the axis count in force), m_bSetData (which mutes the axis combo's confirmation), m_Parameter
 * and m_PrintInfo, and they update the global axis data in Common.
 */
using System;
using System.Windows.Forms;
using System.IO;//BinaryReader, BinaryWrite
using System.Diagnostics;//EventLogEntryType
using System.Collections;//ArrayList
using System.Runtime;
using System.Globalization;//NumberStyles


namespace SELNEFEN
{
    //外部参照クラス取得用クラス
    public partial class FrmParameter : Form
    {
        #region 専用クラス

        /// <summary>
        /// The fourth size combo passes index 3 because ChangeActSize takes a zero-based axis
        /// index, so combo N passes N-1.
        /// </summary>
        private void cmbActSize4_SelectedIndexChanged(object sender, EventArgs e)
        {
            //アクチュエータ4の内容を変更した時の処理
            ChangeActSize(3);

        }

        /// <summary>
        /// The speed combos follow the same zero-based mapping, so the first combo passes 0 to
        /// ChangeActSpeed.
        /// </summary>
        private void cmbActSpeed1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //アクチュエータ1の内容を変更した時の処理
            ChangeActSpeed(0);
        }

        private void cmbActSpeed2_SelectedIndexChanged(object sender, EventArgs e)
        {
            //アクチュエータ2の内容を変更した時の処理
            ChangeActSpeed(1);
        
        }

        private void cmbActSpeed3_SelectedIndexChanged(object sender, EventArgs e)
        {
            //アクチュエータ3の内容を変更した時の処理
            ChangeActSpeed(2);
        }

        private void cmbActSpeed4_SelectedIndexChanged(object sender, EventArgs e)
        {
            //アクチュエータ4の内容を変更した時の処理
            ChangeActSpeed(3);
        }

        /// <summary>
        /// The stroke combos use the same mapping, so combo 1 passes 0 to ChangeActStroke.
        /// </summary>
        private void cmbActStroke1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //アクチュエータ1の内容を変更した時の処理
            ChangeActStroke(0);
        }

        private void cmbActStroke2_SelectedIndexChanged(object sender, EventArgs e)
        {
            //アクチュエータ2の内容を変更した時の処理
            ChangeActStroke(1);
        }

        private void cmbActStroke3_SelectedIndexChanged(object sender, EventArgs e)
        {
            //アクチュエータ3の内容を変更した時の処理
            ChangeActStroke(2);
        }

        private void cmbActStroke4_SelectedIndexChanged(object sender, EventArgs e)
        {
            //アクチュエータ4の内容を変更した時の処理
            ChangeActStroke(3);
        }

        /// <summary>
        /// Gates the special fields (auto program, axis count, alarm clear, P-put write and the
        /// per-axis timers and soft limit) behind a warning dialog that appears only when the box
        /// is being ticked.
        /// </summary>
        private void chkSpecialParam_CheckedChanged(object sender, EventArgs e)
        {
            // Kept in a local variable because the No answer below overrides it, and the rest of
            // the handler must use the overridden value.
            bool Ctrl_status = chkSpecialParam.Checked;

            if (Ctrl_status)
            {
                string msgParam = "";

                // The warning is two resource strings joined with CRLF so they show on two lines.
                msgParam = msgParam + Common.GetResourceStr(671) + "\r\n";
                msgParam = msgParam + Common.GetResourceStr(672);

                // Choosing No clears the local flag and unticks the check box, so the special
                // fields below stay disabled.
                if (MessageBox.Show(msgParam, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    //処理を中断した場合の処理
                    Ctrl_status = false;
                    // Clearing Checked raises CheckedChanged again; that nested call sees false,
                    // skips the dialog and disables the controls before this outer call does the
                    // same.
                    chkSpecialParam.Checked = false;

                }

            }

            // Unticking skips the dialog entirely and disables these controls at once.
            txtAutoPrg.Enabled = Ctrl_status;
            cmbAxis.Enabled = Ctrl_status;
            pnlAlmClear.Enabled = Ctrl_status;
            pnlPputWrite.Enabled = Ctrl_status;

            // Walks every axis slot, but only slots below m_nAxisNum are touched; with m_nAxisNum
            // 2, only the controls suffixed 1 and 2 change, and higher slots keep the state
            // ChangeEnableAxis gave them.
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
            	// Controls.Find with true searches nested containers by Name, and the names carry
            	// a one-based axis suffix, hence i + 1.
            	var pcobj1 = this.Controls.Find("txtPgTimer" + (i + 1).ToString(), true);
            	var pcobj2 = this.Controls.Find("txtLsTimer" + (i + 1).ToString(), true);
            	var pcobj3 = this.Controls.Find("cmbSoftLimit" + (i + 1).ToString(), true);
            	
                if (i < m_nAxisNum)
                {
            		// Each lookup is checked for length, so an axis slot without that control is
            		// skipped instead of throwing.
            		if(0 < pcobj1.Length)
                    {
                        pcobj1[0].Enabled = Ctrl_status;
                    }
            		
            		if(0 < pcobj2.Length)
                    {
                        pcobj2[0].Enabled = Ctrl_status;
                    }
            		
            		if(0 < pcobj3.Length)
                    {
            			pcobj3[0].Enabled = Ctrl_status;
                    }
                }
            }

        }

        #endregion

        #region SetData関係

        /// <summary>
        /// m_bSetData is raised around programmatic SelectedIndex changes, so only a user's pick
        /// reaches the confirmation. On OK the zero-based index becomes the axis count; index 2
        /// gives 3 axes.
        /// </summary>
        private void cmbAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            //軸数を変更した時の処理

            if (!m_bSetData)
            {
                //手動設定した場合
                //パラメータの変更処理
                if (MessageBox.Show(Common.GetResourceStr(630), Application.ProductName,
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    //ＯＫの場合は軸設定を変更

                    m_nAxisNum = cmbAxis.SelectedIndex + 1;

                    // Re-runs the per-axis enable pass so that controls beyond the new count are
                    // greyed out.
                    ChangeEnableAxis(m_nAxisNum);

                }

            }
        }

        /// <summary>
        /// Runs on both check and uncheck, so the captions always follow whichever radio button is
        /// now selected.
        /// </summary>
        private void rdoController_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoController.Checked)
            {
                //コントローラー処理の場合

                //ボタンの表示設定
                SetButtonDisp(Common.ParamOpeObject.Controller);
            }
            else
            {
                //ファイル処理の場合

                //ボタンの表示設定
                SetButtonDisp(Common.ParamOpeObject.File);
            }
        }

        #endregion

        #region SelectButton

        /// <summary>
        /// Seeds the device selection dialog with the global axis list, reconciles the selected
        /// devices with the screen's axis count, then builds initial parameters by matching each
        /// device against the defaults returned by GetDefaultParam.
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            FrmDeviceSelect frmDevSel = new FrmDeviceSelect();

            // The dialog gets the global list object itself and the current global axis count as
            // its starting selection.
            frmDevSel.ArrInitAxis = Common.g_AxisDataList;
            frmDevSel.InitAxisNum = Common.g_SystemInfo.nAxisNum;

            if (frmDevSel.ShowDialog() == DialogResult.OK)
            {
                //OKの場合は初期化処理

                //選択された軸情報を取得
                System.Collections.ArrayList arrSelAxis = new System.Collections.ArrayList();
                System.Collections.ArrayList arrDefParam = new System.Collections.ArrayList();

                // GetDeviceData fills arrSelAxis with one DeviceData per chosen axis.
                frmDevSel.GetDeviceData(arrSelAxis);

                if (arrSelAxis.Count != m_nAxisNum)
                {
                    //パラメータと軸数が違う場合
                    //軸数を調整するか確認

                    string strMsg;

                    strMsg = Common.GetResourceStr(1151) + "\r\n" +
                             Common.GetResourceStr(1152);

                    // Yes keeps the selection as it is, and m_nAxisNum later takes its length. No
                    // trims or pads the selection to m_nAxisNum. With 2 axes on screen and 4
                    // selected, the last 2 are removed; with 4 on screen and 1 selected, 3 empty
                    // DeviceData entries are appended.
                    if (MessageBox.Show(strMsg, Application.ProductName,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        //No(軸数を合わせないで続行)の場合

                        int nSelNum = arrSelAxis.Count;
                        int i;

                        if (m_nAxisNum < arrSelAxis.Count)
                        {
                            //軸設定少なく場合
                            //最後の軸設定から削除

                            for (i = 0; i < (nSelNum - m_nAxisNum); i++)
                            {
                                // Each pass removes whatever entry is currently last, so the first
                                // selections survive.
                                arrSelAxis.RemoveAt((arrSelAxis.Count - 1));
                            }

                        }
                        else
                        {
                            //軸設定多い場合
                            //空の軸情報を作成
                            for (i = 0; i < (m_nAxisNum - nSelNum); i++)
                            {
                                arrSelAxis.Add(new Common.DeviceData());

                            }
                        }

                    }
                }

                //コントローラからデフォルトを取得
                Common.Parameter m_InitParam = new Common.Parameter();

                // When GetDefaultParam returns false, nothing on screen changes and m_nAxisNum
                // keeps its value.
                if (GetDefaultParam(arrDefParam))
                {
                    //デフォルトを取得できた場合
                    Common.Parameter pDefParam;

                    // The shared settings come from the first default only. nAxis starts at 0 and
                    // is incremented once per matched axis below.
                    if (arrDefParam.Count > 0)
                    {
                        //共通の設定は先頭のデフォルトから取得
                        pDefParam = (Common.Parameter)arrDefParam[0];
                        m_InitParam.nAutoPrg = pDefParam.nAutoPrg;
                        m_InitParam.nAxis = 0;
                        m_InitParam.nEMGLogic = pDefParam.nEMGLogic;
                        m_InitParam.nAlarmClear = pDefParam.nAlarmClear;
                        m_InitParam.nPputWrite = pDefParam.nPputWrite;
                    }

                    //軸番号順に選択データと比較し初期値を取得
                    for (int i = 0; i < arrSelAxis.Count; i++)
                    {
                        bool bFind = false;
                        Common.DeviceData pDev = (Common.DeviceData)arrSelAxis[i];

                        for (int j = 0; j < arrDefParam.Count; j++)
                        {
                            pDefParam = (Common.Parameter)arrDefParam[j];

                            // A default with no detail entries can never match and is skipped.
                            if (pDefParam.arrDetail.Count > 0)
                            {
                                Common.DetailParam pDetail = new Common.DetailParam();
                                // The detail added is a fresh DetailParam filled through Copy, not
                                // the element of pDefParam.arrDetail itself; nPgFunc is then set
                                // on this new object.
                                pDetail.Copy((Common.DetailParam)pDefParam.arrDetail[0]);

                                if (pDetail.nActuatorSize == pDev.nDevSize &&
                                    pDetail.nActuatorSpeed == pDev.nDevSpeed &&
                                    pDetail.nActuatorStroke == pDev.nDevStroke)
                                {
                                    //同一の軸設定があった場合

                                    if (pDev.nWithPG == 1)
                                    {
                                        //PG機能付の場合は機能の設定をONにする
                                        pDetail.nPgFunc = 1;
                                    }

                                    // Only matched axes are appended, so a gap shifts later axes
                                    // down. If axis 2 of 3 has no match, arrDetail holds axes 1
                                    // and 3 at positions 0 and 1, and nAxis is 2.
                                    m_InitParam.arrDetail.Add(pDetail);
                                    m_InitParam.nAxis++;
                                    bFind = true;
                                    break;
                                }
                            }
                        }

                        // The message shows the one-based axis number, while ClearCtrl receives
                        // the zero-based index of the axis that had no match.
                        if (!bFind)
                        {
                            //同一の軸設定が無い場合はメッセージを出して表示を消去
                            MessageBox.Show((i + 1).ToString() + Common.GetResourceStr(593) + " : " + Common.GetResourceStr(3209), Application.ProductName);
                            ClearCtrl(i);
                        }
                    }

                    // The controls are loaded only when at least one axis matched; otherwise the
                    // only change on screen is the cleared axes.
                    if (m_InitParam.arrDetail.Count > 0)
                    {
                        //初期パラメータをｺﾝﾄﾛｰﾙに表示
                        SetParamToCtrl(m_InitParam);
                    }

                    // The axis count follows the adjusted selection length, not m_InitParam.nAxis,
                    // so unmatched axes still count as configured.
                    m_nAxisNum = arrSelAxis.Count;
                    //コントローラの設定可能軸情報を変更
                    ChangeEnableAxis(m_nAxisNum);

                }

            }

        }

        /// <summary>
        /// The controller path may first save the screen, then adopts the controller's axis count,
        /// syncs device info with an open position monitor, and reads the parameters. The file path
        /// loads m_Parameter from a file.
        /// </summary>
        private void btnReadOpen_Click(object sender, EventArgs e)
        {
            if (rdoController.Checked)
            {
                //コントローラ側から読込む場合
                Common.Parameter vReadParam;
                string strMsg;

                // IsExistEmpty is given a throwaway list; the save prompt appears only when every
                // field is filled. Yes validates and saves, No reads without saving, and Cancel
                // abandons the read.
                if (!IsExistEmpty(new System.Collections.ArrayList()))
                {
                    //画面の内容を保存するか確認
                    switch (MessageBox.Show(Common.GetResourceStr(355), Application.ProductName,
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                    {
                        case DialogResult.Yes:
                            vReadParam = new Common.Parameter();
                            System.Collections.ArrayList arrErrList = new System.Collections.ArrayList();

                            GetParamFromCtrl(vReadParam);

                            // A failed validation lists the errors and returns, so the controller
                            // read never happens on that path.
                            if (CheckParamValue(vReadParam, arrErrList))
                            {
                                SaveParamData(vReadParam);
                            }
                            else
                            {
                                //パラメータチェックが失敗した場合
                                strMsg = Common.GetResourceStr(9) + "\r\n" + Common.GetResourceStr(10) + "\r\n\r\n";

                                foreach (string errMsg in arrErrList)
                                {
                                    strMsg = strMsg + errMsg + "\r\n";
                                }

                                MessageBox.Show(strMsg, Application.ProductName);
                                return;
                            }
                            break;

                        case DialogResult.No:
                            break;

                        case DialogResult.Cancel:
                            return;
                    }
                }

                int nEnaAxisNum = 0;

                // When GetEnableAxisNum returns false, the read stops silently.
                if (m_pParent.GetEnableAxisNum(out nEnaAxisNum))
                {
                    // The screen takes the controller's enabled axis count before anything else is
                    // compared or read.
                    m_nAxisNum = nEnaAxisNum;
                    ChangeEnableAxis(m_nAxisNum);

                    bool bActOpen = false;
                    // GetPositionFrm reports through bActOpen whether the position monitor is
                    // open; the device comparison runs only then.
                    FrmPosition frmPos = m_pParent.GetPositionFrm(out bActOpen);

                    if (bActOpen)
                    {
                        //位置モニタ画面が開いている場合は軸情報を比較
                        System.Collections.ArrayList arrDevInfo = new System.Collections.ArrayList();
                        bool bDiffer = false;

                        // A false return from GetDeviceInfo aborts the read. Otherwise a different
                        // axis count marks a difference at once; with equal counts, axes are
                        // compared in order and the first Compare failure stops the loop.
                        if (m_pParent.GetDeviceInfo(arrDevInfo, m_nAxisNum))
                        {
                            if (Common.g_SystemInfo.nAxisNum == m_nAxisNum)
                            {
                                for (int i = 0; i < Common.g_SystemInfo.nAxisNum; i++)
                                {
                                    Common.DeviceData pCurDev = (Common.DeviceData)Common.g_AxisDataList[i];
                                    Common.DeviceData pCtrlDev = (Common.DeviceData)arrDevInfo[i];

                                    if (!pCurDev.Compare(pCtrlDev))
                                    {
                                        bDiffer = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                bDiffer = true;
                            }
                        }
                        else
                        {
                            return;
                        }

                        if (bDiffer)
                        {
                            //軸情報が違う場合は更新するか確認
                            strMsg = Common.GetResourceStr(357) + "\r\n" + Common.GetResourceStr(358);

                            // OK replaces the global axis count and list. ArrayList.Clone is
                            // shallow, so the global list and arrDevInfo share the same DeviceData
                            // objects. The monitor is then refreshed. Cancel aborts the read.
                            if (MessageBox.Show(strMsg, Application.ProductName,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                            {
                                Common.g_SystemInfo.nAxisNum = m_nAxisNum;
                                Common.g_AxisDataList = (System.Collections.ArrayList)arrDevInfo.Clone();
                                frmPos.UpdateDevice();
                                frmPos.UpdatePosData();
                            }
                            else
                            {
                                return;
                            }
                        }
                    }

                    vReadParam = new Common.Parameter();

                    // Controls are loaded only when ReadParameter succeeds and returns at least
                    // one axis detail.
                    if (m_pParent.ReadParameter(m_nAxisNum, vReadParam))
                    {
                        if (vReadParam.arrDetail.Count > 0)
                        {
                            SetParamToCtrl(vReadParam);
                        }
                    }
                }

            }
            else
            {
                //ファイルから読込む時の処理
                if (ReadParamFile(m_Parameter))
                {
                    // m_nAxisNum is held at 0 while SetParamToCtrl runs, and is set from the
                    // file's nAxis only afterwards.
                    m_nAxisNum = 0;
                    SetParamToCtrl(m_Parameter);
                    m_nAxisNum = (int)(m_Parameter.nAxis);
                    ChangeEnableAxis(m_nAxisNum);
                }
            }
        }

        #endregion

        #region WriteSave/Collation

        /// <summary>
        /// Validates the screen, then either writes to the controller through a fixed sequence of
        /// checks or saves to a file. Each controller step that returns false ends the handler at
        /// that point.
        /// </summary>
        private void btnWriteSave_Click(object sender, EventArgs e)
        {
            FrmSelectSetting frmSelect;
            //書込または保存ボタンを押した時の処理
            //現在の画面情報をパラメータ情報にコピー
            //check ParamValue

            //1.画面上にある項目をパラメータ構造体へ代入
            //2.NULLチェック(OK)
            //3.チェックマーク(OK)

            System.Collections.ArrayList arrErrList = new System.Collections.ArrayList();
            arrErrList.Clear();

            // IsExistEmpty adds an entry for each empty field to arrErrList, and the message lists
            // them one per line after the two header strings.
            if (IsExistEmpty(arrErrList))
            {
                //入力項目に欠けがある場合
                string strMsgEmpty;

                strMsgEmpty = Common.GetResourceStr(7) + "\r\n" + Common.GetResourceStr(8) + "\r\n\r\n";

                foreach (string errCtrl in arrErrList)
                {
                    strMsgEmpty = strMsgEmpty + errCtrl + "\r\n";

                }

                MessageBox.Show(strMsgEmpty, Application.ProductName);

            }
            else
            {
                //入力項目に全て入力されている場合

                //パラメータ情報取得
                Common.Parameter m_WriteParamWork = new Common.Parameter();

                // The values to write are taken from the screen into a fresh Parameter each time
                // the button is pressed.
                GetParamFromCtrl(m_WriteParamWork);

                // Cleared so validation errors are not mixed with entries from the empty-field
                // check.
                arrErrList.Clear();

                if (CheckParamValue(m_WriteParamWork, arrErrList))
                {
                    //入力値のチェックが成功した場合//エラー項目無し
                    if (rdoController.Checked)
                    {
                        //コントローラーに書込む

                        if (MessageBox.Show(Common.GetResourceStr(470), Application.ProductName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            //実行中のタスクが無いか確認
                            int nExecCount = 0;
                            bool bChangeMode = false;

                            // A nonzero running-task count blocks the write with a message. A
                            // failed query returns without one.
                            if (m_pParent.ReadExecTaskNum(out nExecCount))
                            {
                                //チェック成功
                                if (nExecCount != 0)
                                {
                                    //実行中なら実行しない
                                    string strMsgConfirm;

                                    strMsgConfirm = Common.GetResourceStr(451) + "\r\n\r\n" +
                                                    Common.GetResourceStr(452);


                                    MessageBox.Show(strMsgConfirm, Application.ProductName);

                                    return;
                                }
                            }
                            else
                            {
                                //チェック失敗
                                return;
                            }

                            //システム設定値読込み
                            if (!m_pParent.ReadSystemParam(Common.g_SystemParam))
                            {
                                return;
                            }

                            //軸設定確認メッセージ
                            int nEnaCtrlAxisNum = 0;
                            if (m_pParent.GetEnableAxisNum(out nEnaCtrlAxisNum))
                            {
                                //設定軸数チェック成功

                                if (nEnaCtrlAxisNum != m_nAxisNum)
                                {
                                    //教示パネル上の軸数設定とコントローラ側の設定軸数が違う場合
                                    //設定軸数を合わせるか確認

                                    frmSelect = new FrmSelectSetting();
                                    if (frmSelect.ShowDialog() == DialogResult.OK)
                                    {
                                        //選択された場合
                                        if (frmSelect.rdoPcSoft.Checked)
                                        {
                                            //合わせる場合
                                            //設定軸情報を書込み
                                            if (!m_pParent.WriteEnableAxisNum(m_nAxisNum))
                                            {
                                                return;

                                            }

                                            //設定変更フラグをON
                                            bChangeMode = true;

                                        }
                                        else
                                        {
                                            //コントローラの設定値に合わせる場合

                                            m_nAxisNum = nEnaCtrlAxisNum;
                                            //コントローラの設定可能軸情報を変更
                                            ChangeEnableAxis(m_nAxisNum);
                                            //画面の軸数も合わせ、書込むパラメータを取り直す
                                            m_bSetData = true;
                                            cmbAxis.SelectedIndex = m_nAxisNum - 1;
                                            m_bSetData = false;
                                            GetParamFromCtrl(m_WriteParamWork);

                                        }

                                    }
                                    else
                                    {
                                        //呼出し元で'NO'が押された場合は終了
                                        return;
                                    }

                                }
                            }

                            //接続軸確認メッセージ
                            int nExistAxis = 1;
                            // When fewer axes are connected than configured, the user may continue
                            // or stop; nExistAxis starts at 1 and is replaced only by a successful
                            // query.
                            if (m_pParent.GetCtrlEnableAxisNum(out nExistAxis))
                            {
                                //接続軸数チェック成功

                                if (nExistAxis < m_nAxisNum)
                                {
                                    //用意されている軸より少ない場合
                                    //続行するか確認

                                    string strMsg = Common.GetResourceStr(631) + "\r\n" +
                                                    Common.GetResourceStr(632) + "\r\n" +
                                                    Common.GetResourceStr(633);


                                    if (MessageBox.Show(strMsg, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {
                                        return;

                                    }

                                }
                            }

                            //軸動作中か確認
                            bool bAxisPause = false;

                            // A true bAxisPause is treated as axes in motion: message 424 is shown
                            // and nothing is written.
                            if (m_pParent.IsAxisMove(nEnaCtrlAxisNum, out bAxisPause))
                            {
                                //動作中確認成功
                                if (!bAxisPause)
                                {
                                    //動作中では無い場合
                                    //モードをチェック(before)
                                    if (!m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Check, m_nAxisNum))
                                    {
                                        //設定失敗の場合
                                        return;

                                    }

                                    if (!m_pParent.WriteParameter(m_nAxisNum, m_WriteParamWork, Common.g_SystemParam))
                                    {
                                        //書込失敗の場合
                                        return;
                                    }

                                    //モードをチェック(after)
                                    if (!m_pParent.ChangeMode(Common.JogMode.Disable, Common.IoMode.Normal, m_nAxisNum))
                                    {
                                        //設定失敗の場合
                                        return;
                                    }

                                }
                                else
                                {
                                    //動作中の場合
                                    //'動作中メッセージ'
                                    Common.DispMessage(424);
                                    return;
                                }
                            }
                            else
                            {
                                //動作中確認失敗
                                return;
                            }

                            //設定を反映するか確認
                            if (MessageBox.Show(Common.GetResourceStr(685), Application.ProductName,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                //設定デバイスデータと現在の軸情報を分ける
                                SetParamToDeviceData(m_WriteParamWork, Common.g_AxisDataList, out Common.g_SystemInfo.nAxisNum);

                                bool bActOpen = false;
                                FrmPosition frmPos = m_pParent.GetPositionFrm(out bActOpen);
                                //位置モニタ画面の更新があれば実行
                                if (bActOpen)
                                {
                                    frmPos.UpdateDevice();
                                    frmPos.UpdatePosData();
                                }

                            }

                            //変更する場合は終了
                            if (bChangeMode == true)
                            {
                                //完了メッセージ
                                Common.DispMessage(3202);

                            }


                        }//?メッセージ確認OK

                    }
                    else
                    {
                        //コントローラでない場合
                        //ファイルに保存する
                        SaveParamData(m_WriteParamWork);
                    }

                }
                else
                {
                    //パラメータチェックが失敗した場合
                    string strMsgCheck = "";

                    // Same layout as the empty-field message, but with the validation header
                    // strings 9 and 10.
                    strMsgCheck = Common.GetResourceStr(9) + "\r\n" + Common.GetResourceStr(10) + "\r\n\r\n";

                    foreach (string errMsg in arrErrList)
                    {
                        strMsgCheck = strMsgCheck + errMsg + "\r\n";
                    }

                    MessageBox.Show(strMsgCheck, Application.ProductName);


                }

            }

        }

        /// <summary>
        /// Validates the screen the same way as the write button, then compares its values with the
        /// controller's parameters or a file's, using CollationParam, which puts mismatch
        /// descriptions into arrErrList.
        /// </summary>
        private void btnCollation_Click(object sender, EventArgs e)
        {
            //照合ボタンを押した時の処理
            //check ParamValue

            //1.画面上にある項目をパラメータ構造体へ代入
            //2.NULLチェック(OK)
            //3.チェックマーク(OK)

            System.Collections.ArrayList arrErrList = new System.Collections.ArrayList();
            arrErrList.Clear();

            if (IsExistEmpty(arrErrList))
            {
                //入力項目に欠けがある場合
                string strMsgEmpty;

                strMsgEmpty = Common.GetResourceStr(7) + "\r\n" + Common.GetResourceStr(8) + "\r\n\r\n";

                foreach (string errCtrl in arrErrList)
                {
                    strMsgEmpty = strMsgEmpty + errCtrl + "\r\n";
                }

                MessageBox.Show(strMsgEmpty, Application.ProductName);

            }
            else
            {
                //入力項目に全て入力されている場合

                //パラメータ情報取得
                Common.Parameter m_CollationParam = new Common.Parameter();

                GetParamFromCtrl(m_CollationParam);

                arrErrList.Clear();
                
                if (CheckParamValue(m_CollationParam, arrErrList))
                {
                    //入力値のチェックが成功
                    if (rdoController.Checked)
                    {
                        //コントローラと照合する場合
                        int nEnaAxisNum = 0;

                        // The controller is read with its own enabled axis count, not m_nAxisNum,
                        // so a count difference is left to CollationParam.
                        if (m_pParent.GetEnableAxisNum(out nEnaAxisNum))
                        {
                            //設定軸数取得成功
                            Common.Parameter vEnaParam = new Common.Parameter();

                            if (m_pParent.ReadParameter(nEnaAxisNum, vEnaParam))
                            {
                                //パラメータ取得成功

                                if (CollationParam(m_CollationParam, vEnaParam, arrErrList))
                                {
                                    //照合成功
                                    Common.DispMessage(826);

                                }
                                else
                                {
                                    //照合が失敗した場合(メッセージ表示)
                                    string strMsg = Common.GetResourceStr(823) + "\r\n\r\n";

                                    foreach (string errMsg in arrErrList)
                                    {
                                        strMsg = strMsg + errMsg + "\r\n";
                                    }

                                    MessageBox.Show(strMsg, Application.ProductName);

                                }

                            }
                            else
                            {
                                //ﾊﾟﾗﾒｰﾀ取得失敗
                                return;
                            }

                        }
                        else
                        {
                            //取得失敗の場合
                            return;
                        }

                    }
                    else
                    {
                        //ﾌｧｲﾙを読込み照合する場合

                        Common.Parameter vFileParam = new Common.Parameter();

                        //照合不一致情報用Arrayを初期化
                        arrErrList.Clear();

                        // When ReadParamFile returns false, this handler shows nothing further.
                        if (ReadParamFile(vFileParam))
                        {
                            //読込み成功
                            if (CollationParam(m_CollationParam, vFileParam, arrErrList))
                            {
                                //照合成功した場合
                                Common.DispMessage(826);

                            }
                            else
                            {
                                //照合失敗した場合(メッセージ表示)
                                string strMsg = Common.GetResourceStr(823) + "\r\n\r\n";

                                foreach (string errMsg in arrErrList)
                                {
                                    strMsg = strMsg + errMsg + "\r\n";
                                }

                                MessageBox.Show(strMsg, Application.ProductName);

                            }

                        }

                    }

                }
                else
                {
                    //パラメータチェック失敗した場合
                    string strMsgCheck;

                    strMsgCheck = Common.GetResourceStr(9) + "\r\n" + Common.GetResourceStr(10) + "\r\n\r\n";

                    foreach (string errMsg in arrErrList)
                    {
                        strMsgCheck = strMsgCheck + errMsg + "\r\n";
                    }

                    MessageBox.Show(strMsgCheck, Application.ProductName);

                }

            }

        }

        #endregion

        #region Print関係

        /// <summary>
        /// The controller path prints the validated screen values; the file path prints a parameter
        /// file without validating the screen.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            //印刷ボタンを押した時の処理

            if (rdoController.Checked)
            {
                //コントローラ側を印刷使用とした場合
                System.Collections.ArrayList arrErrList = new System.Collections.ArrayList();
                arrErrList.Clear();

                if (IsExistEmpty(arrErrList))
                {
                    //入力項目に欠けがある場合
                    string strMsgEmpty;

                    strMsgEmpty = Common.GetResourceStr(7) + "\r\n" + Common.GetResourceStr(8) + "\r\n\r\n";

                    foreach (string errCtrl in arrErrList)
                    {
                        strMsgEmpty = strMsgEmpty + errCtrl + "\r\n";
                    }

                    MessageBox.Show(strMsgEmpty, Application.ProductName);
                }
                else
                {
                    //入力項目に全て入力されている場合

                    //パラメータ情報取得
                    Common.Parameter m_PrintParam = new Common.Parameter();
                    GetParamFromCtrl(m_PrintParam);

                    arrErrList.Clear();

                    if (CheckParamValue(m_PrintParam, arrErrList))
                    {
                        //入力値のチェックが成功

                        //'印刷メッセージ
                        if (Common.DispMessage(684, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            //OKの場合は印刷する

                            m_PrintInfo.Parameter = m_PrintParam;
                            // An empty strFile marks a print of screen values here; the file path
                            // sets FormSeriesName instead.
                            m_PrintInfo.strFile = "";

                            if (printDialog.ShowDialog() == DialogResult.OK)
                            {
                                printDialog.Document.Print();
                            }

                        }
                    }
                    else
                    {
                        //パラメータチェックが失敗した場合
                        string strMsgCheck = "";

                        strMsgCheck = Common.GetResourceStr(9) + "\r\n" + Common.GetResourceStr(10) + "\r\n\r\n";

                        foreach (string errMsg in arrErrList)
                        {
                            strMsgCheck = strMsgCheck + errMsg + "\r\n";
                        }

                        MessageBox.Show(strMsgCheck, Application.ProductName);

                    }

                }

            }
            else
            {
                //ファイルを指定して印刷する場合
                Common.Parameter m_PrintParam = new Common.Parameter();
				string FormSeriesName = "";
                // The file path asks message 682 first and reads the file only after OK.
                if (Common.DispMessage(682, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    //OKの場合は印刷する

                    if (ReadParamFile(m_PrintParam))
                    {
                        m_PrintInfo.Parameter = m_PrintParam;
                        m_PrintInfo.strFile = FormSeriesName;

                        if (printDialog.ShowDialog() == DialogResult.OK)
                        {
                            printDialog.Document.Print();
                        }

                    }

                }

            }

        }


        #endregion


        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it, and the caller receives
        /// OK.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //画面を閉じる時の処理

            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Sets the Read/Open and Write/Save captions from resource strings for the selected
        /// target; any other enum value leaves the captions unchanged.
        /// </summary>
        public void SetButtonDisp(Common.ParamOpeObject p_Object)
        {
            //画面のﾎﾞﾀﾝの名称を設定する処理
            switch (p_Object)
            {
                case Common.ParamOpeObject.Controller:
                    btnReadOpen.Text = Common.GetResourceStr(984);
                    btnWriteSave.Text = Common.GetResourceStr(985);
                    break;

                case Common.ParamOpeObject.File:
                    btnReadOpen.Text = Common.GetResourceStr(981);
                    btnWriteSave.Text = Common.GetResourceStr(982);
                    break;

                default:
                    break;

            }
        }

        /// <summary>
        /// Enables every per-axis control whose slot index is below p_nAxisNum and disables the
        /// rest. With p_nAxisNum 2, the controls suffixed 1 and 2 are enabled and all higher slots
        /// are disabled.
        /// </summary>
        public void ChangeEnableAxis(int p_nAxisNum)
        {
            //軸数を変更した時の軸設定
            //軸数で設定できる軸数を変更

            bool bEnable = true;

            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
            	var pcobj1 = this.Controls.Find("txtOffset" + (i + 1).ToString(), true);
            	var pcobj2 = this.Controls.Find("txtPush" + (i + 1).ToString(), true);
            	var pcobj3 = this.Controls.Find("txtVel" + (i + 1).ToString(), true);
            	var pcobj4 = this.Controls.Find("txtOfsVel" + (i + 1).ToString(), true);
            	var pcobj5 = this.Controls.Find("txtPushVel" + (i + 1).ToString(), true);
            	var pcobj6 = this.Controls.Find("txtSeq" + (i + 1).ToString(), true);
            	var pcobj7 = this.Controls.Find("txtStroke" + (i + 1).ToString(), true);
            	var pcobj8 = this.Controls.Find("txtLead" + (i + 1).ToString(), true);
            	var pcobj9 = this.Controls.Find("txtPulse" + (i + 1).ToString(), true);
            	var pcobj10 = this.Controls.Find("txtJogVel" + (i + 1).ToString(), true);
            	var pcobj11 = this.Controls.Find("cmbAutoDrive" + (i + 1).ToString(), true);
            	var pcobj12 = this.Controls.Find("cmbType" + (i + 1).ToString(), true);
            	var pcobj13 = this.Controls.Find("cmbActSize" + (i + 1).ToString(), true);
            	var pcobj14 = this.Controls.Find("cmbActSpeed" + (i + 1).ToString(), true);
            	var pcobj15 = this.Controls.Find("cmbActStroke" + (i + 1).ToString(), true);
            	var pcobj16 = this.Controls.Find("chkWideSlider" + (i + 1).ToString(), true);
            	var pcobj17 = this.Controls.Find("cmbFunction" + (i + 1).ToString(), true);
            	var pcobj18 = this.Controls.Find("txtAlarm" + (i + 1).ToString(), true);
            	var pcobj19 = this.Controls.Find("txtInpWID" + (i + 1).ToString(), true);
            	var pcobj20 = this.Controls.Find("txtHoldTime" + (i + 1).ToString(), true);
            	var pcobj21 = this.Controls.Find("txtPgTimer" + (i + 1).ToString(), true);
            	var pcobj22 = this.Controls.Find("txtLsTimer" + (i + 1).ToString(), true);
            	var pcobj23 = this.Controls.Find("cmbSoftLimit" + (i + 1).ToString(), true);

                if (i < p_nAxisNum)
                {
                    //軸数内の場合
                    bEnable = true;

                }
                else
                {
                    //軸数外の場合
                    bEnable = false;

                }

                // These twenty lookups are indexed without a length check, so each named control
                // must exist for every slot up to Common.D_MAX_AXIS_NUM, or an
                // IndexOutOfRangeException is thrown.
                pcobj1[0].Enabled = bEnable;
                pcobj2[0].Enabled = bEnable;
                pcobj3[0].Enabled = bEnable;
                pcobj4[0].Enabled = bEnable;
                pcobj5[0].Enabled = bEnable;
                pcobj6[0].Enabled = bEnable;
                pcobj7[0].Enabled = bEnable;
                pcobj8[0].Enabled = bEnable;
                pcobj9[0].Enabled = bEnable;
                pcobj10[0].Enabled = bEnable;
                pcobj11[0].Enabled = bEnable;
                pcobj12[0].Enabled = bEnable;
                pcobj13[0].Enabled = bEnable;
                pcobj14[0].Enabled = bEnable;
                pcobj15[0].Enabled = bEnable;
                pcobj16[0].Enabled = bEnable;
                pcobj17[0].Enabled = bEnable;
                pcobj18[0].Enabled = bEnable;
                pcobj19[0].Enabled = bEnable;
                pcobj20[0].Enabled = bEnable;

                // The timer and soft-limit controls change only while special parameters are
                // enabled; otherwise they keep the disabled state set by the special-parameter
                // check box handler.
                if (chkSpecialParam.Checked)
                {
                    //特殊設定を設定可能にしている場合
                    if(pcobj21.Length > 0)
                    {
                        pcobj21[0].Enabled = bEnable;
                    }

                    if(pcobj22.Length > 0)
                    {
                        pcobj22[0].Enabled = bEnable;
                    }

                    if(pcobj23.Length > 0)
                    {
                        pcobj23[0].Enabled = bEnable;
                    }

                }
            }

        }


    }
}
