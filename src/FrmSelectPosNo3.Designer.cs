namespace SELNEFEN {
	partial class FrmSelectPosNo3 {
		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Size = new System.Drawing.Size(228, 86);
			// 
			// numEnd
			// 
			this.numEnd.Location = new System.Drawing.Point(111, 50);
			this.numEnd.Size = new System.Drawing.Size(70, 23);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(92, 56);
			this.label4.Size = new System.Drawing.Size(11, 12);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(114, 31);
			this.label3.Size = new System.Drawing.Size(69, 12);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(15, 31);
			this.label2.Size = new System.Drawing.Size(69, 12);
			// 
			// numStart
			// 
			this.numStart.Location = new System.Drawing.Point(12, 50);
			this.numStart.Size = new System.Drawing.Size(70, 23);
			// 
			// rdoSelectData
			// 
			this.rdoSelectData.Visible = false;
			// 
			// rdoAllData
			// 
			this.rdoAllData.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(165, 104);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(80, 104);
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			// 
			// FrmSelectPosNo3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(252, 135);
			this.Name = "FrmSelectPosNo3";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
