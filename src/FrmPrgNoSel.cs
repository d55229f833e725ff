/*
 * Shows a grid of program numbers with step counts and titles and returns DialogResult.OK or
 * Cancel for the chosen one. The caller sets the write-only properties before showing the form.
 * Load then captions the columns and calls DispProgramTitle, which fills rows from the supplied
 * lists or, for new data, from fixed per-range step limits. Common.D_SHOW_PRG_SEL_DLG picks a
 * three-column layout or a four-column one that adds the limits. Row changes keep the public
 * lblPrgNo showing the chosen number, and OK, double-click and Enter all return OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SELNEFEN
{
    public partial class FrmPrgNoSel : Form
    {
        #region 定数定義
        /// <summary>
        /// Grid row of program 1; row 0 is the header, so InitIdx n lands on row n + 1.
        /// </summary>
        private static int  D_DATA_ROW = 1 ;                    //明細開始行
        #endregion

        #region プロパティ
        /// <summary>
        /// Write-only; sets the window caption.
        /// </summary>
        public string Title
        {
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// When true in the D_SHOW_PRG_SEL_DLG layout, rows show step limits and resource text
        /// instead of the supplied lists, and column 1 gets caption 715.
        /// </summary>
        public bool NewData
        {
            set
            {
                m_bNewData = value;
            }
        }

        /// <summary>
        /// Step counts indexed by program number minus one, as boxed ints; required before Load
        /// unless NewData is true in the D_SHOW_PRG_SEL_DLG layout.
        /// </summary>
        public ArrayList PrgStepNum
        {
            set
            {
                m_arrPrgStepNum = value;
            }
        }

        /// <summary>
        /// Titles indexed like PrgStepNum; entries must be strings.
        /// </summary>
        public ArrayList PrgTitle
        {
            set
            {
                m_arrPrgTitle = value;
            }
        }

        public int InitIdx
        {
            set
            {
                // Zero or more is stored as the index to preselect; a negative value leaves
                // m_nInitIdx at its previous value, -1 by default.
                if( 0 <= value)
                {
                    m_nInitIdx = value;
                }
                else
                {
                    // Outside the D_SHOW_PRG_SEL_DLG layout a negative index turns off
                    // highlighting and disables OK until the grid gains focus, when
                    // flgdProgNo_Enter enables it again.
                    if (Common.D_SHOW_PRG_SEL_DLG == false)
                    {
                        flgdProgNo.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never ;
                        btnOk.Enabled        = false;
                    }
                }
            }
        }
        #endregion

        #region イベント
        private IContainer components = null;
        private bool m_bNewData = false;									//新規データかどうか
        private int  m_nInitIdx = -1;                                       //初期選択位置（0:プログラムNo.1, n:プログラムNo.?)
        private ArrayList m_arrPrgStepNum;
        private ArrayList m_arrPrgTitle;

        /// <summary>
        /// Only builds the controls; the grid is filled in Load, after the caller has set the
        /// properties.
        /// </summary>
        public FrmPrgNoSel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form Load
        /// </summary>
        /// <returns></returns>
        private void FrmPrgNoSel_Load(object sender, EventArgs e)
        { 
            //共通
            Common.InitFormDisp(this);

            //グリッドヘッダー
            flgdProgNo.Cols[0].Caption = Common.GetResourceStr(711);

            //プログラムNoダイアログ種別
            if( Common.D_SHOW_PRG_SEL_DLG == true)
            {
                // Column 1 caption follows what that column will hold: stored step counts, or
                // limits for new data.
                if (m_bNewData == false)
                {
                    flgdProgNo.Cols[1].Caption = Common.GetResourceStr(712);
                }
                else
                {
                    flgdProgNo.Cols[1].Caption = Common.GetResourceStr(715);
                }
            }
            else
            {
                flgdProgNo.Cols[1].Caption = Common.GetResourceStr(712);
            }
            flgdProgNo.Cols[2].Caption = Common.GetResourceStr(749);
            // The D_SHOW_PRG_SEL_DLG layout removes the last column and uses column 1 for limits
            // when NewData is set; the other layout keeps column 3 for the limits.
            if( Common.D_SHOW_PRG_SEL_DLG == true )
            {
                flgdProgNo.Cols.Remove(flgdProgNo.Cols.Count - 1);
            }
            else
            {
                flgdProgNo.Cols[3].Caption = Common.GetResourceStr(715);
            }
            // The header row is made taller than the designer's 16-pixel default.
            flgdProgNo.Rows[0].Height = 30;

            //プログラムタイトル表示
            DispProgramTitle();
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        /// <returns></returns>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The chosen program stays in lblPrgNo; when shown modally, setting DialogResult
            // closes the form.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        /// <returns></returns>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// セルの選択位置変更
        /// </summary>
        /// <returns></returns>
        private void flgdProgNo_RowColChange(object sender, EventArgs e)
        {
            int nTemp1, nTemp2;

            // The designer sets Row mode, so the first branch runs; the range branch builds a
            // "start-end" label.
            if( flgdProgNo.SelectionMode == C1.Win.C1FlexGrid.SelectionModeEnum.Row )
            {
                // Rows 1 to D_PRG_MAX become program numbers 1 to D_PRG_MAX; the header row leaves
                // the label unchanged.
                if( 0 < flgdProgNo.Row && flgdProgNo.Row < (Common.D_PRG_MAX + D_DATA_ROW) )
                {
                    lblPrgNo.Text = ((flgdProgNo.Row - D_DATA_ROW) + 1).ToString();
                }
            }
            else
            {
                if( 0 < flgdProgNo.Row && flgdProgNo.RowSel < (Common.D_PRG_MAX + D_DATA_ROW) )
                {
                    if( flgdProgNo.Row == flgdProgNo.RowSel )
                    {
                        lblPrgNo.Text = ((flgdProgNo.Row - D_DATA_ROW) + 1).ToString();
                    }
                    else
                    {
                        // Orders the two ends so the smaller number comes first, e.g. Row 9 and
                        // RowSel 6 give "6-9".
                        nTemp1 = flgdProgNo.Row;
                        nTemp2 = flgdProgNo.RowSel;
                        if( flgdProgNo.Row > flgdProgNo.RowSel )
                        {
                            nTemp1 = flgdProgNo.RowSel;
                            nTemp2 = flgdProgNo.Row;
                        }

                        lblPrgNo.Text = ((nTemp1 - D_DATA_ROW) + 1).ToString() + "-" + ((nTemp2 - D_DATA_ROW) + 1).ToString() ;
                    }
                }
            }
        }

        /// <summary>
        /// セルのダブルクリック
        /// </summary>
        /// <returns></returns>
        private void flgdProgNo_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on a row acts like OK.
            btnOk_Click(sender, e);
        }

        /// <summary>
        /// キー入力検出
        /// </summary>
        /// <returns></returns>
        private void Total_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only a plain Enter matches; Shift+Enter does not.
            if ( e.KeyData == Keys.Return ) 
            {
                btnOk_Click( sender, e );
            }
        }

        /// <summary>
        /// プログラムタイトル表示処理
        /// </summary>
        /// <returns></returns>
        public void DispProgramTitle()
        {
            //プログラムタイトル（プログラムステップ数はDLL上変更不可）
            if (Common.D_SHOW_PRG_SEL_DLG == true)
            {
                for (int i = D_DATA_ROW; i <= Common.D_PRG_MAX; i++)
                {
                    flgdProgNo.Rows[i].Height = 20;
                    flgdProgNo.SetData(i, 0, i.ToString());
                    // For new data, up to D_PRG_STEP_CHG_IDX_1 the step cell shows the first
                    // limit, up to D_PRG_STEP_CHG_IDX_2 the second, and beyond that the third; the
                    // title cell gets resource string 213.
                    if(m_bNewData == true)
                    {
                        if( i <= Common.D_PRG_STEP_CHG_IDX_1 )
                        {
                            flgdProgNo.SetData(i, 1, Common.D_MAX_PRG_STEP_1.ToString());
                        }
                        else if( i <= Common.D_PRG_STEP_CHG_IDX_2 )
                        {
                            flgdProgNo.SetData(i, 1, Common.D_MAX_PRG_STEP_2.ToString());
                        }
                        else
                        {
                            flgdProgNo.SetData(i, 1, Common.D_MAX_PRG_STEP_3.ToString());
                        }
                        flgdProgNo.SetData(i, 2, Common.GetResourceStr(213));
                    }
                    else
                    {
                        // Step and title are filled only where both lists have an entry at i - 1;
                        // other rows keep earlier contents.
                        int nIdx = i - 1;
                        if (nIdx < m_arrPrgStepNum.Count && nIdx < m_arrPrgTitle.Count)
                        {
                            int nStep = (int)m_arrPrgStepNum[nIdx];
                            string strTitle = (string)m_arrPrgTitle[nIdx];
                            flgdProgNo.SetData(i, 1, nStep.ToString());
                            flgdProgNo.SetData(i, 2, strTitle);
                        }
                    }
                }
                // A negative m_nInitIdx places the cursor on the first program row, so the cursor
                // never lands on the header row and the label matches the highlighted row.
                flgdProgNo.Row = D_DATA_ROW + Math.Max(0, m_nInitIdx);
                lblPrgNo.Text = (Math.Max(0, m_nInitIdx) + 1).ToString();
            }
            else
            {
                // This layout always reads both lists, so they must be set, then writes the same
                // range-based limits into column 3.
                for (int i = D_DATA_ROW; i <= Common.D_PRG_MAX; i++)
                {
                    flgdProgNo.Rows[i].Height = 20;
                    flgdProgNo.SetData(i, 0, i.ToString());
                    {
                        int nIdx = i - 1;
                        if (nIdx < m_arrPrgStepNum.Count && nIdx < m_arrPrgTitle.Count)
                        {
                            int nStep = (int)m_arrPrgStepNum[nIdx];
                            string strTitle = (string)m_arrPrgTitle[nIdx];
                            flgdProgNo.SetData(i, 1, nStep.ToString());
                            flgdProgNo.SetData(i, 2, strTitle);
                        }
                    }
                    if( i <= Common.D_PRG_STEP_CHG_IDX_1 )
                    {
                        flgdProgNo.SetData(i, 3, Common.D_MAX_PRG_STEP_1.ToString());
                    }
                    else if( i <= Common.D_PRG_STEP_CHG_IDX_2 )
                    {
                        flgdProgNo.SetData(i, 3, Common.D_MAX_PRG_STEP_2.ToString());
                    }
                    else
                    {
                        flgdProgNo.SetData(i, 3, Common.D_MAX_PRG_STEP_3.ToString());
                    }
                }
                // With the default -1 this puts Row at 0, the header row, and the label is
                // cleared; a stored index n selects row n + 1 and shows n + 1.
                flgdProgNo.Row = D_DATA_ROW + m_nInitIdx;
                if (0 <= m_nInitIdx) lblPrgNo.Text = (m_nInitIdx + 1).ToString() ;
                else { lblPrgNo.Text = ""; }
            }
        }
        #endregion

        private void flgdProgNo_Enter(object sender, EventArgs e)
        {
            // Enables OK again once the grid gets focus, undoing the disable done by a negative
            // InitIdx.
            btnOk.Enabled = true;
        }
    }
}
