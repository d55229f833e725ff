namespace SELNEFEN
{
    partial class FrmSysParam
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
            this.lblNo = new System.Windows.Forms.Label();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.lblCountDown = new System.Windows.Forms.Label();
            this.lblCountDownM = new System.Windows.Forms.Label();
            this.lblCountDownL = new System.Windows.Forms.Label();
            this.lblPushPower = new System.Windows.Forms.Label();
            this.grpOther = new System.Windows.Forms.GroupBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNo
            // 
            this.lblNo.Location = new System.Drawing.Point(8, 18);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(36, 14);
            this.lblNo.TabIndex = 0;
            this.lblNo.Tag = "711";
            this.lblNo.Text = "No.";
            // 
            // lblCurrent
            // 
            this.lblCurrent.Location = new System.Drawing.Point(44, 18);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(80, 14);
            this.lblCurrent.TabIndex = 1;
            this.lblCurrent.Tag = "4010";
            this.lblCurrent.Text = "電流";
            this.lblCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCountDown
            // 
            this.lblCountDown.Location = new System.Drawing.Point(124, 2);
            this.lblCountDown.Name = "lblCountDown";
            this.lblCountDown.Size = new System.Drawing.Size(160, 14);
            this.lblCountDown.TabIndex = 2;
            this.lblCountDown.Tag = "4011";
            this.lblCountDown.Text = "カウントダウン";
            this.lblCountDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCountDownM
            // 
            this.lblCountDownM.Location = new System.Drawing.Point(124, 18);
            this.lblCountDownM.Name = "lblCountDownM";
            this.lblCountDownM.Size = new System.Drawing.Size(80, 14);
            this.lblCountDownM.TabIndex = 3;
            this.lblCountDownM.Text = "M";
            this.lblCountDownM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCountDownL
            // 
            this.lblCountDownL.Location = new System.Drawing.Point(204, 18);
            this.lblCountDownL.Name = "lblCountDownL";
            this.lblCountDownL.Size = new System.Drawing.Size(80, 14);
            this.lblCountDownL.TabIndex = 4;
            this.lblCountDownL.Text = "L";
            this.lblCountDownL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPushPower
            // 
            this.lblPushPower.Location = new System.Drawing.Point(284, 18);
            this.lblPushPower.Name = "lblPushPower";
            this.lblPushPower.Size = new System.Drawing.Size(80, 14);
            this.lblPushPower.TabIndex = 5;
            this.lblPushPower.Tag = "4012";
            this.lblPushPower.Text = "押付け力";
            this.lblPushPower.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpOther
            // 
            this.grpOther.Location = new System.Drawing.Point(376, 8);
            this.grpOther.Name = "grpOther";
            this.grpOther.Size = new System.Drawing.Size(120, 214);
            this.grpOther.TabIndex = 6;
            this.grpOther.TabStop = false;
            this.grpOther.Tag = "595";
            this.grpOther.Text = "その他";
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(396, 306);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(90, 23);
            this.btnRead.TabIndex = 7;
            this.btnRead.Tag = "3008";
            this.btnRead.Text = "読み込み";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(396, 338);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(90, 23);
            this.btnWrite.TabIndex = 8;
            this.btnWrite.Tag = "3009";
            this.btnWrite.Text = "書き込み";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(396, 394);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Tag = "703";
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FrmSysParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(508, 430);
            this.Controls.Add(this.lblNo);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.lblCountDown);
            this.Controls.Add(this.lblCountDownM);
            this.Controls.Add(this.lblCountDownL);
            this.Controls.Add(this.lblPushPower);
            this.Controls.Add(this.grpOther);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSysParam";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "3252";
            this.Text = "システムパラメータ";
            this.Load += new System.EventHandler(this.FrmSysParam_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.Label lblCountDown;
        private System.Windows.Forms.Label lblCountDownM;
        private System.Windows.Forms.Label lblCountDownL;
        private System.Windows.Forms.Label lblPushPower;
        private System.Windows.Forms.GroupBox grpOther;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnClose;
    }
}
