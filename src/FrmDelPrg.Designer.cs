namespace SELNEFEN
{
    partial class FrmDelPrg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDelPrg));
            this.flgdProgNo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPrgNo = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.Status = new System.Windows.Forms.StatusStrip();
            this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.flgdProgNo)).BeginInit();
            this.Status.SuspendLayout();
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
            this.flgdProgNo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.flgdProgNo.Size = new System.Drawing.Size(266, 227);
            this.flgdProgNo.TabIndex = 0;
            this.flgdProgNo.SelChange += new System.EventHandler(this.flgdProgNo_SelChange);
            this.flgdProgNo.DoubleClick += new System.EventHandler(this.flgdProgNo_DoubleClick);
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
            this.lblPrgNo.TabIndex = 2;
            this.lblPrgNo.Text = "1";
            this.lblPrgNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(122, 290);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Tag = "747";
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(203, 290);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Tag = "813";
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Status
            // 
            this.Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProgressBar,
            this.lblStatus});
            this.Status.Location = new System.Drawing.Point(0, 296);
            this.Status.Name = "Status";
            this.Status.Size = new System.Drawing.Size(289, 22);
            this.Status.SizingGrip = false;
            this.Status.TabIndex = 4;
            this.Status.Visible = false;
            // 
            // ProgressBar
            // 
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(250, 16);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 17);
            this.lblStatus.Text = "50/50";
            // 
            // FrmDelPrg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(289, 318);
            this.Controls.Add(this.Status);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblPrgNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.flgdProgNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDelPrg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "3215";
            this.Text = "削除するプログラムNoの選択";
            this.Load += new System.EventHandler(this.FrmPrgNoSel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flgdProgNo)).EndInit();
            this.Status.ResumeLayout(false);
            this.Status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblPrgNo;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private C1.Win.C1FlexGrid.C1FlexGrid flgdProgNo;
        private System.Windows.Forms.StatusStrip Status;
        private System.Windows.Forms.ToolStripProgressBar ProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
    }
}
