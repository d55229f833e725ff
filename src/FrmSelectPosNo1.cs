using System.Windows.Forms;

namespace SELNEFEN {
	//****************************************************************************
	//機　能： 位置データ新規作成の範囲と機種情報の取得方法の指定画面
	//引数　：なし
	//****************************************************************************
	public partial class FrmSelectPosNo1 : FrmSelectPosNo2	{
		//********************************************************************
		//  機能　　　： コンストラクタ
		//  引数　　　： なし
		//  復帰値    ： なし
		//  機能説明  ： 本クラスのインスタンスを構築する
		//********************************************************************
		public FrmSelectPosNo1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// true:オフライン（ファイル・機種一覧）　false:オンライン（コントローラから読込み）
		/// </summary>
		public bool Offline
		{
			get { return rdoOffline.Checked; }
		}

		/// <summary>
		/// Enterキー押下時（OKボタンの処理を行う）
		/// </summary>
		private void rdoDevice_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				btnOK.PerformClick();
			}
		}
	}
}
