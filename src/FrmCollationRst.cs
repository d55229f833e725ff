/*
 * Shows pass/fail results per position and per axis in a read-only grid. Callers set
 * EnableAxisNum, ArrRslt and CollationFlg before showing the form. Load then picks the caption
 * Tags from CollationFlg, calls Common.InitFormDisp and builds the grid. Each Common.PosErrorData
 * becomes one row, with its nIdx in column 0 and one OK or × cell for each entry of its arrRslt.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SELNEFEN
{
    /// <summary>
    /// 位置データのチェック・照合の結果（範囲外または違いのある位置No.を軸ごとに表示）
    /// </summary>
    public partial class FrmCollationRst : Form
    {
        /// <summary>
        /// 0行目は見出しなので、結果iはD_DATA_ROW + i行目
        /// </summary>
        private const int D_DATA_ROW = 1;
        /// <summary>
        /// The default keeps every axis column visible when EnableAxisNum is never set.
        /// </summary>
        private int m_nEnableAxisNum = Common.D_MAX_AXIS_NUM;
        /// <summary>
        /// InitGridColumn reads Count from this list, so ArrRslt must be set before the form loads.
        /// </summary>
        private ArrayList m_arrRslt = null;
        /// <summary>
        /// The default false selects the check-result Tags in Load.
        /// </summary>
        private bool m_bCollationFlg = false;

        public FrmCollationRst()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 有効軸数（これを超える軸の列は隠す）
        /// </summary>
        public int EnableAxisNum
        {
            set { m_nEnableAxisNum = value; }
        }

        /// <summary>
        /// 結果（Common.PosErrorDataのリスト）
        /// </summary>
        public ArrayList ArrRslt
        {
            set { m_arrRslt = value; }
        }

        /// <summary>
        /// true:コントローラとの照合結果　false:位置データのチェック結果
        /// </summary>
        public bool CollationFlg
        {
            set { m_bCollationFlg = value; }
        }

        private void FrmCollationRst_Load(object sender, EventArgs e)
        {
            // The Tags are replaced before Common.InitFormDisp is called; the designer values stay
            // for collation results.
            if (!m_bCollationFlg)
            {
                Tag = "4121";
                lblSyogoKekka.Tag = "4122";
            }
            Common.InitFormDisp(this);
            InitGridColumn();
        }

        //***************************************************************
        //機　能：　結果データを表示
        //***************************************************************
        private void InitGridColumn()
        {
            // Load runs once per form instance, so each named style is added once.
            C1.Win.C1FlexGrid.CellStyle csErrorCellStyle = flgData.Styles.Add("ErrorCell");
            C1.Win.C1FlexGrid.CellStyle csNormalCellStyle = flgData.Styles.Add("NormalCell");
            csErrorCellStyle.BackColor = Color.Plum;
            csNormalCellStyle.BackColor = Color.White;
            csErrorCellStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            csNormalCellStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            //ヘッダ
            flgData.Rows[0].Height = 20;
            flgData.Cols[0].Caption = Common.GetResourceStr(711);
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; i++)
            {
                // The caption for column 1 + i comes from resource 220 + i. For example, axis
                // index 2 gives column 3 the text of resource 222.
                flgData.Cols[1 + i].Caption = Common.GetResourceStr(220 + i);
                // A width of 0 hides the column. With EnableAxisNum 2, every index i of 2 or more
                // is hidden, so only columns 1 and 2 show.
                if (m_nEnableAxisNum <= i)
                {
                    flgData.Cols[1 + i].Width = 0;
                }
            }

            // Starting at row 1, this removes Count - 1 rows, which leaves only the header. With
            // the designer's single row, it removes none.
            flgData.Rows.RemoveRange(D_DATA_ROW, flgData.Rows.Count - 1);

            for (int i = 0; i < m_arrRslt.Count; i++)
            {
                Common.PosErrorData tmp = (Common.PosErrorData)m_arrRslt[i];
                // Only the header remains, so the appended row is row D_DATA_ROW + i.
                flgData.Rows.Add();
                flgData.Rows[D_DATA_ROW + i].Height = 20;
                flgData.SetData(D_DATA_ROW + i, 0, tmp.nIdx.ToString());
                // 軸jの結果は1 + j列目（true:OK　false:×）
                for (int j = 0; j < tmp.arrRslt.Count; j++)
                {
                    // The number of cells written follows tmp.arrRslt.Count, not EnableAxisNum, so
                    // hidden columns can still receive data.
                    if ((bool)tmp.arrRslt[j])
                    {
                        flgData.SetCellStyle(D_DATA_ROW + i, 1 + j, csNormalCellStyle);
                        flgData.SetData(D_DATA_ROW + i, 1 + j, "OK");
                    }
                    else
                    {
                        flgData.SetCellStyle(D_DATA_ROW + i, 1 + j, csErrorCellStyle);
                        flgData.SetData(D_DATA_ROW + i, 1 + j, "×");
                    }
                }
            }
        }

        /// <summary>
        /// Enterキー押下時（閉じる）
        /// </summary>
        private void Total_KeyDown(object sender, KeyEventArgs e)
        {
            // Both the grid and the close button use this handler, because the form has no
            // AcceptButton. Setting DialogResult closes a form shown with ShowDialog.
            if (e.KeyData == Keys.Return)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
