/*
 * Sends text commands to a connected controller through the shared Common.g_Comm link and turns
 * its replies into program, status and parameter values for the form. All methods except
 * MoveToHomeProc follow one pattern. Each takes a lock on Common.g_Comm, opens the port if it is
 * closed, sets g_Comm.Timeout, sends one CR-LF terminated command (mostly retried up to
 * Common.D_CMD_SEND_RPTCNT times) and then reads fixed-position hex fields from the reply. On
 * failure, an ErrNo of -3 shows the reply through DispErrContents and keeps the port open, while
 * any other error shows DispCommErrMsg and closes the port so the next call reopens it; on success
 * ClearErrContents runs after the lock is released. MoveToHomeProc combines the others, starting
 * homing with MoveToHome and then polling CheckOrgComp until it is done.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

namespace SELNEFEN
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 指定プログラムデータ送信
        /// </summary>
        /// <returns>true:Write成功  false:失敗</returns>
        /// <param name="p_nPrgNo">プログラム番号</param>
        /// <param name="p_nMaxStep">プログラムステップ数上限</param>
        /// <param name="p_PrgInfo">プログラム情報</param>
        public bool WritePrgData( int p_nPrgNo, int p_nMaxStep, Common.ProgramInfo p_PrgInfo )
        {
            // Stays false unless the send succeeds; every failure path, including a port that
            // cannot be opened, returns it unchanged.
            bool bRet = false;

            // The label is set and the marquee shown before the lock is taken, so the progress
            // display is already on while waiting for another caller to release Common.g_Comm.
            this.lblProgress.Text = Common.GetResourceStr( 383 );
            DispProgress( true, ProgressBarStyle.Marquee );

            // Holding the lock for the whole exchange keeps another caller's command from
            // interleaving with this send and its reply on the shared link.
            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    // If the port cannot be opened the method hides the progress display itself
                    // before returning, because the DispProgress(false) at the end is skipped on
                    // this path.
                    if( !Common.g_Comm.PortOpen() ){
                        DispProgress( false );
                        return bRet;
                    }
                }

                string strBuf = "";
                // Program number as at least two uppercase hex digits: program 3 gives "0WM03" and
                // program 20 gives "0WM14".
                string strSend = "0WM" + p_nPrgNo.ToString("X2");	// プログラム番号
                // Timeout is a setting on the shared object, so it is set on every call; an
                // earlier EEPROM write may have left the longer D_COMM_TIME_OUT + 15000 value in
                // place.
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                // Each step adds 2 + 6 + 6 + 3 + 2 = 19 hex digits in list order: command number,
                // operation 1, operation 2, branch condition and branch target. A step with
                // nCmdIdx 4 starts with "05", because the number sent counts from 1 while nCmdIdx
                // counts from 0.
                for( int i = 0; i < p_PrgInfo.arrCmdList.Count; i++ ){

                    Common.CommandData data = (Common.CommandData)p_PrgInfo.arrCmdList[i];
                    strSend += (data.nCmdIdx + 1 ).ToString("X2");		// プログラム命令LIST番号
                    // Only ACC has operation 1 converted with GetOperationLong2. ReadProgramStep
                    // also treats ACC apart and multiplies its value by 10 on read, so a change to
                    // ACC handling here should be matched there.
                    if( data.strCmd.CompareTo( "ACC" ) != 0 )
                        strSend += GetOperationLong( data.strOperation1 ).ToString("X6");		// 加速度・動作位置１
                    else
                        strSend += GetOperationLong2( data.strOperation1 ).ToString("X6");		// 加速度・動作位置１
                    strSend += GetOperationLong( data.strOperation2 ).ToString("X6");		// 加速度・動作位置２
                    strSend += GetConditionLong( data.strCondition ).ToString("X3");		// 分岐条件
                    strSend += GetResultLong( data.strResult ).ToString("X2");				// 分岐先
                }
                // When the program is shorter than p_nMaxStep, one extra step of 19 zero digits
                // follows the last command; its width equals one encoded step. A program that
                // fills all p_nMaxStep steps is sent without it.
                if( p_PrgInfo.arrCmdList.Count < p_nMaxStep ){
                    strSend += 0.ToString("X19");	// 空きステップ送信
                }
                strSend += "\r\n";

                bool bSend = false;
                // Up to D_CMD_SEND_RPTCNT attempts, stopping at the first success, with
                // BufferClear called before every attempt; after a total failure strBuf holds what
                // the last attempt returned.
                for( int i = 0; !bSend && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    bSend = Common.g_Comm.StartSend( strSend, 7, out strBuf );
                }
                if( !bSend ){
                    // ErrNo -3 is handled apart: the returned text goes to DispErrContents, the
                    // status label is set, and the port stays open. Any other error reports a
                    // communication failure and closes the port, so the next command call reopens
                    // it through PortOpen.
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                        this.lblStatus.Text = Common.GetResourceStr( 415 );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    bRet = true;
                }
            }
            // ClearErrContents runs only after a success and outside the lock, so the error
            // details from a failed call stay on screen.
            if( bRet ){
                ClearErrContents();
            }

            // Reached after both success and send failure; only the port-open failure path hides
            // the progress display earlier.
            DispProgress( false );

            return bRet;
        }

        /// <summary>
        /// 指定プログラムデータ削除
        /// </summary>
        /// <returns>true:Write成功  false:失敗</returns>
        /// <param name="p_nPrgNo">プログラム番号</param>
        public bool DeletePrgData( int p_nPrgNo )
        {
            bool bRet = false;

            this.lblProgress.Text = Common.GetResourceStr( 383 );
            DispProgress( true, ProgressBarStyle.Marquee );

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        DispProgress( false );
                        return bRet;
                    }
                }

                string strBuf = "";
                // Deletion reuses the WM command of WritePrgData with no command steps, only the
                // 19-digit zero step, so program 5 sends "0WM05" followed by 19 zeros and CR LF.
                string strSend = "0WM" + p_nPrgNo.ToString("X2");	// プログラム番号
                // Retried sends use D_COMM_RTY_TIME_OUT, set here because the shared Timeout may
                // still hold another method's value.
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                strSend += 0.ToString("X19");	// 空きステップ送信
                strSend += "\r\n";

                bool bSend = false;
                for( int i = 0; !bSend && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    bSend = Common.g_Comm.StartSend( strSend, 7, out strBuf );
                }
                if( !bSend ){
                    // Same failure split as WritePrgData: -3 keeps the port open and shows the
                    // reply text, while other errors close the port.
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                        this.lblStatus.Text = Common.GetResourceStr( 415 );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }

            DispProgress( false );

            return bRet;
        }


        /// <summary>
        /// ＥＥＰＲＯＭ書込：プログラムデータ
        /// </summary>
        /// <returns>true: 成功   false: 失敗</returns>
        /// <param name="p_nPrgNo">プログラム番号</param>
        public bool PrgDataEEPWrite( int p_nPrgNo )
        {
            bool bRet = false;
            this.lblProgress.Text = Common.GetResourceStr( 90 )+ Common.GetResourceStr( 91 );
            DispProgress( true, ProgressBarStyle.Marquee );

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        DispProgress( false );
                        return bRet;
                    }
                }

                string strBuf = "";
                // MW plus the program number in two hex digits; program 10 gives "0MW0A".
                string strSend = "0MW" + p_nPrgNo.ToString("X2") + "\r\n";
                // This exchange gets D_COMM_TIME_OUT plus 15000 ms and, unlike most commands here,
                // a single attempt with no retry loop.
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT + 15000;
                // StartSendAndDoEvent is used here instead of StartSend; a false result goes
                // through the same -3 versus other-error split.
                if( !Common.g_Comm.StartSendAndDoEvent( strSend, 7, out strBuf ) ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                        this.lblStatus.Text = Common.GetResourceStr( 415 );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }

            DispProgress( false );
            // The 1 ms sleep follows the hidden progress display on success and failure alike.
            Thread.Sleep( 1 );

            return bRet;
        }


        /// <summary>
        /// ＥＥＰＲＯＭ書込：プログラムタイトル
        /// </summary>
        /// <returns>true: 成功   false: 失敗</returns>
        /// <param name="p_nPrgNo">プログラム番号</param>
        public bool PrgTitleEEPWrite( int p_nPrgNo )
        {
            bool bRet = false;
            this.lblProgress.Text = Common.GetResourceStr( 90 )+ Common.GetResourceStr( 91 );
            DispProgress( true, ProgressBarStyle.Marquee );

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        DispProgress( false );
                        return bRet;
                    }
                }

                string strBuf = "";
                string strSend = "0WE6\r\n";
                // Same extended timeout and single attempt as PrgDataEEPWrite; the second send
                // argument comes from Common.D_CMD_RCV_SIZE_6 rather than a literal.
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT + 15000;
                if( !Common.g_Comm.StartSendAndDoEvent( strSend, Common.D_CMD_RCV_SIZE_6, out strBuf ) ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                        this.lblStatus.Text = Common.GetResourceStr( 415 );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }

            DispProgress( false );
            Thread.Sleep( 1 );

            return bRet;
        }


        /// <summary>
        /// 実行タスク数の取得
        /// </summary>
        /// <returns>true: 取得成功 </returns>
        /// <param name="p_nTaskNum">out 実行/一時停止タスク数</param>
        public bool ReadExecTaskNum( out int p_nTaskNum )
        {
            bool bRet = false;
            // Set before any early return, so p_nTaskNum is 0 on every failure path.
            p_nTaskNum = 0;

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        return bRet;
                    }
                }

                string strBuf = "";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool bSend = false;
                for( int i = 0; !bSend && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    bSend = Common.g_Comm.StartSend( "0TN\r\n", 6, out strBuf );
                }
                // Unlike the write methods, this read shows no progress display, and a -3 error
                // shows the reply without changing the status label.
                if( !bSend ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    // The count is the single hex digit at index 3 of the reply, so it ranges from
                    // 0 to 15: "A" there gives 10. If that character is not hex, TryParse leaves 0
                    // and the method still returns true.
                    int.TryParse( strBuf.Substring( 3, 1 ), System.Globalization.NumberStyles.HexNumber, null, out p_nTaskNum );
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }

            return bRet;
        }


        /// <summary>
        /// プログラム実行
        /// </summary>
        /// <returns>true: 成功 </returns>
        /// <param name="p_nPrgNo">プログラム番号</param>
        public bool ProgramExec( int p_nPrgNo  )
        {
            bool bRet = false;

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        return bRet;
                    }
                }

                string strBuf = "";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool bSend = false;
                for( int i = 0; !bSend && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    // DM plus the program number in two hex digits; program 1 sends "0DM01" and CR
                    // LF.
                    bSend = Common.g_Comm.StartSend( "0DM" + p_nPrgNo.ToString("X2") + "\r\n", 5, out strBuf );
                }
                if( !bSend ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    // The reply is not examined; true only means the exchange completed.
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }

            return bRet;
        }


        /// <summary>
        /// 実行プログラム番号の取得
        /// </summary>
        /// <returns>true: 取得成功 </returns>
        /// <param name="p_arrPrgNo">番号格納 ARRAYLIST</param>
        public bool ReadExecPrgNo( ArrayList p_arrPrgNo )
        {
            bool bRet = false;

            // The list is emptied before the port is touched, so a caller sees an empty list after
            // any failure.
            p_arrPrgNo.Clear();

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        return bRet;
                    }
                }

                string strBuf = "";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool bSend = false;
                for( int i = 0; !bSend && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    bSend = Common.g_Comm.StartSend( "0TS\r\n", 25, out strBuf );
                }
                if( !bSend ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    // Reads Common.D_MAX_PRG_EXEC two-digit hex fields starting at index 3, so the
                    // reply must hold at least 3 + 2 * D_MAX_PRG_EXEC characters. Fields that are
                    // zero or not hex are skipped: "05", "00", "12" add 5 and 18 and add nothing
                    // for the zero slot.
                    for( int i = 0; i < Common.D_MAX_PRG_EXEC; i++ ){
                        int nPrgNo = 0;
                        if( int.TryParse( strBuf.Substring( 3 + 2 * i, 2 ), System.Globalization.NumberStyles.HexNumber, null, out nPrgNo ) ){
                            if( nPrgNo > 0 ){
                                p_arrPrgNo.Add( nPrgNo );
                            }
                        }
                    }
                    // True even when every field was zero, which leaves the list empty.
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }
            return bRet;
        }


        /// <summary>
        /// 実行プログラム番号の取得
        /// </summary>
        /// <returns>true: 取得成功 </returns>
        /// <param name="p_arrPrgNo">番号格納 ARRAYLIST</param>
        public bool ReadExecPrgNoRpt( ArrayList p_arrPrgNo )
        {
            bool bRet = false;

            // Same command, retry and parsing as ReadExecPrgNo line for line, so a change to the
            // reply layout has to be made in both.
            p_arrPrgNo.Clear();

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        return bRet;
                    }
                }

                string strBuf = "";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool bSend = false;
                for( int i = 0; !bSend && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    bSend = Common.g_Comm.StartSend( "0TS\r\n", 25, out strBuf );
                }
                if( !bSend ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    // Same field walk as ReadExecPrgNo: D_MAX_PRG_EXEC pairs from index 3, keeping
                    // only values above zero.
                    for( int i = 0; i < Common.D_MAX_PRG_EXEC; i++ ){
                        int nPrgNo = 0;
                        if( int.TryParse( strBuf.Substring( 3 + 2 * i, 2 ), System.Globalization.NumberStyles.HexNumber, null, out nPrgNo ) ){
                            if( nPrgNo > 0 ){
                                p_arrPrgNo.Add( nPrgNo );
                            }
                        }
                    }
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }
            return bRet;
        }


        /// <summary>
        /// 実行コマンドの取得
        /// </summary>
        /// <returns>true: 取得成功 </returns>
        /// <param name="p_nPrgNo">プログラム番号</param>
        /// <param name="p_nStepNo">out 実行ステップ</param>
        public bool ReadExecCommand( int p_nPrgNo, out int p_nStepNo )
        {
            bool bRet = false;
            // Set first, so every failure path returns 0 in p_nStepNo.
            p_nStepNo = 0;

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        return bRet;
                    }
                }

                string strBuf = "";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool bSend = false;
                for( int i = 0; !bSend && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    // PT plus the program number in two hex digits; program 16 sends "0PT10".
                    bSend = Common.g_Comm.StartSend( "0PT" + p_nPrgNo.ToString("X2") + "\r\n", 28, out strBuf );
                }
                if( !bSend ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    long lbuf = 0;
                    long.TryParse( strBuf.Substring( 3, 2 ), System.Globalization.NumberStyles.HexNumber, null, out lbuf );
                    // The step value is the two hex digits at index 5; a pair that is not hex
                    // yields 0.
                    int.TryParse( strBuf.Substring( 5, 2 ), System.Globalization.NumberStyles.HexNumber, null, out p_nStepNo );
                    // For program numbers 16 and up the reported value is offset by 0x40, and the
                    // offset is removed here: "45" gives 0x45 = 69, minus 64 = 5. Below 16 the
                    // value is used as read, so "05" gives 5. A reported value under 0x40 for
                    // these programs would give a negative step.
                    if( p_nPrgNo >= 16 ){
                        p_nStepNo = p_nStepNo - 0x40;
                    }
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }

            return bRet;
        }


        /// <summary>
        /// 実行コマンドの取得
        /// </summary>
        /// <returns>true: 取得成功 </returns>
        /// <param name="p_nPrgNo">プログラム番号</param>
        /// <param name="p_nStepNo">out 実行ステップ</param>
        public bool ReadExecCommandRpt( int p_nPrgNo, out int p_nStepNo )
        {
            // Identical to ReadExecCommand in command, parsing and the 0x40 adjustment for
            // programs 16 and up; the two must be kept in step.
            bool bRet = false;
            p_nStepNo = 0;

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        return bRet;
                    }
                }

                string strBuf = "";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool bSend = false;
                for( int i = 0; !bSend && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    bSend = Common.g_Comm.StartSend( "0PT" + p_nPrgNo.ToString("X2") + "\r\n", 28, out strBuf );
                }
                if( !bSend ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    long lbuf = 0;
                    long.TryParse( strBuf.Substring( 3, 2 ), System.Globalization.NumberStyles.HexNumber, null, out lbuf );
                    int.TryParse( strBuf.Substring( 5, 2 ), System.Globalization.NumberStyles.HexNumber, null, out p_nStepNo );
                    // Same offset removal: program 20 with a step field of "41" yields 1.
                    if( p_nPrgNo >= 16 ){
                        p_nStepNo = p_nStepNo - 0x40;
                    }
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }

            return bRet;
        }


        /// <summary>
        /// プログラムデータの取得
        /// </summary>
        /// <returns>true: 取得成功 </returns>
        /// <param name="p_nPrgNo">プログラム番号</param>
        /// <param name="p_nStepNo">ステップNO</param>
        /// <param name="p_Data">命令データ</param>
        public bool ReadProgramStep( int p_nPrgNo, int p_nStepNo, Common.CommandData p_Data )
        {
            // Fills the caller's CommandData in place rather than returning a new one, so its
            // fields keep their old values when the reply's command number is out of range.
            bool bRet = false;

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        return bRet;
                    }
                }

                string strBuf = "";
                long lbuf = 0;
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool bSend = false;
                for( int i = 0; !bSend && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    // RN plus program and step numbers, each as two hex digits: program 2, step 10
                    // sends "0RN020A".
                    bSend = Common.g_Comm.StartSend( "0RN" + p_nPrgNo.ToString("X2") + p_nStepNo.ToString("X2") + "\r\n", 26, out strBuf );
                }
                if( !bSend ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    // The command number at index 5 counts from 1. Only 1 to g_CommandList.Count
                    // is accepted; 0 or a larger value leaves p_Data untouched, and the method
                    // still returns true.
                    long.TryParse( strBuf.Substring( 5, 2 ), System.Globalization.NumberStyles.HexNumber, null, out lbuf );
                    if( 0 < lbuf && lbuf <= Common.g_CommandList.Count ){
                        // The matching ProgramFormat holds the values each field may take, and
                        // those lists validate every decoded field below.
                        Common.ProgramFormat format = (Common.ProgramFormat)Common.g_CommandList[(int)lbuf - 1];
                        p_Data.nCmdIdx = (int)lbuf - 1;
                        p_Data.strCmd = format.strCmd;

                        // Operation 1 is six hex digits at index 7. For ACC the value is scaled by
                        // 10 before conversion, so "000064" (100) becomes 1000.
                        long.TryParse( strBuf.Substring( 7, 6 ), System.Globalization.NumberStyles.HexNumber, null, out lbuf );
                        if( p_Data.strCmd.CompareTo( "ACC" ) == 0 )
                            lbuf = lbuf * 10;
                        // Each field is turned into text with GetOperationStr, GetConditionStr or
                        // GetResultStr and kept only if CheckProgram accepts it against the
                        // format's list. Otherwise the field is set to an empty string instead of
                        // a value the format does not allow.
                        if( CheckProgram( GetOperationStr( lbuf, format.arrOperation1 ), format.arrOperation1 ) ){
                            p_Data.strOperation1 = GetOperationStr( lbuf, format.arrOperation1 );
                        } else {
                            p_Data.strOperation1 = "";
                        }

                        // Operation 2 is six hex digits at index 13, with no ACC scaling.
                        long.TryParse( strBuf.Substring( 13, 6 ), System.Globalization.NumberStyles.HexNumber, null, out lbuf );
                        if( CheckProgram( GetOperationStr( lbuf, format.arrOperation2 ), format.arrOperation2 ) ){
                            p_Data.strOperation2 = GetOperationStr( lbuf, format.arrOperation2 );
                        } else {
                            p_Data.strOperation2 = "";
                        }

                        // Branch condition: three hex digits at index 19, checked against
                        // format.arrCondition.
                        long.TryParse( strBuf.Substring( 19, 3 ), System.Globalization.NumberStyles.HexNumber, null, out lbuf );
                        if( CheckProgram( GetConditionStr( lbuf ), format.arrCondition ) ){
                            p_Data.strCondition = GetConditionStr( lbuf );
                        } else {
                            p_Data.strCondition = "";
                        }
                        // Branch target: two hex digits at index 22, checked against
                        // format.arrResult. The offsets 5, 7, 13, 19 and 22 follow the same
                        // 2-6-6-3-2 field widths that WritePrgData uses when it sends a step.
                        long.TryParse( strBuf.Substring( 22, 2 ), System.Globalization.NumberStyles.HexNumber, null, out lbuf );
                        if( CheckProgram( GetResultStr( lbuf ), format.arrResult ) ){
                            p_Data.strResult = GetResultStr( lbuf );
                        } else {
                            p_Data.strResult = "";
                        }
                    }
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }

            return bRet;
        }


        /// <summary>
        /// プログラム停止 
        /// </summary>
        /// <returns>true: 成功   false: 失敗</returns>
        /// <param name="p_nPrgNo">プログラム番号</param>
        public bool ProgramStop( int p_nPrgNo )
        {
            bool bRet = false;

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        return bRet;
                    }
                }

                string strBuf = "";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool bSend = false;
                for( int i = 0; !bSend && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    // PM plus the program number in two hex digits addresses one program;
                    // AllProgramStop sends PN with no number.
                    bSend = Common.g_Comm.StartSend( "0PM" + p_nPrgNo.ToString("X2") + "\r\n", 5, out strBuf );
                }
                if( !bSend ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    // The reply is not parsed; true only means the exchange succeeded.
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }

            return bRet;
        }


        /// <summary>
        /// 全プログラム停止
        /// </summary>
        /// <returns>true: 成功   false: 失敗</returns>
        public bool AllProgramStop()
        {
            bool bRet = false;

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        return bRet;
                    }
                }

                string strBuf = "";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool bSend = false;
                for( int i = 0; !bSend && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    // No program number is included, and the reply content is not checked.
                    bSend = Common.g_Comm.StartSend( "0PN\r\n", 5, out strBuf );
                }
                if( !bSend ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }

            return bRet;
        }


        /// <summary>
        /// システムパラメータ取得
        /// </summary>
        /// <returns>true: 成功   false: 失敗</returns>
        /// <param name="p_Param">システムパラメータ出力先</param>
        public bool ReadSystemParam( Common.SystemParameter p_Param )
        {
            bool bRet = false;

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        return bRet;
                    }
                }

                string strBuf = "";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool bSend = false;
                for( int i = 0; !bSend && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    // Only reply offsets 12 to 19 are read below; the characters before index 12
                    // are not used.
                    bSend = Common.g_Comm.StartSend( "0RD1\r\n", 38, out strBuf );
                }
                if( !bSend ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    // Four parameters, each two hex digits, at offsets 12, 14, 16 and 18, written
                    // straight into p_Param's fields. "1F" gives 31; a pair that is not hex writes
                    // 0 into that field, and the method still returns true.
                    long.TryParse( strBuf.Substring( 12, 2 ), System.Globalization.NumberStyles.HexNumber, null, out p_Param.nSystemParam1 );
                    long.TryParse( strBuf.Substring( 14, 2 ), System.Globalization.NumberStyles.HexNumber, null, out p_Param.nSystemParam2 );
                    long.TryParse( strBuf.Substring( 16, 2 ), System.Globalization.NumberStyles.HexNumber, null, out p_Param.nSystemParam3 );
                    long.TryParse( strBuf.Substring( 18, 2 ), System.Globalization.NumberStyles.HexNumber, null, out p_Param.nSystemParam4 );
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }

            return bRet;
        }


        /// <summary>
        /// モード切替
        /// </summary>
        /// <returns>true: 成功   false: 失敗</returns>
        /// <param name="p_JogMode">ジョグ動作の有効無効</param>
        /// <param name="p_IoMode">IO信号有効化の切替</param>
        /// <param name="p_nAxisNum">設定軸数</param>
        public bool ChangeMode( Common.JogMode p_JogMode, Common.IoMode p_IoMode, int p_nAxisNum )
        {
            bool bRet = false;

            // The mode string starts with the IoMode value as decimal text and then has one
            // character for each of the D_MAX_AXIS_NUM axes.
            string sBuf1 = ((int)p_IoMode).ToString();
            for( int i = 0; i < Common.D_MAX_AXIS_NUM; i++ ){
                // Axes from p_nAxisNum up are always sent as 0. Lower axes get 0 for Disable, or
                // the JogMode value as decimal text for Enable and DirectTeaching; a JogMode
                // outside these three adds no character, which shortens the string. If
                // D_MAX_AXIS_NUM is 4, p_nAxisNum is 2 and the JogMode value is v, the axis part
                // is v, v, 0, 0.
                if( i < p_nAxisNum ){
                    switch( p_JogMode ){
                        case Common.JogMode.Disable:
                            sBuf1 += "0";
                            break;
                        case Common.JogMode.Enable:
                        case Common.JogMode.DirectTeaching:
                            sBuf1 += ((int)p_JogMode).ToString();
                            break;
                    }
                } else {
                    sBuf1 += "0";
                }
            }

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        return bRet;
                    }
                }

                string strBuf = "";
                // CM carries the IoMode digit and then the per-axis digits; DirectTeach sends the
                // same command with its own digits.
                string strSend = "0CM";
                strSend += sBuf1;			// 設定軸数を送信
                strSend += "\r\n";

                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool bWrite = false;
                for( int i = 0; !bWrite && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    bWrite = Common.g_Comm.StartSend( strSend, 10, out strBuf );
                }
                if( !bWrite ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                        this.lblStatus.Text = Common.GetResourceStr( 415 );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }

            return bRet;
        }


        /// <summary>
        /// 直接教示（TRQ ON/OFF）
        /// </summary>
        /// <param name="p_nAxis">対象軸ビット</param>
        /// <param name="p_bFlg">true:電磁ブレーキON   false:電磁ブレーキOFF</param>
        /// <returns>true: 成功   false: 失敗</returns>
        public bool DirectTeach( int p_nAxis, bool p_bFlg)
        {
            bool bRet = false;

            string sBuf = "";
            // 有効軸のみ処理
            for( int i = 0; i < Common.D_MAX_AXIS_NUM; i++ ){
                // An axis gets 2 only when p_bFlg is true and bit i of p_nAxis is set; with p_bFlg
                // false every axis gets 0. With p_nAxis 5 (binary 101) and D_MAX_AXIS_NUM 4, the
                // part is "2020".
                if( (p_bFlg) && ( (p_nAxis & (1 << i)) > 0) ){
                    sBuf += "2";
                } else {
                    sBuf += "0";
                }
            }

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        return bRet;
                    }
                }

                string strBuf = "";
                // Same CM command as ChangeMode, with the first digit fixed at 0 and followed by
                // the axis digits, so the example above sends "0CM02020".
                string strSend = "0CM";
                strSend += "0";		// I/O ON
                strSend += sBuf;	// 直接教示
                strSend += "\r\n";

                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool bWrite = false;
                for( int i = 0; !bWrite && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    bWrite = Common.g_Comm.StartSend( strSend, 10, out strBuf );
                }
                if( !bWrite ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                        this.lblStatus.Text = Common.GetResourceStr( 415 );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }

            return bRet;
        }


        /// <summary>
        /// ジョグ動作加速度設定
        /// </summary>
        /// <returns>true: 成功   false: 失敗</returns>
        /// <param name="p_nAcc">加速時間 (1～2000ms) ※10の倍数</param>
        public bool WriteJogAcc( int p_nAcc )
        {
            bool bRet = false;
            // Values outside 1 to 2000 return false at once; no command is sent and the error
            // display is left unchanged.
            if( 1 <= p_nAcc && p_nAcc <= 2000 ){
                lock (Common.g_Comm){
                    if( !Common.g_Comm.IsOpen ){
                        if( !Common.g_Comm.PortOpen() ){
                            return bRet;
                        }
                    }

                    string strBuf = "";
                    string strSend = "0JA";
                    // The time goes out as hex with at least two digits; 100 gives "64", so the
                    // text is "0JA64".
                    strSend += p_nAcc.ToString("X2");
                    strSend += "\r\n";
                    Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                    bool bWrite = false;
                    for( int i = 0; !bWrite && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                        Common.g_Comm.BufferClear();
                        bWrite = Common.g_Comm.StartSend( strSend, 5, out strBuf );
                    }
                    if( !bWrite ){
                        if( Common.g_Comm.ErrNo == (-3) ){
                            DispErrContents( strBuf );
                            this.lblStatus.Text = Common.GetResourceStr( 415 );
                        } else {
                            DispCommErrMsg();
                            Common.g_Comm.PortClose();
                        }
                    } else {
                        bRet = true;
                    }
                }
                if( bRet ){
                    ClearErrContents();
                }
            }

            return bRet;
        }


        /// <summary>
        /// ジョグ動作速度・加速度設定
        /// </summary>
        /// <returns>true: 成功   false: 失敗</returns>
        /// <param name="p_nVel">最大速度 (1～600mm/s)</param>
        /// <param name="p_nAcc">加速時間 (10～2000ms)  ※10の倍数</param>
        public bool WriteMoveVelAcc( int p_nVel, int p_nAcc )
        {
            bool bRet = false;
            // Both limits are checked before the lock, and out-of-range values return false with
            // nothing sent. The acceleration lower bound here is 10, not 1 as in WriteJogAcc.
            if( 1 <= p_nVel && p_nVel <= 600 &&
                10 <= p_nAcc && p_nAcc <= 2000 ){
                lock (Common.g_Comm){
                    if( !Common.g_Comm.IsOpen ){
                        if( !Common.g_Comm.PortOpen() ){
                            return bRet;
                        }
                    }

                    string strBuf = "";
                    string strSend = "0CV";
                    // Speed as at least three hex digits: 600 gives "258".
                    strSend += p_nVel.ToString("X3");
                    // Acceleration goes out in tens of milliseconds with integer division: 2000
                    // gives 200, "C8", and 15 gives 1, "01". So a speed of 600 with 2000 ms sends
                    // "0CV258C8".
                    strSend += ( p_nAcc / 10 ).ToString("X2");
                    strSend += "\r\n";
                    Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                    bool bWrite = false;
                    for( int i = 0; !bWrite && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                        Common.g_Comm.BufferClear();
                        bWrite = Common.g_Comm.StartSend( strSend, 5, out strBuf );
                    }
                    if( !bWrite ){
                        if( Common.g_Comm.ErrNo == (-3) ){
                            DispErrContents( strBuf );
                            this.lblStatus.Text = Common.GetResourceStr( 415 );
                        } else {
                            DispCommErrMsg();
                            Common.g_Comm.PortClose();
                        }
                    } else {
                        bRet = true;
                    }
                }
                if( bRet ){
                    ClearErrContents();
                }
            }

            return bRet;
        }


        /// <summary>
        /// 原点復帰完了状態確認（指定軸数分）
        /// </summary>
        /// <returns>true: 成功   false: 失敗</returns>
        /// <param name="p_nAxisNum">指定軸数</param>
        /// <param name="p_bComplete">TRUE:原点復帰完了状態</param>
        public bool CheckOrgComp( int p_nAxisNum, out bool p_bComplete  )
        {
            bool bRet = false;
            // Set before any early return, so p_bComplete is false on every failure path.
            p_bComplete = false;

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        return bRet;
                    }
                }

                string strBuf = "";
                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool bSend = false;
                for( int i = 0; !bSend && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    bSend = Common.g_Comm.StartSend( "0RH\r\n", 6, out strBuf );
                }
                if( !bSend ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                        this.lblStatus.Text = Common.GetResourceStr( 415 );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    // bRet is set before the reply is parsed, so a reply without the expected
                    // character still returns true with p_bComplete false.
                    bRet = true;
                    // Only the character at index 3 of the reply is compared.
                    strBuf = strBuf.Substring( 3, 1 );
                    int wk1 = 0;
                    // wk1 gets one bit per axis, giving (1 << n) - 1: 3 axes give 7.
                    for( int i = 0; i < p_nAxisNum; i++ ){
                        wk1 |= 1 << i;
                    }
                    // wk1 is compared as decimal text, so for 1 to 3 axes the expected character
                    // is "1", "3" or "7". For 4 axes wk1 is 15, which cannot equal one character,
                    // so only "F" reports completion; "F" is accepted for any axis count. With 0
                    // axes, "0" matches.
                    if( strBuf == wk1.ToString() || strBuf == "F" ){
                        p_bComplete = true;
                    }
                }
            }
            if( bRet ){
                ClearErrContents();
            }
            
            return bRet;
        }

        /// <summary>
        /// 原点復帰動作（ＣＨＫ含む）
        /// </summary>
        /// <param name="p_nAxisNum">指定軸数</param>
        /// <returns>true: 成功   false: 失敗</returns>
        public bool MoveToHomeProc(int p_nAxisNum)
        {
            // Starts homing and then waits for it to finish. It returns false if the start command
            // fails, if a completion check fails or if homing does not finish within 100 s.
            bool bRet = false;
            // The start command goes first; if MoveToHome fails the method returns false without
            // polling.
            if (MoveToHome(p_nAxisNum))
            {
                bRet = true;
                // The stopwatch starts only after the start command is accepted, so the 100 s
                // limit covers polling time alone.
                Stopwatch sw = new Stopwatch();
                sw.Start();
                bool bOrgComp = false;
                // The loop polls every 50 ms until homing is complete. It stops early if a status
                // read fails, or after 100 s as the move test's wait does.
                do
                {
                    // Each CheckOrgComp call takes and releases the Common.g_Comm lock, so other
                    // commands can run between polls.
                    if (!CheckOrgComp(p_nAxisNum, out bOrgComp))
                    {
                        bRet = false;
                        break;
                    }
                    // The limit is tested only while homing is incomplete, so completion seen on a
                    // late poll still counts as success. Message 3079 is shown before giving up.
                    if (!bOrgComp && sw.Elapsed.TotalMilliseconds > 100 * 1000)
                    {
                        Common.DispMessage(3079);
                        bRet = false;
                        break;
                    }
                    // The calling thread sleeps for 50 ms on each pass, including the pass that
                    // reports completion.
                    Thread.Sleep(50);
                } while (!bOrgComp);
            }
            return bRet;
        }
        /// <summary>
        /// 原点復帰動作
        /// </summary>
        /// <returns>true: 成功   false: 失敗</returns>
        /// <param name="p_nAxisNum">指定軸数</param>
        public bool MoveToHome( int p_nAxisNum )
        {
            bool bRet = false;

            lock (Common.g_Comm){
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){
                        return bRet;
                    }
                }
                // Axis mask (1 << p_nAxisNum) - 1, sent in hex without padding: 3 axes give
                // "0MP0007" and 4 give "0MP000F".
                int wk1 = 0;
                for( int i = 0; i < p_nAxisNum; i++ ){
                    wk1 |= 1 << i;
                }
                string strBuf = "";
                string strSend = "0MP000" + wk1.ToString("X") + "\r\n";

                Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
                bool bSend = false;
                for( int i = 0; !bSend && i < Common.D_CMD_SEND_RPTCNT; i++ ){
                    Common.g_Comm.BufferClear();
                    bSend = Common.g_Comm.StartSend( strSend, 5, out strBuf );
                }
                if( !bSend ){
                    if( Common.g_Comm.ErrNo == (-3) ){
                        DispErrContents( strBuf );
                        this.lblStatus.Text = Common.GetResourceStr( 415 );
                    } else {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                } else {
                    // Success means the start command was accepted. Completion is checked
                    // separately with CheckOrgComp, as MoveToHomeProc does.
                    bRet = true;
                }
            }
            if( bRet ){
                ClearErrContents();
            }

            return bRet;
        }
    }
}
