namespace SELNEFEN
{
    partial class FrmDeviceFileSel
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
            this.rdoDefaultFile = new System.Windows.Forms.RadioButton();
            this.rdoParamFile = new System.Windows.Forms.RadioButton();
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
            this.lblMessage.Tag = "4105";
            this.lblMessage.Text = "機種情報の設定方法を選択してください。";
            // 
            // rdoDefaultFile
            // 
            this.rdoDefaultFile.AutoSize = true;
            this.rdoDefaultFile.Checked = true;
            this.rdoDefaultFile.Location = new System.Drawing.Point(24, 48);
            this.rdoDefaultFile.Name = "rdoDefaultFile";
            this.rdoDefaultFile.Size = new System.Drawing.Size(120, 16);
            this.rdoDefaultFile.TabIndex = 1;
            this.rdoDefaultFile.TabStop = true;
            this.rdoDefaultFile.Tag = "4106";
            this.rdoDefaultFile.Text = "機種一覧から選択する";
            this.rdoDefaultFile.UseVisualStyleBackColor = true;
            // 
            // rdoParamFile
            // 
            this.rdoParamFile.AutoSize = true;
            this.rdoParamFile.Location = new System.Drawing.Point(24, 72);
            this.rdoParamFile.Name = "rdoParamFile";
            this.rdoParamFile.Size = new System.Drawing.Size(200, 16);
            this.rdoParamFile.TabIndex = 2;
            this.rdoParamFile.Tag = "4107";
            this.rdoParamFile.Text = "パラメータファイル(*.pmt)から読み込む";
            this.rdoParamFile.UseVisualStyleBackColor = true;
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
            this.btnCancel.Tag = "4100";
            this.btnCancel.Text = "戻る";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmDeviceFileSel
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(354, 139);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.rdoDefaultFile);
            this.Controls.Add(this.rdoParamFile);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDeviceFileSel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "4104";
            this.Text = "機種情報の設定";
            this.Load += new System.EventHandler(this.FrmDeviceFileSel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.RadioButton rdoDefaultFile;
        private System.Windows.Forms.RadioButton rdoParamFile;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
