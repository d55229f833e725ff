/*
 * A dialog asking whether to follow the PC software's axis count or the controller's. Loading only
 * applies Common's display setup.
 */
using System;
using System.Windows.Forms;

namespace SELNEFEN
{
    /// <summary>
    /// パソコンソフトとコントローラの設定軸数が違う時：パソコンソフトに合わせるか、コントローラに合わせるか
    /// </summary>
    public partial class FrmSelectSetting : Form
    {
        public FrmSelectSetting()
        {
            InitializeComponent();
        }

        private void FrmSelectSetting_Load(object sender, EventArgs e)
        {
            Common.InitFormDisp(this);
        }
    }
}
