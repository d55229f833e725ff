namespace SELNEFEN
{
    partial class FrmPrgNoSel
    {
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrgNoSel));
            this.flgdProgNo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPrgNo = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.flgdProgNo)).BeginInit();
            this.SuspendLayout();
            // 
            // flgdProgNo
            // 
            this.flgdProgNo.ColumnInfo = resources.GetString("flgdProgNo.ColumnInfo");
            this.flgdProgNo.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flgdProgNo.Location = new System.Drawing.Point(12, 55);
            this.flgdProgNo.Name = "flgdProgNo";
            this.flgdProgNo.Rows.Count = 26;
            this.flgdProgNo.Rows.DefaultSize = 16;
            this.flgdProgNo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flgdProgNo.Size = new System.Drawing.Size(353, 227);
            this.flgdProgNo.TabIndex = 2;
            this.flgdProgNo.RowColChange += new System.EventHandler(this.flgdProgNo_RowColChange);
            this.flgdProgNo.DoubleClick += new System.EventHandler(this.flgdProgNo_DoubleClick);
            this.flgdProgNo.Enter += new System.EventHandler(this.flgdProgNo_Enter);
            this.flgdProgNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Total_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 12);
            this.label1.TabIndex = 1;
            this.label1.Tag = "713";
            this.label1.Text = "プログラムNo";
            // 
            // lblPrgNo
            // 
            this.lblPrgNo.BackColor = System.Drawing.Color.White;
            this.lblPrgNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPrgNo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPrgNo.Location = new System.Drawing.Point(80, 17);
            this.lblPrgNo.Name = "lblPrgNo";
            this.lblPrgNo.Size = new System.Drawing.Size(82, 22);
            this.lblPrgNo.TabIndex = 0;
            this.lblPrgNo.Text = "1";
            this.lblPrgNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(209, 300);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Tag = "1403";
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(290, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "1404";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmPrgNoSel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 335);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblPrgNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.flgdProgNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrgNoSel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "";
            this.Text = "プログラムNo";
            this.Load += new System.EventHandler(this.FrmPrgNoSel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flgdProgNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public C1.Win.C1FlexGrid.C1FlexGrid flgdProgNo;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblPrgNo;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
