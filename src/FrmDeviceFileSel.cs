/*
 * Lets the user choose between picking from the model list and reading a parameter file.
 * DefaultFile reports the first radio button. CancelMode must be set before the form loads,
 * because Load reads it to choose the cancel button's Tag before calling Common.InitFormDisp.
 */
using System;
using System.Windows.Forms;

namespace SELNEFEN
{
    /// <summary>
    /// オフラインの機種設定：機種一覧から選択するか、パラメータファイルから読み込むか
    /// </summary>
    public partial class FrmDeviceFileSel : Form
    {
        private bool m_bCancelMode = false;

        public FrmDeviceFileSel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// true:キャンセルボタン　false:戻るボタン（どちらもDialogResult.Cancel）
        /// </summary>
        public bool CancelMode
        {
            set { m_bCancelMode = value; }
        }

        /// <summary>
        /// true:機種一覧から選択　false:パラメータファイルを読み込む
        /// </summary>
        public bool DefaultFile
        {
            get { return rdoDefaultFile.Checked; }
        }

        private void FrmDeviceFileSel_Load(object sender, EventArgs e)
        {
            btnCancel.Tag = m_bCancelMode ? "1404" : "4100";
            Common.InitFormDisp(this);
        }
    }
}
