/*
 * A splash window that shows the application's product version and closes itself on the first tick
 * of its two-second timer.
 */
using System;
using System.Windows.Forms;

namespace SELNEFEN
{
    public partial class FrmSplash : Form
    {
        public FrmSplash()
        {
            InitializeComponent();
        }

        private void FrmSplash_Load(object sender, EventArgs e)
        {
            Common.InitFormDisp(this);
            // The designer's fixed version text is replaced at load time.
            lblVersion.Text = "Version " + Application.ProductVersion;
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // 一定時間表示したら自身を閉じる
            timerClose.Enabled = false;
            // The timer is disabled before closing, so a later tick cannot call Close again.
            Close();
        }
    }
}
