namespace SELNEFEN
{
    partial class FrmCollationRst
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
            this.btnClose = new System.Windows.Forms.Button();
            this.lblSyogoKekka = new System.Windows.Forms.Label();
            this.flgData = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.flgData)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(322, 352);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(81, 41);
            this.btnClose.TabIndex = 8;
            this.btnClose.Tag = "2202";
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Total_KeyDown);
            // 
            // lblSyogoKekka
            // 
            this.lblSyogoKekka.AutoEllipsis = true;
            this.lblSyogoKekka.AutoSize = true;
            this.lblSyogoKekka.Location = new System.Drawing.Point(9, 17);
            this.lblSyogoKekka.Name = "lblSyogoKekka";
            this.lblSyogoKekka.Size = new System.Drawing.Size(326, 12);
            this.lblSyogoKekka.TabIndex = 7;
            this.lblSyogoKekka.Tag = "2303";
            this.lblSyogoKekka.Text = "照合の結果、ﾃﾞｰﾀに違う箇所がありました。詳細は以下の通りです。";
            // 
            // flgData
            // 
            this.flgData.AllowEditing = false;
            this.flgData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flgData.ColumnInfo = "5,0,0,0,0,80,Columns:0{Width:50;Caption:\"No.\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t1{Width:80;Caption:\"1軸\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t2{Width:80;Caption:\"2軸\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t3{Width:80;Caption:\"3軸\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t4{Width:80;Caption:\"4軸\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            this.flgData.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flgData.Location = new System.Drawing.Point(9, 44);
            this.flgData.Name = "flgData";
            this.flgData.Rows.Count = 1;
            this.flgData.Rows.DefaultSize = 15;
            this.flgData.Size = new System.Drawing.Size(394, 296);
            this.flgData.TabIndex = 6;
            this.flgData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Total_KeyDown);
            // 
            // FrmCollationRst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 404);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblSyogoKekka);
            this.Controls.Add(this.flgData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCollationRst";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "2301";
            this.Text = "照合の結果";
            this.Load += new System.EventHandler(this.FrmCollationRst_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblSyogoKekka;
        private C1.Win.C1FlexGrid.C1FlexGrid flgData;
    }
}
