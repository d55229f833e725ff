namespace SELNEFEN
{
    partial class FrmSelectSetting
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
            this.rdoPcSoft = new System.Windows.Forms.RadioButton();
            this.rdoController = new System.Windows.Forms.RadioButton();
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
            this.lblMessage.Tag = "4116";
            this.lblMessage.Text = "パソコンソフトの設定軸数とコントローラの設定軸数が異なります。";
            // 
            // rdoPcSoft
            // 
            this.rdoPcSoft.AutoSize = true;
            this.rdoPcSoft.Checked = true;
            this.rdoPcSoft.Location = new System.Drawing.Point(24, 48);
            this.rdoPcSoft.Name = "rdoPcSoft";
            this.rdoPcSoft.Size = new System.Drawing.Size(250, 16);
            this.rdoPcSoft.TabIndex = 1;
            this.rdoPcSoft.TabStop = true;
            this.rdoPcSoft.Tag = "4117";
            this.rdoPcSoft.Text = "パソコンソフトに合わせる（コントローラに書き込む）";
            this.rdoPcSoft.UseVisualStyleBackColor = true;
            // 
            // rdoController
            // 
            this.rdoController.AutoSize = true;
            this.rdoController.Location = new System.Drawing.Point(24, 72);
            this.rdoController.Name = "rdoController";
            this.rdoController.Size = new System.Drawing.Size(170, 16);
            this.rdoController.TabIndex = 2;
            this.rdoController.Tag = "4118";
            this.rdoController.Text = "コントローラの設定に合わせる";
            this.rdoController.UseVisualStyleBackColor = true;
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
            // FrmSelectSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(354, 139);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.rdoPcSoft);
            this.Controls.Add(this.rdoController);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "4115";
            this.Text = "軸数の設定";
            this.Load += new System.EventHandler(this.FrmSelectSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        public System.Windows.Forms.RadioButton rdoPcSoft;
        private System.Windows.Forms.RadioButton rdoController;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
