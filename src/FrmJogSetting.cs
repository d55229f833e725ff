/*
 * Edits the manual-jog speed and acceleration and the Z-axis wait position, filling the boxes on
 * load from Common.g_SystemInfo and the Z axis entry of Common.g_AxisDataList. Each typed
 * character is filtered by CheckInputText or CheckInputDoubleText. OK (click, or Enter in any box
 * or on the button) runs CheckSetting, which range-checks the whole strings and either closes with
 * DialogResult.OK or lists the failing fields. The form writes nothing back to g_SystemInfo; the
 * entered text stays in the public text boxes. The wait position is shown in mm when nDispMmUnit
 * is 1, otherwise in pulses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SELNEFEN
{
	/// <summary>
	/// 手動運転時の速度指定情報・部品搬送Z軸待機点情報設定画面クラス
	/// </summary>
	public class FrmJogSetting : Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Public, so code holding the form can read or preset the entered text.
		/// </summary>
		public System.Windows.Forms.TextBox txtAcc;
		public System.Windows.Forms.TextBox txtVel;
		private System.Windows.Forms.Label lblAcc;
		private System.Windows.Forms.Label lblVel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox txtReadyPos;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.Label lblReady;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Z軸の読み出し位置の入力許可・不許可セッター
		/// </summary>
		public bool ZReadPos
		{
			// Setter only: false disables txtReadyPos, so the wait position is shown but cannot be
			// edited, though CheckSetting still validates it.
			set
			{
				this.txtReadyPos.Enabled = value;
			}
		}
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FrmJogSetting()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			this.InitializeComponent();
		}
		/// <summary>
		/// FrmJogSettingロード時に
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント発生時の状態を含んでいるイベント データ</param>
		private void FrmJogSetting_Load(object sender, System.EventArgs e)
		{
			Common.InitFormDisp( this );
			this.txtVel.Text = Common.g_SystemInfo.nMoveVel.ToString();
			this.txtAcc.Text = Common.g_SystemInfo.nMoveAcc.ToString();
			// 表示単位によって入力単位を切り替える
			if( Common.g_SystemInfo.nDispMmUnit == 1 )
			{
				// nZWaitPos is held in pulses: the pulse branch shows it as is, and this branch
				// converts it to mm through the Z axis DeviceData.
				this.txtReadyPos.Text = Common.GetPulseToMm(((Common.DeviceData)Common.g_AxisDataList[(int)FrmMain.enumAxisNo.Z_AXIS]), Common.g_SystemInfo.nZWaitPos).ToString();
				this.lblUnit.Text = "mm";
			}
			else
			{
				this.txtReadyPos.Text = Common.g_SystemInfo.nZWaitPos.ToString();
				this.lblUnit.Text = "pulse";
			}
		}
		/// <summary>
		/// txtVelキー押下時
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント発生時の状態を含んでいるイベント データ</param>
		private void txtVel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The character is rejected by default and let through only when the check passes:
			// digits only, at most 3 characters, matching the 1..600 range in CheckSetting.
			e.Handled = true; // このイベントを処理前に戻す
			if( this.CheckInputText( e.KeyChar, this.txtVel, '0', '9', 3 ) )
			{
				e.Handled = false; // このイベントを処理後に戻す
			}
		}
		/// <summary>
		/// txtAccキー押下時
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント発生時の状態を含んでいるイベント データ</param>
		private void txtAcc_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = true; // このイベントを処理前に戻す
			// Up to 4 digits, matching the 10..2000 range in CheckSetting.
			if( this.CheckInputText( e.KeyChar, this.txtAcc, '0', '9', 4 ) )
			{
				e.Handled = false; // このイベントを処理後に戻す
			}
		}
		/// <summary>
		/// txtReadyPosキー押下時
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント発生時の状態を含んでいるイベント データ</param>
		private void txtReadyPos_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = true; // このイベントを処理前に戻す
			// Must use the same unit test as FrmJogSetting_Load so that input rules match what
			// lblUnit shows.
			if( Common.g_SystemInfo.nDispMmUnit == 1 )
			{
				// 表示単位が[mm]の場合は小数点入力可能
				if( this.CheckInputDoubleText( e.KeyChar, this.txtReadyPos, '0', '9', 7 ) )
				{
					e.Handled = false; // このイベントを処理後に戻す
				}
			}
			else
			{
				// 表示単位が[pulse]の場合は整数5桁まで入力可能
				if( this.CheckInputText( e.KeyChar, this.txtReadyPos, '0', '9', 5 ) )
				{
					e.Handled = false; // このイベントを処理後に戻す
				}
			}
		}
		/// <summary>
		/// OKボタンクリック
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント発生時の状態を含んでいるイベント データ</param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Collects the label text of each field that fails validation.
			System.Collections.ArrayList arrErrMsg = new System.Collections.ArrayList();

			if( this.CheckSetting( arrErrMsg ) )
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				// For example, an invalid speed and wait position produce resource string 88, a
				// blank line, then ">> 速度" and ">> 待機点", each on its own line.
				string strMSG = Common.GetResourceStr(88) + "\r\n\r\n";
				for( int i = 0; i < arrErrMsg.Count; i++ )
				{
					strMSG += ">> " + (string)arrErrMsg[i] + "\r\n";
				}
				// DialogResult stays unset, so the dialog remains open for correction.
				MessageBox.Show( strMSG, Application.ProductName );
			}
		}
		/// <summary>
		/// 閉じるボタンクリック
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント発生時の状態を含んでいるイベント データ</param>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modally shown form closes it.
			DialogResult = DialogResult.Cancel;
		}
		/// <summary>
		/// テキストボックスの入力値チェック
		/// </summary>
		/// <param name="p_nInputCode">入力文字</param>
		/// <param name="p_TextBox">入力対象のテキストボックス</param>
		/// <param name="p_nMinCode">入力許可する最小コード</param>
		/// <param name="p_nMaxCode">入力許可する最大コード</param>
		/// <param name="p_nMaxLength">入力最大文字数</param>
		/// <returns>チェック結果(true=正常、false=異常)</returns>
		public bool CheckInputText(int p_nInputCode, TextBox p_TextBox, int p_nMinCode, int p_nMaxCode, int p_nMaxLength)
		{
			bool ret = true;
			// Backspace always passes, so a full box can still be shortened. Other control
			// characters fail the '0'..'9' range and are rejected.
			if( p_nInputCode != (int)Keys.Back )	// バックスペースキーは除く
			{
				// 入力コードチェック
				if( p_nInputCode < p_nMinCode || p_nMaxCode < p_nInputCode )
				{
					ret = false;
				}
				// 入力文字数チェック(範囲選択中は入力文字数のチェックを行わない)
				if( p_TextBox.SelectedText.Length == 0 )
				{
					if( p_TextBox.Text.Length >= p_nMaxLength )
					{
						ret = false;
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// テキストボックスの入力値チェック
		/// </summary>
		/// <param name="p_nInputCode">入力文字</param>
		/// <param name="p_TextBox">入力対象のテキストボックス</param>
		/// <param name="p_nMinCode">入力許可する最小コード</param>
		/// <param name="p_nMaxCode">入力許可する最大コード</param>
		/// <param name="p_nMaxLength">入力最大文字数</param>
		/// <returns>チェック結果(true=正常、false=異常)</returns>
		public bool CheckInputDoubleText(int p_nInputCode, TextBox p_TextBox, int p_nMinCode, int p_nMaxCode, int p_nMaxLength)
		{
			bool ret = true;
			if( p_nInputCode != (int)Keys.Back )	// バックスペースキーは除く
			{
				// A '.' skips both the range and the length checks, but any dot already in the box
				// still counts toward the length of later digits.
				if( p_nInputCode != (int)'.' )		// ドットは各チェックをスルーする
				{
					// 入力コードチェック
					if( p_nInputCode < p_nMinCode || p_nMaxCode < p_nInputCode )
					{
						ret = false;
					}
					// 入力文字数チェック(範囲選択中は入力文字数のチェックを行わない)
					if( p_TextBox.SelectedText.Length == 0 )
					{
						if( p_TextBox.Text.Length >= p_nMaxLength )
						{
							ret = false;
						}
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// テキストボックスの入力値チェック
		/// </summary>
		/// <param name="p_strInput">入力された値</param>
		/// <param name="p_nMin">入力許可する最小の値</param>
		/// <param name="p_nMax">入力許可する最大の値</param>
		/// <returns>チェック結果(true=正常、false=異常)</returns>
		public bool CheckInputText( string p_strInput, long p_nMin, long p_nMax )
		{
			bool ret = false;
			long v = 0;
			// A failed parse leaves v at 0, so empty or non-numeric text passes only when p_nMin
			// is 0 or less. For example, "" fails speed (1..600) and acceleration (10..2000).
			long.TryParse(p_strInput, out v);

			if( p_nMin <= v && v <= p_nMax )
			{
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// テキストボックスの少数入力値チェック
		/// </summary>
		/// <param name="p_strInput">入力された値</param>
		/// <param name="p_nMin">入力許可する最小の値</param>
		/// <param name="p_nMax">入力許可する最大の値</param>
		/// <returns>チェック結果(true=正常、false=異常)</returns>
		public bool CheckInputDoubleText( string p_strInput, long p_nMin, long p_nMax )
		{
			bool ret = false;
			double v = 0;
			// An empty or unparseable entry is rejected.
			bool blnParsed = double.TryParse(p_strInput, out v);

			// Bounds are inclusive and fractions are kept, so "12.5" passes 0..150.
			if( blnParsed && p_nMin <= v && v <= p_nMax )
			{
				ret = true;
			}

			return ret;
		}
		/// <summary>
		/// 入力値チェック
		/// </summary>
		/// <param name="p_arrErr">エラーメッセージ</param>
		/// <returns>チェック結果(true=正常、false=異常)</returns>
		public bool CheckSetting( System.Collections.ArrayList p_arrErr )
		{
			bool blnRt = true;

			// Every field is checked with no early return, so all failing labels are reported in
			// one message.
			if( !this.CheckInputText( this.txtVel.Text, 1, 600 ) )	// 速度
			{
				p_arrErr.Add( this.lblVel.Text );
				blnRt = false;
			}
			if( !this.CheckInputText( this.txtAcc.Text, 10, 2000 ) )	// Acc
			{
				p_arrErr.Add( this.lblAcc.Text );
				blnRt = false;
			}

			// Wait-position limits come from the Z axis: nDevMaxStroke in mm mode, nDevMaxPulse in
			// pulse mode. The range is 0 to the limit in both cases.
			Common.DeviceData MtData = (Common.DeviceData)Common.g_AxisDataList[(int)FrmMain.enumAxisNo.Z_AXIS];
			if( Common.g_SystemInfo.nDispMmUnit == 1 )	// mm
			{
				// The (long) cast drops any fraction of nDevMaxStroke. For example, a limit of
				// 150.7 becomes 150, so 150.5 is rejected.
				if( this.CheckInputDoubleText( this.txtReadyPos.Text, 0, (long)MtData.nDevMaxStroke ) )		// mm表示の場合
				{
				}
				else
				{
					p_arrErr.Add( this.lblReady.Text );
					blnRt = false;
				}
			}
			else										// pulse
			{
				// The double check is used here too, so text such as "100.0" passes in pulse mode.
				if( this.CheckInputDoubleText( this.txtReadyPos.Text, 0,  MtData.nDevMaxPulse  ) )	// pulse表示の場合
				{
				}
				else
				{
					p_arrErr.Add( this.lblReady.Text );
					blnRt = false;
				}
			}

			return blnRt;
		}
		/// <summary>
		/// txtVelキー押下時
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント発生時の状態を含んでいるイベント データ</param>
		private void txtVel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyData includes modifiers, so only a bare Enter matches; Shift+Enter does nothing.
			// Enter here submits exactly as the OK button does.
			if( e.KeyData == Keys.Enter )
			{
				// The KeyEventArgs is passed on as plain EventArgs; btnOK_Click does not read its
				// arguments.
				this.btnOK_Click( sender, e );
			}
		}
		/// <summary>
		/// txtAccキー押下時
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント発生時の状態を含んでいるイベント データ</param>
		private void txtAcc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyData == Keys.Enter )
			{
				this.btnOK_Click( sender, e );
			}
		}
		/// <summary>
		/// txtReadyPosキー押下時
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント発生時の状態を含んでいるイベント データ</param>
		private void txtReadyPos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyData == Keys.Enter )
			{
				this.btnOK_Click( sender, e );
			}
		}
		/// <summary>
		/// OKキー押下時
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント発生時の状態を含んでいるイベント データ</param>
		private void btnOK_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Repeats the OK action for Enter pressed while the button has focus.
			if( e.KeyData == Keys.Enter )
			{
				this.btnOK_Click( sender, e );
			}
		}
		/// <summary>
		/// 閉じるキー押下時
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント発生時の状態を含んでいるイベント データ</param>
		private void btnCancel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyData == Keys.Enter )
			{
				// Enter on the close button cancels, the same as clicking it.
				this.btnCancel_Click( sender, e );
			}
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true。破棄されない場合は、false。</param>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose; the base class always
			// runs.
			if( disposing )
			{
				if( this.components != null )
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmJogSetting));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtAcc = new System.Windows.Forms.TextBox();
			this.txtVel = new System.Windows.Forms.TextBox();
			this.lblAcc = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblVel = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtReadyPos = new System.Windows.Forms.TextBox();
			this.lblUnit = new System.Windows.Forms.Label();
			this.lblReady = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtAcc);
			this.groupBox1.Controls.Add(this.txtVel);
			this.groupBox1.Controls.Add(this.lblAcc);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.lblVel);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(211, 79);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Tag = "2020";
			this.groupBox1.Text = "移動ﾃｽﾄ　速度・加減速設定";
			// 
			// txtAcc
			// 
			this.txtAcc.Location = new System.Drawing.Point(75, 48);
			this.txtAcc.Name = "txtAcc";
			this.txtAcc.Size = new System.Drawing.Size(64, 19);
			this.txtAcc.TabIndex = 1;
			this.txtAcc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAcc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAcc_KeyDown);
			this.txtAcc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAcc_KeyPress);
			// 
			// txtVel
			// 
			this.txtVel.Location = new System.Drawing.Point(75, 23);
			this.txtVel.Name = "txtVel";
			this.txtVel.Size = new System.Drawing.Size(64, 19);
			this.txtVel.TabIndex = 0;
			this.txtVel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtVel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVel_KeyDown);
			this.txtVel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVel_KeyPress);
			// 
			// lblAcc
			// 
			this.lblAcc.Location = new System.Drawing.Point(10, 51);
			this.lblAcc.Name = "lblAcc";
			this.lblAcc.Size = new System.Drawing.Size(57, 12);
			this.lblAcc.TabIndex = 0;
			this.lblAcc.Tag = "2022";
			this.lblAcc.Text = "加減速";
			this.lblAcc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(147, 51);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 12);
			this.label4.TabIndex = 0;
			this.label4.Text = "msec";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(147, 26);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(47, 12);
			this.label3.TabIndex = 0;
			this.label3.Text = "mm/sec";
			// 
			// lblVel
			// 
			this.lblVel.Location = new System.Drawing.Point(13, 26);
			this.lblVel.Name = "lblVel";
			this.lblVel.Size = new System.Drawing.Size(54, 12);
			this.lblVel.TabIndex = 0;
			this.lblVel.Tag = "2021";
			this.lblVel.Text = "速度";
			this.lblVel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtReadyPos);
			this.groupBox2.Controls.Add(this.lblUnit);
			this.groupBox2.Controls.Add(this.lblReady);
			this.groupBox2.Location = new System.Drawing.Point(12, 100);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(211, 65);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Tag = "2023";
			this.groupBox2.Text = "Z軸　待機点位置設定";
			// 
			// txtReadyPos
			// 
			this.txtReadyPos.Location = new System.Drawing.Point(75, 28);
			this.txtReadyPos.Name = "txtReadyPos";
			this.txtReadyPos.Size = new System.Drawing.Size(64, 19);
			this.txtReadyPos.TabIndex = 0;
			this.txtReadyPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtReadyPos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtReadyPos_KeyDown);
			this.txtReadyPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReadyPos_KeyPress);
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(147, 31);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(23, 12);
			this.lblUnit.TabIndex = 0;
			this.lblUnit.Text = "mm";
			// 
			// lblReady
			// 
			this.lblReady.Location = new System.Drawing.Point(9, 31);
			this.lblReady.Name = "lblReady";
			this.lblReady.Size = new System.Drawing.Size(58, 12);
			this.lblReady.TabIndex = 0;
			this.lblReady.Tag = "2024";
			this.lblReady.Text = "待機点";
			this.lblReady.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(67, 178);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Tag = "1403";
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnOK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnOK_KeyDown);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(148, 178);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Tag = "703";
			this.btnCancel.Text = "閉じる";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnCancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnCancel_KeyDown);
			// 
			// FrmJogSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(237, 211);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmJogSetting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Setting";
			this.Load += new System.EventHandler(this.FrmJogSetting_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
