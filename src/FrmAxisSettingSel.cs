/*
 * Offers three mutually exclusive radio buttons, the first checked by default, and a single OK
 * button with no control box. Callers read NowSetting and FileSetting after the dialog closes;
 * when both are false, the third button was chosen.
 */
using System;
using System.Windows.Forms;

namespace SELNEFEN
{
    /// <summary>
    /// 開く位置データファイルの機種情報が現在の設定と違う時の機種設定方法の選択
    /// （NowSetting/FileSettingのどちらでもなければパラメータファイルを読み込む）
    /// </summary>
    public partial class FrmAxisSettingSel : Form
    {
        public FrmAxisSettingSel()
        {
            InitializeComponent();
        }

        /// <summary>現在の設定を使う</summary>
        public bool NowSetting
        {
            get { return rdoNowSetting.Checked; }
        }

        /// <summary>ファイルの機種情報を使う</summary>
        public bool FileSetting
        {
            get { return rdoFileSetting.Checked; }
        }

        private void FrmAxisSettingSel_Load(object sender, EventArgs e)
        {
            Common.InitFormDisp(this);
        }
    }
}
