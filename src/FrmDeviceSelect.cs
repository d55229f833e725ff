/*
 * Lets the user choose an axis count and, for each axis, an actuator size, speed, stroke and PG
 * flag from the nested lists in Common.g_arrDeviceList. The caller must set ArrInitAxis before the
 * form loads; InitAxisNum and DispBtnBack are optional. Load fills the size lists and selects the
 * initial values; each size change rebuilds that axis's speed list, and each speed change rebuilds
 * its stroke list. After the dialog closes, GetDeviceData reads the selections back as list
 * indices.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SELNEFEN
{
    /// <summary>
    /// 軸数と軸ごとのアクチュエータ（サイズ・速度・ストローク・PG）を機種一覧から選択する
    /// </summary>
    public partial class FrmDeviceSelect : Form
    {
        private ArrayList m_arrInitAxis = null;
        private int m_nInitAxisNum = 1;
        private bool m_bDispBtnBack = false;
        private ComboBox[] m_cmbSize;
        private ComboBox[] m_cmbSpeed;
        private ComboBox[] m_cmbStroke;
        private CheckBox[] m_chkPG;

        public FrmDeviceSelect()
        {
            InitializeComponent();
            // Bundles the per-axis controls so that index i in all four arrays refers to the same
            // axis.
            m_cmbSize = new ComboBox[] { cmbActSize1, cmbActSize2, cmbActSize3, cmbActSize4 };
            m_cmbSpeed = new ComboBox[] { cmbActSpeed1, cmbActSpeed2, cmbActSpeed3, cmbActSpeed4 };
            m_cmbStroke = new ComboBox[] { cmbActStroke1, cmbActStroke2, cmbActStroke3, cmbActStroke4 };
            m_chkPG = new CheckBox[] { chkPG1, chkPG2, chkPG3, chkPG4 };
        }

        /// <summary>
        /// 初期表示する軸情報（Common.DeviceDataを4軸分、変更しない）
        /// </summary>
        public ArrayList ArrInitAxis
        {
            set { m_arrInitAxis = value; }
        }

        /// <summary>
        /// 初期表示する軸数
        /// </summary>
        public int InitAxisNum
        {
            set { m_nInitAxisNum = value; }
        }

        /// <summary>
        /// 戻るボタン（DialogResult.Retry）を表示するか
        /// </summary>
        public bool DispBtnBack
        {
            set { m_bDispBtnBack = value; }
        }

        /// <summary>
        /// 選択した軸数分の軸情報をp_arrに追加する
        /// </summary>
        public void GetDeviceData(ArrayList p_arr)
        {
            // Appends to p_arr without clearing it and only covers enabled axes, e.g. an axis
            // count of 2 appends entries built with indices 0 and 1. The values are list positions
            // and are -1 when a list had no selection.
            for (int i = 0; i < (int)numAxisNum.Value; i++)
            {
                Common.DeviceData dev = new Common.DeviceData(i);
                dev.nDevSize = m_cmbSize[i].SelectedIndex;
                dev.nDevSpeed = m_cmbSpeed[i].SelectedIndex;
                dev.nDevStroke = m_cmbStroke[i].SelectedIndex;
                dev.nWithPG = m_chkPG[i].Checked ? 1 : 0;
                dev.bInitFlg = true;
                p_arr.Add(dev);
            }
        }

        private void FrmDeviceSelect_Load(object sender, EventArgs e)
        {
            Common.InitFormDisp(this);
            btnBack.Visible = m_bDispBtnBack;
            // Clamps the requested count into 1..D_MAX_AXIS_NUM, e.g. 0 becomes 1.
            numAxisNum.Value = Math.Max(1, Math.Min(Common.D_MAX_AXIS_NUM, m_nInitAxisNum));

            // Reads m_arrInitAxis[i] for every axis up to D_MAX_AXIS_NUM, so the list must hold
            // that many DeviceData entries.
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                // 選択の変更で下位のリストを作り直すので、サイズ→速度→ストロークの順に選択する
                // (ConvertIniDataで見つからなかった-1は先頭を選ぶ)
                Common.DeviceData dev = (Common.DeviceData)m_arrInitAxis[i];
                foreach (Common.DeviceSize devSize in Common.g_arrDeviceList)
                {
                    m_cmbSize[i].Items.Add(devSize.strSize);
                }
                SelectItem(m_cmbSize[i], dev.nDevSize);
                SelectItem(m_cmbSpeed[i], dev.nDevSpeed);
                SelectItem(m_cmbStroke[i], dev.nDevStroke);
                m_chkPG[i].Checked = (dev.nWithPG == 1);
            }
            // Calls the handler directly so the enabled state matches the axis count even if
            // assigning Value above raised no change.
            numAxisNum_ValueChanged(sender, e);
        }

        private static void SelectItem(ComboBox p_cmb, int p_nIdx)
        {
            // An out-of-range index, including -1, falls back to the first item, e.g. 5 with three
            // items selects 0. An empty list keeps no selection.
            if (p_cmb.Items.Count > 0)
            {
                p_cmb.SelectedIndex = (0 <= p_nIdx && p_nIdx < p_cmb.Items.Count) ? p_nIdx : 0;
            }
        }

        /// <summary>
        /// 軸数の変更：使わない軸の選択を無効にする
        /// </summary>
        private void numAxisNum_ValueChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                // Disabled axes keep their selections, so raising the count again restores them
                // unchanged.
                bool bEnable = (i < numAxisNum.Value);
                m_cmbSize[i].Enabled = bEnable;
                m_cmbSpeed[i].Enabled = bEnable;
                m_cmbStroke[i].Enabled = bEnable;
                m_chkPG[i].Enabled = bEnable;
            }
        }

        /// <summary>
        /// サイズ選択変更：速度のリストを作り直す
        /// </summary>
        private void cmbActSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = Array.IndexOf(m_cmbSize, sender);
            // Returns early when the size list has no selection.
            if (m_cmbSize[i].SelectedIndex < 0)
            {
                return;
            }
            // The position in the size list matches the position in g_arrDeviceList because Load
            // added the sizes in that order.
            Common.DeviceSize devSize = (Common.DeviceSize)Common.g_arrDeviceList[m_cmbSize[i].SelectedIndex];
            m_cmbSpeed[i].Items.Clear();
            foreach (Common.DeviceSpeed devSpeed in devSize.arrSpeedList)
            {
                m_cmbSpeed[i].Items.Add(devSpeed.strSpeed);
            }
            // Selecting the first speed triggers the stroke list rebuild for this axis.
            SelectItem(m_cmbSpeed[i], 0);
        }

        /// <summary>
        /// 速度選択変更：ストロークのリストを作り直す
        /// </summary>
        private void cmbActSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = Array.IndexOf(m_cmbSpeed, sender);
            // Both indices are needed because the stroke list sits inside the selected size's
            // speed entry.
            if (m_cmbSize[i].SelectedIndex < 0 || m_cmbSpeed[i].SelectedIndex < 0)
            {
                return;
            }
            Common.DeviceSize devSize = (Common.DeviceSize)Common.g_arrDeviceList[m_cmbSize[i].SelectedIndex];
            Common.DeviceSpeed devSpeed = (Common.DeviceSpeed)devSize.arrSpeedList[m_cmbSpeed[i].SelectedIndex];
            m_cmbStroke[i].Items.Clear();
            foreach (Common.DeviceDetail devDetail in devSpeed.arrDetailList)
            {
                // Each stroke is shown as text, so its list position maps back to arrDetailList.
                m_cmbStroke[i].Items.Add(devDetail.nStroke.ToString());
            }
            SelectItem(m_cmbStroke[i], 0);
        }
    }
}
