/*
 * A dialog for choosing a serial port. On load it applies Common's shared display setup, then
 * fills its combo box with "COM" names. The list is built from the configured port number plus
 * every port present on the machine, with no number appearing twice.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SELNEFEN
{
    public partial class FrmSelectPort : Form
    {
        public FrmSelectPort()
        {
            InitializeComponent();
        }

        private void FrmSelectPort_Load(object sender, EventArgs e)
        {
            Common.InitFormDisp(this);
            SetPortList(comboPortNo);
        }

        /// <summary>
        /// ポート一覧("COM"+番号)を設定し、現在のポートを選択する
        /// </summary>
        /// <param name="p_Combo">ポート選択コンボ</param>
        public static void SetPortList(ComboBox p_Combo)
        {
            ArrayList arrPort = new ArrayList();
            int nPort;

            // 番号の付け方は CheckPortNo と同じ("COM"を除いて数値化、数値でなければ0)
            arrPort.Add(Common.g_SystemInfo.nPort);
            foreach (string strName in System.IO.Ports.SerialPort.GetPortNames())
            {
                // A name that is not a number once "COM" is removed parses as 0, so it enters the
                // list as COM0.
                int.TryParse(strName.Replace("COM", ""), out nPort);
                if (!arrPort.Contains(nPort))
                {
                    arrPort.Add(nPort);
                }
            }
            // The list holds ints, so the sort is numeric. COM3 comes before COM10, whereas
            // sorting the strings would put COM10 between COM1 and COM2.
            arrPort.Sort();

            p_Combo.Items.Clear();
            foreach (int n in arrPort)
            {
                p_Combo.Items.Add("COM" + n.ToString());
            }
            // The configured port was added first and is never removed, so IndexOf always finds it
            // and the combo always opens with that port selected.
            p_Combo.SelectedIndex = arrPort.IndexOf(Common.g_SystemInfo.nPort);
        }
    }
}
