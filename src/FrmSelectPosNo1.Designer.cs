namespace SELNEFEN {
	partial class FrmSelectPosNo1 {
		private System.Windows.Forms.GroupBox grpDevice;
		private System.Windows.Forms.RadioButton rdoOffline;
		private System.Windows.Forms.RadioButton rdoOnline;

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.grpDevice = new System.Windows.Forms.GroupBox();
			this.rdoOffline = new System.Windows.Forms.RadioButton();
			this.rdoOnline = new System.Windows.Forms.RadioButton();
			this.groupBox2.SuspendLayout();
			this.grpDevice.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Size = new System.Drawing.Size(276, 131);
			// 
			// numEnd
			// 
			this.numEnd.Location = new System.Drawing.Point(111, 95);
			this.numEnd.Size = new System.Drawing.Size(70, 23);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(92, 101);
			this.label4.Size = new System.Drawing.Size(11, 12);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(114, 76);
			this.label3.Size = new System.Drawing.Size(69, 12);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(15, 76);
			this.label2.Size = new System.Drawing.Size(69, 12);
			// 
			// numStart
			// 
			this.numStart.Location = new System.Drawing.Point(12, 95);
			this.numStart.Size = new System.Drawing.Size(70, 23);
			// 
			// rdoSelectData
			// 
			this.rdoSelectData.Location = new System.Drawing.Point(15, 48);
			this.rdoSelectData.Size = new System.Drawing.Size(117, 16);
			// 
			// rdoAllData
			// 
			this.rdoAllData.Location = new System.Drawing.Point(15, 25);
			this.rdoAllData.Size = new System.Drawing.Size(90, 16);
			// 
			// grpDevice
			// 
			this.grpDevice.Controls.Add(this.rdoOnline);
			this.grpDevice.Controls.Add(this.rdoOffline);
			this.grpDevice.Location = new System.Drawing.Point(12, 149);
			this.grpDevice.Name = "grpDevice";
			this.grpDevice.Size = new System.Drawing.Size(276, 72);
			this.grpDevice.TabIndex = 3;
			this.grpDevice.TabStop = false;
			this.grpDevice.Tag = "4101";
			this.grpDevice.Text = "機種情報の取得方法";
			// 
			// rdoOffline
			// 
			this.rdoOffline.AutoSize = true;
			this.rdoOffline.Checked = true;
			this.rdoOffline.Location = new System.Drawing.Point(15, 22);
			this.rdoOffline.Name = "rdoOffline";
			this.rdoOffline.Size = new System.Drawing.Size(245, 16);
			this.rdoOffline.TabIndex = 0;
			this.rdoOffline.TabStop = true;
			this.rdoOffline.Tag = "4102";
			this.rdoOffline.Text = "オフライン（ファイル・機種一覧から設定）";
			this.rdoOffline.UseVisualStyleBackColor = true;
			this.rdoOffline.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoDevice_KeyDown);
			// 
			// rdoOnline
			// 
			this.rdoOnline.AutoSize = true;
			this.rdoOnline.Location = new System.Drawing.Point(15, 45);
			this.rdoOnline.Name = "rdoOnline";
			this.rdoOnline.Size = new System.Drawing.Size(221, 16);
			this.rdoOnline.TabIndex = 1;
			this.rdoOnline.Tag = "4103";
			this.rdoOnline.Text = "オンライン（コントローラから読み込む）";
			this.rdoOnline.UseVisualStyleBackColor = true;
			this.rdoOnline.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoDevice_KeyDown);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(213, 227);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(128, 227);
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			// 
			// FrmSelectPosNo1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 258);
			this.Controls.Add(this.grpDevice);
			this.Name = "FrmSelectPosNo1";
			this.Tag = "3065";
			this.Text = "位置データの新規作成";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.grpDevice.ResumeLayout(false);
			this.grpDevice.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
