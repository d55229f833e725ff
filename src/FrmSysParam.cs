/*
 * A system-parameter editor whose input boxes are created at run time. Each box is stored in
 * m_numParam at its SystemParamType index. On load the boxes show the shared Common.g_SystemParam,
 * and they are read again through the parent FrmMain when Common.g_Comm is open. Writing copies
 * the boxes into g_SystemParam before FrmMain sends it.
 */
using System;
using System.Windows.Forms;

namespace SELNEFEN
{
    public partial class FrmSysParam : Form
    {
        private FrmMain m_pParent;
        /// <summary>値の入力欄(SystemParamType順)</summary>
        private NumericUpDown[] m_numParam = new NumericUpDown[(int)Common.SystemParamType.Num];
        /// <summary>入力欄の拡大率(デザイナ部品は InitializeComponent で自動スケーリング済み)</summary>
        private System.Drawing.SizeF m_sfScale;

        public FrmSysParam(FrmMain p_Main)
        {
            InitializeComponent();
            m_pParent = p_Main;
            // This is the ratio of the current font scaling to the designer's 6x12 base. For
            // example, 12x24 gives (2,2), so the controls built here grow by the same factor as
            // the designer's controls.
            m_sfScale = new System.Drawing.SizeF(CurrentAutoScaleDimensions.Width / 6F, CurrentAutoScaleDimensions.Height / 12F);

            // 電流・カウントダウン(M/L)・押付け力 16行
            for (int i = 0; i < 16; i++)
            {
                // Rows are 24 pixels apart starting at 34, just below the header labels at y 18.
                // The last row (i=15) sits at 394.
                int nY = 34 + i * 24;
                AddLabel(this, (i + 1).ToString(), 12, nY);
                AddParam(this, (int)Common.SystemParamType.Current1 + i, 0xFFFF, 48, nY);
                // M and L advance two indices per row. Row i=2, for example, uses CountDownM1+4
                // and CountDownL1+4.
                AddParam(this, (int)Common.SystemParamType.CountDownM1 + i * 2, 0xFF, 128, nY);
                AddParam(this, (int)Common.SystemParamType.CountDownL1 + i * 2, 0xFF, 208, nY);
                AddParam(this, (int)Common.SystemParamType.PushPower1 + i, 0xFFFF, 288, nY);
            }
            // その他 8個
            for (int i = 0; i < 8; i++)
            {
                AddLabel(grpOther, (i + 1).ToString(), 10, 22 + i * 24);
                AddParam(grpOther, (int)Common.SystemParamType.Other1 + i, 0xFFFF, 36, 20 + i * 24);
            }
        }

        private void AddLabel(Control p_Parent, string p_strText, int p_nX, int p_nY)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new System.Drawing.Point(p_nX, p_nY + 3);
            lbl.Text = p_strText;
            lbl.Scale(m_sfScale);
            p_Parent.Controls.Add(lbl);
        }

        private void AddParam(Control p_Parent, int p_nIdx, int p_nMax, int p_nX, int p_nY)
        {
            // 最大値は送信フレームの桁数(4桁/2桁の16進)
            NumericUpDown num = new NumericUpDown();
            num.Maximum = p_nMax;
            num.Location = new System.Drawing.Point(p_nX, p_nY);
            // Position and size are both set before Scale, so both are multiplied by m_sfScale.
            num.Size = new System.Drawing.Size(72, 19);
            num.Scale(m_sfScale);
            p_Parent.Controls.Add(num);
            // DispParam and btnWrite_Click go through this array by index, so every slot up to Num
            // must be filled here.
            m_numParam[p_nIdx] = num;
        }

        private void FrmSysParam_Load(object sender, EventArgs e)
        {
            Common.InitFormDisp(this);
            DispParam();
            // 接続中であればコントローラから読み込む
            if (Common.g_Comm.IsOpen)
            {
                btnRead_Click(sender, e);
            }
        }

        private void DispParam()
        {
            for (int i = 0; i < m_numParam.Length; i++)
            {
                // Setting Value above the box's Maximum (0xFF or 0xFFFF) throws
                // ArgumentOutOfRangeException.
                m_numParam[i].Value = Common.g_SystemParam.nParam[i];
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // The boxes are refreshed from the shared object whatever ReadSystemParameter returns.
            m_pParent.ReadSystemParameter(Common.g_SystemParam);
            DispParam();
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (Common.DispMessage(470, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                for (int i = 0; i < m_numParam.Length; i++)
                {
                    // The shared parameters keep the edited values even if the write that follows
                    // fails.
                    Common.g_SystemParam.nParam[i] = (long)m_numParam[i].Value;
                }
                if (m_pParent.WriteSystemParameter(Common.g_SystemParam))
                {
                    Common.DispMessage(4013);
                }
            }
        }
    }
}
