/*
 * Shows the current options. The port list is filled by FrmSelectPort.SetPortList, and each radio
 * pair mirrors a g_SystemInfo flag.
 */
using System;
using System.Windows.Forms;

namespace SELNEFEN
{
    public partial class FrmOption : Form
    {
        public FrmOption()
        {
            InitializeComponent();
        }

        private void FrmOption_Load(object sender, EventArgs e)
        {
            Common.InitFormDisp(this);
            // 現在の設定を表示
            FrmSelectPort.SetPortList(comboPortNo);
            rdoCalcUp.Checked = (Common.g_SystemInfo.nCalcMethod == 1);
            // Making the partner button the negation keeps exactly one button checked for any
            // stored value, e.g. an nCalcMethod of 2 selects rdoCalcDown.
            rdoCalcDown.Checked = !rdoCalcUp.Checked;
            optDispPos_mm.Checked = (Common.g_SystemInfo.nDispMmUnit == 1);
            optDispPos_pulse.Checked = !optDispPos_mm.Checked;
            optLang_Japanese.Checked = (Common.g_SystemInfo.nLanguage == 0);
            optLang_English.Checked = !optLang_Japanese.Checked;
            // 表示言語は日本語OSの場合のみ選択可能
            grpLang.Enabled = (Common.g_OsType == 0);
        }
    }
}
