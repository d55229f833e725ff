namespace SELNEFEN
{
    partial class FrmDeviceSelect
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
            this.lblAxisNum = new System.Windows.Forms.Label();
            this.numAxisNum = new System.Windows.Forms.NumericUpDown();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblStroke = new System.Windows.Forms.Label();
            this.lblPG = new System.Windows.Forms.Label();
            this.lblAxis1 = new System.Windows.Forms.Label();
            this.cmbActSize1 = new System.Windows.Forms.ComboBox();
            this.cmbActSpeed1 = new System.Windows.Forms.ComboBox();
            this.cmbActStroke1 = new System.Windows.Forms.ComboBox();
            this.chkPG1 = new System.Windows.Forms.CheckBox();
            this.lblAxis2 = new System.Windows.Forms.Label();
            this.cmbActSize2 = new System.Windows.Forms.ComboBox();
            this.cmbActSpeed2 = new System.Windows.Forms.ComboBox();
            this.cmbActStroke2 = new System.Windows.Forms.ComboBox();
            this.chkPG2 = new System.Windows.Forms.CheckBox();
            this.lblAxis3 = new System.Windows.Forms.Label();
            this.cmbActSize3 = new System.Windows.Forms.ComboBox();
            this.cmbActSpeed3 = new System.Windows.Forms.ComboBox();
            this.cmbActStroke3 = new System.Windows.Forms.ComboBox();
            this.chkPG3 = new System.Windows.Forms.CheckBox();
            this.lblAxis4 = new System.Windows.Forms.Label();
            this.cmbActSize4 = new System.Windows.Forms.ComboBox();
            this.cmbActSpeed4 = new System.Windows.Forms.ComboBox();
            this.cmbActStroke4 = new System.Windows.Forms.ComboBox();
            this.chkPG4 = new System.Windows.Forms.CheckBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAxisNum)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAxisNum
            // 
            this.lblAxisNum.AutoSize = true;
            this.lblAxisNum.Location = new System.Drawing.Point(12, 16);
            this.lblAxisNum.Name = "lblAxisNum";
            this.lblAxisNum.Size = new System.Drawing.Size(53, 12);
            this.lblAxisNum.TabIndex = 0;
            this.lblAxisNum.Tag = "4109";
            this.lblAxisNum.Text = "接続軸数";
            // 
            // numAxisNum
            // 
            this.numAxisNum.Location = new System.Drawing.Point(110, 12);
            this.numAxisNum.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numAxisNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAxisNum.Name = "numAxisNum";
            this.numAxisNum.ReadOnly = true;
            this.numAxisNum.Size = new System.Drawing.Size(40, 19);
            this.numAxisNum.TabIndex = 1;
            this.numAxisNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAxisNum.ValueChanged += new System.EventHandler(this.numAxisNum_ValueChanged);
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(60, 44);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(53, 12);
            this.lblSize.TabIndex = 22;
            this.lblSize.Tag = "4110";
            this.lblSize.Text = "サイズ";
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(150, 44);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(53, 12);
            this.lblSpeed.TabIndex = 23;
            this.lblSpeed.Tag = "225";
            this.lblSpeed.Text = "速度";
            // 
            // lblStroke
            // 
            this.lblStroke.AutoSize = true;
            this.lblStroke.Location = new System.Drawing.Point(240, 44);
            this.lblStroke.Name = "lblStroke";
            this.lblStroke.Size = new System.Drawing.Size(53, 12);
            this.lblStroke.TabIndex = 24;
            this.lblStroke.Tag = "4111";
            this.lblStroke.Text = "ストローク";
            // 
            // lblPG
            // 
            this.lblPG.AutoSize = true;
            this.lblPG.Location = new System.Drawing.Point(332, 44);
            this.lblPG.Name = "lblPG";
            this.lblPG.Size = new System.Drawing.Size(53, 12);
            this.lblPG.TabIndex = 25;
            this.lblPG.Tag = "594";
            this.lblPG.Text = "PG";
            // 
            // lblAxis1
            // 
            this.lblAxis1.AutoSize = true;
            this.lblAxis1.Location = new System.Drawing.Point(12, 66);
            this.lblAxis1.Name = "lblAxis1";
            this.lblAxis1.Size = new System.Drawing.Size(29, 12);
            this.lblAxis1.TabIndex = 2;
            this.lblAxis1.Tag = "220";
            this.lblAxis1.Text = "1軸";
            // 
            // cmbActSize1
            // 
            this.cmbActSize1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActSize1.Location = new System.Drawing.Point(60, 62);
            this.cmbActSize1.Name = "cmbActSize1";
            this.cmbActSize1.Size = new System.Drawing.Size(84, 20);
            this.cmbActSize1.TabIndex = 3;
            this.cmbActSize1.SelectedIndexChanged += new System.EventHandler(this.cmbActSize_SelectedIndexChanged);
            // 
            // cmbActSpeed1
            // 
            this.cmbActSpeed1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActSpeed1.Location = new System.Drawing.Point(150, 62);
            this.cmbActSpeed1.Name = "cmbActSpeed1";
            this.cmbActSpeed1.Size = new System.Drawing.Size(84, 20);
            this.cmbActSpeed1.TabIndex = 4;
            this.cmbActSpeed1.SelectedIndexChanged += new System.EventHandler(this.cmbActSpeed_SelectedIndexChanged);
            // 
            // cmbActStroke1
            // 
            this.cmbActStroke1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActStroke1.Location = new System.Drawing.Point(240, 62);
            this.cmbActStroke1.Name = "cmbActStroke1";
            this.cmbActStroke1.Size = new System.Drawing.Size(84, 20);
            this.cmbActStroke1.TabIndex = 5;
            // 
            // chkPG1
            // 
            this.chkPG1.Location = new System.Drawing.Point(336, 65);
            this.chkPG1.Name = "chkPG1";
            this.chkPG1.Size = new System.Drawing.Size(15, 14);
            this.chkPG1.TabIndex = 6;
            this.chkPG1.UseVisualStyleBackColor = true;
            // 
            // lblAxis2
            // 
            this.lblAxis2.AutoSize = true;
            this.lblAxis2.Location = new System.Drawing.Point(12, 94);
            this.lblAxis2.Name = "lblAxis2";
            this.lblAxis2.Size = new System.Drawing.Size(29, 12);
            this.lblAxis2.TabIndex = 7;
            this.lblAxis2.Tag = "221";
            this.lblAxis2.Text = "2軸";
            // 
            // cmbActSize2
            // 
            this.cmbActSize2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActSize2.Location = new System.Drawing.Point(60, 90);
            this.cmbActSize2.Name = "cmbActSize2";
            this.cmbActSize2.Size = new System.Drawing.Size(84, 20);
            this.cmbActSize2.TabIndex = 8;
            this.cmbActSize2.SelectedIndexChanged += new System.EventHandler(this.cmbActSize_SelectedIndexChanged);
            // 
            // cmbActSpeed2
            // 
            this.cmbActSpeed2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActSpeed2.Location = new System.Drawing.Point(150, 90);
            this.cmbActSpeed2.Name = "cmbActSpeed2";
            this.cmbActSpeed2.Size = new System.Drawing.Size(84, 20);
            this.cmbActSpeed2.TabIndex = 9;
            this.cmbActSpeed2.SelectedIndexChanged += new System.EventHandler(this.cmbActSpeed_SelectedIndexChanged);
            // 
            // cmbActStroke2
            // 
            this.cmbActStroke2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActStroke2.Location = new System.Drawing.Point(240, 90);
            this.cmbActStroke2.Name = "cmbActStroke2";
            this.cmbActStroke2.Size = new System.Drawing.Size(84, 20);
            this.cmbActStroke2.TabIndex = 10;
            // 
            // chkPG2
            // 
            this.chkPG2.Location = new System.Drawing.Point(336, 93);
            this.chkPG2.Name = "chkPG2";
            this.chkPG2.Size = new System.Drawing.Size(15, 14);
            this.chkPG2.TabIndex = 11;
            this.chkPG2.UseVisualStyleBackColor = true;
            // 
            // lblAxis3
            // 
            this.lblAxis3.AutoSize = true;
            this.lblAxis3.Location = new System.Drawing.Point(12, 122);
            this.lblAxis3.Name = "lblAxis3";
            this.lblAxis3.Size = new System.Drawing.Size(29, 12);
            this.lblAxis3.TabIndex = 12;
            this.lblAxis3.Tag = "222";
            this.lblAxis3.Text = "3軸";
            // 
            // cmbActSize3
            // 
            this.cmbActSize3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActSize3.Location = new System.Drawing.Point(60, 118);
            this.cmbActSize3.Name = "cmbActSize3";
            this.cmbActSize3.Size = new System.Drawing.Size(84, 20);
            this.cmbActSize3.TabIndex = 13;
            this.cmbActSize3.SelectedIndexChanged += new System.EventHandler(this.cmbActSize_SelectedIndexChanged);
            // 
            // cmbActSpeed3
            // 
            this.cmbActSpeed3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActSpeed3.Location = new System.Drawing.Point(150, 118);
            this.cmbActSpeed3.Name = "cmbActSpeed3";
            this.cmbActSpeed3.Size = new System.Drawing.Size(84, 20);
            this.cmbActSpeed3.TabIndex = 14;
            this.cmbActSpeed3.SelectedIndexChanged += new System.EventHandler(this.cmbActSpeed_SelectedIndexChanged);
            // 
            // cmbActStroke3
            // 
            this.cmbActStroke3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActStroke3.Location = new System.Drawing.Point(240, 118);
            this.cmbActStroke3.Name = "cmbActStroke3";
            this.cmbActStroke3.Size = new System.Drawing.Size(84, 20);
            this.cmbActStroke3.TabIndex = 15;
            // 
            // chkPG3
            // 
            this.chkPG3.Location = new System.Drawing.Point(336, 121);
            this.chkPG3.Name = "chkPG3";
            this.chkPG3.Size = new System.Drawing.Size(15, 14);
            this.chkPG3.TabIndex = 16;
            this.chkPG3.UseVisualStyleBackColor = true;
            // 
            // lblAxis4
            // 
            this.lblAxis4.AutoSize = true;
            this.lblAxis4.Location = new System.Drawing.Point(12, 150);
            this.lblAxis4.Name = "lblAxis4";
            this.lblAxis4.Size = new System.Drawing.Size(29, 12);
            this.lblAxis4.TabIndex = 17;
            this.lblAxis4.Tag = "223";
            this.lblAxis4.Text = "4軸";
            // 
            // cmbActSize4
            // 
            this.cmbActSize4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActSize4.Location = new System.Drawing.Point(60, 146);
            this.cmbActSize4.Name = "cmbActSize4";
            this.cmbActSize4.Size = new System.Drawing.Size(84, 20);
            this.cmbActSize4.TabIndex = 18;
            this.cmbActSize4.SelectedIndexChanged += new System.EventHandler(this.cmbActSize_SelectedIndexChanged);
            // 
            // cmbActSpeed4
            // 
            this.cmbActSpeed4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActSpeed4.Location = new System.Drawing.Point(150, 146);
            this.cmbActSpeed4.Name = "cmbActSpeed4";
            this.cmbActSpeed4.Size = new System.Drawing.Size(84, 20);
            this.cmbActSpeed4.TabIndex = 19;
            this.cmbActSpeed4.SelectedIndexChanged += new System.EventHandler(this.cmbActSpeed_SelectedIndexChanged);
            // 
            // cmbActStroke4
            // 
            this.cmbActStroke4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActStroke4.Location = new System.Drawing.Point(240, 146);
            this.cmbActStroke4.Name = "cmbActStroke4";
            this.cmbActStroke4.Size = new System.Drawing.Size(84, 20);
            this.cmbActStroke4.TabIndex = 20;
            // 
            // chkPG4
            // 
            this.chkPG4.Location = new System.Drawing.Point(336, 149);
            this.chkPG4.Name = "chkPG4";
            this.chkPG4.Size = new System.Drawing.Size(15, 14);
            this.chkPG4.TabIndex = 21;
            this.chkPG4.UseVisualStyleBackColor = true;
            // 
            // btnBack
            // 
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.btnBack.Location = new System.Drawing.Point(150, 182);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 26;
            this.btnBack.Tag = "4100";
            this.btnBack.Text = "戻る";
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(231, 182);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 27;
            this.btnOK.Tag = "1403";
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(312, 182);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Tag = "1404";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmDeviceSelect
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(399, 217);
            this.Controls.Add(this.lblAxisNum);
            this.Controls.Add(this.numAxisNum);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.lblStroke);
            this.Controls.Add(this.lblPG);
            this.Controls.Add(this.lblAxis1);
            this.Controls.Add(this.cmbActSize1);
            this.Controls.Add(this.cmbActSpeed1);
            this.Controls.Add(this.cmbActStroke1);
            this.Controls.Add(this.chkPG1);
            this.Controls.Add(this.lblAxis2);
            this.Controls.Add(this.cmbActSize2);
            this.Controls.Add(this.cmbActSpeed2);
            this.Controls.Add(this.cmbActStroke2);
            this.Controls.Add(this.chkPG2);
            this.Controls.Add(this.lblAxis3);
            this.Controls.Add(this.cmbActSize3);
            this.Controls.Add(this.cmbActSpeed3);
            this.Controls.Add(this.cmbActStroke3);
            this.Controls.Add(this.chkPG3);
            this.Controls.Add(this.lblAxis4);
            this.Controls.Add(this.cmbActSize4);
            this.Controls.Add(this.cmbActSpeed4);
            this.Controls.Add(this.cmbActStroke4);
            this.Controls.Add(this.chkPG4);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDeviceSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "4108";
            this.Text = "機種の選択";
            this.Load += new System.EventHandler(this.FrmDeviceSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numAxisNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAxisNum;
        private System.Windows.Forms.NumericUpDown numAxisNum;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblStroke;
        private System.Windows.Forms.Label lblPG;
        private System.Windows.Forms.Label lblAxis1;
        private System.Windows.Forms.ComboBox cmbActSize1;
        private System.Windows.Forms.ComboBox cmbActSpeed1;
        private System.Windows.Forms.ComboBox cmbActStroke1;
        private System.Windows.Forms.CheckBox chkPG1;
        private System.Windows.Forms.Label lblAxis2;
        private System.Windows.Forms.ComboBox cmbActSize2;
        private System.Windows.Forms.ComboBox cmbActSpeed2;
        private System.Windows.Forms.ComboBox cmbActStroke2;
        private System.Windows.Forms.CheckBox chkPG2;
        private System.Windows.Forms.Label lblAxis3;
        private System.Windows.Forms.ComboBox cmbActSize3;
        private System.Windows.Forms.ComboBox cmbActSpeed3;
        private System.Windows.Forms.ComboBox cmbActStroke3;
        private System.Windows.Forms.CheckBox chkPG3;
        private System.Windows.Forms.Label lblAxis4;
        private System.Windows.Forms.ComboBox cmbActSize4;
        private System.Windows.Forms.ComboBox cmbActSpeed4;
        private System.Windows.Forms.ComboBox cmbActStroke4;
        private System.Windows.Forms.CheckBox chkPG4;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
