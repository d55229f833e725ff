/*
 * Shows a read-only grid of comparison results, with one row per result entry and OK or × for each
 * compared item. The caller passes an ArrayList of Common.PrgCollationRst through ArrRslt before
 * the form is shown. The Load handler then applies the shared form setup and builds the grid from
 * that list. Clicking the close button, or pressing Enter on the grid or the button, closes the
 * dialog with OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SELNEFEN {
	//****************************************************************************
	//機　能： 照合の結果
	//引数　： なし
	//****************************************************************************
	public class FrmPrgCollationRst : System.Windows.Forms.Form	{
		/// <summary>
		/// Index of the first data row. Row 0 holds the captions, so result i is written to grid
		/// row 1 + i.
		/// </summary>
		static private int D_DATA_ROW = 1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblSyogoKekka;
		/// <summary>
		/// Stays null until ArrRslt is set. It must be set before Load, because InitGridColumn
		/// reads its Count.
		/// </summary>
		private System.Collections.ArrayList	m_arrRslt = null;
		private C1.Win.C1FlexGrid.C1FlexGrid flgData;
		private System.ComponentModel.IContainer components = null;

		//********************************************************************
		//  機能　　　： コンストラクタ
		//  引数　　　： なし
		//  復帰値    ： なし
		//  機能説明  ： 本クラスのインスタンスを構築する
		//********************************************************************
		public FrmPrgCollationRst()
		{
			//
			// Windows Form デザイナ サポートに必要
			//
			InitializeComponent();
		}

		/// <summary>
		/// 照合結果を受け取る
		/// </summary>
		public ArrayList ArrRslt
		{
			set { m_arrRslt = value; }
		}

		/// <summary>
		/// フォーム起動時処理
		/// </summary>
		private void FrmPrgCollationRst_Load(object sender, System.EventArgs e)
		{
			//共通関数クラス：フォームの画面表示とイベント処理を初期化
			Common.InitFormDisp(this);

			//グリッドの表示を初期化
			InitGridColumn();

		}

		//***************************************************************
		//機　能：　照合結果データを表示
		//引　数：　なし
		//戻り値：　なし
		//***************************************************************
		private void InitGridColumn()
		{
			// Registers two named styles: ErrorCell paints mismatches plum and NormalCell paints
			// matches white, both centred.
			C1.Win.C1FlexGrid.CellStyle csErrorCellStyle	= flgData.Styles.Add("ErrorCell");
			C1.Win.C1FlexGrid.CellStyle csNormalCellStyle	= flgData.Styles.Add("NormalCell");
			csErrorCellStyle.BackColor						= Color.Plum;
			csNormalCellStyle.BackColor						= Color.White;
			csErrorCellStyle.TextAlign						= C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			csNormalCellStyle.TextAlign						= C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

			//ヘッダの行の高さ
			flgData.Rows[0].Height = 20;

			//ヘッダーのキャプション
			flgData.Cols[0].Caption = Common.GetResourceStr(711);
			// Columns 1 to 5 take their captions from resource strings, one per compared item.
			// Column 0 holds the entry number.
			flgData.Cols[1].Caption = Common.GetResourceStr(726);
			flgData.Cols[2].Caption = Common.GetResourceStr(727);
			flgData.Cols[3].Caption = Common.GetResourceStr(728);
			flgData.Cols[4].Caption = Common.GetResourceStr(729);
			flgData.Cols[5].Caption = Common.GetResourceStr(730);

			//2行目以降を削除
			flgData.Rows.RemoveRange(D_DATA_ROW, flgData.Rows.Count - 1);

			//順番に色を変えていく。
			for (int i = 0; i < m_arrRslt.Count; i++)
			{
				// Each entry gives nIdx for column 0 and arrRslt, whose item j goes to grid column
				// 1 + j. For example, item 2 of the first entry lands in row 1, column 3.
				Common.PrgCollationRst tmp = (Common.PrgCollationRst)m_arrRslt[i];
				//行を増やす
				flgData.Rows.Add();
				//行の高さ
				flgData.Rows[D_DATA_ROW + i].Height = 20;
				//No
				flgData.SetData(D_DATA_ROW + i, 0, tmp.nIdx.ToString());
				//比較結果の内容を各列に入れていく
				for (int j = 0; j < tmp.arrRslt.Count; j++)
				{
					// Each item is cast to bool: true means the compared item matched and is shown
					// as OK, false is shown as ×.
					bool bRslt = (bool)tmp.arrRslt[j];
					//同じなら
					if (bRslt)
					{
						flgData.SetCellStyle(D_DATA_ROW + i, 1 + j, csNormalCellStyle);
						flgData.SetData(D_DATA_ROW + i, 1 + j, "OK");
					}
					//違うなら
					else
					{
						flgData.SetCellStyle(D_DATA_ROW + i, 1 + j, csErrorCellStyle);
						flgData.SetData(D_DATA_ROW + i, 1 + j, "×");
					}
				}
			}
		}

		/// <summary>
		/// Enterキー押下時（閉じるボタンの処理を行う）
		/// </summary>
		private void Total_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Wired to both the grid and the close button, so Enter on either closes the form the
			// same way as a click.
			if (e.KeyData == Keys.Return)
			{
				btnClose_Click(sender, e);
			}
		}

		//***************************************************************
		//機　能：　btnClose閉じるの処理
		//引　数：　なし
		//戻り値：　なし
		//***************************************************************
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the form when it is shown as a modal dialog.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Owned components are disposed only on an explicit Dispose. The finalizer path passes
			// false and skips managed objects.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SELNEFEN.FrmPrgCollationRst));
			this.btnClose = new System.Windows.Forms.Button();
			this.lblSyogoKekka = new System.Windows.Forms.Label();
			this.flgData = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.flgData)).BeginInit();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(468, 449);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(81, 41);
			this.btnClose.TabIndex = 8;
			this.btnClose.Tag = "2202";
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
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
			this.flgData.ColumnInfo = resources.GetString("flgData.ColumnInfo");
			this.flgData.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.flgData.Location = new System.Drawing.Point(9, 44);
			this.flgData.Name = "flgData";
			this.flgData.Rows.Count = 1;
			this.flgData.Rows.DefaultSize = 15;
			this.flgData.Size = new System.Drawing.Size(540, 393);
			this.flgData.StyleInfo = resources.GetString("flgData.StyleInfo");
			this.flgData.TabIndex = 6;
			this.flgData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Total_KeyDown);
			// 
			// FrmPrgCollationRst
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(562, 501);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblSyogoKekka);
			this.Controls.Add(this.flgData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmPrgCollationRst";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "2301";
			this.Text = "照合の結果";
			this.Load += new System.EventHandler(this.FrmPrgCollationRst_Load);
			((System.ComponentModel.ISupportInitialize)(this.flgData)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
