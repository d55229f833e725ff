namespace SELNEFEN
{
    partial class FrmAxisSettingSel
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
            this.rdoNowSetting = new System.Windows.Forms.RadioButton();
            this.rdoFileSetting = new System.Windows.Forms.RadioButton();
            this.rdoReadParam = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(330, 30);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Tag = "4119";
            this.lblMessage.Text = "ファイルの機種情報と現在の設定が異なります。";
            // 
            // rdoNowSetting
            // 
            this.rdoNowSetting.AutoSize = true;
            this.rdoNowSetting.Checked = true;
            this.rdoNowSetting.Location = new System.Drawing.Point(24, 48);
            this.rdoNowSetting.Name = "rdoNowSetting";
            this.rdoNowSetting.Size = new System.Drawing.Size(120, 16);
            this.rdoNowSetting.TabIndex = 1;
            this.rdoNowSetting.TabStop = true;
            this.rdoNowSetting.Tag = "4114";
            this.rdoNowSetting.Text = "現在の設定を使う";
            this.rdoNowSetting.UseVisualStyleBackColor = true;
            // 
            // rdoFileSetting
            // 
            this.rdoFileSetting.AutoSize = true;
            this.rdoFileSetting.Location = new System.Drawing.Point(24, 72);
            this.rdoFileSetting.Name = "rdoFileSetting";
            this.rdoFileSetting.Size = new System.Drawing.Size(150, 16);
            this.rdoFileSetting.TabIndex = 2;
            this.rdoFileSetting.Tag = "4120";
            this.rdoFileSetting.Text = "ファイルの機種情報を使う";
            this.rdoFileSetting.UseVisualStyleBackColor = true;
            // 
            // rdoReadParam
            // 
            this.rdoReadParam.AutoSize = true;
            this.rdoReadParam.Location = new System.Drawing.Point(24, 96);
            this.rdoReadParam.Name = "rdoReadParam";
            this.rdoReadParam.Size = new System.Drawing.Size(200, 16);
            this.rdoReadParam.TabIndex = 3;
            this.rdoReadParam.Tag = "4107";
            this.rdoReadParam.Text = "パラメータファイル(*.pmt)から読み込む";
            this.rdoReadParam.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(267, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Tag = "1403";
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // FrmAxisSettingSel
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 163);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.rdoNowSetting);
            this.Controls.Add(this.rdoFileSetting);
            this.Controls.Add(this.rdoReadParam);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAxisSettingSel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "4112";
            this.Text = "機種情報の選択";
            this.Load += new System.EventHandler(this.FrmAxisSettingSel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.RadioButton rdoNowSetting;
        private System.Windows.Forms.RadioButton rdoFileSetting;
        private System.Windows.Forms.RadioButton rdoReadParam;
        private System.Windows.Forms.Button btnOK;
    }
}
