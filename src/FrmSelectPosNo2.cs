/*
 * Asks for a range of data numbers: either all data, or a start and end number, each limited to
 * 1–1500 with defaults 1 and 15. Controls are public so the caller can read rdoAllData, numStart
 * and numEnd after the dialog returns OK. OK, or Enter on any control except Cancel, closes with
 * OK only when end is not below start. Cancel, or Enter on Cancel, closes with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SELNEFEN {
	//****************************************************************************
	//機　能： 複数データ参照画面
	//引数　：なし
	//****************************************************************************
	public class FrmSelectPosNo2 : System.Windows.Forms.Form	{
		public System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.NumericUpDown numEnd;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.NumericUpDown numStart;
		public System.Windows.Forms.RadioButton rdoSelectData;
		public System.Windows.Forms.RadioButton rdoAllData;
		public System.Windows.Forms.Button btnCancel;
		public System.Windows.Forms.Button btnOK;
		public System.Windows.Forms.Label label4;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SELNEFEN.FrmSelectPosNo2));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.numEnd = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.numStart = new System.Windows.Forms.NumericUpDown();
			this.rdoSelectData = new System.Windows.Forms.RadioButton();
			this.rdoAllData = new System.Windows.Forms.RadioButton();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.numEnd);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.numStart);
			this.groupBox2.Controls.Add(this.rdoSelectData);
			this.groupBox2.Controls.Add(this.rdoAllData);
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(228, 131);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Tag = "2102";
			this.groupBox2.Text = "操作を行うデータNo.範囲を設定します。";
			// 
			// numEnd
			// 
			this.numEnd.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.numEnd.Location = new System.Drawing.Point(111, 95);
			this.numEnd.Maximum = new decimal(new int[] {
            1500,
            0,
            0,
            0});
			this.numEnd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numEnd.Name = "numEnd";
			this.numEnd.Size = new System.Drawing.Size(70, 23);
			this.numEnd.TabIndex = 3;
			this.numEnd.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Total_KeyDown);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(92, 101);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(11, 12);
			this.label4.TabIndex = 1;
			this.label4.Text = "-";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(114, 76);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(69, 12);
			this.label3.TabIndex = 1;
			this.label3.Tag = "1810";
			this.label3.Text = "終了位置No.";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(69, 12);
			this.label2.TabIndex = 1;
			this.label2.Tag = "1809";
			this.label2.Text = "開始位置No.";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numStart
			// 
			this.numStart.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.numStart.Location = new System.Drawing.Point(12, 95);
			this.numStart.Maximum = new decimal(new int[] {
            1500,
            0,
            0,
            0});
			this.numStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numStart.Name = "numStart";
			this.numStart.Size = new System.Drawing.Size(70, 23);
			this.numStart.TabIndex = 2;
			this.numStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Total_KeyDown);
			// 
			// rdoSelectData
			// 
			this.rdoSelectData.AutoSize = true;
			this.rdoSelectData.Checked = true;
			this.rdoSelectData.Location = new System.Drawing.Point(15, 48);
			this.rdoSelectData.Name = "rdoSelectData";
			this.rdoSelectData.Size = new System.Drawing.Size(117, 16);
			this.rdoSelectData.TabIndex = 1;
			this.rdoSelectData.TabStop = true;
			this.rdoSelectData.Tag = "2104";
			this.rdoSelectData.Text = "選択したNoのデータ";
			this.rdoSelectData.UseVisualStyleBackColor = true;
			this.rdoSelectData.CheckedChanged += new System.EventHandler(this.rdoSelectData_CheckedChanged);
			this.rdoSelectData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Total_KeyDown);
			// 
			// rdoAllData
			// 
			this.rdoAllData.AutoSize = true;
			this.rdoAllData.Location = new System.Drawing.Point(15, 25);
			this.rdoAllData.Name = "rdoAllData";
			this.rdoAllData.Size = new System.Drawing.Size(90, 16);
			this.rdoAllData.TabIndex = 0;
			this.rdoAllData.Tag = "2103";
			this.rdoAllData.Text = "すべてのデータ";
			this.rdoAllData.UseVisualStyleBackColor = true;
			this.rdoAllData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Total_KeyDown);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(165, 149);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Tag = "1404";
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnCancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnCancel_KeyDown);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(80, 149);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Tag = "1403";
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnOK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Total_KeyDown);
			// 
			// FrmSelectPosNo2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(252, 180);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSelectPosNo2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "2101";
			this.Text = "データNoの設定";
			this.Load += new System.EventHandler(this.FrmSelectPosNo2_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		//********************************************************************
		//  機能　　　： コンストラクタ
		//  引数　　　： なし
		//  復帰値    ： なし
		//  機能説明  ： 本クラスのインスタンスを構築する
		//********************************************************************
		public FrmSelectPosNo2()
		{
			InitializeComponent();
		}

		/// <summary>
		/// フォーム起動時処理
		/// </summary>
		private void FrmSelectPosNo2_Load(object sender, System.EventArgs e)
		{
			//共通関数クラス：フォームの画面表示とイベント処理を初期化
			Common.InitFormDisp(this);
		}

		/// <summary>
		/// ＯＫボタンのクリック
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Equal values pass, so 7–7 is a valid range. A range such as 10–5 shows message 1610
			// and returns without setting DialogResult, which leaves the dialog open.
			if (numEnd.Value < numStart.Value)
			{
				//終了位置を開始位置より後にしてください。
				Common.DispMessage(1610);
				return;
			}
			DialogResult = DialogResult.OK;
		}

        /// <summary>
        /// キャンセルボタンのクリック
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e) => DialogResult = DialogResult.Cancel;

        /// <summary>
        /// rdoSelectDataのチェック状態が変わった時の処理
        /// </summary>
        private void rdoSelectData_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the select-range option enables the number boxes. Checking rdoAllData unchecks
			// rdoSelectData, which fires this handler and disables them.
			numStart.Enabled = rdoSelectData.Checked;
			numEnd.Enabled = rdoSelectData.Checked;
		}

		/// <summary>
		/// Enterキー押下時（OKボタンの処理を行う）
		/// </summary>
		private void Total_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Shared by every control except Cancel, so Enter runs the same range check as
			// clicking OK.
			if (e.KeyData == Keys.Return)
			{
				btnOK_Click(sender, e);
			}
		}

		/// <summary>
		/// ボタンフォーカス時の押下キー処理
		/// </summary>
		private void btnCancel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Cancel has its own key handler, so Enter while it has focus cancels instead of
			// confirming.
			if (e.KeyData == Keys.Return)
			{
				btnCancel_Click(sender, e);
			}
		}
	}
}
