namespace SELNEFEN
{
    partial class FrmOption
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
            this.grpPort = new System.Windows.Forms.GroupBox();
            this.comboPortNo = new System.Windows.Forms.ComboBox();
            this.grpCalc = new System.Windows.Forms.GroupBox();
            this.rdoCalcUp = new System.Windows.Forms.RadioButton();
            this.rdoCalcDown = new System.Windows.Forms.RadioButton();
            this.grpUnit = new System.Windows.Forms.GroupBox();
            this.optDispPos_pulse = new System.Windows.Forms.RadioButton();
            this.optDispPos_mm = new System.Windows.Forms.RadioButton();
            this.grpLang = new System.Windows.Forms.GroupBox();
            this.optLang_Japanese = new System.Windows.Forms.RadioButton();
            this.optLang_English = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpPort.SuspendLayout();
            this.grpCalc.SuspendLayout();
            this.grpUnit.SuspendLayout();
            this.grpLang.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPort
            // 
            this.grpPort.Controls.Add(this.comboPortNo);
            this.grpPort.Location = new System.Drawing.Point(12, 12);
            this.grpPort.Name = "grpPort";
            this.grpPort.Size = new System.Drawing.Size(240, 50);
            this.grpPort.TabIndex = 0;
            this.grpPort.TabStop = false;
            this.grpPort.Tag = "3253";
            this.grpPort.Text = "ComPort";
            // 
            // comboPortNo
            // 
            this.comboPortNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPortNo.Location = new System.Drawing.Point(15, 20);
            this.comboPortNo.Name = "comboPortNo";
            this.comboPortNo.Size = new System.Drawing.Size(100, 20);
            this.comboPortNo.TabIndex = 0;
            // 
            // grpCalc
            // 
            this.grpCalc.Controls.Add(this.rdoCalcUp);
            this.grpCalc.Controls.Add(this.rdoCalcDown);
            this.grpCalc.Location = new System.Drawing.Point(12, 68);
            this.grpCalc.Name = "grpCalc";
            this.grpCalc.Size = new System.Drawing.Size(240, 70);
            this.grpCalc.TabIndex = 1;
            this.grpCalc.TabStop = false;
            this.grpCalc.Tag = "4001";
            this.grpCalc.Text = "mm→pulse 換算方法";
            // 
            // rdoCalcUp
            // 
            this.rdoCalcUp.AutoSize = true;
            this.rdoCalcUp.Location = new System.Drawing.Point(15, 20);
            this.rdoCalcUp.Name = "rdoCalcUp";
            this.rdoCalcUp.Size = new System.Drawing.Size(71, 16);
            this.rdoCalcUp.TabIndex = 0;
            this.rdoCalcUp.Tag = "4002";
            this.rdoCalcUp.Text = "四捨五入";
            this.rdoCalcUp.UseVisualStyleBackColor = true;
            // 
            // rdoCalcDown
            // 
            this.rdoCalcDown.AutoSize = true;
            this.rdoCalcDown.Location = new System.Drawing.Point(15, 44);
            this.rdoCalcDown.Name = "rdoCalcDown";
            this.rdoCalcDown.Size = new System.Drawing.Size(71, 16);
            this.rdoCalcDown.TabIndex = 1;
            this.rdoCalcDown.Tag = "4003";
            this.rdoCalcDown.Text = "五捨六入";
            this.rdoCalcDown.UseVisualStyleBackColor = true;
            // 
            // grpUnit
            // 
            this.grpUnit.Controls.Add(this.optDispPos_pulse);
            this.grpUnit.Controls.Add(this.optDispPos_mm);
            this.grpUnit.Location = new System.Drawing.Point(12, 144);
            this.grpUnit.Name = "grpUnit";
            this.grpUnit.Size = new System.Drawing.Size(240, 50);
            this.grpUnit.TabIndex = 2;
            this.grpUnit.TabStop = false;
            this.grpUnit.Tag = "4004";
            this.grpUnit.Text = "表示単位";
            // 
            // optDispPos_pulse
            // 
            this.optDispPos_pulse.AutoSize = true;
            this.optDispPos_pulse.Location = new System.Drawing.Point(15, 20);
            this.optDispPos_pulse.Name = "optDispPos_pulse";
            this.optDispPos_pulse.Size = new System.Drawing.Size(51, 16);
            this.optDispPos_pulse.TabIndex = 0;
            this.optDispPos_pulse.Text = "pulse";
            this.optDispPos_pulse.UseVisualStyleBackColor = true;
            // 
            // optDispPos_mm
            // 
            this.optDispPos_mm.AutoSize = true;
            this.optDispPos_mm.Location = new System.Drawing.Point(120, 20);
            this.optDispPos_mm.Name = "optDispPos_mm";
            this.optDispPos_mm.Size = new System.Drawing.Size(39, 16);
            this.optDispPos_mm.TabIndex = 1;
            this.optDispPos_mm.Text = "mm";
            this.optDispPos_mm.UseVisualStyleBackColor = true;
            // 
            // grpLang
            // 
            this.grpLang.Controls.Add(this.optLang_Japanese);
            this.grpLang.Controls.Add(this.optLang_English);
            this.grpLang.Location = new System.Drawing.Point(12, 200);
            this.grpLang.Name = "grpLang";
            this.grpLang.Size = new System.Drawing.Size(240, 50);
            this.grpLang.TabIndex = 3;
            this.grpLang.TabStop = false;
            this.grpLang.Tag = "4005";
            this.grpLang.Text = "表示言語";
            // 
            // optLang_Japanese
            // 
            this.optLang_Japanese.AutoSize = true;
            this.optLang_Japanese.Location = new System.Drawing.Point(15, 20);
            this.optLang_Japanese.Name = "optLang_Japanese";
            this.optLang_Japanese.Size = new System.Drawing.Size(59, 16);
            this.optLang_Japanese.TabIndex = 0;
            this.optLang_Japanese.Tag = "4006";
            this.optLang_Japanese.Text = "日本語";
            this.optLang_Japanese.UseVisualStyleBackColor = true;
            // 
            // optLang_English
            // 
            this.optLang_English.AutoSize = true;
            this.optLang_English.Location = new System.Drawing.Point(120, 20);
            this.optLang_English.Name = "optLang_English";
            this.optLang_English.Size = new System.Drawing.Size(47, 16);
            this.optLang_English.TabIndex = 1;
            this.optLang_English.Tag = "4007";
            this.optLang_English.Text = "英語";
            this.optLang_English.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(96, 262);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Tag = "1403";
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(177, 262);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "1404";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmOption
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 297);
            this.Controls.Add(this.grpPort);
            this.Controls.Add(this.grpCalc);
            this.Controls.Add(this.grpUnit);
            this.Controls.Add(this.grpLang);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "4000";
            this.Text = "オプション";
            this.Load += new System.EventHandler(this.FrmOption_Load);
            this.grpPort.ResumeLayout(false);
            this.grpCalc.ResumeLayout(false);
            this.grpCalc.PerformLayout();
            this.grpUnit.ResumeLayout(false);
            this.grpUnit.PerformLayout();
            this.grpLang.ResumeLayout(false);
            this.grpLang.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPort;
        public System.Windows.Forms.ComboBox comboPortNo;
        private System.Windows.Forms.GroupBox grpCalc;
        public System.Windows.Forms.RadioButton rdoCalcUp;
        private System.Windows.Forms.RadioButton rdoCalcDown;
        private System.Windows.Forms.GroupBox grpUnit;
        private System.Windows.Forms.RadioButton optDispPos_pulse;
        public System.Windows.Forms.RadioButton optDispPos_mm;
        private System.Windows.Forms.GroupBox grpLang;
        public System.Windows.Forms.RadioButton optLang_Japanese;
        private System.Windows.Forms.RadioButton optLang_English;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
