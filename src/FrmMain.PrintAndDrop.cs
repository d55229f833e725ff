/*
 * Draws printed pages of position data and program data, classifies and opens files dropped on the
 * main window, and sets menu and toolbar enabled states. Each print header method draws the title,
 * column headings and footer and returns the y coordinate where rows begin. Each data method draws
 * rows from a start index, stops at the end index or near the page bottom, and returns the first
 * index it did not print, so a page loop can resume there on the next page. Both headers read the
 * page number from the shared m_PrintInfo.nCurrentPage. FrmMain_DragEnter and FrmMain_DragDrop
 * both rely on CheckDragData. Dropped position files load into Common.g_PosInfo; program files
 * open in a new FrmProgram.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;


//-------------------------------
// メニュー処理定義
//-------------------------------
namespace SELNEFEN
{
    public partial class FrmMain
    {
        /// <summary>
        /// 位置印刷ヘッダー
        /// </summary>
        /// <param name="p_Graphics">グラフィック</param>
        /// <param name="p_rtPrint">印刷エリア</param>
        /// <param name="p_arrDeviceData">設備情報</param>
        /// <param name="p_strFileName">ファイル名</param>
        /// <returns>印刷終了位置</returns>
        public long PrintPosHeader(Graphics p_Graphics, Rectangle p_rtPrint, ArrayList p_arrDeviceData, String p_strFileName)
        {
            String strPrint = "";
            // Running y coordinate, starting at the top of the print area; every drawn line adds
            // its measured height, and the final value is returned.
            long lineHeight = p_rtPrint.Top;
            int nPosX = 0;

            //初期化
            Font fntTitle = new Font("MS UI Gothic", 14, FontStyle.Italic | FontStyle.Bold);
            Font fntHeader = new Font("MS UI Gothic", 13);
            Font fntLargeFontSize = new Font("MS UI Gothic", 10);
            Font fntFontSize = new Font("MS UI Gothic", 10);
            // On the Core OS type only the body font drops from 10 to 9 point; fntLargeFontSize
            // stays at 10, so the file name line keeps its size.
            if (Common.g_OsType == Common.OSTYPE.Core)
            {
                fntFontSize = new Font("MS UI Gothic", 9);
            }

            //表題
            strPrint = Common.GetResourceStr(201) + " " + Common.GetResourceStr(202);
            p_Graphics.DrawString(strPrint, fntTitle, Brushes.Black, p_rtPrint.Left, lineHeight);
            // MeasureString returns a float, which is truncated to long before it is added to
            // lineHeight.
            lineHeight += (long)p_Graphics.MeasureString(strPrint, fntTitle).Height;

            // The file name line and its 5-unit gap are drawn only for a non-empty name; with an
            // empty name only the 20-unit gap below is added.
            if (p_strFileName.Length > 0)
            {
                lineHeight += 5;
                strPrint = "( " + Common.GetResourceStr(212) + p_strFileName + " )";
                p_Graphics.DrawString(strPrint, fntLargeFontSize, Brushes.Black, p_rtPrint.Left, lineHeight);
                lineHeight += (long)p_Graphics.MeasureString(strPrint, fntLargeFontSize).Height;
            }
            lineHeight += 20;

            //設備名表示
            int nAxis = 0;
            // Runs g_SystemInfo.nAxisNum times, so p_arrDeviceData must hold at least that many
            // DeviceData entries. Each label sits 180 units further right: axis 1 at Left, axis 2
            // at Left + 180.
            for (nAxis = 0; nAxis < Common.g_SystemInfo.nAxisNum; nAxis++)
            {
                Common.DeviceData deviceData = (Common.DeviceData)p_arrDeviceData[nAxis];
                strPrint = "AXIS" + (nAxis + 1).ToString() + "：" + deviceData.strDeviceName;
                p_Graphics.DrawString(strPrint, fntHeader, Brushes.Black, p_rtPrint.Left + (180 * nAxis), lineHeight);
            }
            // Uses the height of the last string measured. If nAxisNum is 0 no label is drawn, and
            // strPrint still holds the title or file name line.
            lineHeight = lineHeight + (long)p_Graphics.MeasureString(strPrint, fntHeader).Height + 10;

            //日時表示
            strPrint = Common.GetResourceStr(202);
            p_Graphics.DrawString(strPrint, fntHeader, Brushes.Black, p_rtPrint.Left, lineHeight);

            strPrint = "Page：" + m_PrintInfo.nCurrentPage.ToString();
            // The page number is right-aligned: its measured width is subtracted from the right
            // edge. It shares one line with the text drawn at the left.
            p_Graphics.DrawString(strPrint, fntHeader, Brushes.Black, p_rtPrint.Right - p_Graphics.MeasureString(strPrint, fntHeader).Width, lineHeight);
            lineHeight += (long)p_Graphics.MeasureString(strPrint, fntHeader).Height + 10;

            // Rule between the header block and the column headings.
            p_Graphics.DrawLine(Pens.Black, new Point(p_rtPrint.Left, (int)lineHeight), new Point(p_rtPrint.Right, (int)lineHeight));

            lineHeight += 5;
            strPrint = Common.GetResourceStr(248);
            // The first heading is drawn 6 units lower so that it sits between the two-line axis
            // headings beside it.
            p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, p_rtPrint.Left, lineHeight + 6);
            for (nAxis = 0; nAxis < Common.g_SystemInfo.nAxisNum; nAxis++)
            {
                strPrint = Common.GetResourceStr(228);
                // Axis columns use absolute x = 80 + 100 × axis, not offset by p_rtPrint.Left:
                // axis 0 at 80, axis 1 at 180. PrintPosData uses the same formula, so values line
                // up under these headings.
                nPosX = 80 + (100 * nAxis);
                p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPosX, lineHeight);

                // The unit heading follows the same nDispMmUnit flag that PrintPosData uses. A
                // value of 1 pairs with positions printed to three decimals; any other value pairs
                // with raw pulse counts.
                if (Common.g_SystemInfo.nDispMmUnit == 1)
                {
                    strPrint = Common.GetResourceStr(230);
                }
                else
                {
                    strPrint = Common.GetResourceStr(229);
                }
                // Second heading line, one measured text height below the first.
                p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPosX, lineHeight + (long)p_Graphics.MeasureString(strPrint, fntFontSize).Height);
            }

            strPrint = Common.GetResourceStr(234);
            // The comment heading goes 80 units past the last axis column: with two axes, 180 + 80
            // = 260. With no axes nPosX stays 0, so it lands at 80.
            p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPosX + 80, lineHeight + 6);

            // Advances past both heading lines (twice the text height) plus 5, then draws the rule
            // under the headings.
            lineHeight += (long)p_Graphics.MeasureString(strPrint, fntFontSize).Height * 2 + 5;
            p_Graphics.DrawLine(Pens.Black, new Point(p_rtPrint.Left, (int)lineHeight), new Point(p_rtPrint.Right, (int)lineHeight));
            lineHeight += 10;

            //フッター
            p_Graphics.DrawLine(Pens.Black, new Point(p_rtPrint.Left, p_rtPrint.Bottom), new Point(p_rtPrint.Right, p_rtPrint.Bottom));
            
            strPrint = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, p_rtPrint.Right - p_Graphics.MeasureString(strPrint, fntFontSize).Width, p_rtPrint.Bottom + 5);

            // The y where data rows begin; pass it to PrintPosData as p_nLineHeight.
            return lineHeight;
        }

        /// <summary>
        /// 位置データ印刷
        /// </summary>
        /// <param name="p_Graphics">グラフィック</param>
        /// <param name="p_rtPrint">印刷エリア</param>
        /// <param name="p_nLineHeight">印刷開始位置</param>
        /// <param name="p_PosInfo">位置情報</param>
        /// <param name="p_nPosIdx">開始位置</param>
        /// <param name="p_nEndPosIdx">終了位置</param>
        /// <returns>印刷終了位置</returns>
        public int PrintPosData(Graphics p_Graphics, Rectangle p_rtPrint, long p_nLineHeight, Common.PositionInfo p_PosInfo, int p_nPosIdx, int p_nEndPosIdx)
        {
            int nPrintPosIdx = 0;
            String strPrint = "";
            int nPosIdx = 0;
            long lLineHeight = p_nLineHeight;
            int nPosX = 0;

            //初期化
            Font fntFontSize = new Font("MS UI Gothic", 10);

            // The end index is inclusive. If p_nPosIdx is greater than p_nEndPosIdx nothing is
            // drawn and p_nPosIdx is returned.
            for (nPosIdx = p_nPosIdx; nPosIdx <= p_nEndPosIdx; nPosIdx++)
            {

                // Stops once y comes within 40 units of the bottom, keeping clear of the footer.
                // Example: Bottom 1000, start y 200, rows 25 apart; rows are drawn at y 200 to
                // 950, so 31 rows fit.
                if (p_rtPrint.Bottom - 40 <= lLineHeight)
                {
                    // 印刷エリア外
                    break;
                }

                //位置情報表示
                strPrint = (nPosIdx + 1).ToString();
                // Row numbers are 1-based and drawn at the fixed x of 30.
                p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, 30, lLineHeight);
                for (int nAxis = 0; nAxis < Common.g_SystemInfo.nAxisNum; nAxis++)
                {
                    // arrPosData holds one PositionData array per axis, indexed by row. Every
                    // array and strComment must have an element at nPosIdx.
                    Common.PositionData[] posData = (Common.PositionData[])p_PosInfo.arrPosData[nAxis];
                    if (Common.g_SystemInfo.nDispMmUnit == 1)
                    {
                        strPrint = posData[nPosIdx].dPosition.ToString("f3");
                    }
                    else
                    {
                        strPrint = posData[nPosIdx].nPulse.ToString();
                    }
                    // After this loop nPosX holds the last axis column, which places the comment
                    // 80 units further right.
                    nPosX = 80 + (100 * nAxis);
                    p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPosX, lLineHeight);
                }

                strPrint = "：" + p_PosInfo.strComment[nPosIdx];
                p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPosX + 80, lLineHeight);
                // Fixed 25-unit row pitch, independent of the font's measured height.
                lLineHeight += 25;
            }

            // First unprinted index: start 0, end 99 with 31 rows fitting returns 31. When
            // everything fits it returns p_nEndPosIdx + 1.
            nPrintPosIdx = nPosIdx;
            return nPrintPosIdx;
        }

        /// <summary>
        /// プログラム印刷ヘッダー
        /// </summary>
        /// <param name="p_Graphics">グラフィック</param>
        /// <param name="p_rtPrint">印刷エリア</param>
        /// <param name="p_PrgData">プログラムデータ</param>
        /// <param name="p_strFileName">ファイル名</param>
        /// <returns>印刷終了位置</returns>
        public long PrintPrgHeader(Graphics p_Graphics, Rectangle p_rtPrint, Common.ProgramInfo p_PrgData, String p_strFileName)
        {
            String strPrint = "";
            long lineHeight = p_rtPrint.Top;
            // Running x for the heading row, starting at the left edge of the print area.
            long nPos = p_rtPrint.Left;
            int nMargin = 0;

            //初期化
            Font fntTitle = new Font("MS UI Gothic", 14, FontStyle.Italic | FontStyle.Bold);
            Font fntHeader = new Font("MS UI Gothic", 13);
            Font fntLargeFontSize = new Font("MS UI Gothic", 10);
            Font fntFontSize = new Font("MS UI Gothic", 10);
            if (Common.g_OsType == Common.OSTYPE.Core)
            {
                fntFontSize = new Font("MS UI Gothic", 9);
            }

            // Gap added after each of the seven headings, used in order through nMargin++.
            // Language 1 or the Core OS type uses narrower gaps; element 0 is 25 either way.
            long[] lngMargin = new long[] { 25, 40, 40, 40, 45, 55, 45 };
            if ((Common.g_SystemInfo.nLanguage == 1) || (Common.g_OsType == Common.OSTYPE.Core))
            {
                lngMargin[0] = 25;
                lngMargin[1] = 10;
                lngMargin[2] = 10;
                lngMargin[3] = 10;
                lngMargin[4] = 15;
                lngMargin[5] = 50;
                lngMargin[6] = 20;
            }

            //表題
            strPrint = Common.GetResourceStr(201) + " " + Common.GetResourceStr(264);
            p_Graphics.DrawString(strPrint, fntTitle, Brushes.Black, p_rtPrint.Left, lineHeight);
            lineHeight += (long)p_Graphics.MeasureString(strPrint, fntTitle).Height;
            lineHeight += 20;

            //プログラム名
            strPrint = Common.GetResourceStr(749) + " : " + p_PrgData.strTitle;
            p_Graphics.DrawString(strPrint, fntHeader, Brushes.Black, p_rtPrint.Left, lineHeight);
            lineHeight += (long)p_Graphics.MeasureString(strPrint, fntHeader).Height;

            //ページ表示
            strPrint = "Page：" + m_PrintInfo.nCurrentPage.ToString();
            // The page number is right-aligned on the line below the program name.
            p_Graphics.DrawString(strPrint, fntHeader, Brushes.Black, p_rtPrint.Right - p_Graphics.MeasureString(strPrint, fntHeader).Width, lineHeight);
            lineHeight += (long)(p_Graphics.MeasureString(strPrint, fntHeader).Height + 10);

            p_Graphics.DrawLine(Pens.Black, new Point(p_rtPrint.Left, (int)lineHeight), new Point(p_rtPrint.Right, (int)lineHeight));

            lineHeight += 5;
            strPrint = Common.GetResourceStr(248);
            // Each heading is drawn at nPos; nPos then advances by the heading's measured width
            // plus its gap. For example, width 30 from Left 50 with gap 25 puts the next heading
            // at 105.
            p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPos, lineHeight + 6);
            // PrintPrgData places its columns at fixed 80-unit steps. How each heading lines up
            // with its column therefore depends on these text widths and gaps.
            nPos += (long)p_Graphics.MeasureString(strPrint, fntFontSize).Width + lngMargin[nMargin++];

            strPrint = Common.GetResourceStr(726);
            p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPos, lineHeight + 6);
            nPos += (long)p_Graphics.MeasureString(strPrint, fntFontSize).Width + lngMargin[nMargin++];

            strPrint = Common.GetResourceStr(727);
            p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPos, lineHeight + 6);
            nPos += (long)p_Graphics.MeasureString(strPrint, fntFontSize).Width + lngMargin[nMargin++];

            strPrint = Common.GetResourceStr(728);
            p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPos, lineHeight + 6);
            nPos += (long)p_Graphics.MeasureString(strPrint, fntFontSize).Width + lngMargin[nMargin++];

            strPrint = Common.GetResourceStr(729);
            p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPos, lineHeight + 6);
            nPos += (long)p_Graphics.MeasureString(strPrint, fntFontSize).Width + lngMargin[nMargin++];


            strPrint = Common.GetResourceStr(730);
            p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPos, lineHeight + 6);
            nPos += (long)p_Graphics.MeasureString(strPrint, fntFontSize).Width + lngMargin[nMargin++];

            strPrint = Common.GetResourceStr(731);
            p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPos, lineHeight + 6);
            nPos += (long)p_Graphics.MeasureString(strPrint, fntFontSize).Width + lngMargin[nMargin++];

            // Uses the height of the last heading, doubled, plus 5, matching the two-line spacing
            // of the position header.
            lineHeight += (long)p_Graphics.MeasureString(strPrint, fntFontSize).Height * 2 + 5;
            p_Graphics.DrawLine(Pens.Black, new Point(p_rtPrint.Left, (int)lineHeight), new Point(p_rtPrint.Right, (int)lineHeight));
            lineHeight += 10;

            //フッター
            p_Graphics.DrawLine(Pens.Black, new Point(p_rtPrint.Left, p_rtPrint.Bottom), new Point(p_rtPrint.Right, p_rtPrint.Bottom));
            
            strPrint = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, p_rtPrint.Right - p_Graphics.MeasureString(strPrint, fntFontSize).Width, p_rtPrint.Bottom + 5);

            // The y where program rows begin; pass it to PrintPrgData.
            return lineHeight;
        }

        /// <summary>
        /// プログラムデータ印刷
        /// </summary>
        /// <param name="p_Graphics">グラフィック</param>
        /// <param name="p_rtPrint">印刷エリア</param>
        /// <param name="p_nLineHeight">印刷開始位置</param>
        /// <param name="p_PrgInfo">プログラムデータ</param>
        /// <param name="p_nPrgIdx">開始プログラムインデックス</param>
        /// <param name="p_nEndPrgIdx">終了プログラムインデックス</param>
        /// <returns>印刷終了プログラムインデックス</returns>
        public int PrintPrgData(Graphics p_Graphics, Rectangle p_rtPrint, long p_nLineHeight, Common.ProgramInfo p_PrgInfo, int p_nPrgIdx, int p_nEndPrgIdx)
        {
            int nPrintPrgIdx = 0;
            String strPrint = "";
            int nPrgIdx = 0;
            long lLineHeight = p_nLineHeight;

            //初期化
            Font fntFontSize = new Font("MS UI Gothic", 10);

            // Inclusive range; the return value works as it does in PrintPosData.
            for (nPrgIdx = p_nPrgIdx; nPrgIdx <= p_nEndPrgIdx; nPrgIdx++)
            {
                // Reset every row: the six text columns land at x 80, 160, 240, 320, 400 and 480,
                // absolute from the page origin.
                int nPos = 0;
                // Same 40-unit bottom margin as PrintPosData.
                if (p_rtPrint.Bottom - 40 <= lLineHeight)
                {
                    // 印刷エリア外
                    break;
                }

                // プログラム情報表示
                Common.CommandData cmdParameter = ((Common.CommandData)p_PrgInfo.arrCmdList[nPrgIdx]);

                strPrint = (nPrgIdx + 1).ToString();
                p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, 30, lLineHeight);

                strPrint = cmdParameter.strCmd;
                nPos += 80;
                p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPos, lLineHeight);

                strPrint = cmdParameter.strOperation1;
                nPos += 80;
                p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPos, lLineHeight);

                strPrint = cmdParameter.strOperation2;
                nPos += 80;
                p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPos, lLineHeight);

                strPrint = cmdParameter.strCondition;
                nPos += 80;
                p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPos, lLineHeight);

                strPrint = cmdParameter.strResult;
                nPos += 80;
                p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPos, lLineHeight);

                strPrint = "：" + cmdParameter.strComment;
                nPos += 80;
                p_Graphics.DrawString(strPrint, fntFontSize, Brushes.Black, nPos, lLineHeight);

                // Fixed 25-unit pitch, matching position rows.
                lLineHeight += 25;
            }

            // First command index not printed, or p_nEndPrgIdx + 1 when all fit.
            nPrintPrgIdx = nPrgIdx;
            return nPrintPrgIdx;
        }

        /// <summary>
        /// ファイルドロップチェック処理
        /// </summary>
        private void FrmMain_DragDrop(object sender, DragEventArgs e)
        {
            // Uses the same classification as DragEnter. A Non result makes the drop do nothing.
            Common.DropFileType enFileType = CheckDragData(e);
            if (enFileType != Common.DropFileType.Non)
            {
                // ファイル名の取得
                String[] strPath = (String[])(e.Data.GetData(DataFormats.FileDrop));

                if (enFileType == Common.DropFileType.Position)
                {
                    // 位置情報
                    bool bActivePosFrmFg = false;
                    // bActivePosFrmFg reports whether the returned form is one already on screen.
                    // When it is false, the form is shown as a new window after a successful load.
                    FrmPosition frmPos = GetPositionFrm(out bActivePosFrmFg);
                    // Unsaved edits in an open position window raise a Yes/No/Cancel prompt. Yes
                    // saves first, No discards, and Cancel abandons the drop.
                    if (bActivePosFrmFg && frmPos.DataEdit)
                    {
                        DialogResult result = Common.DispMessage(394, MessageBoxButtons.YesNoCancel);
                        bool bRet = false;
                        if (result == DialogResult.Yes)
                        {
                            //上書き保存
                            String strPath1 = frmPos.FilePath;
                            // An existing path is saved over. Otherwise the overload with an out
                            // path parameter is called.
                            if (File.Exists(strPath1))
                            {
                                bRet = SavePosData(frmPos.StartIdx, frmPos.PosNum, strPath1, Common.g_PosInfo);
                            }
                            else
                            {
                                bRet = SavePosData(frmPos.StartIdx, frmPos.PosNum, out strPath1, Common.g_PosInfo);
                            }
                            // A failed save ends the drop, so the load below cannot replace the
                            // unsaved data.
                            if (!bRet)
                                return;
                        }

                        if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    int nPosNum = 0;
                    int nStartIdx = 0;
                    // Loads into the shared Common.g_PosInfo and returns its start index and
                    // count. If it returns false, the form is left untouched.
                    bool bRetVal = OpenPosData(strPath[0],out nStartIdx,out nPosNum,Common.g_PosInfo);
                    if (bRetVal)
                    {
                        frmPos.MdiParent = this;
                        frmPos.PosInfo = Common.g_PosInfo;
                        frmPos.FilePath = strPath[0];
                        frmPos.StartIdx = nStartIdx;
                        frmPos.PosNum = nPosNum;
                        // An already-visible form is refreshed in place; a form that was not
                        // active is shown.
                        if (bActivePosFrmFg)
                        {
                            //現在表示されている位置画面に表示する
                            frmPos.DispPositionData();
                        }
                        else
                        {
                            //新規に位置画面を開き表示する
                            frmPos.Show();
                        }
                    }
                }
                else if (enFileType == Common.DropFileType.Program)
                {
                    //プログラム
                    Common.ProgramInfo prgData = new Common.ProgramInfo();
                    // Reads into a fresh ProgramInfo. Each successful program drop opens its own
                    // new FrmProgram window, even when one is already open.
                    if (ReadPrgData(strPath[0], prgData))
                    {
                        FrmProgram frmPrg = new FrmProgram(this);
                        frmPrg.MdiParent = this;
                        frmPrg.FilePath = strPath[0];
                        // The form receives the result of Clone, not prgData itself.
                        frmPrg.ProgramData = prgData.Clone();
                        frmPrg.Show();
                    }
                }
            }
        }

        /// <summary>
        /// ドラッグチェック処理
        /// </summary>
        private void FrmMain_DragEnter(object sender, DragEventArgs e)
        {
            // Sets the Copy effect only for a recognized file; otherwise Effect is left unchanged.
            if (CheckDragData(e) != Common.DropFileType.Non)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// ドラッグファイルデータチェック
        /// </summary>
        /// <returns>処理結果  True：表示可能</returns>
        public Common.DropFileType CheckDragData(System.Windows.Forms.DragEventArgs e)
        {
            Common.DropFileType enRetVal = Common.DropFileType.Non;
            // Only file-drop data is considered, and only when the first path exists on disk.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                // ファイル名の取得
                String[] strPath = (String[])(e.Data.GetData(DataFormats.FileDrop));

                if (strPath.Length > 0)
                {
                    if (File.Exists(strPath[0]))
                    {
                        // Matches the extension as a substring anywhere in the path, not only at
                        // its end. The position extension is tested first, so a path containing
                        // both strings counts as Position.
                        if (strPath[0].IndexOf(Common.D_POS_EXTENSION) >= 0)
                        {
                            // 位置情報
                            enRetVal = Common.DropFileType.Position;
                        }
                        else if (strPath[0].IndexOf(Common.D_PRG_EXTENSION) >= 0)
                        {
                            // プログラム
                            enRetVal = Common.DropFileType.Program;
                        }
                    }
                }
            }
            return enRetVal;
        }

        /// <summary>
        /// ファイルメニュー制御処理
        /// </summary>
        public void UpdateFileSaveMenu()
        {
            // With no MDI child, Save, Save As and Print are all disabled; the edit items are not
            // touched in that case.
            if (ActiveMdiChild != null)
            {
                mnuFileSaveAs.Enabled = true;
                // Save starts disabled and is enabled below only when the child reports DataEdit.
                mnuFileSave.Enabled = false;
                // Children are recognized by their Name string, not by their type.
                if (ActiveMdiChild.Name == "FrmPosition")
                {
                    ////位置情報
                    FrmPosition frmPos = (FrmPosition)ActiveMdiChild;
                    if (frmPos.DataEdit)
                    {
                        //上書保存をOn
                        mnuFileSave.Enabled = true;
                    }
                    mnuFilePrint.Enabled = true;  //印刷
                    tb13_Print.Enabled = true;
                }
                else if (ActiveMdiChild.Name == "FrmProgram")
                {
                    ////プログラム情報
                    FrmProgram frmPrg = (FrmProgram)ActiveMdiChild;
                    if (frmPrg.DataEdit)
                    {
                        //上書保存
                        mnuFileSave.Enabled = true;
                    }
                    // Edit commands are updated only when the current row is at or below
                    // D_PRG_DATA_ROW; otherwise they keep their earlier state.
                    if (FrmProgram.D_PRG_DATA_ROW <= frmPrg.flgdProg.Row)
                    {
                        int nCol = frmPrg.flgdProg.Col;
                        int nColSel = frmPrg.flgdProg.ColSel;
                        int nRow = frmPrg.flgdProg.Row;
                        int nRowSel = frmPrg.flgdProg.RowSel;
                        int nTmp = 0;
                        // Orders the selection bounds, since a selection can run backwards. For
                        // example, Col 6 with ColSel 1 becomes columns 1 to 6; rows are ordered
                        // the same way.
                        if (nColSel < nCol)
                        {
                            nTmp = nCol;
                            nCol = nColSel;
                            nColSel = nTmp;
                        }
                        if (nRowSel < nRow)
                        {
                            nTmp = nRow;
                            nRow = nRowSel;
                            nRowSel = nTmp;
                        }
                        // A selection from column 1 through 6 also enables Copy. Starting at
                        // column 1 with fewer columns allows paste, insert and delete but not
                        // copy. Any other selection disables all eight.
                        if ((nCol == 1) && (nColSel == 6))
                        {
                            mnuEditCopy.Enabled = true; //コピー
                            mnuEditPaste.Enabled = true;  //貼付
                            mnuEditInsertLine.Enabled = true; //行挿入
                            mnuEditLineDelete.Enabled = true; //行削除
                            tb5_InsertLine.Enabled = true;
                            tb6_DeleteLine.Enabled = true;
                            tb7_Copy.Enabled = true;
                            tb8_Paste.Enabled = true;
                            // Line delete is turned off when the grid has exactly one row past
                            // D_PRG_DATA_ROW, or when the selection spans Rows.Count − 1 rows.
                            // Example: with Rows.Count 6, selecting 5 rows disables it.
                            if ((frmPrg.flgdProg.Rows.Count == (FrmProgram.D_PRG_DATA_ROW + 1)) || ((nRowSel - nRow + 1) == (frmPrg.flgdProg.Rows.Count - 1)))
                            {
                                mnuEditLineDelete.Enabled = false;
                                tb6_DeleteLine.Enabled = false;
                            }
                        }
                        else if (nCol == 1)
                        {
                            mnuEditCopy.Enabled = false; //コピー
                            mnuEditPaste.Enabled = true;  //貼付
                            mnuEditInsertLine.Enabled = true; //行挿入
                            mnuEditLineDelete.Enabled = true; //行削除
                            tb5_InsertLine.Enabled = true;
                            tb6_DeleteLine.Enabled = true;
                            tb7_Copy.Enabled = false;
                            tb8_Paste.Enabled = true;
                            if ((frmPrg.flgdProg.Rows.Count == (FrmProgram.D_PRG_DATA_ROW + 1)) || ((nRowSel - nRow + 1) == (frmPrg.flgdProg.Rows.Count - 1)))
                            {
                                mnuEditLineDelete.Enabled = false;
                                tb6_DeleteLine.Enabled = false;
                            }
                        }
                        else
                        {
                            mnuEditCopy.Enabled = false; //コピー
                            mnuEditPaste.Enabled = false;  //貼付
                            mnuEditInsertLine.Enabled = false; //行挿入
                            mnuEditLineDelete.Enabled = false; //行削除
                            tb5_InsertLine.Enabled = false;
                            tb6_DeleteLine.Enabled = false;
                            tb7_Copy.Enabled = false;
                            tb8_Paste.Enabled = false;
                        }
                    }
                    mnuFilePrint.Enabled = true;  //印刷
                    tb13_Print.Enabled = true;
                }
                else
                {
                    // Any other child type disables Save As; Save is already off, and Print is
                    // left as it was.
                    mnuFileSaveAs.Enabled = false;
                }
            }
            else
            {
                mnuFileSave.Enabled = false;
                mnuFileSaveAs.Enabled = false;
                mnuFilePrint.Enabled = false;
                tb13_Print.Enabled = false;
            }
        }

        /// <summary>
        /// メニュー、ツールバーのイネーブル状態変更
        /// </summary>
        /// <param name="p_bFlg">True：有効、False：無効</param>
        public void PosReadEnable(bool p_bFlg)
        {
            // False locks the main menu, toolbar, both buttons and every MDI child open at the
            // time; true restores them. A child opened in between keeps its own Enabled state.
            MainMenu.Enabled = p_bFlg;
            tbMainToolBar.Enabled = p_bFlg;
            btnOnline.Enabled = p_bFlg;
            btnAlarmReset.Enabled = p_bFlg;

            foreach (Form f in MdiChildren)
            {
                f.Enabled = p_bFlg;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, while base.Dispose runs
            // on every call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
