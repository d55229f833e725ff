/*
 * Exchanges configuration, position and program data with a controller through the shared
 * communication object Common.g_Comm, as part of the main form. Each public method locks g_Comm,
 * opens the port if it is closed, and builds ASCII command lines. Each line starts with "0" and a
 * command code, carries hex fields and ends in CR LF. A line is sent with StartSend or
 * StartSendAndDoEvent along with an expected reply length, and values are cut out of the reply at
 * fixed offsets. Most sends are retried up to D_CMD_SEND_RPTCNT times. A final failure either
 * shows the reply, or shows a comm error and closes the port; a success clears the error display.
 * Read and write pairs share one field layout, so the offsets ReadParameter parses are where
 * WriteParameter places the same values.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace SELNEFEN
{
    public partial class FrmMain : Form
    {
        //------------------------------------
        // Function    : Sequence Data 読込み
        // Arguments   : p_nEnableAxisNum - 有効軸数  p_Param - シーケンスデータ
        //------------------------------------
        public bool ReadParameter(int p_nEnableAxisNum, Common.Parameter p_Param)
        {
            // bResult is set true after each frame that is received and parsed, and false again if
            // a frame fails; the value left after the loop is the method's result.
            bool    bResult = false;
            int     nLoop;
            int     nLoop2;
            // nCmdIdx is the last frame index and the loop below includes it, so up to 14 frames
            // are read: two shared frames (0 and 1) and three for each of four axes.
            int     nCmdIdx = 13;
            string  strTemp, strRet;
            bool    bAxisChk;
            bool    bSend;
            int     nCnt;
            Common.DetailParam  Detail;
            long    nChk;

            // The progress range 0..13 matches the frame indexes, so setting MainProgress.Value =
            // nLoop stays in range.
            ProgressSetting(Common.GetResourceStr(368), 0, nCmdIdx);
            DispProgress(true);

            // The detail list is rebuilt with one fresh DetailParam per possible axis before
            // anything is read. Axes whose frames are skipped keep default values, and the later
            // arrDetail[nLoop2] lookups never go past the list.
            p_Param.arrDetail.Clear();
            for (nLoop = 0; nLoop < Common.D_MAX_AXIS_NUM; nLoop++)
            {
                Detail = new Common.DetailParam();
                p_Param.arrDetail.Add(Detail);
            }

            // The lock on g_Comm is held for the whole multi-frame read, so other code that locks
            // the same object cannot send commands between these frames.
            lock (Common.g_Comm)
            {
                // The port is opened on demand. If opening fails, the progress display is hidden
                // and false is returned without an error message from this method.
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        DispProgress(false);
                        return bResult;
                    }
                }

                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;

                for (nLoop = 0; nLoop <= nCmdIdx; nLoop++)
                {
                    strTemp = "0";
                    bAxisChk = false;

                    // The progress value moves even for skipped axis frames, so the bar still
                    // reaches the end when fewer axes are enabled.
                    MainProgress.Value = nLoop;

                    //--- コマンド形成 ------------------------
                    if (0 <= nLoop && nLoop <= 1)
                    {
                        // Frames 0 and 1 hold shared data and are always requested, as "0RD0" and
                        // "0RD1".
                        strTemp += "RD" + nLoop.ToString();
                        bAxisChk = true;
                    }
                    else
                    {
                        // Axis frames are numbered nLoop + 1 in hex, so indexes 2..13 become
                        // "0RD3" through "0RDE" and no "0RD2" is sent. WriteParameter numbers its
                        // frames the same way.
                        strTemp += "RD" + (nLoop + 1).ToString("X");

                        // Each axis owns three consecutive frames, which are requested only if
                        // that axis is within p_nEnableAxisNum. For example, with 2 enabled axes
                        // frames 2..7 are read and 8..13 are skipped.
                        if (2 <= nLoop && nLoop <= 4)
                        {
                            if (1 <= p_nEnableAxisNum)
                            {
                                bAxisChk = true;
                            }
                        }
                        else if (5 <= nLoop && nLoop <= 7)
                        {
                            if (2 <= p_nEnableAxisNum)
                            {
                                bAxisChk = true;
                            }
                        }
                        else if (8 <= nLoop && nLoop <= 10)
                        {
                            if (3 <= p_nEnableAxisNum)
                            {
                                bAxisChk = true;
                            }
                        }
                        else if (11 <= nLoop && nLoop <= 13)
                        {
                            if (4 <= p_nEnableAxisNum)
                            {
                                bAxisChk = true;
                            }
                        }
                    }

                    // Every command line ends in CR LF, and a 38-character reply is expected for
                    // each frame.
                    strTemp += "\r\n";
                    //-----------------------------------------

                    if (bAxisChk)
                    {
                        strRet = "";

                        bSend = false;
                        // Each attempt clears the receive buffer first, so bytes left from a
                        // failed attempt are not taken as the next reply. The loop stops at the
                        // first successful send.
                        for (nCnt = 0; !bSend && nCnt < Common.D_CMD_SEND_RPTCNT; nCnt++)
                        {
                            Common.g_Comm.BufferClear();
                            bSend = Common.g_Comm.StartSend(strTemp, 38, out strRet);
                        }

                        // On final failure with ErrNo -3, the reply text is passed to
                        // DispErrContents and the port stays open. Any other failure shows the
                        // comm error and closes the port, so the next call reopens it. The loop
                        // then stops, and frames parsed before the failure stay in p_Param.
                        if (!bSend)
                        {
                            if (Common.g_Comm.ErrNo == -3)
                            {
                                DispErrContents(strRet);
                            }
                            else
                            {
                                DispCommErrMsg();
                                Common.g_Comm.PortClose();
                            }
                            bResult = false;
                            break;
                        }

                        //--- 返信データ判定 ---------------------
                        strTemp = strRet;
                        // Frame 0 fields sit at fixed offsets: axis mask at 6, nEMGLogic at 16,
                        // nPputWrite at 18, nAlarmClear at 20 and nAutoPrg (4 digits) at 24.
                        // WriteParameter's frame 0 puts the same values at the same offsets after
                        // its "0WD0" prefix.
                        if (nLoop == 0)
                        {
                            nChk = 0;

                            // STEP数
                            p_Param.nAutoPrg = Convert.ToInt32(strTemp.Substring(24, 4), 16);

                            // BIT-OFF数
                            nChk = Convert.ToInt32(strTemp.Substring(6, 2), 16);
                            p_Param.nEMGLogic = Convert.ToInt32(strTemp.Substring(16, 2), 16);
                            p_Param.nAlarmClear = Convert.ToInt32(strTemp.Substring(20, 2), 16);
                            p_Param.nPputWrite = Convert.ToInt32(strTemp.Substring(18, 2), 16);

                            // nAxis starts at D_MAX_AXIS_NUM and drops by one for each clear bit
                            // in the mask, and each cleared axis gets a fresh DetailParam. With
                            // four axes and mask 0x03, bits 3 and 2 are clear, so arrDetail[3] and
                            // arrDetail[2] are reset and nAxis ends at 2.
                            p_Param.nAxis = Common.D_MAX_AXIS_NUM;
                            for (nLoop2 = Common.D_MAX_AXIS_NUM - 1; 0 <= nLoop2 ; nLoop2--)
                            {
                                if ((nChk & (1 << nLoop2)) == 0)
                                {
                                    p_Param.arrDetail[nLoop2] = new Common.DetailParam();
                                    p_Param.nAxis--;
                                }
                            }
                        }
                        else if (nLoop == 1)
                        {
                            // Frame 1 holds one 2-digit home sequence per axis from offset 4, so
                            // axis i is read at 4 + 2i. Every slot up to D_MAX_AXIS_NUM is parsed,
                            // whether or not that axis is enabled.
                            for (nLoop2 = 0; nLoop2 < Common.D_MAX_AXIS_NUM; nLoop2++)
                            {
                                Detail = (Common.DetailParam)p_Param.arrDetail[nLoop2];
                                Detail.nHomeSeq = Convert.ToInt32(strTemp.Substring(4 + nLoop2 * 2, 2), 16);
                            }
                        }
                        else
                        {
                            // Maps the frame index to its axis: 2-4 to axis 0, 5-7 to 1, 8-10 to 2
                            // and 11-13 to 3. Its position inside the group of three then picks
                            // which of the three layouts below is parsed.
                            nLoop2 = 0;
                            switch (nLoop)
                            {
                                case 2:
                                case 3:
                                case 4:
                                    nLoop2 = 0;
                                    break;
                                case 5:
                                case 6:
                                case 7:
                                    nLoop2 = 1;
                                    break;
                                case 8:
                                case 9:
                                case 10:
                                    nLoop2 = 2;
                                    break;
                                case 11:
                                case 12:
                                case 13:
                                    nLoop2 = 3;
                                    break;
                            }

                            Detail = (Common.DetailParam)p_Param.arrDetail[nLoop2];

                            // The first frame of an axis holds home and program-alarm settings.
                            // Like every axis frame, its fields start at offset 4, after the
                            // 4-character header that holds the frame number.
                            if (nLoop == 2 || nLoop == 5 || nLoop == 8 || nLoop == 11)
                            {
                                // 各種設定1
                                Detail.nHomeOffset = Convert.ToInt64(strTemp.Substring(4, 4), 16);
                                Detail.nHomePush = Convert.ToInt64(strTemp.Substring(8, 2), 16);
                                Detail.nHomeVel = Convert.ToInt64(strTemp.Substring(10, 2), 16);
                                Detail.nHomeOfsVel = Convert.ToInt64(strTemp.Substring(12, 2), 16);
                                Detail.nHomePushVel = Convert.ToInt64(strTemp.Substring(14, 2), 16);
                                Detail.nPgAlarm = Convert.ToInt64(strTemp.Substring(16, 4), 16);
                                Detail.nPgFunc = Convert.ToInt64(strTemp.Substring(20, 2), 16);
                            }
                            else if (nLoop == 3 || nLoop == 6 || nLoop == 9 || nLoop == 12)
                            {
                                // 各種設定2
                                string strSize;
                                string strSpeed;
                                int iStroke;

                                // Offsets 4..19 hold plain hex numbers; offsets 20..27 hold the
                                // actuator size byte, a speed character and the stroke.
                                Detail.nAxisMaOrXa = Convert.ToInt64(strTemp.Substring(4, 2), 16);
                                Detail.nAxisLead = Convert.ToInt64(strTemp.Substring(6, 2), 16);
                                Detail.nAxisPulse = Convert.ToInt64(strTemp.Substring(8, 4), 16);
                                Detail.nAxisStroke = Convert.ToInt64(strTemp.Substring(12, 6), 16);
                                Detail.nAxisJogVel = Convert.ToInt64(strTemp.Substring(18, 2), 16);
                                // The size byte becomes decimal text, and the byte at 22 is taken
                                // as a character. For example, "14" gives "20", and "45" gives
                                // 'E', so the size string is "E20"; any other speed character
                                // gives a space prefix, as in " 20". WriteParameter reverses this
                                // with Substring(1, 2).
                                strSize = Convert.ToInt32(strTemp.Substring(20, 2), 16).ToString();
                                strSpeed = ((char)Convert.ToInt32(strTemp.Substring(22, 2), 16)).ToString();
                                iStroke = Convert.ToInt32(strTemp.Substring(24, 4), 16);
                                if (strSpeed == "E")
                                {
                                    strSize = "E" + strSize;
                                }
                                else
                                {
                                    strSize = " " + strSize;
                                }
                                string strType;
                                // The size string gives a size index, then ReverseSpeedValue gives
                                // a speed index and a type string, then size, speed and stroke
                                // give the stroke index. WriteParameter uses these three indexes
                                // to find the device entry in g_arrDeviceList.
                                Detail.nActuatorSize = SizeStrToSizeIdx(strSize);
                                Detail.nActuatorSpeed = ReverseSpeedValue(Detail.nActuatorSize, strSpeed, out strType);
                                Detail.nActuatorStroke = StrokeStrToStrokeIdx(Detail.nActuatorSize, Detail.nActuatorSpeed, iStroke);
                                // The actuator text is the size string, then the type, then the
                                // stroke as three decimal digits. A stroke of 0x0064 gives "100",
                                // and a stroke of 50 gives "050".
                                Detail.strAxisActuator = strSize + strType + iStroke.ToString("000");
                            }
                            else if (nLoop == 4 || nLoop == 7 || nLoop == 10 || nLoop == 13)
                            {
                                // 動作パラメータ
                                Detail.nInpWid = Convert.ToInt64(strTemp.Substring(4, 2), 16);
                                Detail.nHoldTime = Convert.ToInt64(strTemp.Substring(6, 2), 16);
                                Detail.nAxisAutoDrv = Convert.ToInt64(strTemp.Substring(8, 2), 16);
                                Detail.nPgTimer = Convert.ToInt64(strTemp.Substring(10, 2), 16);
                                Detail.nLsTimer = Convert.ToInt64(strTemp.Substring(12, 2), 16);
                                Detail.nSoftLimit = Convert.ToInt64(strTemp.Substring(14, 2), 16);
                            }
                        }

                        // Reached only after a frame that was both requested and parsed. Skipped
                        // frames leave bResult as it was.
                        bResult = true;
                    }
                }
            }

            // The error display is cleared only on success, so a failure message set above stays
            // visible.
            if (bResult)
            {
                ClearErrContents();
            }
            DispProgress(false);
            return bResult;
        }

        //------------------------------------
        // Function    : Sequence Data 書込み
        // Arguments   : p_nEnableAxisNum - 有効軸数     p_Param - シーケンスデータ   p_SysParam - システムレジスタ
        //------------------------------------
        public bool WriteParameter(int p_nEnableAxisNum, Common.Parameter p_Param, Common.SystemParameter p_SysParam)
        {
            // Stays false if the port cannot be opened or a frame fails, so the "0WE2" step is not
            // attempted.
            bool    bResult = false;
            int     nLoop;
            int     nLoop2;
            // Command count is two shared frames plus three per enabled axis, so 2 axes give 8
            // frames (indexes 0..7). Unlike ReadParameter, the loop limit here is exclusive.
            int     nCmdIdx = (p_nEnableAxisNum * 3) + 2;
            string  strTemp;
            string  strPad;
            string  strRet = "";
            bool    bSend;
            int     nCnt;
            int     nDigit;
            Common.DetailParam  Detail;
            Common.DeviceSize   dSize;
            Common.DeviceSpeed  dSpeed;
            Common.DeviceDetail dDetail;

            // The progress maximum is the frame count. The bar is set to that full value only
            // after every frame has been sent.
            ProgressSetting(Common.GetResourceStr(383), 0, nCmdIdx);
            DispProgress(true);

            // Same lock and open-on-demand pattern as ReadParameter, so no other command that
            // locks g_Comm can be sent between data frames and the final "0WE2".
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        DispProgress(false);
                        return bResult;
                    }
                }

                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;

                for (nLoop = 0; nLoop < nCmdIdx; nLoop++)
                {
                    strTemp = "";
                    // strPad is a two-character zero field used for every unused byte position.
                    strPad = "00";

                    MainProgress.Value = nLoop;

                    if (nLoop == 0)
                    {
                        // nDigit is built from p_Param.nAxis, not from p_nEnableAxisNum, so the
                        // mask written is the one ReadParameter derived from the controller.
                        nDigit = 0;
                        for (nLoop2 = 0; nLoop2 < p_Param.nAxis; nLoop2++)
                        {
                            // The enable mask sets the low nAxis bits, so nAxis 3 gives 0x07,
                            // which matches the bit test in ReadParameter.
                            nDigit |= (1 << nLoop2);
                        }

                        // With the "0WD" prefix added at send time, frame 0 has the index at
                        // offset 3 and the mask at 6-7. The fixed 0x0A is at 14-15, nEMGLogic at
                        // 16-17, nPputWrite at 18-19, nAlarmClear at 20-21, the fixed 0x01 at
                        // 22-23 and nAutoPrg at 24-27. These match the offsets ReadParameter
                        // parses.
                        strTemp += nLoop.ToString();
                        strTemp += strPad;
                        strTemp += nDigit.ToString("X2");
                        strTemp += strPad;
                        strTemp += strPad;
                        strTemp += strPad;
                        strTemp += 10.ToString("X2");
                        strTemp += p_Param.nEMGLogic.ToString("X2");
                        strTemp += p_Param.nPputWrite.ToString("X2");
                        strTemp += p_Param.nAlarmClear.ToString("X2");
                        strTemp += 1.ToString("X2");
                        strTemp += p_Param.nAutoPrg.ToString("X4");
                        strTemp += strPad;
                        strTemp += strPad;
                        strTemp += strPad;
                        strTemp += strPad;
                    }
                    else if (nLoop == 1)
                    {
                        strTemp += nLoop.ToString();

                        // First group of frame 1: one home-sequence byte per axis slot. Enabled
                        // axes send their nHomeSeq, except axis index 2, which always sends 01.
                        // Disabled slots also send 01.
                        for (nLoop2 = 0; nLoop2 < Common.D_MAX_AXIS_NUM; nLoop2++)
                        {
                            if (nLoop2 < p_nEnableAxisNum)
                            {
                                Detail = (Common.DetailParam)p_Param.arrDetail[nLoop2];
                                if (nLoop2 != 2)
                                {
                                    strTemp += Detail.nHomeSeq.ToString("X2");
                                }
                                else
                                {
                                    strTemp += 1.ToString("X2");
                                }
                            }
                            else
                            {
                                strTemp += 1.ToString("X2");
                            }
                        }

                        // Second group: each enabled axis sends nElectric from the device entry
                        // chosen by its three actuator indexes. Each disabled slot sends the
                        // system register for its position, nSystemParam1..4. The indexes must be
                        // valid, since ArrayList throws on an out-of-range index.
                        for (nLoop2 = 0; nLoop2 < Common.D_MAX_AXIS_NUM; nLoop2++)
                        {
                            if (nLoop2 < p_nEnableAxisNum)
                            {
                                Detail = (Common.DetailParam)p_Param.arrDetail[nLoop2];
                                dSize = (Common.DeviceSize)Common.g_arrDeviceList[Detail.nActuatorSize];
                                dSpeed = (Common.DeviceSpeed)dSize.arrSpeedList[Detail.nActuatorSpeed];
                                dDetail = (Common.DeviceDetail)dSpeed.arrDetailList[Detail.nActuatorStroke];
                                strTemp += dDetail.nElectric.ToString("X2");
                            }
                            else
                            {
                                if (nLoop2 == 0)
                                {
                                    strTemp += p_SysParam.nSystemParam1.ToString("X2");
                                }
                                else if (nLoop2 == 1)
                                {
                                    strTemp += p_SysParam.nSystemParam2.ToString("X2");
                                }
                                else if (nLoop2 == 2)
                                {
                                    strTemp += p_SysParam.nSystemParam3.ToString("X2");
                                }
                                else
                                {
                                    strTemp += p_SysParam.nSystemParam4.ToString("X2");
                                }
                            }
                        }

                        // Eight zero fields, 16 characters, fill the end of frame 1.
                        strTemp += strPad;
                        strTemp += strPad;
                        strTemp += strPad;
                        strTemp += strPad;
                        strTemp += strPad;
                        strTemp += strPad;
                        strTemp += strPad;
                        strTemp += strPad;
                    }
                    else
                    {
                        // Same frame-to-axis mapping as ReadParameter. It covers indexes up to 13,
                        // which is the last frame when four axes are enabled (nCmdIdx 14).
                        nLoop2 = 0;
                        switch (nLoop)
                        {
                            case 2:
                            case 3:
                            case 4:
                                nLoop2 = 0;
                                break;
                            case 5:
                            case 6:
                            case 7:
                                nLoop2 = 1;
                                break;
                            case 8:
                            case 9:
                            case 10:
                                nLoop2 = 2;
                                break;
                            case 11:
                            case 12:
                            case 13:
                                nLoop2 = 3;
                                break;
                        }

                        // The single hex character nLoop + 1 matches ReadParameter's numbering.
                        // After "0WD" it puts the data at offset 4, as in the reply.
                        strTemp += (nLoop + 1).ToString("X");
                        Detail = (Common.DetailParam)p_Param.arrDetail[nLoop2];

                        // The settings fields fill 4+2+2+2+2+4+2 = 18 characters, and seven pads
                        // bring the body to 32. The other two axis layouts also come to 32
                        // characters after the index.
                        if (nLoop == 2 || nLoop == 5 || nLoop == 8 || nLoop == 11)
                        {
                            // 各種設定1
                            strTemp += Detail.nHomeOffset.ToString("X4");
                            strTemp += Detail.nHomePush.ToString("X2");
                            strTemp += Detail.nHomeVel.ToString("X2");
                            strTemp += Detail.nHomeOfsVel.ToString("X2");
                            strTemp += Detail.nHomePushVel.ToString("X2");
                            strTemp += Detail.nPgAlarm.ToString("X4");
                            strTemp += Detail.nPgFunc.ToString("X2");
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                        }
                        else if (nLoop == 3 || nLoop == 6 || nLoop == 9 || nLoop == 12)
                        {
                            // 各種設定2
                            dSize = (Common.DeviceSize)Common.g_arrDeviceList[Detail.nActuatorSize];
                            // Looks up the device entry from the stored size, speed and stroke
                            // indexes. Its strSize, strSpeed and nStroke are what is sent, not the
                            // text kept in strAxisActuator.
                            dSpeed = (Common.DeviceSpeed)dSize.arrSpeedList[Detail.nActuatorSpeed];
                            dDetail = (Common.DeviceDetail)dSpeed.arrDetailList[Detail.nActuatorStroke];

                            // Fields are written in the order and widths ReadParameter parses: 2,
                            // 2, 4, 6 and 2 digits from offset 4.
                            strTemp += Detail.nAxisMaOrXa.ToString("X2");
                            strTemp += Detail.nAxisLead.ToString("X2");
                            strTemp += Detail.nAxisPulse.ToString("X4");
                            strTemp += Detail.nAxisStroke.ToString("X6");
                            strTemp += Detail.nAxisJogVel.ToString("X2");

                            if (0 <= dSize.strSize.IndexOf("E"))
                            {
                                // Characters 1-2 of the size string are sent as a decimal number
                                // in hex form. The second byte is 'E' for E sizes and otherwise
                                // the first character of the speed. This is the reverse of the
                                // parse in ReadParameter.
                                strTemp += Convert.ToInt32(dSize.strSize.Substring(1, 2)).ToString("X2");
                                strTemp += Convert.ToInt32('E').ToString("X2");
                            }
                            else
                            {
                                strTemp += Convert.ToInt32(dSize.strSize.Substring(1, 2)).ToString("X2");
                                strTemp += Convert.ToInt32(dSpeed.strSpeed[0]).ToString("X2");
                            }

                            // The stroke comes from the device entry's nStroke as 4 hex digits,
                            // matching the 4-digit field ReadParameter reads at offset 24.
                            strTemp += dDetail.nStroke.ToString("X4");
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                        }
                        else if (nLoop == 4 || nLoop == 7 || nLoop == 10 || nLoop == 13)
                        {
                            // 動作パラメータ
                            strTemp += Detail.nInpWid.ToString("X2");
                            // The six operation fields fill 12 characters, and ten pads bring the
                            // body to 32.
                            strTemp += Detail.nHoldTime.ToString("X2");
                            strTemp += Detail.nAxisAutoDrv.ToString("X2");
                            strTemp += Detail.nPgTimer.ToString("X2");
                            strTemp += Detail.nLsTimer.ToString("X2");
                            strTemp += Detail.nSoftLimit.ToString("X2");
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                            strTemp += strPad;
                        }
                    }

                    // Every data frame is wrapped as "0WD" + body + CR LF and expects a reply of
                    // D_CMD_RCV_SIZE_6 characters.
                    strRet = "";

                    bSend = false;
                    for (nCnt = 0; !bSend && nCnt < Common.D_CMD_SEND_RPTCNT; nCnt++)
                    {
                        Common.g_Comm.BufferClear();
                        bSend = Common.g_Comm.StartSend("0WD" + strTemp + "\r\n", Common.D_CMD_RCV_SIZE_6, out strRet);
                    }

                    // A failed frame stops the loop, and frames already sent are not undone.
                    // bResult is false, so the final "0WE2" command is then skipped.
                    if (!bSend)
                    {
                        if (Common.g_Comm.ErrNo == -3)
                        {
                            DispErrContents(strRet);
                        }
                        else
                        {
                            DispCommErrMsg();
                            Common.g_Comm.PortClose();
                        }
                        bResult = false;
                        break;
                    }

                    bResult = true;
                }

                // DoEvents lets the full bar repaint while the lock is still held and the final
                // command is pending.
                MainProgress.Value = nCmdIdx;
                System.Windows.Forms.Application.DoEvents();

                // "0WE2" is sent only after every data frame succeeded, with the same retry and
                // error handling.
                if (bResult)
                {
                    strRet = "";
                    Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                    bSend = false;
                    for (nCnt = 0; !bSend && nCnt < Common.D_CMD_SEND_RPTCNT; nCnt++)
                    {
                        Common.g_Comm.BufferClear();
                        bSend = Common.g_Comm.StartSend("0WE2\r\n", Common.D_CMD_RCV_SIZE_6, out strRet);
                    }

                    if (!bSend)
                    {
                        if (Common.g_Comm.ErrNo == -3)
                        {
                            DispErrContents(strRet);
                        }
                        else
                        {
                            DispCommErrMsg();
                            Common.g_Comm.PortClose();
                        }
                        bResult = false;
                    }
                    else
                    {
                        bResult = true;
                        // Waits 50 ms after "0WE2" succeeds, before the lock is released and the
                        // method returns.
                        Thread.Sleep(50);
                    }
                }
            }

            if (bResult)
            {
                ClearErrContents();
            }
            DispProgress(false);
            return bResult;
        }

        //------------------------------------
        // Function    : 位置データ読込み
        // Arguments   : p_nStartIdx - 開始点番号   p_nPositionNum - 数値個数  p_PosInfo - 位置データ   p_arrAxisData - 軸情報
        //------------------------------------
        public bool ReadPosData(int p_nStartIdx, int p_nPositionNum, Common.PositionInfo p_PosInfo, ArrayList p_arrAxisData)
        {
            bool    bResult = false;
            int     nLoop;
            int     nLoop2;
            string  strTemp, strRet;
            bool    bSend;
            int     nCnt;
            Common.PositionData[]  arrPos;
            Common.DeviceData      dData;

            // The progress range is the count of points, and the value is set to the offset from
            // p_nStartIdx.
            ProgressSetting(Common.GetResourceStr(368), 0, p_nPositionNum);
            DispProgress(true);
            // The progress label is narrowed to make room for the cancel button, and is widened
            // back at the end of the method.
            lblProgress.Width = btnCancel.Left - lblProgress.Left - 10;

            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        DispProgress(false);
                        return bResult;
                    }
                }

                // The cancel button is shown only while points are being read, and is hidden again
                // inside the lock.
                btnCancel.Visible = true;

                // m_evConnectCancel is polled with a zero timeout before each point, so once the
                // event is signaled the read stops before the next request. With p_nPositionNum 0
                // the loop never runs and false is returned without a message.
                for (nLoop = p_nStartIdx; nLoop < p_nStartIdx + p_nPositionNum && !m_evConnectCancel.WaitOne(0, false); nLoop++)
                {
                    MainProgress.Value = nLoop - p_nStartIdx;
                    // Processing window messages here lets a cancel click be handled between
                    // points.
                    Application.DoEvents();

                    strRet = "";
                    // Point numbers are 1-based with three hex digits on the wire: index 0 gives
                    // "0RF001", and index 255 gives "0RF100".
                    strTemp = "0RF" + (nLoop + 1).ToString("X3") + "\r\n";

                    Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;

                    bSend = false;
                    for (nCnt = 0; !bSend && nCnt < Common.D_CMD_SEND_RPTCNT; nCnt++)
                    {
                        Common.g_Comm.BufferClear();
                        // A 32-character reply is expected, and each retry clears the buffer
                        // first.
                        bSend = Common.g_Comm.StartSend(strTemp, 32, out strRet);

                    }

                    if (!bSend)
                    {
                        if (Common.g_Comm.ErrNo == -3)
                        {
                            DispErrContents(strRet);
                            // Status text 415 is set only on the ErrNo -3 path, where the port is
                            // left open.
                            lblStatus.Text = Common.GetResourceStr(415);
                        }
                        else
                        {
                            DispCommErrMsg();
                            Common.g_Comm.PortClose();
                        }
                        bResult = false;
                        break;
                    }

                    //--- 返信データ判定 ---------------------
                    strTemp = strRet;
                    // Replies for indexes outside 0..D_POS_MAX-1 are received but not stored, and
                    // still count as success.
                    if (0 <= nLoop && nLoop < Common.D_POS_MAX)
                    {
                        // The comment text for each point read is reset to empty.
                        p_PosInfo.strComment[nLoop] = "";
                        for (nLoop2  = 0; nLoop2 < Common.D_MAX_AXIS_NUM; nLoop2++)
                        {
                            arrPos = (Common.PositionData[])p_PosInfo.arrPosData[nLoop2];
                            dData = (Common.DeviceData)p_arrAxisData[nLoop2];
                            
                            // Each axis takes 6 characters from offset 6: one hex digit for nWay,
                            // then 5 hex digits of pulse count. Axis 1, for example, reads nWay at
                            // offset 12 and its pulse at 13-17.
                            arrPos[nLoop].nWay = Convert.ToInt32(strTemp.Substring(6 + nLoop2 * 6, 1), 16);
                            arrPos[nLoop].nPulse = Convert.ToInt64(strTemp.Substring(7 + nLoop2 * 6, 5), 16);
                            // dPosition is computed from the pulse count by GetPulseToMm, using
                            // that axis's DeviceData from p_arrAxisData. p_arrAxisData needs an
                            // entry for every axis slot.
                            arrPos[nLoop].dPosition = Common.GetPulseToMm(dData, arrPos[nLoop].nPulse);
                        }
                    }

                    bResult = true;
                }

                btnCancel.Visible = false;
            }

            // Runs before the cancel check, so a cancelled read whose last point succeeded still
            // clears the error display.
            if (bResult)
            {
                ClearErrContents();
            }

            // A cancel overrides the result with false and shows message 425. The event is reset
            // so the next read does not stop at once.
            if (m_evConnectCancel.WaitOne(0, false))
            {
                // キャンセル
                bResult = false;
                Common.DispMessage(425);
                m_evConnectCancel.Reset();
            }

            lblProgress.Width = btnCancel.Right - lblProgress.Left;

            DispProgress(false);
            return bResult;
        }

        //------------------------------------
        // Function    : 位置データ書込み
        // Arguments   : p_nStartIdx - 開始点番号   p_nPositionNum - 数値個数  p_PosInfo - 位置データ   p_arrAxisData - 軸情報
        //------------------------------------
        public bool WritePosData(int p_nStartIdx, int p_nPositionNum, Common.PositionInfo p_PosInfo, ArrayList p_arrAxisData)
        {
            bool    bResult = false;
            int     nLoop;
            int     nLoop2;
            string  strTemp;
            int     nCnt;
            long    nData;
            bool    bSend;
            string  strRet;
            Common.PositionData[] arrPos;

            ProgressSetting(Common.GetResourceStr(383), 0, p_nPositionNum);
            DispProgress(true);

            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        DispProgress(false);
                        return bResult;
                    }
                }

                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;

                // With p_nPositionNum 0 the loop never runs, bResult stays false, and the method
                // returns false without a message.
                for (nLoop = p_nStartIdx; nLoop < p_nStartIdx + p_nPositionNum; nLoop++)
                {
                    MainProgress.Value = nLoop - p_nStartIdx;

                    // The frame starts with the 1-based point number in three hex digits, then
                    // five zeros.
                    strTemp = (nLoop + 1).ToString("X3") + "00000";
                    for (nLoop2 = 0; nLoop2 < Common.D_MAX_AXIS_NUM; nLoop2 ++)
                    {
                        arrPos = (Common.PositionData[])p_PosInfo.arrPosData[nLoop2];
                        // The first digit per axis combines nWay shifted left by 2 with pulse bits
                        // 16 and up; the low 16 bits follow as four digits. For example, nWay 1
                        // and pulse 0x2ABCD give 4 + 2 = 6, so the field is "6ABCD".
                        nData = (arrPos[nLoop].nWay << 2) + (arrPos[nLoop].nPulse >> 16);
                        strTemp += nData.ToString("X1") + (arrPos[nLoop].nPulse & 0xFFFF).ToString("X4");
                        
                        // Zeros follow each axis field: nine after axes 0-2 and eight after axis
                        // 3.
                        switch (nLoop2)
                        {
                            case 0:
                                strTemp += "000000000";
                                break;
                            case 1:
                                strTemp += "000000000";
                                break;
                            case 2:
                                strTemp += "000000000";
                                break;
                            case 3:
                                strTemp += "00000000";
                                break;
                        }
                    }

                    strRet = "";

                    bSend = false;
                    for (nCnt = 0; !bSend && nCnt < Common.D_CMD_SEND_RPTCNT; nCnt++)
                    {
                        Common.g_Comm.BufferClear();
                        // Sent as "0WP" + frame + CR LF, with an 8-character reply expected.
                        bSend = Common.g_Comm.StartSend("0WP" + strTemp + "\r\n", 8, out strRet);

                    }

                    if (!bSend)
                    {
                        if (Common.g_Comm.ErrNo == -3)
                        {
                            DispErrContents(strRet);
                            // As in the read, status text 415 is set only when ErrNo is -3.
                            lblStatus.Text = Common.GetResourceStr(415);
                        }
                        else
                        {
                            DispCommErrMsg();
                            Common.g_Comm.PortClose();
                        }
                        bResult = false;
                        break;
                    }

                    bResult = true;
                }
            }

            if (bResult)
            {
                ClearErrContents();
            }

            DispProgress(false);
            return bResult;
        }

        //------------------------------------
        // Function    : EEPROM書込み
        // Arguments   : p_nStartIdx - 開始点番号   p_nPositionNum - 数値個数
        //------------------------------------
        public bool WriteEEPROM(int p_nStartIdx, int p_nPositionNum)
        {
            bool    bResult = false;
            string  strData;
            string  strTemp;

            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        return bResult;
                    }
                }

                strData = "";
                // The range is sent as first and last 1-based point numbers in three hex digits
                // each. For example, start 0 and count 100 give "0WA001064".
                strTemp = "0WA" + (p_nStartIdx + 1).ToString("X3") + (p_nStartIdx + p_nPositionNum).ToString("X3") + "\r\n";

                // The timeout is 60000 ms longer than D_COMM_TIME_OUT. Unlike most commands here,
                // this one is sent once, without BufferClear or the retry loop.
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT + 60000;

                // An 11-character reply is expected. No progress display is used, so only the
                // error display changes on failure.
                if (!Common.g_Comm.StartSendAndDoEvent(strTemp, 11, out strData))
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        DispErrContents(strData);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    bResult = true;
                }
            }

            if (bResult)
            {
                // 正常終了
                ClearErrContents();
            }
            return bResult;
        }


        //------------------------------------
        // Function    : プログラムステップ数読込み
        // Arguments   : p_arrPrgStepNum - プログラムステップ数
        //------------------------------------
        public bool ReadPrgStepNum(ArrayList p_arrPrgStepNum)
        {
            bool    bResult = false;
            string  strData;
            string  strTemp;
            int     nCnt;
            bool    bSend;
            int     nLoop;
            int     nStep;

            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        return bResult;
                    }
                }

                strData = "";
                // One request returns the step counts of all programs at once.
                strTemp = "0Rr\r\n";
               
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;

                bSend = false;
                for (nCnt = 0; !bSend && nCnt < Common.D_CMD_SEND_RPTCNT; nCnt++)
                {
                    Common.g_Comm.BufferClear();
                    // An 80-character reply is expected.
                    bSend = Common.g_Comm.StartSend(strTemp, 80, out strData);

                }

                if (!bSend)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        DispErrContents(strData);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    bResult = true;

                    // Each program has a 3-digit hex count from offset 3, so program 0 is read at
                    // 3-5 and program 1 at 6-8. Counts are appended, and entries already in the
                    // list are kept.
                    for (nLoop = 0; nLoop < Common.D_PRG_MAX; nLoop++)
                    {
                        nStep = 0;
                        // If a field does not parse, TryParse sets nStep to 0, so that program is
                        // recorded with 0 steps.
                        int.TryParse(strData.Substring(3 + nLoop * 3, 3), System.Globalization.NumberStyles.HexNumber, null, out nStep);
                        p_arrPrgStepNum.Add(nStep);
                    }
                }
            }

            if (bResult)
            {
                // 正常終了
                ClearErrContents();
            }
            return bResult;
        }
        
        //------------------------------------
        // Function    : プログラムタイトル読込み
        // Arguments   : p_arrPrgTitle - プログラムタイトル
        //------------------------------------
        public bool ReadPrgTitle(ArrayList p_arrPrgTitle)
        {
            bool    bResult = false;
            string  strData;
            string  strTemp;
            int     nCnt;
            bool    bSend;
            int     nLoop;
            int     nLoop2;
            string  strPrgTitle;
            string  strTitle;

            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        return bResult;
                    }
                }

                strData = "";
                // One request returns the titles of all programs.
                strTemp = "0Ru\r\n";

                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;

                bSend = false;
                for (nCnt = 0; !bSend && nCnt < Common.D_CMD_SEND_RPTCNT; nCnt++)
                {
                    Common.g_Comm.BufferClear();
                    // The 605-character reply holds a 3-character header and a 600-character title
                    // block.
                    bSend = Common.g_Comm.StartSend(strTemp, 605, out strData);

                }

                if (!bSend)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        DispErrContents(strData);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    bResult = true;

                    // The block has 24-character slots of 12 hex byte pairs each. The loop reads
                    // D_PRG_MAX slots, and the results are appended to p_arrPrgTitle.
                    strPrgTitle = strData.Substring(3, 600);
                    for (nLoop = 0; nLoop < Common.D_PRG_MAX; nLoop++)
                    {
                        strTemp = strPrgTitle.Substring(nLoop * 24, 24);
                        strTitle = "";
                        for (nLoop2 = 0; nLoop2 < 12; nLoop2 ++)
                        {
                            // Each hex pair becomes one character code. int.Parse throws on a pair
                            // that is not hex, unlike the TryParse used for step counts.
                            strTitle += (char)int.Parse(strTemp.Substring(2 * nLoop2, 2), System.Globalization.NumberStyles.HexNumber);
                        }
                        p_arrPrgTitle.Add(strTitle);
                    }
                }
            }

            if (bResult)
            {
                // 正常終了
                ClearErrContents();
            }
            return bResult;
        }

        //------------------------------------
        // Function    : プログラムデータ読込み
        // Arguments   : p_nPrgNo - プログラム番号     p_nStepNum - プログラムステップ数   p_PrgInfo - プログラムデータ格納場所
        //------------------------------------
        public bool ReadPrgDataFromCtrl(int p_nPrgNo, int p_nStepNum, Common.ProgramInfo p_PrgInfo)
        {
            // Starts true, so a step count of 0 returns true with nothing added.
            bool    bResult = true;
            int     nLoop;
            Common.CommandData CmdData;

            ProgressSetting(Common.GetResourceStr(368), 0, p_nStepNum);
            DispProgress(true);

            // Each step is read on its own through ReadProgramStep, using 1-based step numbers.
            for (nLoop = 0; nLoop < p_nStepNum; nLoop++)
            {
                CmdData = new Common.CommandData();
                MainProgress.Value = nLoop;

                if (ReadProgramStep(p_nPrgNo, nLoop + 1, CmdData))
                {
                    p_PrgInfo.arrCmdList.Add(CmdData);
                }
                else
                {
                    // Stops at the first failed step. Steps read before it stay in arrCmdList.
                    bResult = false;
                    break;
                }
            }

            DispProgress(false);
            return bResult;
        }

        //------------------------------------
        // Function    : プログラムデータ読込み
        // Arguments   : p_nPrgNo - プログラム番号     p_nStepNum - プログラムステップ数   p_PrgInfo - プログラムデータ格納場所
        //------------------------------------
        public bool BatchReadPrgDataFromCtrl(int p_nPrgNo, int p_nStepNum, Common.ProgramInfo p_PrgInfo)
        {
            bool    bResult = false;
            string  strData;
            int     nLength;
            int     nLoop;
            long    nData;
            Common.CommandData CmdData;
            Common.ProgramFormat PrgFmt;

            lblProgress.Text = Common.GetResourceStr(368);
            // A marquee bar is used because the whole program comes back in a single reply, so
            // there is no per-step progress.
            DispProgress(true, ProgressBarStyle.Marquee);

            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        DispProgress(false);
                        return bResult;
                    }
                }

                strData = "";
                nLength = 0;

                // A fixed 20000 ms timeout covers the single long reply.
                Common.g_Comm.Timeout = 20000;

                // The program number picks the step capacity. Programs up to D_PRG_STEP_CHG_IDX_1
                // use D_MAX_PRG_STEP_1, up to D_PRG_STEP_CHG_IDX_2 use D_MAX_PRG_STEP_2, and all
                // others use D_MAX_PRG_STEP_3.
                if (p_nPrgNo <= Common.D_PRG_STEP_CHG_IDX_1)
                {
                    nLength = Common.D_MAX_PRG_STEP_1;
                }
                else if (p_nPrgNo <= Common.D_PRG_STEP_CHG_IDX_2)
                {
                    nLength = Common.D_MAX_PRG_STEP_2;
                }
                else
                {
                    nLength = Common.D_MAX_PRG_STEP_3;
                }

                // The expected reply length is 19 characters per step slot plus 7, sized by
                // capacity rather than by p_nStepNum.
                if (!Common.g_Comm.StartSendAndDoEvent("0RM" + p_nPrgNo.ToString("X2") + "\r\n", (nLength * 19) + 7, out strData))
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        DispErrContents(strData);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    bResult = true;

                    // Step k starts at 5 + 19k: command 2 digits, operand 1 six digits at +7,
                    // operand 2 six digits at +13, condition 3 digits at +19 and result 2 digits
                    // at +22. Step 1, for example, has its command at 24-25 and result at 41-42.
                    for (nLoop = 0; nLoop < p_nStepNum; nLoop++)
                    {
                        CmdData = new Common.CommandData();

                        nData = 0;
                        long.TryParse(strData.Substring((nLoop * 19) + 5, 2), System.Globalization.NumberStyles.HexNumber, null, out nData);
                        // The command number is 1-based in g_CommandList. A 0, an unparsable value
                        // or an out-of-range number skips the step without adding it, so
                        // arrCmdList can hold fewer entries than p_nStepNum.
                        if (0 < nData && nData <= Common.g_CommandList.Count)
                        {
                            PrgFmt = (Common.ProgramFormat)Common.g_CommandList[(int)nData - 1];
                            CmdData.nCmdIdx = (int)nData - 1;
                            CmdData.strCmd = PrgFmt.strCmd;

                            // For ACC, operand 1 is multiplied by 10 before it is turned into
                            // text.
                            long.TryParse(strData.Substring((nLoop * 19) + 7, 6), System.Globalization.NumberStyles.HexNumber, null, out nData);
                            if (CmdData.strCmd.CompareTo("ACC") == 0)
                            {
                                nData *= 10;
                            }
                            // Each field is kept only if CheckProgram accepts it for that
                            // command's format; otherwise it is stored as an empty string. The
                            // same rule applies to operand 2, condition and result.
                            if (CheckProgram(GetOperationStr(nData, PrgFmt.arrOperation1), PrgFmt.arrOperation1))
                            {
                                CmdData.strOperation1 = GetOperationStr(nData, PrgFmt.arrOperation1);
                            }
                            else
                            {
                                CmdData.strOperation1 = "";
                            }
                            
                            long.TryParse(strData.Substring((nLoop * 19) + 13, 6), System.Globalization.NumberStyles.HexNumber, null, out nData);
                            if (CheckProgram(GetOperationStr(nData, PrgFmt.arrOperation2), PrgFmt.arrOperation2))
                            {
                                CmdData.strOperation2 = GetOperationStr(nData, PrgFmt.arrOperation2);
                            }
                            else
                            {
                                CmdData.strOperation2 = "";
                            }

                            // The condition is a 3-digit field read right after operand 2.
                            long.TryParse(strData.Substring((nLoop * 19) + 19, 3), System.Globalization.NumberStyles.HexNumber, null, out nData);
                            if (CheckProgram(GetConditionStr(nData), PrgFmt.arrCondition))
                            {
                                CmdData.strCondition = GetConditionStr(nData);
                            }
                            else
                            {
                                CmdData.strCondition = "";
                            }
                            
                            // The result is a 2-digit field and the last part of each 19-character
                            // step.
                            long.TryParse(strData.Substring((nLoop * 19) + 22, 2), System.Globalization.NumberStyles.HexNumber, null, out nData);
                            if (CheckProgram(GetResultStr(nData), PrgFmt.arrResult))
                            {
                                CmdData.strResult = GetResultStr(nData);
                            }
                            else
                            {
                                CmdData.strResult = "";
                            }
                            
                            p_PrgInfo.arrCmdList.Add(CmdData);
                        }
                    }
                }
            }

            if (bResult)
            {
                // 正常終了
                ClearErrContents();
            }
            DispProgress(false);
            return bResult;
        }

        //------------------------------------
        // Function    : プログラムタイトル書込み
        // Arguments   : p_nPrgNo - プログラム番号     p_strTitle - タイトル
        //------------------------------------
        public bool WritePrgTitle(int p_nPrgNo, string p_strTitle)
        {
            bool    bResult = false;
            string  strTemp = "";
            string  strRet;
            string  strSend;
            int     nLoop;
            bool    bSend;
            
            // Titles up to 16 characters pass this check. Only the first 12, padded with spaces,
            // are sent: the 12 characters that ReadPrgTitle reads back.
            if (16 < p_strTitle.Length)
            {
                //--- 文字数オーバー ------------------
                return bResult;
            }

            byte[] array;
            // The title is padded with spaces to 12 characters, cut to 12, and encoded as ASCII,
            // so "AB" becomes 0x41, 0x42 and ten 0x20 bytes.
            array = Encoding.GetEncoding("ASCII").GetBytes(p_strTitle.PadRight(12).Substring(0, 12));

            foreach (byte b in array)
            {
                // Each byte is written in hex without a width, and the digits are concatenated
                // into the title field.
                strTemp += b.ToString("X");
            }
            
            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {
                        return bResult;
                    }
                }

                strRet = "";
                // The frame is "0WU", the program number as two hex digits, then the title bytes
                // and CR LF.
                strSend = "0WU" + p_nPrgNo.ToString("X2") + strTemp + "\r\n";

                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;

                bSend = false;
                for (nLoop = 0; !bSend && nLoop < Common.D_CMD_SEND_RPTCNT; nLoop++)
                {
                    Common.g_Comm.BufferClear();
                    // A 5-character reply is expected, and each retry clears the buffer first.
                    bSend = Common.g_Comm.StartSend(strSend, 5, out strRet);

                }

                if (!bSend)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        DispErrContents(strRet);
                        lblStatus.Text = Common.GetResourceStr(415);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                }
                else
                {
                    bResult = true;
                }
            }

            if (bResult)
            {
                // 正常終了
                ClearErrContents();
            }
            return bResult;
        }
    }
}
