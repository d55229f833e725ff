/*
 * Main-form handlers for the toolbar, the online button and two timers, plus a set of helpers that
 * exchange short text commands with the controller through the shared Common.g_Comm object. Each
 * helper locks g_Comm, opens the port if it is closed, sets a timeout and resends one command up
 * to D_CMD_SEND_RPTCNT times, clearing the buffer before each try. It then reports a failure or
 * reads fields at fixed character offsets of the reply, and clears the error display only after
 * the lock is released. GetDeviceInfo chains three kinds of reads: PG data, then the 0RD1 reply,
 * then one device record per axis. The teaching button relies on GetEnableAxisNum, GetDeviceInfo
 * and ReadPosData being called in that order.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace SELNEFEN
{
	/// <summary>
	/// FrmMain の概要の説明です。
	/// </summary>
	public partial class FrmMain : System.Windows.Forms.Form
	{
		#region 定義

		/// <summary>
		/// Routes the check button by the Name of the active MDI child: "FrmPosition" goes to the
		/// position check and "FrmProgram" to the program check. Any other child, or no child, does
		/// nothing.
		/// </summary>
		private void tb10_DataCheck_Click(object sender, System.EventArgs e)
		{
			if (this.ActiveMdiChild != null)
			{
				if (this.ActiveMdiChild.Name == "FrmPosition")
				{
					this.mnuCheckPos_Click(sender, e);
				}
				else if (this.ActiveMdiChild.Name == "FrmProgram")
				{
					this.mnuCheckPrg_Click(sender, e);
				}
			}
		}

		/// <summary>
		/// Routes the write button to the position or program write handler, chosen by the active
		/// MDI child's Name in the same way as the check button.
		/// </summary>
		private void tb11_WriteCt_Click(object sender, System.EventArgs e)
		{
			if (this.ActiveMdiChild != null)
			{
				if (this.ActiveMdiChild.Name == "FrmPosition")
				{
					this.mnuWritePos_Click(sender, e);
				}
				else if (this.ActiveMdiChild.Name == "FrmProgram")
				{
					this.mnuWritePrg_Click(sender, e);
				}
			}
		}

		/// <summary>
		/// Routes the verify button to the position or program collation handler, chosen by the
		/// active MDI child's Name.
		/// </summary>
		private void tb12_DataVerify_Click(object sender, System.EventArgs e)
		{
			if (this.ActiveMdiChild != null)
			{
				if (this.ActiveMdiChild.Name == "FrmPosition")
				{
					this.mnuCollationPos_Click(sender, e);
				}
				else if (this.ActiveMdiChild.Name == "FrmProgram")
				{
					this.mnuCollationPrg_Click(sender, e);
				}
			}
		}

		/// <summary>
		/// Toolbar shortcut that runs the same code as the File &gt; Print menu.
		/// </summary>
		private void tb13_Print_Click(object sender, System.EventArgs e)
		{
			this.mnuFilePrint_Click(sender, e);
		}

		/// <summary>
		/// Toolbar shortcut that runs the same code as the monitor menu.
		/// </summary>
		private void tb14_Monitor_Click(object sender, System.EventArgs e)
		{
			this.mnuMonitor_Click(sender, e);
		}

		/// <summary>
		/// Opens teaching mode. If a position form is already open, it only switches that form's
		/// radio button. Otherwise it reads the axis count, device data and position data from the
		/// controller and then shows a new position form in teaching mode.
		/// </summary>
		private void tb15_Teaching_Click(object sender, System.EventArgs e)
		{
			bool bIsAlreadyExist;
			FrmPosition frmPosition = this.GetPositionFrm(out bIsAlreadyExist);
			if (bIsAlreadyExist)
			{
				frmPosition.rdoTeaching.Checked = true;
			}
			else
			{
				// Position reading stays disabled until the end of the try/catch, so every exit
				// path below reaches PosReadEnable(true).
				this.PosReadEnable(false);
				try
				{
					//接続軸数を取得する
					int nEnableAxisNum = 0;
					ArrayList arrDeviceInfo = new ArrayList();
					if (this.GetEnableAxisNum(out nEnableAxisNum))
					{
						// The global axis count and axis list are replaced here, before the range
						// dialog is shown, so they stay updated even if the user cancels the
						// dialog.
						Common.g_SystemInfo.nAxisNum = nEnableAxisNum;
						if (this.GetDeviceInfo(arrDeviceInfo, nEnableAxisNum))
						{
							Common.g_AxisDataList = (ArrayList)arrDeviceInfo.Clone();
						}
						else
						{
							// The plain exceptions only jump to the empty catch, which skips the
							// dialog and the form. The helpers have already shown any message.
							throw new Exception();
						}
					}
					else
					{
						throw new Exception();
					}

					//位置読み込みを行う位置Ｎｏ．を選択する
					FrmSelectPosNo2 dlg = new FrmSelectPosNo2();
					// If the dialog is cancelled or ReadPosData fails, the form returned by
					// GetPositionFrm is never shown.
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						//位置データを読み込む
						int nStartIdx = 0;
						int nPosNum = 0;
						// Converts the dialog's 1-based range into a 0-based start and a count.
						// For example, start 5 and end 12 give nStartIdx 4 and nPosNum 8; "all
						// data" gives 0 and D_POS_MAX.
						if (dlg.rdoAllData.Checked)
						{
							nStartIdx = 0;
							nPosNum = Common.D_POS_MAX;
						}
						else
						{
							nStartIdx = (int)dlg.numStart.Value - 1;
							nPosNum = (int)(dlg.numEnd.Value - dlg.numStart.Value + 1);
						}
						if (ReadPosData(nStartIdx, nPosNum, 
										Common.g_PosInfo, Common.g_AxisDataList))
						{
							//位置データ画面を表示する
							frmPosition.FilePath = Common.GetResourceStr(374);
							frmPosition.ConnectCtrl = true;
							frmPosition.StartIdx = nStartIdx;
							frmPosition.PosNum = nPosNum;
							frmPosition.MdiParent = this;
							frmPosition.PosInfo = Common.g_PosInfo;
							frmPosition.Show();

							//ティーチング画面を開く
							frmPosition.rdoTeaching.Checked = true;
						}
					}
				}
				catch
				{
				}
				// Runs after success, after a cancelled dialog and after any swallowed exception
				// alike.
				this.PosReadEnable(true);
			}
		}

		#endregion

		/// <summary>
		/// Sends the alarm reset command through ErrorReset. Its result is not used here.
		/// </summary>
		private void btnAlarmReset_Click(object sender, System.EventArgs e)
		{
			this.ErrorReset();
		}

		/// <summary>
		/// Toggles the connection. The button colour serves as the state: SystemColors.Control
		/// means offline and Pink means online.
		/// </summary>
		private void btnOnline_Click(object sender, System.EventArgs e)
		{
			bool bIsEnd = false;

			if (this.btnOnline.BackColor == SystemColors.Control)		// オフラインの時
			{
				//ポートに接続できるかキャンセルされるまで繰り返す
				do
				{
					// Retries PortOpen until it succeeds or the user cancels the port dialog. If
					// the dialog list is empty, OK just loops again with the port unchanged.
					if (Common.g_Comm.PortOpen() == false)	//ポートオープンできたか
					{
						FrmSelectPort fport = new FrmSelectPort();
						if (DialogResult.OK == fport.ShowDialog())
						{
							if (fport.comboPortNo.Items.Count > 0)
							{
								string strPortNo = fport.comboPortNo.Items[fport.comboPortNo.SelectedIndex].ToString();
								strPortNo = strPortNo.Replace("COM", "");
								// Strips "COM" from the chosen entry, so "COM3" gives 3. If
								// parsing fails, TryParse stores 0 in nPort.
								int.TryParse(strPortNo, out Common.g_SystemInfo.nPort);
								Common.g_Comm.PortNo = Common.g_SystemInfo.nPort;
							}
						}
						else
						{
							// Cancelling ends the loop with the port still closed, which leads to
							// message 109 below.
							bIsEnd = true;
						}
					}
					else
					{
						bIsEnd = true;
					}
				} while (bIsEnd == false);

				//ポートオープン成功
				if (Common.g_Comm.IsOpen)
				{
					// Only a successful version check with a supported model turns the button
					// Pink. Otherwise the colour stays Control, and TimerPort_Tick later aligns it
					// with the real port state.
					string strVersion = "";
					if (this.GetVersionInfo(out strVersion))	// 通信してバージョン情報受信
					{
						this.DispProgress(true, ProgressBarStyle.Marquee);
						bool bIsAlreadyExist;
						this.lblProgress.Text = Common.GetResourceStr(368);
						FrmPosition frmPosition =
							this.GetPositionFrm(out bIsAlreadyExist);
						if (bIsAlreadyExist == true)   // 位置データ画面が開いている場合
						{
							bool bIsSame = true;
							int nControlAxisNum = 1;
							ArrayList arrAxisData = new ArrayList();
							// Only a successful comparison that finds a difference asks the user
							// anything. If the comparison fails or the data matches, the PC-side
							// axis data is kept.
							if (this.ComparePcWithCtrl(out bIsSame, arrAxisData, out nControlAxisNum))	 // コントローラとの情報が同じかチェック
							{
								if (bIsSame == false)   // 違うコントローラ情報の場合
								{
									FrmOnlineSelDevice deviceDlg = new FrmOnlineSelDevice();
									//パソコンの設定かコントローラの軸情報での設定をきいてくる
									if (deviceDlg.ShowDialog() == DialogResult.OK)
									{
										// Choosing to read from the controller replaces the global
										// axis list with a copy of what the controller reported,
										// then refreshes the open form's device and position
										// views.
										if (deviceDlg.rdoReadControl.Checked)		// 「コントローラから読み込む」を選択した場合
										{
											Common.g_AxisDataList = (ArrayList)arrAxisData.Clone();
											Common.g_SystemInfo.nAxisNum = nControlAxisNum;
											frmPosition.UpdateDevice();
											frmPosition.UpdatePosData();
										}
									}
								}
							}
						}
						
						// オンラインの色を変更
						this.btnOnline.BackColor = Color.Pink;
					}
				}
				else
				{
					Common.DispMessage(109);
					// コントローラとの接続に失敗しました
				}
				// Hides the progress display on both the success path and the failure path.
				this.DispProgress(false);
			}
			else
			{
				// Going offline only closes the port and resets the colour. No command is sent.
				Common.g_Comm.PortClose();
				this.btnOnline.BackColor = SystemColors.Control;
			}
		}

		/// <summary>
		/// Signals m_evConnectCancel so that a wait on that event can stop.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			//ポートオープンのキャンセルをする
			m_evConnectCancel.Set();
		}

		/// <summary>
		/// ポート状態を表示するタイマー処理
		/// </summary>
		private void TimerPort_Tick(object sender, System.EventArgs e)
		{
			// Mirrors IsOpen onto the green icon, the online/offline menu items and the button
			// colour. Each property is written only when it differs, so an unchanged state causes
			// no property updates.
			if (Common.g_Comm.IsOpen)	//ポートが開いている
			{
				if (this.imgPortGreen.Visible == false)
					this.imgPortGreen.Visible = true;

				if (this.mnuSettingOnline.Enabled == true)
					this.mnuSettingOnline.Enabled = false;

				if (this.mnuSettingOffline.Enabled == false)
					this.mnuSettingOffline.Enabled = true;

				if (this.btnOnline.BackColor != Color.Pink)
					this.btnOnline.BackColor = Color.Pink;
			}
			else //ポートが開いていない 
			{
				if (this.imgPortGreen.Visible == true)
					this.imgPortGreen.Visible = false;

				if (this.mnuSettingOnline.Enabled == false)
					this.mnuSettingOnline.Enabled = true;

				if (this.mnuSettingOffline.Enabled == true)
					this.mnuSettingOffline.Enabled = false;

				if (this.btnOnline.BackColor != SystemColors.Control)
					this.btnOnline.BackColor = SystemColors.Control;
			}

			//コントローラからエラーを受信している場合
			if (Common.g_Comm.ErrData != null)
			{
				// Acts only on an error string that is not null and differs from m_strNowErr, that
				// does not contain "0%%00" and that does contain "0%%".
				if (this.m_strNowErr != Common.g_Comm.ErrData)
				{
					if (Common.g_Comm.ErrData.IndexOf("0%%00") == -1)
					{
						if (Common.g_Comm.ErrData.IndexOf("0%%") >= 0)
						{
							//ポートを閉じてエラー内容を表示する
							Common.g_Comm.PortClose();
							this.DispErrContentsDetail(Common.g_Comm.ErrData);
							// Resetting ErrData to "" means the same error cannot trigger again on
							// the next tick, because "" contains no "0%%".
							Common.g_Comm.ErrData = "";
						}
					}
				}
			}
		}

		/// <summary>
		/// メニューバーやツールバーの状態を更新する処理
		/// </summary>
		private void TimerMenu_Tick(object sender, System.EventArgs e)
		{
			//ファイルメニュー(保存など)・ツールバーの有効無効を設定する
			this.UpdateFileSaveMenu();				
		}

		/// <summary>
		/// ポートオープンして通信できるか確認する
		/// </summary>
		/// <returns>true…成功 false…失敗</returns>
		public bool IsConnect()
		{
			// Quietly checks whether the controller answers "0RV". No message is shown, and the
			// port is closed if every try fails.
			bool bIsSuccess = false;
			// Locking the shared g_Comm keeps other helpers from changing the timeout or
			// interleaving commands during this exchange.
			lock (Common.g_Comm)
			{
				if (Common.g_Comm.IsOpen == false)
				{
					if (Common.g_Comm.PortOpen() == false)
					{
						return bIsSuccess;
					}
				}

				string strRecv = "";
				// The 50 timeout makes each failed try quick. The value is set back to
				// D_COMM_TIME_OUT_SHORT at the end of the lock, but not on the early return when
				// PortOpen fails.
				Common.g_Comm.Timeout = 50;		//軸数を見るときはすばやくエラー判定
				//コントローラから受信する
				bool bIsError = true;
				for (int i=0;(bIsError == true) && (i<Common.D_CMD_SEND_RPTCNT); ++i)
				{
					Common.g_Comm.BufferClear();
					bIsError = !Common.g_Comm.StartSend("0RV\r\n", 11, out strRecv);
				}

				if (bIsError == false)
				{
					bIsSuccess = true;
				}
				else
				{
					Common.g_Comm.PortClose();
				}

				Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
			}
			return bIsSuccess;
		}

		/// <summary>
		/// コントローラに接続してバージョンを受信する
		/// </summary>
		/// <param name="p_strVersion">バージョン</param>
		/// <returns>成功時…true 失敗時…false</returns>
		public bool GetVersionInfo(out string p_strVersion)
		{
			// Sends "0RV" and formats the version from reply characters 3 to 5. For example, if
			// those characters are "123", p_strVersion becomes "1.23".
			bool bIsSuccess = false;
			p_strVersion = "";
			lock (Common.g_Comm)
			{
				if (Common.g_Comm.IsOpen == false)
				{
					if (Common.g_Comm.PortOpen() == false)
					{
						return bIsSuccess;
					}
				}

				string strRecv = "";
				Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
				//コントローラから受信する
				bool bIsError = true;
				for (int i=0 ;(bIsError == true) && (i<Common.D_CMD_SEND_RPTCNT); ++i)
				{
					Common.g_Comm.BufferClear();
					bIsError = !Common.g_Comm.StartSend("0RV\r\n", 11, out strRecv);
				}

				// If ErrNo is -3, the port stays open and the reply is shown as the controller
				// error. Any other failure shows the communication error and closes the port.
				if (bIsError == true)
				{
					//コントローラからエラー応答があったか
					if (Common.g_Comm.ErrNo == -3)
					{
						this.DispErrContents(strRecv);
						//ステータスバーのエラーメッセージ
						this.lblStatus.Text = Common.GetResourceStr(415);
					}
					else
					{
						//通信失敗の場合
						this.DispCommErrMsg();
						Common.g_Comm.PortClose();
					}	
				}
				else
				{
					//コントローラより受信した「バージョン　機種名　軸数」から機種名・バージョンを分ける
					string strTemp = "";
					string strName = "";

					strName = strRecv.Substring(6, 3);					// オフセット６から３文字が機種名
					// p_strVersion is set before the model check, so it holds the parsed version
					// even when the model is rejected and the method returns false.
					strTemp = strTemp + strRecv.Substring(3, 1) + ".";	// オフセット３から３文字がバージョン
					strTemp = strTemp + strRecv.Substring(4, 2);
					p_strVersion = strTemp;

					//対応機種と違った場合は、使えないので、エラーメッセージを出す
					if (	(strName.CompareTo("DT1") == 0) || 
							(strName.CompareTo("DT2") == 0) ||
							(strName.CompareTo("DT3") == 0) ||
							(strName.CompareTo("DT4") == 0))
					{
						bIsSuccess = true;
					}
					else
					{
						string strWord = "";
						strWord = strWord  + Common.GetResourceStr(124) + "\r\n";
						strWord = strWord  + Common.GetResourceStr(125);
						//xxxxは、使用できません。\r\n新しいバージョンをご使用下さい。
						MessageBox.Show(strWord, Application.ProductName);
						bIsSuccess = false;
					}
				}
			}

			//エラーから回復したのでエラー状態をクリアする
			if (bIsSuccess)
			{
				this.ClearErrContents();
			}
			return bIsSuccess;
		}

		/// <summary>
		/// コントローラに接続して軸別バージョンを受信する
		/// </summary>
		/// <param name="p_arrAxisVersion">軸別バージョン</param>
		/// <returns>成功時…true 失敗時…false</returns>
		public bool GetAxisVersionInfo(int p_nAxisNum, ArrayList p_arrAxisVersion)
		{
			// Sends "0RV1", "0RV2" and so on, one for each of the first p_nAxisNum axes, and
			// appends one version string per axis to p_arrAxisVersion.
			bool bIsSuccess = false;
			lock (Common.g_Comm)
			{
				if (Common.g_Comm.IsOpen == false)
				{
					if (Common.g_Comm.PortOpen() == false)
					{
						return bIsSuccess;
					}
				}

				string strRecv = "";
				Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
				//コントローラから受信する
				bool bIsError = true;
				for(int i=0;i<p_nAxisNum;++i)
				{
					strRecv = "";
					bIsError = true;
					for (int j=0; (bIsError == true) && (j<Common.D_CMD_SEND_RPTCNT);++j)
					{
						Common.g_Comm.BufferClear();
						// The axis suffix shifts every field one character to the right compared
						// with the plain "0RV" reply: the version comes from characters 4 to 6 and
						// the name from characters 7 to 9.
						bIsError = !Common.g_Comm.StartSend("0RV" + (i+1).ToString() + "\r\n", 12, out strRecv);
					}

					if (bIsError == true)
					{
						//コントローラからエラー応答があったか
						if (Common.g_Comm.ErrNo == -3)
						{
							this.DispErrContents(strRecv);
							this.lblStatus.Text = Common.GetResourceStr(415);
						}
						else
						{
							//通信失敗の場合
							this.DispCommErrMsg();
							Common.g_Comm.PortClose();
						}
						// A failure stops the loop, but the versions already added for earlier
						// axes stay in the list.
						bIsSuccess = false;
						break;
					}
					else
					{
						//コントローラより受信した「バージョン　機種名　軸数」から機種名・バージョンを分ける
						string strTemp = "";
						string strName = "";

						strName = strRecv.Substring(7, 3);					// オフセット７から３文字が機種名
						strTemp = strTemp + strRecv.Substring(4, 1) + ".";	// オフセット4から３文字がバージョン
						strTemp = strTemp + strRecv.Substring(5, 2);

						// Each axis reply must carry the model name "DTR". A mismatch shows the
						// same messages as GetVersionInfo and stops the loop.
						if (strName.CompareTo("DTR") == 0)			//対応機種と機種名が一致するか
						{
							bIsSuccess = true;
							p_arrAxisVersion.Add(strTemp);
						}
						else
						{
							//使用できません
							string strWord = "";
							strWord = strWord  + Common.GetResourceStr(124) + "\r\n";
							strWord = strWord  + Common.GetResourceStr(125);
							MessageBox.Show(strWord, Application.ProductName);

							bIsSuccess = false;
							break;
						}
					}
				}
			}

			//エラーから回復したのでエラー状態をクリアする
			if (bIsSuccess)
			{
				this.ClearErrContents();
			}
			return bIsSuccess;
		}

		/// <summary>
		/// コントローラに接続して軸数を受信する
		/// </summary>
		/// <param name="p_nAxisNum">軸数</param>
		/// <returns>成功時…true 失敗時…false</returns>
		public bool GetCtrlEnableAxisNum(out int p_nAxisNum)
		{
			// Reads the axis count as one hex digit at offset 8 of the "0RV" reply. The default of
			// 1 remains only when the exchange fails.
			bool bIsSuccess = false;
			p_nAxisNum = 1;
			lock (Common.g_Comm)
			{
				if (Common.g_Comm.IsOpen == false)
				{
					if (Common.g_Comm.PortOpen() == false)
					{
						return bIsSuccess;
					}
				}

				string strRecv = "";
				Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
				//コントローラから受信する
				bool bIsError = true;
				for (int i=0 ;(bIsError == true) && (i<Common.D_CMD_SEND_RPTCNT); ++i)
				{
					Common.g_Comm.BufferClear();
					bIsError = !Common.g_Comm.StartSend("0RV\r\n", 11, out strRecv);
				}

				if (bIsError == true)
				{
					//コントローラからエラー応答があったか
					if (Common.g_Comm.ErrNo == -3)
					{
						this.DispErrContents(strRecv);
						this.lblStatus.Text = Common.GetResourceStr(415);
					}
					else
					{
						//通信失敗の場合
						this.DispCommErrMsg();
						Common.g_Comm.PortClose();
					}	
				}
				else
				{
					// A digit such as "3" gives 3. If the character is not valid hex, TryParse
					// sets p_nAxisNum to 0, and the method still returns true.
					int.TryParse(strRecv.Substring(8, 1),
								System.Globalization.NumberStyles.HexNumber,
								null, out p_nAxisNum);

					bIsSuccess = true;
				}
			}

			//エラーから回復したのでエラー状態をクリアする
			if (bIsSuccess)
			{
				this.ClearErrContents();
			}
			return bIsSuccess;
		}

		/// <summary>
		/// コントローラにエラーリセットを送信する
		/// </summary>
		/// <returns>成功時…true 失敗時…false</returns>
		public bool ErrorReset()
		{
			// Sends "0AR" and reports success. The reply content is not examined.
			bool bIsSuccess = false;
			lock (Common.g_Comm)
			{
				if (Common.g_Comm.IsOpen == false)
				{
					if (Common.g_Comm.PortOpen() == false)
					{
						return bIsSuccess;
					}
				}

				//コントローラに送る
				string strRecv = "";
				Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
				bool bIsError = true;
				for (int i=0 ;(bIsError == true) && (i<Common.D_CMD_SEND_RPTCNT); ++i)
				{
					Common.g_Comm.BufferClear();
					bIsError = !Common.g_Comm.StartSend("0AR\r\n", 5, out strRecv);
				}

				if (bIsError == true)
				{
					//コントローラからエラー応答があったか
					if (Common.g_Comm.ErrNo == -3)
					{
						this.DispErrContents(strRecv);
						this.lblStatus.Text = Common.GetResourceStr(415);
					}
					else
					{
						//通信失敗の場合
						this.DispCommErrMsg();
						Common.g_Comm.PortClose();
					}	
				}
				else
				{
					bIsSuccess = true;
				}
			}

			//エラーから回復したのでエラー状態をクリアする
			if (bIsSuccess)
			{
				this.ClearErrContents();
			}
			return bIsSuccess;
		}

		/// <summary>
		/// 読み込み開始まで待つ(グリーンACTボタン押下後)
		/// </summary>
		/// <param name="p_nTimeOut">タイムアウト時間</param>
		/// <returns>コントローラが開始する場合は -> true タイムアウトの場合 -> false</returns>
		public bool WaitStarting(int p_nTimeOut)
		{
			// Polls GetStartingState until the controller reports ready (returns true), the poll
			// fails (returns false), or p_nTimeOut milliseconds pass without readiness (shows
			// message 3211 and returns false).
			bool bRetValue = false;
			bool bIsReady = false;
			Stopwatch oStopwatch = new Stopwatch();

			oStopwatch.Reset();
			oStopwatch.Start();
			// コントローラの状態を取得する
			while (true)
			{
				// A failed poll ends the wait silently, because GetStartingState has already shown
				// the error.
				if (this.GetStartingState(out bIsReady) == false)
				{
					break;
				}
				if (bIsReady == true)
				{
					bRetValue = true;
				}
				if ((bIsReady == false) && 
					(p_nTimeOut < oStopwatch.Elapsed.TotalMilliseconds))
				{
					Common.DispMessage(3211);
					break;
				}

				// Lets the UI process pending messages between polls, since this loop runs on the
				// calling thread with no sleep.
				Application.DoEvents();
				if (bIsReady == true)
				{
					break;
				}
			}

			return bRetValue;
		}

		/// <summary>
		/// コントローラの起動可能状態を受信する
		/// </summary>
		/// <param name="p_bIsReady">コントローラの起動状態 true:起動準備OK</param>
		/// <returns>成功時…true 失敗時…false</returns>
		public bool GetStartingState(out bool p_bIsReady)
		{
			// Sends "0RW" and treats character 3 of the reply as the ready flag: "1" means ready,
			// and any other character means not ready.
			bool bIsSuccess = false;
			p_bIsReady = false;
			lock (Common.g_Comm)
			{
				if (Common.g_Comm.IsOpen == false)
				{
					if (Common.g_Comm.PortOpen() == false)
					{
						return bIsSuccess;
					}
				}

				//コントローラに送る
				string strRecv = "";
				Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
				bool bIsError = true;
				for (int i=0 ;(bIsError == true) && (i<Common.D_CMD_SEND_RPTCNT); ++i)
				{
					Common.g_Comm.BufferClear();
					bIsError = !Common.g_Comm.StartSend("0RW" + "\r\n", 6, out strRecv);
				}

				if (bIsError == true)
				{
					//コントローラからエラー応答があったか
					if (Common.g_Comm.ErrNo == -3)
					{
						this.DispErrContents(strRecv);
					}
					else
					{
						//通信失敗の場合
						this.DispCommErrMsg();
						Common.g_Comm.PortClose();
					}	
				}
				else
				{
					if (strRecv.Substring(3, 1) == "1")
					{
						p_bIsReady = true;
					}
					else
					{
						p_bIsReady = false;
					}
					bIsSuccess = true;
				}
			}

			//エラーから回復したのでエラー状態をクリアする
			if (bIsSuccess)
			{
				this.ClearErrContents();
			}
			return bIsSuccess;
		}

		/// <summary>
		/// コントローラの状態を受信する
		/// </summary>
		/// <param name="p_nAxisNum">軸番号 0～3</param>
		/// <param name="p_bMove">軸番号移動判断 true…移動 false…停止</param>
		/// <returns>成功時…true 失敗時…false</returns>
		public bool IsAxisMove(int p_nAxisNum, out bool p_bMove)
		{
			// Asks "0RA" and compares reply character 3 with p_nAxisNum. A match, or "F", sets
			// p_bMove to false. For example, p_nAxisNum 2 and a reply character of "2" give
			// stopped.
			bool bIsSuccess = false;
			// Starts as true, so a failed exchange leaves the caller believing the axis is moving.
			p_bMove = true;
			lock (Common.g_Comm)
			{
				if (Common.g_Comm.IsOpen == false)
				{
					if (Common.g_Comm.PortOpen() == false)
					{
						return bIsSuccess;
					}
				}

				string strRecv = "";
				Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
				//コントローラから受信する
				bool bIsError = true;
				for (int i=0 ;(bIsError == true) && (i<Common.D_CMD_SEND_RPTCNT); ++i)
				{
					Common.g_Comm.BufferClear();
					bIsError = !Common.g_Comm.StartSend("0RA" + "\r\n", 6, out strRecv);
				}

				if (bIsError == true)
				{
					//コントローラからエラー応答があったか
					if (Common.g_Comm.ErrNo == -3)
					{
						this.DispErrContents(strRecv);
						this.lblStatus.Text = Common.GetResourceStr(415);
					}
					else
					{
						//通信失敗の場合
						this.DispCommErrMsg();
						Common.g_Comm.PortClose();
					}	
				}
				else
				{
					string strAxisNo = strRecv.Substring(3, 1);
					if ((strAxisNo == p_nAxisNum.ToString()) || (strAxisNo == "F"))
					{
						p_bMove = false;
					}
					bIsSuccess = true;
				}
			}

			//エラーから回復したのでエラー状態をクリアする
			if (bIsSuccess)
			{
				this.ClearErrContents();
			}
			return bIsSuccess;
		}

		/// <summary>
		/// 稼動軸数を受信する
		/// </summary>
		/// <param name="p_nAxisNum">稼動可能軸数</param>
		/// <returns>成功時…true 失敗時…false</returns>
		public bool GetEnableAxisNum(out int p_nAxisNum)
		{
			// Counts the set bits in the two hex digits at offset 6 of the "0RD0" reply, checking
			// only bits below D_MAX_AXIS_NUM.
			bool bIsSuccess = false;
			p_nAxisNum = 0;
			lock (Common.g_Comm)
			{
				if (Common.g_Comm.IsOpen == false)
				{
					if (Common.g_Comm.PortOpen() == false)
					{
						return bIsSuccess;
					}
				}

				string strRecv = "";
				Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
				//コントローラから受信する
				bool bIsError = true;
				for (int i=0 ;(bIsError == true) && (i<Common.D_CMD_SEND_RPTCNT); ++i)
				{
					Common.g_Comm.BufferClear();
					bIsError = !Common.g_Comm.StartSend("0RD0\r\n", 38, out strRecv);
				}

				if (bIsError == true)
				{
					//コントローラからエラー応答があったか
					if (Common.g_Comm.ErrNo == -3)
					{
						this.DispErrContents(strRecv);
					}
					else
					{
						//通信失敗の場合
						this.DispCommErrMsg();
						Common.g_Comm.PortClose();
					}	
				}
				else
				{
					//軸有効状態ステータス：2桁16進数String
					string strEnableAxis = strRecv.Substring(6, 2);

					//変換する
					int nEnableAxis = 0;
					int.TryParse(strEnableAxis,
									System.Globalization.NumberStyles.HexNumber,
									null, out nEnableAxis);

					//４桁の２進数に変更し有効である軸を取得する
					for (int i=0;i< Common.D_MAX_AXIS_NUM;++i)
					{
						// For example, "0B" is 11, binary 1011. With D_MAX_AXIS_NUM at 4, bits 0,
						// 1 and 3 are set, so p_nAxisNum becomes 3.
						if((nEnableAxis & (1 << i)) > 0)
						{
							p_nAxisNum++;
						}
					}

					bIsSuccess = true;
				}
			}

			//エラーから回復したのでエラー状態をクリアする
			if (bIsSuccess)
			{
				this.ClearErrContents();
			}
			return bIsSuccess;
		}

		/// <summary>
		/// コントローラに稼動軸数を送信する
		/// </summary>
		/// <param name="p_nAxisNum">稼動軸数</param>
		/// <returns>成功時…true 失敗時…false</returns>
		public bool WriteEnableAxisNum(int p_nAxisNum)
		{
			// Reads the current "0RD0" record, rebuilds it as a "0WD0" write with a new axis mask
			// and sends it back. The rest of the record is copied unchanged from the read.
			bool bIsSuccess = false;
			lock (Common.g_Comm)
			{
				if (Common.g_Comm.IsOpen == false)
				{
					if (Common.g_Comm.PortOpen() == false)
					{
						return bIsSuccess;
					}
				}

				string strRecv = "";
				Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
				//コントローラから受信する
				bool bIsError = true;
				for (int i=0 ;(bIsError == true) && (i<Common.D_CMD_SEND_RPTCNT); ++i)
				{
					Common.g_Comm.BufferClear();
					bIsError = !Common.g_Comm.StartSend("0RD0\r\n", 38, out strRecv);
				}

				if (bIsError == true)
				{
					//コントローラからエラー応答があったか
					if (Common.g_Comm.ErrNo == -3)
					{
						this.DispErrContents(strRecv);
					}
					else
					{
						//通信失敗の場合
						this.DispCommErrMsg();
						Common.g_Comm.PortClose();
					}	
					return bIsSuccess;
				}

				//文字列の変更処理
				string strCommand0RD0 = strRecv.Substring(3, 12); 
				// The reply is split around characters 15 and 16. Characters 3 to 14 and 17 to 34
				// are kept, and the new mask goes between them.
				string strCommand0WD0 = strRecv.Substring(17, 18); 

				//軸数を解析する
				int nEnableAxis = 0;
				// Builds a mask with the low p_nAxisNum bits set. For example, 3 gives 0b111,
				// which "X2" formats as "07"; 0 gives "00".
				for (int i=0;i<p_nAxisNum;++i)
				{
					nEnableAxis |= (1 << i);
				}

				//文字列を書き換える
				string strCommand = "0WD0";
				strCommand = strCommand + strCommand0RD0 + nEnableAxis.ToString("X2") + strCommand0WD0 + "\r\n";

				//軸数を書き込む(稼動軸数)
				Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
				//コントローラから受信する
				bIsError = true;
				for (int i=0 ;(bIsError == true) && (i<Common.D_CMD_SEND_RPTCNT); ++i)
				{
					Common.g_Comm.BufferClear();
					// The write uses the same retry pattern as the read before it, with
					// D_CMD_RCV_SIZE_6 as the size argument.
					bIsError = !Common.g_Comm.StartSend(strCommand, Common.D_CMD_RCV_SIZE_6, out strRecv);
				}

				if (bIsError == true)
				{
					//コントローラからエラー応答があったか
					if (Common.g_Comm.ErrNo == -3)
					{
						this.DispErrContents(strRecv);
					}
					else
					{
						//通信失敗の場合
						this.DispCommErrMsg();
						Common.g_Comm.PortClose();
					}	
				}
				else
				{
					bIsSuccess = true;
				}
			}

			//エラーから回復したのでエラー状態をクリアする
			if (bIsSuccess)
			{
				this.ClearErrContents();
			}
			return bIsSuccess;
		}

		/// <summary>
		/// コントローラから機器情報を受信する
		/// </summary>
		/// <param name="p_arrDevice">軸別機器情報</param>
		/// <param name="p_nAxisNum">稼働軸数</param>
		/// <returns>成功時…true 失敗時…false</returns>
		public bool GetDeviceInfo(ArrayList p_arrDevice, int p_nAxisNum)
		{
			// Resets p_arrDevice to D_MAX_AXIS_NUM fresh entries, fills the PG flag and the 0RD1
			// data first, then reads one device record per axis and builds its name.
			bool bIsSuccess = false;
			p_arrDevice.Clear();
			for (int i=0; i < Common.D_MAX_AXIS_NUM; ++i)
			{
				p_arrDevice.Add(new Common.DeviceData(i));
			}

			// GetWithPgInfo must run first, because the name built below uses data.nWithPG. If
			// either call fails, no device records are requested and the method returns false.
			if (this.GetWithPgInfo(p_arrDevice, p_nAxisNum) &&
				this.GetWithWideSliderInfo(p_arrDevice, p_nAxisNum))
			{
				lock (Common.g_Comm)
				{
					//機器情報を受信する
					if (Common.g_Comm.IsOpen == false)
					{
						if (Common.g_Comm.PortOpen() == false)
						{
							return bIsSuccess;
						}
					}

					//読み込み用コマンドを作る
					Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
					// bIsSuccess is set after each parsed axis and cleared again when a later axis
					// fails. With p_nAxisNum of 0 it stays false.
					for (int i=0;i<p_nAxisNum; ++i)
					{
						// The record command for axes 1 to 4 is "0RD" followed by "4", "7", "A" or
						// "D".
						string strCommand = "0RD";

						switch (i)
						{
							case (int)Common.AxisNo.Axis1:
								strCommand += "4";
								break;
							case (int)Common.AxisNo.Axis2:
								strCommand += "7";
								break;
							case (int)Common.AxisNo.Axis3:
								strCommand += "A";
								break;
							case (int)Common.AxisNo.Axis4:
								strCommand += "D";
								break;
							default:
								break;
						}
						strCommand += "\r\n";

						string strRecv = "";
						bool bIsError = true;
						for (int j=0 ;(bIsError == true) && (j<Common.D_CMD_SEND_RPTCNT); ++j)
						{
							Common.g_Comm.BufferClear();
							bIsError = !Common.g_Comm.StartSend(strCommand, 38, out strRecv);
						}

						if (bIsError == true)
						{
							//コントローラからエラー応答があったか
							if (Common.g_Comm.ErrNo == -3)
							{
								this.DispErrContents(strRecv);
							}
							else
							{
								//通信失敗の場合
								this.DispCommErrMsg();
								Common.g_Comm.PortClose();
							}
							bIsSuccess = false;
							break;
						}

						//文字列を解析する
						string strDevice = strRecv;

						//2桁16進数String→int
						Common.DeviceData data = (Common.DeviceData)p_arrDevice[i];
						// Each field is hex at a fixed offset: kind at characters 4 and 5, lead at
						// 6 and 7, pulses per revolution at 8 to 11, and maximum pulse at 12 to
						// 17, read as a long to fit six digits.
						data.nKind = System.Convert.ToInt32(strDevice.Substring(4, 2), 16);
						data.nDevLead = System.Convert.ToInt32(strDevice.Substring(6, 2), 16);
						data.nDevPPR = System.Convert.ToInt32(strDevice.Substring(8, 4), 16);
						data.nDevMaxPulse = System.Convert.ToInt64(strDevice.Substring(12, 6), 16);

						// モデルコード　Ｄの１２桁の２８桁印字を解析する
						// ４桁ずつ判断するときに４桁目が文字のばあいもある

						// モデルコードから３２桁Ｇの１２桁の２３桁を抜き出して文字列にしておく
						string strDevSpeed =
							((char)System.Convert.ToInt32(strDevice.Substring(22, 2), 16)).ToString();

						//２８桁　Dのデバイスサイズ
						int nDevSize = System.Convert.ToInt32(strDevice.Substring(20, 2), 16);
						string strDevSize = nDevSize.ToString();
						// The speed code is the character whose code is the hex byte at offset 22,
						// so "45" gives "E". "E" forces size "E35", "M" or "N" force " 42", and
						// any other code uses a space plus the decimal value of the byte at offset
						// 20, for example "14" giving " 20".
						if (strDevSpeed == "E")		//Eならデバイスサイズは"E35"
						{
							strDevSize = "E35";
						}
						else if (strDevSpeed == "M")//メイン2ならDのデバイスサイズは"42"
						{
							strDevSize = " 42";
						}
						else if (strDevSpeed == "N")//メイン2なら速度情報部のデバイスサイズは"42"
						{
							strDevSize = " 42";
						}
						else
						{
							strDevSize = " " + strDevSize;
						}

						//デバイスサイズインデックス
						data.nDevSize =
							this.SizeStrToSizeIdx(strDevSize);

						//機器速度の逆変換
						string strDevSpeedTemp = "";
						// Both the speed index and the suffix text used in the device name come
						// from the size index and the speed code.
						data.nDevSpeed =
							this.ReverseSpeedValue(data.nDevSize, strDevSpeed, out strDevSpeedTemp);

						//32桁　Ｇのデバイスストローク部分
						int nStroke = System.Convert.ToInt32(strDevice.Substring(24, 4), 16);
						// The stroke is the hex word at offset 24. For example, "012C" is 300,
						// which is turned into a stroke index for the given size and speed.
						data.nDevStroke =
							this.StrokeStrToStrokeIdx(data.nDevSize, data.nDevSpeed, nStroke);

						//最大ストローク
						this.SetMaxStrokeCt(data);

						//機器名称
						//例　PRITAVIK-SDA42L-300L_
						//　　PRITAVIK-メイン２　SDA42　スピードはL（速い）Wide_
						//　　300mmストローク　ポジションセンサはなし（絶対値エンコーダ付きオプションはE）
						string strDevName = "";
						// The name is D_ACT_NAME, "-", the size, the speed suffix, "-", the stroke
						// padded to three digits (5 becomes "005"), and then "E" when nWithPG is 1
						// or "_" otherwise.
						strDevName = strDevName + Common.D_ACT_NAME + "-" + strDevSize;
						strDevName = strDevName + strDevSpeedTemp + "-";
						strDevName = strDevName + nStroke.ToString("D3");

						//data.nWithPG取得済み前提
						if (data.nWithPG == 1)
						{
							strDevName = strDevName + "E";
						}
						else
						{
							strDevName = strDevName + "_";
						}
						data.strDeviceName = strDevName;

						bIsSuccess = true;
					}
				}
			}

			//エラーから回復したのでエラー状態をクリアする
			if (bIsSuccess)
			{
				this.ClearErrContents();
			}
			return bIsSuccess;
		}

		/// <summary>
		/// コントローラから機器情報(PG付情報)を受信する
		/// </summary>
		/// <param name="p_arrDevice">軸別機器情報</param>
		/// <param name="p_nAxisNum">稼働軸数</param>
		/// <returns>成功時…true 失敗時…false</returns>
		public bool GetWithPgInfo(ArrayList p_arrDevice, int p_nAxisNum)
		{
			// For each axis, sends "0RD" followed by "3", "6", "9" or "C" and stores the hex byte
			// at offset 20 of the reply as the entry's nWithPG.
			bool bIsSuccess = false;
			lock (Common.g_Comm)
			{
				if (Common.g_Comm.IsOpen == false)
				{
					if (Common.g_Comm.PortOpen() == false)
					{
						return bIsSuccess;
					}
				}

				//読み込み用コマンドを作る
				Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
				// Stops at the first failed axis and returns false. Axes read before it keep their
				// values.
				for (int i=0;i<p_nAxisNum; ++i)
				{
					string strCommand = "0RD";

					switch (i)
					{
						case (int)Common.AxisNo.Axis1:
							strCommand += "3";
							break;
						case (int)Common.AxisNo.Axis2:
							strCommand += "6";
							break;
						case (int)Common.AxisNo.Axis3:
							strCommand += "9";
							break;
						case (int)Common.AxisNo.Axis4:
							strCommand += "C";
							break;
						default:
							break;
					}
					strCommand += "\r\n";

					string strRecv = "";
					bool bIsError = true;
					for (int j=0 ;(bIsError == true) && (j<Common.D_CMD_SEND_RPTCNT); ++j)
					{
						Common.g_Comm.BufferClear();
						bIsError = !Common.g_Comm.StartSend(strCommand, 38, out strRecv);
					}

					if (bIsError == true)
					{
						//コントローラからエラー応答があったか
						if (Common.g_Comm.ErrNo == -3)
						{
							this.DispErrContents(strRecv);
						}
						else
						{
							//通信失敗の場合
							this.DispCommErrMsg();
							Common.g_Comm.PortClose();
						}
						bIsSuccess = false;
						break;
					}

					//文字列を解析する
					string strDevice = strRecv;

					//2桁16進数String→int
					Common.DeviceData data = (Common.DeviceData)p_arrDevice[i];
					data.nWithPG = System.Convert.ToInt32(strDevice.Substring(20, 2), 16);		//PG(原点位置センサ)あり

					bIsSuccess = true;
				}
			}

			//エラーから回復したのでエラー状態をクリアする
			if (bIsSuccess)
			{
				this.ClearErrContents();
			}
			return bIsSuccess;
		}

		/// <summary>
		/// コントローラから機器情報(WideSlider情報)を受信する
		/// </summary>
		/// <param name="p_arrDevice">軸別機器情報</param>
		/// <param name="p_nAxisNum">稼働軸数</param>
		/// <returns>成功時…true 失敗時…false</returns>
		public bool GetWithWideSliderInfo(ArrayList p_arrDevice, int p_nAxisNum)
		{
			// Sends one "0RD1" request for all axes together, instead of one request per axis as
			// GetWithPgInfo does.
			bool bIsSuccess = false;
			lock (Common.g_Comm)
			{
				if (Common.g_Comm.IsOpen == false)
				{
					if (Common.g_Comm.PortOpen() == false)
					{
						return bIsSuccess;
					}
				}

				string strRecv = "";
				Common.g_Comm.Timeout = Common.D_COMM_RTY_TIME_OUT;
				//コントローラから受信する
				bool bIsError = true;
				for (int i=0 ;(bIsError == true) && (i<Common.D_CMD_SEND_RPTCNT); ++i)
				{
					Common.g_Comm.BufferClear();
					bIsError = !Common.g_Comm.StartSend("0RD1" + "\r\n", 38, out strRecv);
				}

				if (bIsError == true)
				{
					//コントローラからエラー応答があったか
					if (Common.g_Comm.ErrNo == -3)
					{
						this.DispErrContents(strRecv);
					}
					else
					{
						//通信失敗の場合
						this.DispCommErrMsg();
						Common.g_Comm.PortClose();
					}	
				}
				else
				{
					//文字列を解析する
					string strDevice = strRecv;

					//機器情報を取得する
					for (int i=0; i < p_nAxisNum; ++i)
					{
						// Axis i takes two hex digits starting at 12 + 2i. For example, axis index
						// 2 reads characters 16 and 17.
						Common.DeviceData data = (Common.DeviceData)p_arrDevice[i];
						//12桁目開始から2桁おきに軸１～軸４のデータが続くので、それを取得する
						int nDevWide = System.Convert.ToInt32(strDevice.Substring(12 + (i * 2), 2), 16);
					}

					bIsSuccess = true;
				}
			}

			//エラーから回復したのでエラー状態をクリアする
			if (bIsSuccess)
			{
				this.ClearErrContents();
			}
			return bIsSuccess;
		}
	}
}
