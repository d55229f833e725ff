/*
 * Runs the form's command exchanges with the controller over the shared port Common.g_Comm: an
 * axis stop, and reading or writing the system parameters as seven numbered frames. It also picks
 * a COM port, loads the device CSV into a size, speed and detail tree, and loads a command list
 * file. Position data is range-checked or compared axis by axis, with failures gathered into
 * PosErrorData lists for FrmCollationRst. A position write runs in a fixed order: range check,
 * moving-axis check, JOG disable in Check mode, WritePosData, WriteEEPROM, then JOG disable in
 * Normal mode. Each port exchange holds the lock on Common.g_Comm, and every request is retried up
 * to D_CMD_SEND_RPTCNT times.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Threading;

using C1F = C1.Win.C1FlexGrid;

namespace SELNEFEN
{
	public partial class FrmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// 軸の停止
		/// </summary>
		public bool AxisStop()
		{
			// 戻り値
			bool boRetc = false;

            // Holding the lock on Common.g_Comm keeps the open, send and receive steps from
            // interleaving with any other code that locks the same object.
            lock( Common.g_Comm )
            {
                if( !Common.g_Comm.IsOpen ){
                    // The port is opened only when it is closed. If opening fails, false is
                    // returned with no message from this method.
                    if( !Common.g_Comm.PortOpen() ){// 通信用ポート
                                    return boRetc;
                    }
                }

                //  通信関係
                string strSendBuffer;
				string strRcvBuffer;

				bool boRslt;

				strRcvBuffer = "";
				// The timeout is set inside the lock, so it applies to every retry of this
				// exchange.
				Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;

				// 停止コマンドの送受信
				boRslt = false;
				// The command is sent up to D_CMD_SEND_RPTCNT times and the loop stops at the
				// first success. If the count is zero, nothing is sent and the failure branch
				// runs.
				for( int i = 0; !boRslt && i < Common.D_CMD_SEND_RPTCNT; i++ ){
					// Buffered bytes are cleared before each attempt, so a reply left over from a
					// failed try is not read as this reply.
					Common.g_Comm.BufferClear();

					strSendBuffer = "0SP\r\n";
					boRslt = Common.g_Comm.StartSend( strSendBuffer, 5, out strRcvBuffer );
				}
				if( !boRslt ){
					// When ErrNo is -3, the received text goes to DispErrContents, the port stays
					// open and the status label is updated. Any other failure shows the
					// communication error and closes the port, and the next call reopens it
					// through the IsOpen check.
					if( Common.g_Comm.ErrNo == -3 ){
						DispErrContents( strRcvBuffer );
						lblStatus.Text = Common.GetResourceStr( 415 );	// 前回受信データ
						}
					else{
						DispCommErrMsg();
						Common.g_Comm.PortClose();
					}
				}else{
					boRetc = true;
				}
            }

			// The error display is cleared only after a successful exchange, outside the lock.
			if( boRetc ){
				// 通信エラー内容をクリア
				ClearErrContents();
			}

			return( boRetc );
		}

		/// <summary>
		/// システムパラメータの読み込み
		/// </summary>
		public bool ReadSystemParameter( Common.SystemParameter p_Param )
		{
			// 戻り値
			bool boRetc = false;

			// トータルフレーム数
			int nTotalFrm;
			// 進捗表示初期化
			nTotalFrm = 6;
			// The loop below runs i from 0 to 6 inclusive, which is seven frames, so the progress
			// range 0..6 ends at the last frame.
			ProgressSetting( Common.GetResourceStr( 368 ), 0, nTotalFrm );
			DispProgress( true );

            lock( Common.g_Comm )
            {
                if( !Common.g_Comm.IsOpen ){
                    if( !Common.g_Comm.PortOpen() ){// 通信用ポート
                        // 進捗非表示
                        DispProgress( false );
                        return( boRetc );
                    }
                }

                string strSendBuffer;
				string strRcvBuffer;
				string strTemp;
				bool boRslt;

				Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;

				// Frmが送受信数分ループ
				for( int i = 0; i <= nTotalFrm; i++ ){

					// 送信データ生成
					strSendBuffer = "0RK";
					// 送信ビルドの位置が分かりやすいようにプログレスにはRunVolをカウントに使用
					MainProgress.Value = i;
					// The frame number is added in decimal. For example, i = 3 gives the request
					// "0RK3\r\n".
					strSendBuffer += i.ToString();
					strSendBuffer += "\r\n";

					strRcvBuffer = "";

					// 送受信処理
					boRslt = false;
					for( int j = 0; !boRslt && j < Common.D_CMD_SEND_RPTCNT; j++ ){
						Common.g_Comm.BufferClear();
						// Each frame has its own retry loop. strRcvBuffer holds the last reply,
						// which is what the error display receives when all retries fail.
						boRslt = Common.g_Comm.StartSend( strSendBuffer, 38, out strRcvBuffer );
					}

					if( !boRslt ){
						// 送受信に失敗した場合
						if( Common.g_Comm.ErrNo == -3 ){
							DispErrContents( strRcvBuffer );
							}
						else{
							DispCommErrMsg();
							Common.g_Comm.PortClose();
						}
						// On a failure the remaining frames are not requested and the result stays
						// false. Parameters already decoded from earlier frames remain in p_Param.
						boRetc = false;
						break;
					}else{

							strTemp = strRcvBuffer;
							// 成功した場合
							switch( i ){// Frm毎にパラメータをセット
								case Common.D_FRM_RK_FRM0:
									// Fields start at character 4 of the reply, four hex digits
									// each. For example, j = 2 reads characters 12 to 15, so a
									// reply with "012C" there stores 300. A field that fails to
									// parse stores 0, and a reply shorter than 36 characters makes
									// Substring throw.
									for( int j = 0; j < 8; j++ ){
										long.TryParse( strTemp.Substring( j * 4 + 4,	4 ),
											System.Globalization.NumberStyles.HexNumber, null, out p_Param.nParam[j] );
									}
									break;
								case Common.D_FRM_RK_FRM1:
									for( int j = 0; j < 8; j++ ){
										long.TryParse( strTemp.Substring( j * 4 +	4, 4 ),
											System.Globalization.NumberStyles.HexNumber, null, out p_Param.nParam[8 + j] );
									}
									break;
								case Common.D_FRM_RK_FRM2:
									// This frame uses sixteen two-digit fields. They cover the
									// same characters 4 to 35 as the eight four-digit layout, so j
									// = 5 reads characters 14 and 15.
									for( int j = 0; j < 16; j++ ){
										long.TryParse( strTemp.Substring( j * 2 + 4,	2 ),
											System.Globalization.NumberStyles.HexNumber, null, out p_Param.nParam[16 + j] );
									}
									break;
								case Common.D_FRM_RK_FRM3:
									for( int j = 0; j < 16; j++ ){
										long.TryParse( strTemp.Substring( j * 2 + 4,	2 ),
											System.Globalization.NumberStyles.HexNumber, null, out p_Param.nParam[32 + j] );
									}
									break;
									case Common.D_FRM_RK_FRM4:
									for( int j = 0; j < 8; j++ ){
										long.TryParse( strTemp.Substring( j * 4 + 4,	4 ),
											System.Globalization.NumberStyles.HexNumber, null, out p_Param.nParam[48 + j] );
									}
									break;
								case Common.D_FRM_RK_FRM5:
									for( int j = 0; j < 8; j++ ){
										long.TryParse( strTemp.Substring( j * 4 + 4,	4 ),
											System.Globalization.NumberStyles.HexNumber,null, out p_Param.nParam[56 + j] );
									}
									break;
								case Common.D_FRM_RK_FRM6:
									for( int j = 0; j < 8; j++ ){
										long.TryParse( strTemp.Substring( j * 4 + 4,	4 ),
											System.Globalization.NumberStyles.HexNumber, null, out p_Param.nParam[64 + j] );
									}
									break;
							}
							// boRetc is true only while every frame so far has succeeded. It ends
							// true only if all seven frames were read.
							boRetc = true;
					}

				}

			}

			if( boRetc ){
				// 通信エラー内容をクリア
				ClearErrContents();
			}

			// 進捗非表示
			DispProgress( false );

			return( boRetc );
        }


		/// <summary>
		/// システムパラメータの書き込み
		/// </summary>
		public bool WriteSystemParameter( Common.SystemParameter p_Param )
		{
			// 戻り値
			bool boRetc = false;
			// トータルフレーム数
			int nTotalFrm;
			// 進捗表示初期化
			nTotalFrm = 13;
			// The progress maximum is 13, while the frame loop sets Value only to frame numbers.
			// The bar is set to 13 after the loop.
			ProgressSetting( Common.GetResourceStr( 383 ), 0, nTotalFrm );
			DispProgress( true );

            lock (Common.g_Comm)
            {
                if (!Common.g_Comm.IsOpen)
                {
                    if (!Common.g_Comm.PortOpen())
                    {											// 通信用ポート
                                                                // 進捗非表示
                        DispProgress(false);
                        return (boRetc);
                    }
                }

                string strSendBuffer;
				string strRcvBuffer;
				string strTemp;
				bool boRslt = false;

				Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
				//Frmが送受信数分ループ
				for( int i = 0; i <= Common.D_FRM_RK_FRM6; i++ ){

					// A request is "0WK", the decimal frame number, the hex fields and CRLF. For
					// example, frame 2 with nParam[16] = 10 starts "0WK20A".
					strSendBuffer = "0WK";

					MainProgress.Value = i;
					strSendBuffer += i.ToString();

					switch( i ){// Frm毎にパラメータを
						case Common.D_FRM_RK_FRM0:
							for( int j = 0; j < 8; j++ ){
								// The field widths must mirror ReadSystemParameter: X4 for frames
								// 0, 1, 4, 5 and 6, and X2 for frames 2 and 3. A value too large
								// for the width produces more digits and shifts every later field
								// in the frame.
								strSendBuffer += p_Param.nParam[j].ToString("X4");
							}
							break;
						case Common.D_FRM_RK_FRM1:
							for( int j = 0; j < 8; j++ ){
								strSendBuffer += p_Param.nParam[8 + j].ToString("X4");
							}
							break;
						case Common.D_FRM_RK_FRM2:
							for( int j = 0; j < 16; j++ ){
								strSendBuffer += p_Param.nParam[16 + j].ToString("X2");
							}
							break;
						case Common.D_FRM_RK_FRM3:
							for( int j = 0; j < 16; j++ ){
								strSendBuffer += p_Param.nParam[32 + j].ToString("X2");
							}
							break;
							case Common.D_FRM_RK_FRM4:
							for( int j = 0; j < 8; j++ ){
								strSendBuffer += p_Param.nParam[48 + j].ToString("X4");
							}
							break;
						case Common.D_FRM_RK_FRM5:
							for( int j = 0; j < 8; j++ ){
								strSendBuffer += p_Param.nParam[56 + j].ToString("X4");
							}
							break;
						case Common.D_FRM_RK_FRM6:
							for( int j = 0; j < 8; j++ ){
								strSendBuffer += p_Param.nParam[64 + j].ToString("X4");
							}
							break;
					}
					strSendBuffer += "\r\n";

					//通信
					strRcvBuffer = "";

					// 送受信処理
					boRslt = false;
					for( int j = 0; !boRslt && j < Common.D_CMD_SEND_RPTCNT; j++ ){
						Common.g_Comm.BufferClear();
						// Every frame write expects a reply of size D_CMD_RCV_SIZE_6, and each
						// frame is retried separately.
						boRslt = Common.g_Comm.StartSend( strSendBuffer, Common.D_CMD_RCV_SIZE_6, out strRcvBuffer );
					}
					if( !boRslt ){
						if( Common.g_Comm.ErrNo == -3 ){
							DispErrContents( strRcvBuffer );
							}
						else{
							DispCommErrMsg();
							Common.g_Comm.PortClose();
						}
						// boRslt is false here. The loop stops, so later frames and the final
						// command are not sent.
						boRetc = boRslt;
						break;
					}
					else{
                        boRetc = true;				// 成功
					}
				}

				//プログレスバーの表示
				MainProgress.Value = nTotalFrm;
				// DoEvents lets the progress bar repaint, because this code runs on the UI thread
				// and blocks on the port.
				Application.DoEvents();


				// "0WE5\r\n" is sent only after all frames were written, and it uses the same
				// retry and error handling as the frames.
				if( boRetc ){
					strTemp = "";
					Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
					// 送受信処理
					boRslt = false;
					for( int i = 0; !boRslt && i < Common.D_CMD_SEND_RPTCNT; i++ ){
						Common.g_Comm.BufferClear();
						boRslt = Common.g_Comm.StartSend( "0WE5\r\n", Common.D_CMD_RCV_SIZE_6, out strTemp );
					}
					//送受信に失敗した場合
					if( !boRslt ){
						if( Common.g_Comm.ErrNo == -3 ){
							DispErrContents( strTemp );
							}
						else{
							DispCommErrMsg();
							Common.g_Comm.PortClose();
						}
						boRetc = false;
					}else{
                        boRetc = true;
						// There is a fixed 50 ms pause after a successful final command, before
						// the lock is released and the method returns.
						System.Threading.Thread.Sleep(50);		//	待ち
					}
				}
            }

			if( boRetc ){
				// 通信エラー内容をクリア
				ClearErrContents();
			}

			// 進捗非表示
			DispProgress( false );

			return( boRetc );
		}

		/// <summary>
		/// COMポート番号をチェック
		/// </summary>
		public int CheckPortNo( int p_nPort )
		{
			// 戻り値
			int nRetc = 0;
			bool boRslt = false;

			// ポート番号の配列取得
            string[] strPortArray = System.IO.Ports.SerialPort.GetPortNames();
			// The names sort as strings, so "COM10" sorts before "COM2". That order decides which
			// port is the fallback below.
			Array.Sort( strPortArray );

			string strTemp;
			int nPort;
			for( int i = 0; i < strPortArray.Length; i++ ){
				// "COM" is removed and the rest is parsed. A name that does not parse gives 0 and
				// is matched only when p_nPort is 0.
				strTemp = strPortArray[i].Replace( "COM", "" );
				nPort = 0;
				int.TryParse( strTemp, out nPort );
				if( p_nPort == nPort ){
					nRetc = p_nPort;
					boRslt = true;
					break;
				}
			}

			// If the requested port is absent, the number of the first sorted port is returned.
			// For example, ports COM3 and COM1 with a request for 2 return 1. With no ports at all
			// the result is 0.
			if( !boRslt ){
				if( strPortArray.Length > 0 ){
					strTemp = strPortArray[0].Replace( "COM", "" );
					int.TryParse( strTemp, out nRetc );
				}
			}

			return( nRetc );
		}

		/// <summary>
		/// 改造デバイスリストの作成カンマ区切りで作成。 
		/// </summary>
        public bool CreateDeviceList( ArrayList p_arrList )
        {
            // 戻り値
            bool boRetc = false;
            // EEPROM用リードバッファ
            string strLine = "";
            // デバイスリスト作成用カンマ区切りの配列
            string[] strCsv;

            // The device list is read from the application's startup folder. If the file is
            // missing, false is returned and the list is unchanged.
            string strFileName = Application.StartupPath + "\\" + Common.D_DEVICE_LIST_FILE;

            if( File.Exists(strFileName)){
                // CSVファイルを開く
                StreamReader ReadFile = new StreamReader( strFileName, Encoding.GetEncoding( "shift_jis"));
                try{
                    // CSVファイルを一行ずつ読み込む
                    int i = 0;
                    int nLineCount = 0;

                    strLine = ReadFile.ReadLine();
                    // The first line gives the number of device lines to read. If it is not an
                    // integer, nothing is read and false is returned.
                    if( int.TryParse( strLine, out nLineCount ) ){
                        for( i = 0; i < nLineCount; i++ ){
                            // Quotes are removed before splitting on commas, so a quoted value
                            // that contains a comma would split into extra columns. If there are
                            // fewer lines than the count, ReadLine returns null and the exception
                            // is caught below.
                            strLine = ReadFile.ReadLine().Replace( "\"", "" );
                            strCsv = strLine.Split( new Char[] { ',' } );
                            Common.DeviceDetail dtlDevice = new Common.DeviceDetail();// デバイスの番号をCSVから取り出し代入

                            // The first column is a code: characters 0 to 2 are the size key,
                            // character 3 is the speed key, and characters 5 to 7 are the stroke.
                            // The code must have at least 8 characters, or Substring throws.
                            int.TryParse( strCsv[0].Substring( 5, 3 ), out dtlDevice.nStroke );
                            int.TryParse( strCsv[1], out dtlDevice.nLead );
                            int.TryParse( strCsv[2], out dtlDevice.nPPR );
                            int nTemp = 0;
                            int.TryParse( strCsv[3], out nTemp );

                            // Any nonzero value in the fourth column sets bPgType.
                            dtlDevice.bPgType = ( nTemp == 0 ? false : true );
                            int.TryParse( strCsv[4], out dtlDevice.nVtype );   //種別
                            // After this read, nMaxPulse is stroke / lead × PPR rounded up. For
                            // example, stroke 100, lead 6 and PPR 800 give 13333.33…, stored as
                            // 13334.
                            int.TryParse( strCsv[5], out dtlDevice.nElectric );//モータ電流

                            // 最大パルス算出（小数点以下切り上げ）
                            dtlDevice.nMaxPulse = (long)Math.Ceiling((double)dtlDevice.nStroke
                                                                           / dtlDevice.nLead * dtlDevice.nPPR);
                            // リストへ各デバイスの情報を格納
                            Common.DeviceSize dsize = new Common.DeviceSize();
                            Common.DeviceSpeed dspeed = new Common.DeviceSpeed();
                            bool b_sizeFlg = false;
                            // The detail is filed under a matching size entry, then under a
                            // matching speed within that size. An exact string match is needed, so
                            // keys are case-sensitive.
                            for( int j = 0; j < p_arrList.Count; j++ ){
                                // 型(サイズ)
                                dsize = ( Common.DeviceSize )( p_arrList[j] );
                                if( dsize.strSize.CompareTo( strCsv[0].Substring( 0, 3 ) ) == 0 ){ // サイズがそろって、、、
                                    bool b_flg = false;
                                    for(int k = 0;k < dsize.arrSpeedList.Count;k++) {
                                        // 型(スピード)
                                        dspeed = (Common.DeviceSpeed)(dsize.arrSpeedList[k]);
                                        if( dspeed.strSpeed.CompareTo( strCsv[0].Substring( 3, 1 ) ) == 0 ){	// スピードがそろって、、、
                                            dspeed.arrDetailList.Add( dtlDevice );							// 値を保存
                                            b_flg = true;
                                            break;
                                        }
                                    }
                                    // When the size exists but the speed is new, a speed entry
                                    // holding this one detail is added to that size.
                                    if( !b_flg ){													// スピードが無い場合
                                        dspeed = new Common.DeviceSpeed();
                                        dspeed.strSpeed = strCsv[0].Substring( 3, 1 );
                                        dspeed.arrDetailList.Add( dtlDevice );							// 詳細情報を保存
                                        dsize.arrSpeedList.Add( dspeed );
                                    }
                                    b_sizeFlg = true;
                                    break;
                                }
                            }
                            // When no size matches, a new size entry is appended with one speed
                            // and this detail. Sizes keep the order in which they first appear in
                            // the file.
                            if( !b_sizeFlg ){
                                Common.DeviceSize dtlTemp = new Common.DeviceSize();
                                Common.DeviceSpeed dtlTemp2 = new Common.DeviceSpeed();

                                dtlTemp.strSize = strCsv[0].Substring( 0, 3 );
                                dtlTemp2.arrDetailList.Add( dtlDevice );
                                dtlTemp2.strSpeed = strCsv[0].Substring( 3, 1 );
                                dtlTemp.arrSpeedList.Add( dtlTemp2 );					// サイズが見つからなければ、DeviceSizeのインスタンス利用. 
                                p_arrList.Add( dtlTemp );
                            }
                        }
                        boRetc = true;
                    }
                }
                catch( Exception e ){
                    // On any exception a message is shown and false is returned. Entries added
                    // before the failure stay in p_arrList.
                    MessageBox.Show( e.Message + "\r\nCreateDeviceList( ArrayList p_arrList )", Application.ProductName);
                }
                finally{
                    ReadFile.Close();
                }
            }

            return( boRetc );
        }

		/// <summary>
		/// 位置データ画面を検索
		/// </summary>
		public FrmPosition GetPositionFrm( out bool p_bExist )
		{
			// This instance is used to read the form name for the search. If no MDI child has that
			// name, a second new, unshown instance is returned with p_bExist false.
			FrmPosition frmPosition = new FrmPosition( this );
			Form[] MDIchildren = this.MdiChildren;
			p_bExist = false;

			for( int i = 0; i < MDIchildren.Length; i++ ){
				if( MDIchildren[i].Name == frmPosition.Name ){
					frmPosition = (FrmPosition)MDIchildren[i];// アクティブな子フォームを取得
					p_bExist = true;
					break;
				}
			}

			if( !p_bExist ){
				frmPosition = new FrmPosition( this );
			}

			return( frmPosition );
		}

		/// <summary>
		/// 位置データの書込み
		/// </summary>
		public bool WritePosToCtrl( FrmPosition p_frmPosition, Common.PositionInfo p_PosInfo, int p_nStartIdx, int p_nWritePosNum )
		{
			bool boResult = false;
			ArrayList arrRslt = new ArrayList();
			// This overload writes p_PosInfo for the given zero-based range without asking the
			// user. It returns true only when WriteEEPROM succeeds.
			if( p_frmPosition.IsPositionInput() ){
				ArrayList arrCollationRst = new ArrayList();
				if( CheckPos( p_nStartIdx, p_nWritePosNum, p_PosInfo, Common.g_SystemInfo.nAxisNum,
						arrCollationRst ) ){

					bool boAxisMoveFlg = false;
					// When IsAxisMove fails, false is returned with no message from here. When an
					// axis is reported as moving, message 424 is shown instead of writing.
					if( IsAxisMove( Common.g_SystemInfo.nAxisNum, out boAxisMoveFlg ) ){

						if( !boAxisMoveFlg ){

							// JOGをDisableにする
							if( !ChangeMode( Common.JogMode.Disable,
									Common.IoMode.Check, Common.g_SystemInfo.nAxisNum ) ){
								return( boResult );
							}

							// The data is written first, and then stored by WriteEEPROM over the
							// same range. A marquee bar is shown because that call gives no count.
							if( WritePosData( p_nStartIdx, p_nWritePosNum, p_PosInfo,
									Common.g_AxisDataList ) ){
								lblProgress.Text = Common.GetResourceStr( 90 )
													+ Common.GetResourceStr( 91 );
								DispProgress( true, ProgressBarStyle.Marquee );
								bool boRet = WriteEEPROM( p_nStartIdx, p_nWritePosNum );
								DispProgress( false );
								if( boRet ){
									boResult = true;
								}
								else{
									return( boResult );
								}
							}
							else{
								return( boResult );
							}
							// JOGをDisableにする
							if( !ChangeMode( Common.JogMode.Disable,
									Common.IoMode.Normal, Common.g_SystemInfo.nAxisNum ) ){
								// boResult is already true at this point, so true is returned even
								// if this final mode change fails.
								return( boResult );
							}
						}
						else{
							Common.DispMessage( 424 );
							return( boResult );
						}
					}
					else{
						return( boResult );
					}
				}else{
					// When the range check fails, the per-position results are shown with
					// CollationFlg false, and false is returned.
					FrmCollationRst frmCollationRst = new FrmCollationRst();
					frmCollationRst.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
					frmCollationRst.ArrRslt = arrCollationRst;
					frmCollationRst.CollationFlg = false;
					frmCollationRst.ShowDialog();
				}
			}
			else {
				// This runs when the position form has no input. Messages 433 and 434 are shown
				// and false is returned.
				string strMsg = Common.GetResourceStr( 433 ) + "\r\n"
							+ Common.GetResourceStr( 434 );
				MessageBox.Show( strMsg, Application.ProductName );
			}

			return( boResult );
		}

		/// <summary>
		/// 位置データの書込み
		/// </summary>
		public bool WritePosToCtrl( FrmPosition p_frmPosition )
		{
			bool boResult = false;

			// PC Version Check
			bool boIsSame = true;
			int nCtrlAxisNum;
			ArrayList arrReadDevice = new ArrayList();
			// When the comparison call itself fails, nothing is written. When the PC and the
			// controller differ, the user may take the controller's device list before choosing
			// the range.
			if( !ComparePcWithCtrl( out boIsSame, arrReadDevice, out nCtrlAxisNum ) ){
				return( boResult );
			}else{
				if( !boIsSame ){
					FrmOnlineSelDevice dlg = new FrmOnlineSelDevice();
					if( dlg.ShowDialog() == DialogResult.OK ){
						if( dlg.rdoReadControl.Checked ){
							// A clone of the controller's list replaces the global axis data, and
							// the axis count changes with it. The form is refreshed so later
							// checks use those devices.
							Common.g_AxisDataList = (ArrayList)(arrReadDevice.Clone());
							Common.g_SystemInfo.nAxisNum = nCtrlAxisNum;
							p_frmPosition.UpdateDevice();
							p_frmPosition.UpdatePosData();
						}
					}
				}
			}

			// 書込み範囲指定ダイアログ
			if( p_frmPosition.IsPositionInput() ){
				FrmSelectPosNo3 dlgSelectPosNo = new FrmSelectPosNo3();
				// The dialog works in one-based numbers inside the form's window. For example,
				// StartIdx 0 and PosNum 100 allow 1 to 100, with the whole window preselected.
				dlgSelectPosNo.numStart.Minimum = p_frmPosition.StartIdx + 1;
				dlgSelectPosNo.numEnd.Minimum = p_frmPosition.StartIdx + 1;
				dlgSelectPosNo.numStart.Maximum = p_frmPosition.StartIdx + p_frmPosition.PosNum;
				dlgSelectPosNo.numEnd.Maximum = p_frmPosition.StartIdx + p_frmPosition.PosNum;

				dlgSelectPosNo.numStart.Value = p_frmPosition.StartIdx + 1;
				dlgSelectPosNo.numEnd.Value = p_frmPosition.StartIdx + p_frmPosition.PosNum;

				if( dlgSelectPosNo.ShowDialog() == DialogResult.OK ){

					// The dialog values are converted back to a zero-based start and a count. For
					// example, picking 5 to 12 gives nStart 4 and nWriteCount 8. If End is below
					// Start, the count is zero or negative and nothing is checked.
					int nStart = (int)dlgSelectPosNo.numStart.Value - 1;
					int nWriteCount = (int)( dlgSelectPosNo.numEnd.Value - dlgSelectPosNo.numStart.Value )
										+ 1;

					ArrayList arrCollationRst = new ArrayList();
					// This overload checks and writes Common.g_PosInfo, not a PosInfo held by the
					// form.
					if( !CheckPos( nStart, nWriteCount, Common.g_PosInfo,
							Common.g_SystemInfo.nAxisNum, arrCollationRst ) ){
						FrmCollationRst frmCollationRst = new FrmCollationRst();
						frmCollationRst.EnableAxisNum = Common.g_SystemInfo.nAxisNum;
						frmCollationRst.ArrRslt = arrCollationRst;
						frmCollationRst.CollationFlg = false;
						frmCollationRst.ShowDialog();
						return( boResult );
					}

					bool boAxisMoveFlg = false;
					if( IsAxisMove( Common.g_SystemInfo.nAxisNum, out boAxisMoveFlg ) ){
						if( !boAxisMoveFlg ){
							// JOGをDisableにする
							if( !ChangeMode( Common.JogMode.Disable,
									Common.IoMode.Check, Common.g_SystemInfo.nAxisNum ) ){
								return( boResult );
							}

							if( WritePosData( nStart, nWriteCount, Common.g_PosInfo,
									Common.g_AxisDataList ) ){
								lblProgress.Text = Common.GetResourceStr( 90 )
													+ Common.GetResourceStr( 91 );
								DispProgress( true, ProgressBarStyle.Marquee );
								bool boRet = WriteEEPROM( nStart, nWriteCount );
								DispProgress( false );
								if( boRet ){
									// Only after a successful EEPROM write is the written range
									// restyled and the form marked as connected and unedited.
									p_frmPosition.ChangeToNormalStyle( nStart, nWriteCount );
									p_frmPosition.ConnectCtrl = true;
									p_frmPosition.DataEdit = false;

									boResult = true;
								}
								else{
									return( boResult );
								}
							}else{
								return( boResult );
							}

							// JOGをDisableにする
							if( !ChangeMode( Common.JogMode.Disable,
									Common.IoMode.Normal, Common.g_SystemInfo.nAxisNum ) ){
								return( boResult );
							}
						}
						else{
							Common.DispMessage( 424 );
							return( boResult );
						}
					}else{
						return( boResult );
					}
				}
			}
			else {
				string strMsg = Common.GetResourceStr( 433 ) + "\r\n"
							+ Common.GetResourceStr( 434 );
				MessageBox.Show( strMsg, Application.ProductName );
			}

			return( boResult );
		}



		/// <summary>
		/// 位置データのチェック
		/// </summary>
		public bool CheckPos( int p_nStartIdx, int p_nPosNum, Common.PositionInfo p_PosInfo,
				int p_nEnableAxisNum, ArrayList p_arrRslt )
		{
			bool boResult = true;

			p_arrRslt.Clear();

			// Positions from p_nStartIdx up to but not including p_nStartIdx + p_nPosNum are
			// checked on the first min(p_nEnableAxisNum, D_MAX_AXIS_NUM) axes. Each axis is
			// checked against the max pulse in Common.g_AxisDataList for that axis.
			for( int i = p_nStartIdx; i < ( p_nStartIdx + p_nPosNum ); i++ ){
				Common.PosErrorData p_PosError = new Common.PosErrorData();
				bool boErrFlg = false;
				for( int j = 0; j < p_nEnableAxisNum && j < Common.D_MAX_AXIS_NUM; j++ ){
					Common.PositionData[] arrPosData =
							( (Common.PositionData[])(p_PosInfo.arrPosData[j]) );
					long nDevMaxPls =
							( (Common.DeviceData)(Common.g_AxisDataList[j]) ).nDevMaxPulse;
					p_PosError.nIdx = i + 1;

					// An axis fails when its pulse is outside 0 to nDevMaxPulse inclusive, or its
					// nWay is outside 0 to 3. For example, with a max of 5000, a pulse of 5001
					// fails and 5000 passes.
					if( ( arrPosData[i].nPulse < 0 ) || ( nDevMaxPls < arrPosData[i].nPulse )
							|| ( arrPosData[i].nWay < 0 ) || ( 4 <= arrPosData[i].nWay ) ){
						p_PosError.arrRslt.Add( false );
						boErrFlg = true;
						boResult = false;
					}else{
						p_PosError.arrRslt.Add( true );
					}

				}
				// Only positions with at least one failing axis are added. Each entry holds the
				// one-based number and one bool per checked axis.
				if( boErrFlg ){
					p_arrRslt.Add( p_PosError );
				}
			}

			return( boResult );
		}

		/// <summary>
		/// 位置データの照合
		/// </summary>
		public bool CollationPos( int p_nStartIdx, int p_nPosNum,
			Common.PositionInfo p_PosInfoSrc, Common.PositionInfo p_PosInfoDes,
				int p_nEnableAxisNum, ArrayList p_arrRslt )
		{
			bool boResult = true;

			p_arrRslt.Clear();

			for( int i = p_nStartIdx; i < ( p_nStartIdx + p_nPosNum ); i++ ){
				Common.PosErrorData p_PosError = new Common.PosErrorData();
				bool boErrFlg = false;
				for( int j = 0; j < p_nEnableAxisNum && j < Common.D_MAX_AXIS_NUM; j++ ){
					Common.PositionData[] arrPosDataSrc =
							( (Common.PositionData[])(p_PosInfoSrc.arrPosData[j]) );
					Common.PositionData[] arrPosDataDes =
							( (Common.PositionData[])(p_PosInfoDes.arrPosData[j]) );
					p_PosError.nIdx = i + 1;

					// Two positions match only when both nWay and nPulse are equal on every
					// checked axis. The result list has the same shape as the one from CheckPos.
					if( ( arrPosDataSrc[i].nWay != arrPosDataDes[i].nWay )
							|| ( arrPosDataSrc[i].nPulse != arrPosDataDes[i].nPulse ) ){
						p_PosError.arrRslt.Add( false );
						boErrFlg = true;
						boResult = false;
					}else{
						p_PosError.arrRslt.Add( true );
					}

				}
				if( boErrFlg ){
					p_arrRslt.Add( p_PosError );
				}
			}

			return( boResult );
		}

		/// <summary>
		/// 新規作成
		/// </summary>
		public void DispNewPosDlg( int p_nStartIdx, int p_nPosNum )
		{
			// The global position data is rebuilt as D_MAX_AXIS_NUM arrays of D_POS_MAX new
			// entries, and every comment is reset to empty.
			Common.g_PosInfo.arrPosData.Clear();
			for( int i = 0; i < Common.D_MAX_AXIS_NUM; i++ ){
				Common.PositionData[] arrPosData = new Common.PositionData[Common.D_POS_MAX];
				for( int j = 0; j < Common.D_POS_MAX; j++ ){
					arrPosData[j] = new Common.PositionData();
					Common.g_PosInfo.strComment[j] = "";
				}
				Common.g_PosInfo.arrPosData.Add( arrPosData );
			}
            // The new child form is given the rebuilt global data and the "Untitled" path, and is
            // shown with the requested start and count.
            FrmPosition frmPosition = new FrmPosition(this);
			frmPosition.MdiParent = this;
			frmPosition.PosInfo = Common.g_PosInfo;
			frmPosition.FilePath = Common.GetResourceStr( 213 );	// Untitled
			frmPosition.StartIdx = p_nStartIdx;
			frmPosition.PosNum = p_nPosNum;

			frmPosition.Show();
		}

		public void UpdatePosMenu( bool p_bEnable )
		{
			// The check, write and compare position menu items are switched together.
			mnuCheckPos.Enabled = p_bEnable;
			mnuWritePos.Enabled = p_bEnable;
			mnuCollationPos.Enabled = p_bEnable;
		}

		public void UpdatePrgMenu( bool p_bEnable )
		{
			// The check, write and compare program menu items are switched together.
			mnuCheckPrg.Enabled = p_bEnable;
			mnuWritePrg.Enabled = p_bEnable;
			mnuCollationPrg.Enabled = p_bEnable;
		}

		/// <summary>
		/// プログラム画面を検索
		/// </summary>
		public FrmProgram GetProgramFrm( out bool p_bExist )
		{
			// Only the active MDI child is examined. An open program form that is not active is
			// not found, and a new unshown instance is returned.
			FrmProgram frmProgram = new FrmProgram( this );
			Form fmActive = ActiveMdiChild;
			p_bExist = false;
			if( fmActive != null ){
				if( fmActive.Name == frmProgram.Name ){
					frmProgram = (FrmProgram)fmActive;
					p_bExist = true;
				}
			}
			return( frmProgram );
		}

		/// <summary>
		/// プログラムリスト読み込み
		/// </summary>
		public bool ReadCommandList( string p_strFileName )
		{
			bool boRetc = false;

			if( System.IO.File.Exists( p_strFileName ) ){
				StreamReader ReadFile =
					new StreamReader( p_strFileName, System.Text.Encoding.GetEncoding( "shift_jis" ) );

				string strLine;

				strLine = "";
				int nLineCount = 0;

				try{
					// An empty file shows the "cannot read" message and returns false.
					if( ReadFile.Peek() >= 0 ){
						strLine = ReadFile.ReadLine().Replace( "\"", "" );
						int.TryParse( strLine, out nLineCount );	// 先頭にファイルの行表記

						for( int i = 0; i < nLineCount; i++ ){
							// Reading stops once the file ends, even if the count on the first
							// line is larger. The method still returns true in that case.
							if(ReadFile.Peek() > 0 ){
								Common.ProgramFormat prgInfo = new Common.ProgramFormat();
								strLine = ReadFile.ReadLine().Replace( "\"", "" );
								string[] strArrayCsv = strLine.Split( new Char[] { ',' } );
								for( int j = 0; j < strArrayCsv.Length; j++ ){
									// The command column is stored as it is. Every other column
									// has its spaces removed and is split on '|', and each
									// non-empty piece goes to the list for that column.
									if( j == (int)Common.PrgFileItem.Command ){
										prgInfo.strCmd = strArrayCsv[j];
									}
									else{
										// For example, " A | B " becomes "A|B", and that gives the
										// items "A" and "B".
										string strTemp = strArrayCsv[j].Replace( " ", "" );

										string[] strArrayInner = strTemp.Split( new Char[] { '|' } );

										for( int k = 0; k < strArrayInner.Length; k++ ){
											if( strArrayInner[k] != "" )
											{
												switch( (Common.PrgFileItem)j ){
													case Common.PrgFileItem.Operation1:
														prgInfo.arrOperation1.Add( strArrayInner[k] );
														break;
													case Common.PrgFileItem.Operation2:
														prgInfo.arrOperation2.Add( strArrayInner[k] );
														break;
													case Common.PrgFileItem.Condition:
														prgInfo.arrCondition.Add( strArrayInner[k] );
														break;
													case Common.PrgFileItem.Result:
														prgInfo.arrResult.Add( strArrayInner[k] );
														break;
												}
											}
										}
									}
								}
								// A line with no command column leaves strCmd null and is skipped.
								// Entries are appended to Common.g_CommandList, which is not
								// cleared here.
								if( prgInfo.strCmd != null ){
									Common.g_CommandList.Add( prgInfo );
								}
							}
						}
						boRetc = true;
					}else{
						MessageBox.Show( p_strFileName + "\r\n"
							+ Common.GetResourceStr( 367 ) + "\r\n" + Common.GetResourceStr( 20 ),
							Application.ProductName);
					}
				}
				catch( Exception e ){
					// Any read or parse exception shows a message and returns false. Entries added
					// before the exception stay in the list.
					MessageBox.Show( Common.GetResourceStr( 367 ) + "\r\n" + e.Message
						+ "\r\n" + "ReadCommandList( string p_strFileName )", Application.ProductName);
				}
				finally{
					ReadFile.Close();
				}
			}else{
				MessageBox.Show( p_strFileName + "\r\n"
					+ Common.GetResourceStr( 367 ) + "\r\n" + Common.GetResourceStr( 20 ),
					Application.ProductName);
			}
			return( boRetc );
		}
		/// <summary>
		/// 位置データの読み込み
		/// </summary>
		public bool OpenPosData( out string p_strReadFile, out int p_nStartIdx, out int p_nPositionNum )
		{
			bool boResult = false;
			string strReadFile = "";

			p_strReadFile = "";
			p_nStartIdx = 0;
			p_nPositionNum = 0;

			OpenFileDialog dlgOpenFile = new OpenFileDialog();

			dlgOpenFile.Title = Common.GetResourceStr( 364 );
			dlgOpenFile.Filter = Common.GetResourceStr( 351 );
			dlgOpenFile.InitialDirectory = "";
			// The dialog defaults to the "xad" extension. If it is cancelled, false is returned
			// with an empty path and zero for both outputs.
			dlgOpenFile.DefaultExt = "xad";

			if( dlgOpenFile.ShowDialog() == DialogResult.OK ){
				strReadFile = dlgOpenFile.FileName;
			} else {
				return( boResult );
			}

			// The chosen file is loaded into Common.g_PosInfo by the overload that takes a path,
			// which also provides the start index and the position count.
			boResult = OpenPosData( strReadFile, out p_nStartIdx, out p_nPositionNum,
					Common.g_PosInfo );
			p_strReadFile = strReadFile;

			return( boResult );
		}

	}
}
