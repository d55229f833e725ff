namespace SELNEFEN
{
    partial class FrmOnlineSelDevice
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.rdoReadControl = new System.Windows.Forms.RadioButton();
            this.rdoPcSetting = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(330, 30);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Tag = "357";
            this.lblMessage.Text = "コントローラの機種情報と位置データ画面の機種情報が異なります。";
            // 
            // rdoReadControl
            // 
            this.rdoReadControl.AutoSize = true;
            this.rdoReadControl.Checked = true;
            this.rdoReadControl.Location = new System.Drawing.Point(24, 48);
            this.rdoReadControl.Name = "rdoReadControl";
            this.rdoReadControl.Size = new System.Drawing.Size(130, 16);
            this.rdoReadControl.TabIndex = 1;
            this.rdoReadControl.TabStop = true;
            this.rdoReadControl.Tag = "4113";
            this.rdoReadControl.Text = "コントローラから読み込む";
            this.rdoReadControl.UseVisualStyleBackColor = true;
            // 
            // rdoPcSetting
            // 
            this.rdoPcSetting.AutoSize = true;
            this.rdoPcSetting.Location = new System.Drawing.Point(24, 72);
            this.rdoPcSetting.Name = "rdoPcSetting";
            this.rdoPcSetting.Size = new System.Drawing.Size(120, 16);
            this.rdoPcSetting.TabIndex = 2;
            this.rdoPcSetting.Tag = "4114";
            this.rdoPcSetting.Text = "現在の設定を使う";
            this.rdoPcSetting.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(186, 104);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Tag = "1403";
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(267, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "1404";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmOnlineSelDevice
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(354, 139);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.rdoReadControl);
            this.Controls.Add(this.rdoPcSetting);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOnlineSelDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "4112";
            this.Text = "機種情報の選択";
            this.Load += new System.EventHandler(this.FrmOnlineSelDevice_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        public System.Windows.Forms.RadioButton rdoReadControl;
        private System.Windows.Forms.RadioButton rdoPcSetting;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
