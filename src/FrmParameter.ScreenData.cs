/*
 * Loads, shows and transfers the per-axis parameter set of the parameter form. GetDefaultParam
 * builds one Common.Parameter per axis from a Shift-JIS standard file, then copies values from a
 * second, common file onto every axis it built. SetParamToCtrl writes a Parameter into per-axis
 * controls found by name plus a one-based axis suffix, and GetParamFromCtrl reads them back,
 * converting stroke between pulses and millimetres with the axis lead and pulse count. Both share
 * m_nEMGLogic, and SetParamToCtrl and ClearCtrl raise m_bSetData while they write controls.
 * SetParamToDeviceData turns each axis' actuator code into a device name that the parent resolves,
 * and ReadParamFile picks a file through a dialog.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SELNEFEN
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// デフォルトパラメータを取得
        /// </summary>
        /// <param name="p_arrParam">ArrayList:パラメータ一時格納</param>
        /// <returns>bool:true=正常取得、false=異常</returns>
        public bool GetDefaultParam(ArrayList p_arrParam)
        {
            // Reads two files from the application's startup folder and fills p_arrParam with one
            // Parameter per axis, each holding a single DetailParam. The do/while(false) block
            // lets any check leave with break, which skips the final bRet = true. A missing file,
            // an empty file or a bad header therefore returns false after a message. The list is
            // cleared first, so on false it still holds whatever axes were read before the failing
            // step.
            bool bRet = false;
            string[] data;
            int nAxisCnt;
            int i;
            Common.Parameter param;
            Common.DetailParam dParam;
            string strSize;
            string strSpeed;
            int nStroke;
            string strSpeedStr;
            StreamReader sr;

            p_arrParam.Clear();

            do
            {
                // デフォルトファイル読込
                string strDefPath = Application.StartupPath + "\\" + Common.D_DEFAULT_PARAM_FILE;
                if (File.Exists(strDefPath))
                {
                    // The reader is opened before the try, so the finally below closes it on every
                    // way out of the try, including the break statements, which run finally before
                    // leaving the loop.
                    sr = new StreamReader(strDefPath, Encoding.GetEncoding("shift_jis")); // Shift-JISで読込
                    try
                    {
                        // Peek returns -1 when the file has no characters, which counts as an
                        // unreadable file and ends the method with false.
                        if (sr.Peek() < 0)
                        {
                            Common.DispMessage(26);
                            break;
                        }
                        string strLine = sr.ReadLine();
                        // Quotes are stripped before splitting, so a field written as "12" becomes
                        // 12; a comma inside quotes still splits the field.
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');

                        // ファイルヘッダチェック
                        if (!((data[0] == Common.D_KIND_NAME || data[0] == Common.D_OLD_KIND_NAME1 || data[0] == Common.D_OLD_KIND_NAME2) && data[1] == "XA-STDPRM"))
                        {
                            Common.DispMessage(26);
                            break;
                        }

                        // 軸数取得
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        // The first field of the second line is the number of axis lines that
                        // follow; a non-numeric value throws and is reported by the catch.
                        nAxisCnt = Convert.ToInt32(data[0]);

                        // 軸毎のパラメータ
                        for (i = 0; (i < nAxisCnt) && (sr.Peek() > 0); i++)
                        {
                            // 新規作成
                            param = new Common.Parameter();
                            // The loop stops after nAxisCnt lines or once Peek no longer returns a
                            // positive character, so a short file yields fewer axes than announced
                            // without an error. Field 0 of each axis line is not read; fields 1 to
                            // 11 are numbers and field 12 is the actuator code.
                            dParam = new Common.DetailParam();
                            strLine = sr.ReadLine();
                            strLine = strLine.Replace("\"", "");
                            data = strLine.Split(',');

                            // 各パラメータ情報取得
                            dParam.nHomeOffset = Convert.ToInt64(data[1]);
                            dParam.nHomePush = Convert.ToInt64(data[2]);
                            dParam.nHomeVel = Convert.ToInt64(data[3]);
                            dParam.nHomeOfsVel = Convert.ToInt64(data[4]);
                            dParam.nHomePushVel = Convert.ToInt64(data[5]);
                            dParam.nHomeSeq = Convert.ToInt64(data[6]);
                            dParam.nAxisStroke = Convert.ToInt64(data[7]);
                            dParam.nAxisLead = Convert.ToInt64(data[8]);
                            dParam.nAxisPulse = Convert.ToInt64(data[9]);
                            dParam.nAxisJogVel = Convert.ToInt64(data[10]);
                            dParam.nAxisAutoDrv = Convert.ToInt64(data[11]);
                            dParam.strAxisActuator = data[12];
                            // The actuator code is cut by position: characters 0 to 2 are the
                            // size, character 3 is the speed and characters 4 to 6 are a
                            // three-digit stroke. For example, "SSSV100" gives size "SSS", speed
                            // "V" and stroke 100; a code shorter than seven characters throws
                            // here.
                            strSize = dParam.strAxisActuator.Substring(0, 3);
                            strSpeed = dParam.strAxisActuator.Substring(3, 1);
                            nStroke = Convert.ToInt32(dParam.strAxisActuator.Substring(4, 3));
                            strSpeedStr = "";
                            // The parent turns the pieces into list indexes in this order because
                            // the speed index is looked up with the size index, and the stroke
                            // index is looked up with both.
                            dParam.nActuatorSize = m_pParent.SizeStrToSizeIdx(strSize);
                            dParam.nActuatorSpeed = m_pParent.ReverseSpeedValue(dParam.nActuatorSize, strSpeed, out strSpeedStr);
                            dParam.nActuatorStroke = m_pParent.StrokeStrToStrokeIdx(dParam.nActuatorSize, dParam.nActuatorSpeed, nStroke);
                            // Each axis gets its own Parameter with exactly one detail entry,
                            // which the common-file pass relies on when it reads arrDetail[0].
                            param.arrDetail.Add(dParam);
                            p_arrParam.Add(param);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception while reading is shown in a message box and execution
                        // continues after the finally, so an error in the axis lines does not by
                        // itself make the method return false.
                        MessageBox.Show(ex.Message, Application.ProductName);
                    }
                    finally
                    {
                        sr.Close();
                    }
                }
                else
                {
                    Common.DispMessage(26);
                    break;
                }

                // デフォルトファイル読込
                strDefPath = Application.StartupPath + "\\" + Common.D_COMMON_PARAM_FILE;
                // The common file is read only after the axis file passed its checks, because its
                // values are copied onto the axes already in p_arrParam.
                if (File.Exists(strDefPath))
                {
                    try
                    {
                        sr = new StreamReader(strDefPath, Encoding.GetEncoding("shift_jis")); // Shift-JISで読込
                        if (sr.Peek() < 0)
                        {
                            // An empty common file shows message 27 and returns false, but
                            // p_arrParam keeps the axes read from the first file.
                            Common.DispMessage(27);
                            break;
                        }
                        string strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');

                        // ファイルヘッダチェック
                        if (!((data[0] == Common.D_KIND_NAME || data[0] == Common.D_OLD_KIND_NAME1 || data[0] == Common.D_OLD_KIND_NAME2) && data[1] == "XA-CMNPRM"))
                        {
                            // The header must carry one of the same three kind names, with the
                            // common-parameter tag in place of the standard one.
                            Common.DispMessage(27);
                            break;
                        }

                        // 共通データ
                        param = new Common.Parameter();
                        dParam = new Common.DetailParam();
                        // ReadLine returns null once the file is exhausted, so a file with fewer
                        // than 23 data lines fails in Replace with a NullReferenceException, which
                        // the catch reports.
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        // param and dParam here only carry the shared values to the copy loop
                        // below; neither is added to p_arrParam.
                        dParam.nPgAlarm = Convert.ToInt64(data[1]);
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        dParam.nInpWid = Convert.ToInt64(data[1]);
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        dParam.nHoldTime = Convert.ToInt64(data[1]);
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        // nAutoPrg, nEMGLogic, nAlarmClear and nPputWrite are Parameter fields,
                        // while the other shared values belong to DetailParam, so the values are
                        // split across the two holders.
                        param.nAutoPrg = Convert.ToInt64(data[1]);
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        dParam.nPgTimer = Convert.ToInt64(data[1]);
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        dParam.nLsTimer = Convert.ToInt64(data[1]);
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        dParam.nSoftLimit = Convert.ToInt64(data[1]);
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        param.nEMGLogic = Convert.ToInt64(data[1]);
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        param.nAlarmClear = Convert.ToInt64(data[1]);
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        strLine = sr.ReadLine();
                        strLine = strLine.Replace("\"", "");
                        data = strLine.Split(',');
                        param.nPputWrite = Convert.ToInt64(data[1]);

                        // 各パラメータ情報取得
                        for (i = 0; i < p_arrParam.Count; i++)
                        {
                            // Each axis Parameter from the first file is updated in place through
                            // its first detail. If no axes were read, the shared values are parsed
                            // but copied nowhere.
                            Common.Parameter pTmpParam = (Common.Parameter)p_arrParam[i];
                            // The cast assumes arrDetail has at least one DetailParam, which holds
                            // for every entry added by the axis loop.
                            Common.DetailParam pTmpDParam = (Common.DetailParam)pTmpParam.arrDetail[0];
                            pTmpDParam.nPgAlarm = dParam.nPgAlarm;
                            pTmpDParam.nInpWid = dParam.nInpWid;
                            pTmpDParam.nHoldTime = dParam.nHoldTime;
                            pTmpParam.nAutoPrg = param.nAutoPrg;
                            pTmpDParam.nPgTimer = dParam.nPgTimer;
                            pTmpDParam.nLsTimer = dParam.nLsTimer;
                            pTmpDParam.nSoftLimit = dParam.nSoftLimit;
                            pTmpParam.nEMGLogic = param.nEMGLogic;
                            pTmpParam.nAlarmClear = param.nAlarmClear;
                            pTmpParam.nPputWrite = param.nPputWrite;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Application.ProductName);
                    }
                    finally
                    {
                        sr.Close();
                    }
                }
                else
                {
                    Common.DispMessage(26);
                    break;
                }

                // Reached only when both files exist, are not empty and pass their header checks.
                bRet = true;
            } while (false);

            return bRet;
        }

        /// <summary>
        /// パラメータ構造体の内容をコントロールに設定
        /// </summary>
        /// <param name="p_Param">Common.Parameter:パラメータ構造体</param>
        public void SetParamToCtrl(Common.Parameter p_Param)
        {
            // m_bSetData stays true for the whole fill and is reset only at the end, the same
            // pattern ClearCtrl uses.
            m_bSetData = true;
            // nEMGLogic has no control on this form; it is kept in m_nEMGLogic so that
            // GetParamFromCtrl writes the same value back.
            m_nEMGLogic = p_Param.nEMGLogic;

            // Each detail entry i is shown in the controls whose names end in i + 1, for example
            // txtOffset1 for the first axis. Controls.Find searches nested containers, and each
            // lookup takes element [0], so every named control must exist for every axis that is
            // filled.
            for (int i = 0; i < p_Param.arrDetail.Count; i++)
            {
                Common.DetailParam param = (Common.DetailParam)p_Param.arrDetail[i];
                Control[] txtOfs = Controls.Find("txtOffset" + (i + 1).ToString(), true);
                Control[] txtPush = Controls.Find("txtPush" + (i + 1).ToString(), true);
                Control[] txtVel = Controls.Find("txtVel" + (i + 1).ToString(), true);
                Control[] txtOfsVel = Controls.Find("txtOfsVel" + (i + 1).ToString(), true);
                Control[] txtPushVel = Controls.Find("txtPushVel" + (i + 1).ToString(), true);
                Control[] txtSeqNo = Controls.Find("txtSeq" + (i + 1).ToString(), true);
                Control[] txtStroke = Controls.Find("txtStroke" + (i + 1).ToString(), true);
                Control[] txtLead = Controls.Find("txtLead" + (i + 1).ToString(), true);
                Control[] txtPpr = Controls.Find("txtPulse" + (i + 1).ToString(), true);
                Control[] txtJogVel = Controls.Find("txtJogVel" + (i + 1).ToString(), true);
                Control[] cmbAutoDrv = Controls.Find("cmbAutoDrive" + (i + 1).ToString(), true);
                Control[] cmbType = Controls.Find("cmbType" + (i + 1).ToString(), true);
                Control[] cmbActSize = Controls.Find("cmbActSize" + (i + 1).ToString(), true);
                Control[] cmbActSpeed = Controls.Find("cmbActSpeed" + (i + 1).ToString(), true);
                Control[] cmbActStroke = Controls.Find("cmbActStroke" + (i + 1).ToString(), true);
                Control[] chkWideSlider = Controls.Find("chkWideSlider" + (i + 1).ToString(), true);
                Control[] cmbFunc = Controls.Find("cmbFunction" + (i + 1).ToString(), true);
                Control[] txtAlarm = Controls.Find("txtAlarm" + (i + 1).ToString(), true);
                Control[] txtInp = Controls.Find("txtInpWID" + (i + 1).ToString(), true);
                Control[] txtHoldTime = Controls.Find("txtHoldTime" + (i + 1).ToString(), true);
                Control[] txtPgTimer = Controls.Find("txtPgTimer" + (i + 1).ToString(), true);
                Control[] txtLsTimer = Controls.Find("txtLsTimer" + (i + 1).ToString(), true);
                Control[] cmbSoftLimit = Controls.Find("cmbSoftLimit" + (i + 1).ToString(), true);

                Common.DeviceData data = new Common.DeviceData();
                data.nDevPPR = (int)param.nAxisPulse;
                data.nDevLead = (int)param.nAxisLead;
                // Stroke is stored in pulses and shown in millimetres. The conversion uses the
                // axis lead and pulses per revolution, and the result is formatted with three
                // decimals.
                string strLen = Common.GetPulseToMm(data, param.nAxisStroke).ToString("f3");

                txtOfs[0].Text = param.nHomeOffset.ToString();
                txtPush[0].Text = param.nHomePush.ToString();
                txtVel[0].Text = param.nHomeVel.ToString();
                txtOfsVel[0].Text = param.nHomeOfsVel.ToString();
                txtPushVel[0].Text = param.nHomePushVel.ToString();
                // The third axis (index 2) keeps whatever its sequence box already shows; its
                // nHomeSeq is not displayed.
                if (i != 2)
                {
                    txtSeqNo[0].Text = param.nHomeSeq.ToString();
                }
                // A formatted length longer than seven characters is shown as -1. For example,
                // "999.999" fits, while "1000.000" has eight characters and is replaced.
                if (strLen.Length > 7)
                {
                    txtStroke[0].Text = (-1).ToString();
                }
                else
                {
                    txtStroke[0].Text = strLen;
                }
                txtLead[0].Text = param.nAxisLead.ToString();
                txtPpr[0].Text = param.nAxisPulse.ToString();
                ((ComboBox)cmbAutoDrv[0]).SelectedIndex = (int)param.nAxisAutoDrv;
                // The combo boxes in this loop take SelectedIndex straight from the stored
                // numbers, so a value outside a box's item range throws
                // ArgumentOutOfRangeException. The type box is always set to its first item.
                txtJogVel[0].Text = param.nAxisJogVel.ToString();
                ((ComboBox)cmbType[0]).SelectedIndex = 0;
                ((ComboBox)cmbActSize[0]).SelectedIndex = param.nActuatorSize;
                ((ComboBox)cmbActSpeed[0]).SelectedIndex = param.nActuatorSpeed;
                ((ComboBox)cmbActStroke[0]).SelectedIndex = param.nActuatorStroke;
                ((ComboBox)cmbFunc[0]).SelectedIndex = (int)param.nPgFunc;
                txtAlarm[0].Text = param.nPgAlarm.ToString();
                txtInp[0].Text = param.nInpWid.ToString();
                txtHoldTime[0].Text = param.nHoldTime.ToString();
                // cmbAxis follows the loop index while filling, but the selection is overwritten
                // after the loop from p_Param.nAxis.
                cmbAxis.SelectedIndex = i;
                txtPgTimer[0].Text = param.nPgTimer.ToString();
                txtLsTimer[0].Text = param.nLsTimer.ToString();
                ((ComboBox)cmbSoftLimit[0]).SelectedIndex = (int)param.nSoftLimit;
            }

            // nAxis is one-based, so an nAxis of 2 selects index 1; zero or a negative value
            // selects the first entry.
            if (p_Param.nAxis > 0)
            {
                cmbAxis.SelectedIndex = ((int)p_Param.nAxis - 1);
            }
            else
            {
                cmbAxis.SelectedIndex = 0;
            }
            txtAutoPrg.Text = p_Param.nAutoPrg.ToString();
            // Both radio buttons are cleared before one is checked, so a value other than 0 or 1
            // leaves both unchecked.
            rdoAlarmClearOff.Checked = false;
            rdoAlarmClearOn.Checked = false;
            switch (p_Param.nAlarmClear)
            {
                case 0:
                    rdoAlarmClearOff.Checked = true;
                    break;
                case 1:
                    rdoAlarmClearOn.Checked = true;
                    break;
            }
            // The same rule applies to this pair: only 0 and 1 check a button.
            rdoPputWriteOff.Checked = false;
            rdoPputWriteOn.Checked = false;
            switch (p_Param.nPputWrite)
            {
                case 0:
                    rdoPputWriteOff.Checked = true;
                    break;
                case 1:
                    rdoPputWriteOn.Checked = true;
                    break;
            }

            m_bSetData = false;
        }

        /// <summary>
        /// コントロールからパラメータ構造体へ
        /// </summary>
        /// <param name="p_Param">Common.Parameter:パラメータ構造体</param>
        public void GetParamFromCtrl(Common.Parameter p_Param)
        {
            // The detail list is rebuilt from scratch, so entries beyond the selected axis count
            // are dropped.
            p_Param.arrDetail.Clear();

            // cmbAxis.SelectedIndex + 1 axes are read, so index 1 collects axes 1 and 2. With no
            // selection (index -1), no details are read and nAxis becomes 0.
            for (int i = 0; i < (cmbAxis.SelectedIndex + 1); i++)
            {
                Common.DetailParam param = new Common.DetailParam();
                Control[] txtOfs = Controls.Find("txtOffset" + (i + 1).ToString(), true);
                Control[] txtPush = Controls.Find("txtPush" + (i + 1).ToString(), true);
                Control[] txtVel = Controls.Find("txtVel" + (i + 1).ToString(), true);
                Control[] txtOfsVel = Controls.Find("txtOfsVel" + (i + 1).ToString(), true);
                Control[] txtPushVel = Controls.Find("txtPushVel" + (i + 1).ToString(), true);
                Control[] txtSeqNo = Controls.Find("txtSeq" + (i + 1).ToString(), true);
                Control[] txtStroke = Controls.Find("txtStroke" + (i + 1).ToString(), true);
                Control[] txtLead = Controls.Find("txtLead" + (i + 1).ToString(), true);
                Control[] txtPpr = Controls.Find("txtPulse" + (i + 1).ToString(), true);
                Control[] txtJogVel = Controls.Find("txtJogVel" + (i + 1).ToString(), true);
                Control[] cmbAutoDrv = Controls.Find("cmbAutoDrive" + (i + 1).ToString(), true);
                Control[] cmbType = Controls.Find("cmbType" + (i + 1).ToString(), true);
                Control[] cmbActSize = Controls.Find("cmbActSize" + (i + 1).ToString(), true);
                Control[] cmbActSpeed = Controls.Find("cmbActSpeed" + (i + 1).ToString(), true);
                Control[] cmbActStroke = Controls.Find("cmbActStroke" + (i + 1).ToString(), true);
                Control[] chkWideSlider = Controls.Find("chkWideSlider" + (i + 1).ToString(), true);
                Control[] cmbFunc = Controls.Find("cmbFunction" + (i + 1).ToString(), true);
                Control[] txtAlarm = Controls.Find("txtAlarm" + (i + 1).ToString(), true);
                Control[] txtInp = Controls.Find("txtInpWID" + (i + 1).ToString(), true);
                Control[] txtHoldTime = Controls.Find("txtHoldTime" + (i + 1).ToString(), true);
                Control[] txtPgTimer = Controls.Find("txtPgTimer" + (i + 1).ToString(), true);
                Control[] txtLsTimer = Controls.Find("txtLsTimer" + (i + 1).ToString(), true);
                Control[] cmbSoftLimit = Controls.Find("cmbSoftLimit" + (i + 1).ToString(), true);

                // Text that does not parse gives 0, because TryParse sets its out value to zero on
                // failure; no error is raised.
                long.TryParse(txtOfs[0].Text, out param.nHomeOffset);
                long.TryParse(txtPush[0].Text, out param.nHomePush);
                long.TryParse(txtVel[0].Text, out param.nHomeVel);
                long.TryParse(txtOfsVel[0].Text, out param.nHomeOfsVel);
                long.TryParse(txtPushVel[0].Text, out param.nHomePushVel);
                long.TryParse(txtSeqNo[0].Text, out param.nHomeSeq);
                double dblStroke = 0;
                // Lead and pulse count are parsed before the stroke because GetMmToPulse needs
                // both to turn the millimetre text back into pulses, reversing the display
                // conversion in SetParamToCtrl.
                long.TryParse(txtLead[0].Text, out param.nAxisLead);
                long.TryParse(txtPpr[0].Text, out param.nAxisPulse);
                long.TryParse(txtJogVel[0].Text, out param.nAxisJogVel);

                Common.DeviceData dData = new Common.DeviceData();
                dData.nDevLead = (int)param.nAxisLead;
                dData.nDevPPR = (int)param.nAxisPulse;
                double.TryParse(txtStroke[0].Text, out dblStroke);
                param.nAxisStroke = Common.GetMmToPulse(dData, dblStroke);

                param.nAxisAutoDrv = ((ComboBox)cmbAutoDrv[0]).SelectedIndex;
                param.nActuatorSize = ((ComboBox)cmbActSize[0]).SelectedIndex;
                param.nActuatorSpeed = ((ComboBox)cmbActSpeed[0]).SelectedIndex;
                param.nActuatorStroke = ((ComboBox)cmbActStroke[0]).SelectedIndex;
                // The three combo indexes walk the device list: the size entry, then its speed
                // list, then that speed's detail list. A box with no selection (-1) throws here.
                Common.DeviceSize sData = (Common.DeviceSize)Common.g_arrDeviceList[param.nActuatorSize];
                Common.DeviceSpeed sSpeed = (Common.DeviceSpeed)sData.arrSpeedList[param.nActuatorSpeed];
                Common.DeviceDetail dtlData = (Common.DeviceDetail)sSpeed.arrDetailList[param.nActuatorStroke];
                // The code is rebuilt as size text, speed text and a stroke padded to three
                // digits, so a stroke of 50 ends in "050". These are the same positions
                // GetDefaultParam slices.
                param.strAxisActuator = sData.strSize + sSpeed.strSpeed + dtlData.nStroke.ToString("000");
                param.nPgFunc = ((ComboBox)cmbFunc[0]).SelectedIndex;
                long.TryParse(txtAlarm[0].Text, out param.nPgAlarm);
                long.TryParse(txtInp[0].Text, out param.nInpWid);
                long.TryParse(txtHoldTime[0].Text, out param.nHoldTime);
                long.TryParse(txtPgTimer[0].Text, out param.nPgTimer);
                long.TryParse(txtLsTimer[0].Text, out param.nLsTimer);
                param.nSoftLimit = ((ComboBox)cmbSoftLimit[0]).SelectedIndex;

                p_Param.arrDetail.Add(param);
            }
            long.TryParse(txtAutoPrg.Text, out p_Param.nAutoPrg);
            p_Param.nAxis = cmbAxis.SelectedIndex + 1;
            p_Param.nEMGLogic = m_nEMGLogic;
            // Any state other than the Off button being checked, including neither button checked,
            // stores 1.
            if (rdoAlarmClearOff.Checked)
            {
                p_Param.nAlarmClear = 0;
            }
            else
            {
                p_Param.nAlarmClear = 1;
            }
            if (rdoPputWriteOff.Checked)
            {
                p_Param.nPputWrite = 0;
            }
            else
            {
                p_Param.nPputWrite = 1;
            }
        }

        /// <summary>
        /// コントロールリセット
        /// </summary>
        /// <param name="p_nAxis"></param>
        public void ClearCtrl(int p_nAxis)
        {
            // Resets only the controls of axis p_nAxis, which is zero-based and matched to the
            // name suffix p_nAxis + 1, under the m_bSetData flag. It also selects that axis in
            // cmbAxis.
            m_bSetData = true;
            Control[] txtOfs = Controls.Find("txtOffset" + (p_nAxis + 1).ToString(), true);
            Control[] txtPush = Controls.Find("txtPush" + (p_nAxis + 1).ToString(), true);
            Control[] txtVel = Controls.Find("txtVel" + (p_nAxis + 1).ToString(), true);
            Control[] txtOfsVel = Controls.Find("txtOfsVel" + (p_nAxis + 1).ToString(), true);
            Control[] txtPushVel = Controls.Find("txtPushVel" + (p_nAxis + 1).ToString(), true);
            Control[] txtSeqNo = Controls.Find("txtSeq" + (p_nAxis + 1).ToString(), true);
            Control[] txtStroke = Controls.Find("txtStroke" + (p_nAxis + 1).ToString(), true);
            Control[] txtLead = Controls.Find("txtLead" + (p_nAxis + 1).ToString(), true);
            Control[] txtPpr = Controls.Find("txtPulse" + (p_nAxis + 1).ToString(), true);
            Control[] txtJogVel = Controls.Find("txtJogVel" + (p_nAxis + 1).ToString(), true);
            Control[] cmbAutoDrv = Controls.Find("cmbAutoDrive" + (p_nAxis + 1).ToString(), true);
            Control[] cmbType = Controls.Find("cmbType" + (p_nAxis + 1).ToString(), true);
            Control[] cmbActSize = Controls.Find("cmbActSize" + (p_nAxis + 1).ToString(), true);
            Control[] cmbActSpeed = Controls.Find("cmbActSpeed" + (p_nAxis + 1).ToString(), true);
            Control[] cmbActStroke = Controls.Find("cmbActStroke" + (p_nAxis + 1).ToString(), true);
            Control[] chkWideSlider = Controls.Find("chkWideSlider" + (p_nAxis + 1).ToString(), true);
            Control[] cmbFunc = Controls.Find("cmbFunction" + (p_nAxis + 1).ToString(), true);
            Control[] txtAlarm = Controls.Find("txtAlarm" + (p_nAxis + 1).ToString(), true);
            Control[] txtInp = Controls.Find("txtInpWID" + (p_nAxis + 1).ToString(), true);
            Control[] txtHoldTime = Controls.Find("txtHoldTime" + (p_nAxis + 1).ToString(), true);
            Control[] txtPgTimer = Controls.Find("txtPgTimer" + (p_nAxis + 1).ToString(), true);
            Control[] txtLsTimer = Controls.Find("txtLsTimer" + (p_nAxis + 1).ToString(), true);
            Control[] cmbSoftLimit = Controls.Find("cmbSoftLimit" + (p_nAxis + 1).ToString(), true);

            // Text boxes are emptied and combo boxes go back to their first item; GetParamFromCtrl
            // reads the emptied boxes as 0.
            txtOfs[0].Text = "";
            txtPush[0].Text = "";
            txtVel[0].Text = "";
            txtOfsVel[0].Text = "";
            txtPushVel[0].Text = "";
            txtSeqNo[0].Text = "";
            txtStroke[0].Text = "";
            txtLead[0].Text = "";
            txtPpr[0].Text = "";
            ((ComboBox)cmbAutoDrv[0]).SelectedIndex = 0;
            txtJogVel[0].Text = "";
            ((ComboBox)cmbType[0]).SelectedIndex = 0;
            ((ComboBox)cmbActSize[0]).SelectedIndex = 0;
            ((ComboBox)cmbActSpeed[0]).SelectedIndex = 0;
            ((ComboBox)cmbActStroke[0]).SelectedIndex = 0;
            ((CheckBox)chkWideSlider[0]).Checked = false;
            ((ComboBox)cmbFunc[0]).SelectedIndex = 0;
            txtAlarm[0].Text = "";
            txtInp[0].Text = "";
            txtHoldTime[0].Text = "";
            cmbAxis.SelectedIndex = p_nAxis;
            txtPgTimer[0].Text = "";
            txtLsTimer[0].Text = "";
            ((ComboBox)cmbSoftLimit[0]).SelectedIndex = 0;
            m_bSetData = false;
        }

        /// <summary>
        /// パラメータ構造体の内容をデバイスデータ構造体に設定
        /// </summary>
        /// <param name="p_Param">Common.Parameter:パラメータ構造体</param>
        /// <param name="p_arrAxisData">ArrayList:デバイスデータ</param>
        /// <returns>bool:true=正常設定、false=異常</returns>
        public bool SetParamToDeviceData(Common.Parameter p_Param, ArrayList p_arrAxisData, out int p_nAxisNum)
        {
            // Pairs each detail with the device entry at the same index, up to the shorter of the
            // two lists. The parent fills each entry from a device name built from the actuator
            // code.
            bool bRet = false;

            // p_nAxisNum counts the entries filled successfully. bRet ends true only if at least
            // one entry was filled and no lookup failed.
            p_nAxisNum = 0;
            for (int i = 0; i < p_Param.arrDetail.Count && i < p_arrAxisData.Count; i++)
            {
                Common.DetailParam param = (Common.DetailParam)p_Param.arrDetail[i];
                Common.DeviceData data = (Common.DeviceData)p_arrAxisData[i];
                // Every visited entry is cleared first, including an entry whose actuator code has
                // the wrong length and is otherwise left untouched.
                data.Clear();

                if (param.strAxisActuator.Length == Common.D_PARAM_DEVICE_STR_LEN)
                {
                    // デバイス名作成
                    string strDevName = "XA-" + param.strAxisActuator.Substring(0, 4) + "-" + param.strAxisActuator.Substring(4, 3);
                    if (param.nPgFunc == 1/*エンコーダの場合*/)
                    {
                        strDevName += "E";
                    }
                    else
                    {
                        strDevName += "_";
                    }

                    // The axis number, name, lead, pulses and encoder flag are copied only when
                    // the parent accepts the name. A rejected name stops the loop, and later
                    // entries stay as they were.
                    if (m_pParent.SetDeviceData(strDevName, data))
                    {
                        data.nAxisIdx = i;                                  // 軸No.を設定
                        data.strDeviceName = strDevName;                    // デバイス名称を設定
                        data.nDevLead = (int)param.nAxisLead;       // リード設定
                        data.nDevPPR = (int)param.nAxisPulse;       // パルス設定
                        data.nWithPG = (int)param.nPgFunc;          // エンコーダ設定
                        p_nAxisNum++;
                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                        break;
                    }
                }
            }
            // When no entry was filled, the count returned is 4 rather than 0.
            if (p_nAxisNum == 0)
            {
                p_nAxisNum = 4;
            }

            return bRet;
        }

        /// <summary>
        /// Lets the user choose a file, using resource strings for the title and filter and "pmt"
        /// as the default extension. The chosen path goes to the ReadParamFile overload that takes
        /// a file name; cancelling the dialog returns false without touching p_Param.
        /// </summary>
        public bool ReadParamFile(Common.Parameter p_Param){
            bool bRet = false;

            // パラメータファイル読込
            OpenFileDialog ofdCommon;
            ofdCommon = new OpenFileDialog();
            ofdCommon.Title = Common.GetResourceStr(686);
            ofdCommon.Filter = Common.GetResourceStr(1827);
            // An empty InitialDirectory leaves the choice of starting folder to the dialog.
            ofdCommon.InitialDirectory = "";
            ofdCommon.DefaultExt = "pmt";
            if (ofdCommon.ShowDialog() == DialogResult.OK)
            {
               bRet= ReadParamFile(ofdCommon.FileName, p_Param);
            }

            return bRet;
        }
    }
}
