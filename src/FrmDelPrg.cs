/*
 * Lets the user pick one program number or a contiguous range in a grid and erase it through the
 * owning FrmMain. DispProgramTitle fills the grid from the parent's step counts and titles. The
 * grid's selection event writes the chosen number or a "start-end" range into lblPrgNo.
 * btnDelete_Click parses that label, clears each program through four parent calls in a fixed
 * order, then refreshes the grid, with m_nSelIdx carrying the row to reselect.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SELNEFEN
{
    public partial class FrmDelPrg : Form
    {
        #region 定数定義
        /// <summary>
        /// Grid row of program 1; row 0 is the header, so program n sits on row n - 1 + D_DATA_ROW,
        /// which is row n.
        /// </summary>
        private static int D_DATA_ROW = 1;                      //明細開始行
        #endregion

        #region 変数宣言
        private IContainer components = null;
        /// <summary>
        /// Owning main form; every step-count and title read and every title and data write goes
        /// through it.
        /// </summary>
        private FrmMain m_pParent;
        /// <summary>
        /// Grid row reselected by DispProgramTitle; starts on program 1 and moves to the deleted
        /// program after a delete.
        /// </summary>
        private int m_nSelIdx = D_DATA_ROW;
        #endregion

        #region イベント
        /// <summary>
        /// Keeps the parent for Load and later deletes; the grid is not filled until Load runs.
        /// </summary>
        public FrmDelPrg(FrmMain p_Main)
        {
            InitializeComponent();
            m_pParent = p_Main;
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
            flgdProgNo.Cols[1].Caption = Common.GetResourceStr(712);
            flgdProgNo.Cols[2].Caption = Common.GetResourceStr(749);
            // The header row is made taller than the designer's 16-pixel default; data rows are
            // set to 20 in DispProgramTitle.
            flgdProgNo.Rows[0].Height = 30;

            //プログラムタイトル表示
            DispProgramTitle();
        }

        /// <summary>
        /// 削除ボタン
        /// </summary>
        /// <returns></returns>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing is changed unless the user confirms with OK.
            if (MessageBox.Show(Common.GetResourceStr(3132), 
                                Application.ProductName,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            // Buttons and the close box stay disabled while writes run, because
            // Application.DoEvents below keeps handling input; they are enabled again at the end
            // on both success and failure.
            btnDelete.Enabled = false;
            btnClose.Enabled  = false;
            ControlBox        = false;

            // A hyphen means the selection handler wrote a range such as "3-5"; otherwise the
            // label holds one program number, and a part that does not parse gives 0.
            if( 0 <= lblPrgNo.Text.IndexOf("-"))
            {
                string [] strTemp;
                strTemp = lblPrgNo.Text.Split('-');

                int nStIdx = 0;
                int nEdIdx = 0;
                int.TryParse(strTemp[0], out nStIdx);
                int.TryParse(strTemp[1], out nEdIdx);

                // The form grows to show the status strip with the progress bar and done/total
                // counter; the finally block hides it and sets the height to 354.
                this.Height             = 376;
                // For "3-5" the total is 5 - 3 + 1 = 3, so the counter starts at 0/3.
                lblStatus.Text          = (0).ToString() + "/" + (nEdIdx - nStIdx + 1).ToString();
                // Minimum sits one below the first program, so after program 3 the bar, running
                // from 2 to 5, shows one of three steps done.
                ProgressBar.Minimum     = nStIdx - 1;
                ProgressBar.Maximum     = nEdIdx;
                Status.Visible          = true;
                try
                {
                    int nCnt = 0;
                    for(int i=nStIdx; i<=nEdIdx; i++, nCnt++)
                    {
                        // Each program goes through four parent calls, each run only after the
                        // previous one returned true: clear the title, write titles to EEP, delete
                        // the data, write data to EEP. Any false throws, and the empty catch then
                        // ends the whole range, leaving later programs untouched and showing no
                        // message.
                        if( m_pParent.WritePrgTitle(i, "") == true )    // NOTE:タイトルを初期化してから
                        {
                            if( m_pParent.PrgTitleEEPWrite(i)  == true )    //EEP書込み
                            {
                                if (m_pParent.DeletePrgData(i) == true)	    // NOTE:ステップ数管理が別ファイルにあるのでデータ削除
                                {
                                    if (m_pParent.PrgDataEEPWrite(i) == false)  //EEP書込み
                                    {
                                        throw new Exception();
                                    }
                                    // Counter and bar advance only after all four steps succeed,
                                    // e.g. 1/3 and value 3 after program 3; DoEvents repaints them
                                    // mid-loop.
                                    lblStatus.Text = (nCnt + 1).ToString() + "/" + (nEdIdx - nStIdx + 1).ToString();
                                    ProgressBar.Value = i;
                                    Application.DoEvents();
                                }
                                else
                                {
                                    throw new Exception();
                                }
                            }
                            else
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    Status.Visible      = false;
                    // Minimum is lowered before Value is reset so that the assignment stays inside
                    // the bar's range.
                    ProgressBar.Minimum = 0;
                    ProgressBar.Value   = ProgressBar.Minimum;
                    this.Height         = 354;
                }
                // Runs whether or not the loop finished, selecting the row of the first program in
                // the range; for "3-5" that is row 3.
                m_nSelIdx = nStIdx - 1 + D_DATA_ROW;
            }
            else
            {
                int nSelIdx = 0;
                int.TryParse(lblPrgNo.Text, out nSelIdx);

                try
                {
                    // Same four-step sequence as the range loop for one program; a false at any
                    // step throws into the empty catch.
                    if( m_pParent.WritePrgTitle(nSelIdx, "") == true )  // NOTE:タイトルを初期化してから
                    {
                        if( m_pParent.PrgTitleEEPWrite(nSelIdx)  == true )    //EEP書込み
                        {
                            if (m_pParent.DeletePrgData(nSelIdx) == true)	    // NOTE:ステップ数管理が別ファイルにあるのでデータ削除
                            {
                                if (m_pParent.PrgDataEEPWrite(nSelIdx) == true) //EEP書込み
                                {
                                    // Only a full success moves the reselected row to the deleted
                                    // program.
                                    m_nSelIdx = nSelIdx - 1 + D_DATA_ROW;
                                }
                                else
                                {
                                    throw new Exception();
                                }
                            }
                            else
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                catch
                {
                }
            }
            // The grid is read again from the parent on both paths, so it shows the cleared titles
            // and step counts, and the label goes back to a single program number.
            DispProgramTitle();
            btnDelete.Enabled = true;
            btnClose.Enabled  = true;
            ControlBox        = true;
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        /// <returns></returns>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // When the form is shown modally, setting DialogResult closes it.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// セルの選択位置変更
        /// </summary>
        /// <returns></returns>
        private void flgdProgNo_SelChange(object sender, EventArgs e)
        {
            int nTemp1, nTemp2;

            // The designer sets RowRange mode, so the else branch builds the label; the Row branch
            // covers single-row selection mode.
            if( flgdProgNo.SelectionMode == C1.Win.C1FlexGrid.SelectionModeEnum.Row )
            {
                // Only rows 1 to D_PRG_MAX map to program numbers; the header row and any later
                // rows leave the label as it was.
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
                        // Row is where the selection started and RowSel where it ended, so an
                        // upward drag gives Row below RowSel in value; swapping puts the smaller
                        // first, e.g. Row 7 and RowSel 4 give "4-7".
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
            // A double-click goes through the same confirmation prompt as the delete button.
            btnDelete_Click(sender, e);
        }

        /// <summary>
        /// プログラムタイトル表示処理
        /// </summary>
        /// <returns></returns>
        public void DispProgramTitle()
        {
            System.Collections.ArrayList arrStepNum;
            System.Collections.ArrayList arrPrgTitle;

            arrStepNum = new System.Collections.ArrayList();
            arrPrgTitle  = new System.Collections.ArrayList();

            // Titles are read only if the step counts were read; either failure returns with grid,
            // selection and label unchanged.
            if (m_pParent.ReadPrgStepNum( arrStepNum ) == false || m_pParent.ReadPrgTitle( arrPrgTitle ) == false)    // メインのデータを参照する
            {
                //ファイル読込みエラー
                return ;
            }

            //プログラムタイトル（プログラムステップ数はDLL上変更不可）
            for (int i = D_DATA_ROW; i <= Common.D_PRG_MAX; i++)
            {
                // Every program row is numbered, but step and title cells are written only where
                // both lists have an entry at i - 1; rows past either list keep earlier contents.
                flgdProgNo.Rows[i].Height = 20;
                flgdProgNo.SetData(i, 0, i.ToString());
                int nIdx = i - 1;
                if (nIdx < arrStepNum.Count && nIdx < arrPrgTitle.Count)
                {
                    // The casts require the parent to fill these lists with boxed ints and
                    // strings.
                    int nStep    = (int)arrStepNum[nIdx];
                    string strTitle = (string)arrPrgTitle[nIdx];
                    flgdProgNo.SetData(i, 1, nStep.ToString());
                    flgdProgNo.SetData(i, 2, strTitle);
                }
            }
            // Reselects the saved row and shows its program number, so after a range delete the
            // label holds one number again.
            flgdProgNo.Row = m_nSelIdx;
            lblPrgNo.Text  = (m_nSelIdx - D_DATA_ROW + 1).ToString();
       }
        #endregion
    }
}
