/*
 * Asks whether to read model data from the controller or keep the current setting. rdoReadControl
 * is public and checked by default.
 */
using System;
using System.Windows.Forms;

namespace SELNEFEN
{
    /// <summary>
    /// パソコンとコントローラの機種情報が違う時：コントローラから読み込むか、現在の設定を使うか
    /// </summary>
    public partial class FrmOnlineSelDevice : Form
    {
        public FrmOnlineSelDevice()
        {
            InitializeComponent();
        }

        private void FrmOnlineSelDevice_Load(object sender, EventArgs e)
        {
            Common.InitFormDisp(this);
        }
    }
}
