/*
 * About dialog that, on load, runs Common.InitFormDisp and then shows the application's product
 * version; OK closes it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace SELNEFEN
{
    public partial class FrmAbout : Form
    {
        public FrmAbout()
        {
            InitializeComponent();
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            Common.InitFormDisp(this);
            lblVersion.Text = "Version " + Application.ProductVersion;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }


    }
}
