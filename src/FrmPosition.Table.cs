/*
 * Shows the position table held in m_arrPosInfo in the flgdData grid, lets the user edit it, and
 * drives axis moves through m_pParent. Row 0 holds the axis names and row 1 the unit captions.
 * Position rows start at D_POS_DATA_ROW, and each shows index m_nStartIdx + row offset from every
 * per-axis PositionData array, followed by that index's comment. DispPositionData rebuilds the
 * whole grid, UpdatePosData rewrites values in place, and UpdatePositionData rebuilds from one row
 * downward in red styles; InsertRow and DeleteRow call it after shifting the arrays, and
 * ChangeToNormalStyle restores the normal styles. Grid writes are wrapped in PosDataSwap =
 * true/false, and data changes set DataEdit.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;


namespace SELNEFEN
{
    public partial class FrmPosition : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the grid: header rows, column widths, then one row per shown position. It reads
        /// g_AxisDataList[0..3], so that list must hold at least four DeviceData entries.
        /// </summary>
        public void DispPositionData()
        {
            int nRow = 0;
            string strMmUnit = "";

            // PosDataSwap stays true for the whole rebuild. DataEdit is cleared because freshly
            // displayed data counts as unedited.
            this.PosDataSwap = true;
            this.DataEdit = false;
            flgdData.SetData(nRow, 1, Common.GetResourceStr(220) + ":" + ((Common.DeviceData)Common.g_AxisDataList[0]).strDeviceName);
            flgdData.SetData(nRow, 2, Common.GetResourceStr(221) + ":" + ((Common.DeviceData)Common.g_AxisDataList[1]).strDeviceName);
            flgdData.SetData(nRow, 3, Common.GetResourceStr(222) + ":" + ((Common.DeviceData)Common.g_AxisDataList[2]).strDeviceName);
            flgdData.SetData(nRow, 4, Common.GetResourceStr(223) + ":" + ((Common.DeviceData)Common.g_AxisDataList[3]).strDeviceName);

            nRow++;

            // A value of 1 picks caption 230 and any other value picks 229. The caption is
            // appended to resource 228 in row 1 of every axis column.
            if (Common.g_SystemInfo.nDispMmUnit == 1)
            {
                strMmUnit = Common.GetResourceStr(230);
            }
            else
            {
                strMmUnit = Common.GetResourceStr(229);
            }

            flgdData.SetData(nRow, 1, Common.GetResourceStr(228) + strMmUnit);
            flgdData.SetData(nRow, 2, Common.GetResourceStr(228) + strMmUnit);
            flgdData.SetData(nRow, 3, Common.GetResourceStr(228) + strMmUnit);
            flgdData.SetData(nRow, 4, Common.GetResourceStr(228) + strMmUnit);

            // Unused axis columns are hidden with zero width rather than removed, so axis i always
            // stays at grid column 1 + i.
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; ++i)
            {
                if (i < Common.g_SystemInfo.nAxisNum)
                {
                    flgdData.Cols[1+i].Width = D_AXIS_COL_WIDTH;
                }
                else
                {
                    flgdData.Cols[1 + i].Width = 0;
                }
            }

            if (m_arrPosInfo != null && Common.g_arrDeviceList != null)
            {
                // Drops every existing data row, so the Rows.Add calls below recreate row
                // D_POS_DATA_ROW + i for offset i.
                flgdData.Rows.RemoveRange(D_POS_DATA_ROW, flgdData.Rows.Count - D_POS_DATA_ROW);
                for (int i = 0; i < m_nPositionNum; ++i)
                {
                    flgdData.Rows.Add();

                    // Column 0 shows the 1-based global number. For example, m_nStartIdx 100 and i
                    // 0 give "101".
                    flgdData.SetData(D_POS_DATA_ROW + i, 0, (m_nStartIdx + i + 1).ToString());

                    int nCol = 0;
                    // The loop runs over arrPosData.Count rather than nAxisNum, so with four axis
                    // arrays the comment lands in column 5, the column that AddRow and
                    // PosDataPaste treat as the comment.
                    for (nCol = 0; nCol < m_arrPosInfo.arrPosData.Count; ++nCol)
                    {
                        Common.PositionData[] arrData = (Common.PositionData[])m_arrPosInfo.arrPosData[nCol];
                        // Even and odd axis columns alternate between two styles.
                        if (nCol % 2 == 0)
                        {
                            flgdData.SetCellStyle(D_POS_DATA_ROW + i, nCol + 1, "NormalCell");
                        }
                        else
                        {
                            flgdData.SetCellStyle(D_POS_DATA_ROW + i, nCol + 1, "NormalColorCell");
                        }
                        string strPulse = "";
                        // Pulse mode (0) shows the raw nPulse. Any other mode shows the stored
                        // dPosition to three decimals, so 12.5 becomes "12.500"; unlike
                        // UpdatePosData, this method does not recompute dPosition.
                        if (Common.g_SystemInfo.nDispMmUnit == 0)
                        {
                            strPulse = arrData[m_nStartIdx + i].nPulse.ToString();
                        }
                        else
                        {
                            strPulse = arrData[m_nStartIdx + i].dPosition.ToString("f3");
                        }

                        // nWay 0 shows "N" whatever the value, 1 shows the bare value, 2 adds a
                        // "+" prefix and 3 a "-" prefix. Any other nWay leaves the newly added
                        // cell empty.
                        switch (arrData[m_nStartIdx + i].nWay)
                        {
                            case 0:
                                flgdData.SetData(D_POS_DATA_ROW + i, nCol + 1, "N");
                                break;
                            case 1:
                                flgdData.SetData(D_POS_DATA_ROW + i, nCol + 1, strPulse);
                                break;
                            case 2:
                                flgdData.SetData(D_POS_DATA_ROW + i, nCol + 1, "+" + strPulse);
                                break;
                            case 3:
                                flgdData.SetData(D_POS_DATA_ROW + i, nCol + 1, "-" + strPulse);
                                break;
                        }
                    }

                    // After the loop nCol equals arrPosData.Count, so nCol + 1 is the column just
                    // right of the last axis, where the comment goes.
                    flgdData.SetCellStyle(D_POS_DATA_ROW + i, nCol+1, "NormalCommentCell");
                    flgdData.SetData(D_POS_DATA_ROW + i, nCol + 1, m_arrPosInfo.strComment[m_nStartIdx + i]);
                }
            }
            this.PosDataSwap = false;
        }

        /// <summary>
        /// Refreshes the unit captions and the value text of existing rows without adding or
        /// removing rows or changing styles. Comment cells are not rewritten.
        /// </summary>
        public void UpdatePosData()
        {
            // Row 1 is the unit caption row.
            int nRow = 1;
            string strMmUnit = "";

            this.PosDataSwap = true;

            if (Common.g_SystemInfo.nDispMmUnit == 1)
            {
                strMmUnit = Common.GetResourceStr(230);
            }
            else
            {
                strMmUnit = Common.GetResourceStr(229);
            }

            UpdateSpeedSetting();

            flgdData.SetData(nRow, 1, Common.GetResourceStr(228) + strMmUnit);
            flgdData.SetData(nRow, 2, Common.GetResourceStr(228) + strMmUnit);
            flgdData.SetData(nRow, 3, Common.GetResourceStr(228) + strMmUnit);
            flgdData.SetData(nRow, 4, Common.GetResourceStr(228) + strMmUnit);

            if (m_arrPosInfo != null && Common.g_arrDeviceList != null)
            {
                // The loop is bounded by both m_nPositionNum and the rows that actually exist, so
                // it never writes past the grid's end.
                for (int i = 0; i < m_nPositionNum && D_POS_DATA_ROW + i < flgdData.Rows.Count; ++i)
                {
                    for (int nCol = 0; nCol < m_arrPosInfo.arrPosData.Count; ++nCol)
                    {
                        Common.PositionData[] arrData = (Common.PositionData[])m_arrPosInfo.arrPosData[nCol];
                        string strPulse = "";
                        if (Common.g_SystemInfo.nDispMmUnit == 0)
                        {
                            strPulse = arrData[m_nStartIdx + i].nPulse.ToString();
                        }
                        else
                        {
                            // In mm mode dPosition is recomputed from nPulse with that column's
                            // device data and written back into the array, so the stored mm value
                            // follows the pulse value. Grid column nCol + 1 maps to
                            // g_AxisDataList[nCol].
                            arrData[m_nStartIdx + i].dPosition = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[nCol],arrData[m_nStartIdx + i].nPulse);
                            strPulse = arrData[m_nStartIdx + i].dPosition.ToString("f3");
                        }

                        // Because rows are not rebuilt here, an nWay outside 0 to 3 leaves the
                        // cell's previous text in place.
                        switch (arrData[m_nStartIdx + i].nWay)
                        {
                            case 0:
                                flgdData.SetData(D_POS_DATA_ROW + i, nCol + 1, "N");
                                break;
                            case 1:
                                flgdData.SetData(D_POS_DATA_ROW + i, nCol + 1, strPulse);
                                break;
                            case 2:
                                flgdData.SetData(D_POS_DATA_ROW + i, nCol + 1, "+" + strPulse);
                                break;
                            case 3:
                                flgdData.SetData(D_POS_DATA_ROW + i, nCol + 1, "-" + strPulse);
                                break;
                        }
                    }
                }
            }
            this.PosDataSwap = false;
        }

        /// <summary>
        /// Rebuilds rows from offset p_nIndex (counted from D_POS_DATA_ROW) to the end in red
        /// styles. This marks them as changed until ChangeToNormalStyle resets them.
        /// </summary>
        public void UpdatePositionData(int p_nIndex)
        {
            // If no grid row exists at that offset, the method returns with nothing changed.
            if (flgdData.Rows.Count <= D_POS_DATA_ROW + p_nIndex)
            {
                return;
            }

            this.PosDataSwap = true;

            if (m_arrPosInfo != null && Common.g_arrDeviceList != null)
            {
                // Truncates the grid at the offset and then re-adds m_nPositionNum - p_nIndex
                // rows, so the grid length follows an m_nPositionNum that insert or delete has
                // changed.
                flgdData.Rows.RemoveRange(D_POS_DATA_ROW + p_nIndex, flgdData.Rows.Count - (D_POS_DATA_ROW + p_nIndex));
                for (int i = p_nIndex; i < m_nPositionNum; ++i)
                {
                    flgdData.Rows.Add();

                    flgdData.SetData(D_POS_DATA_ROW + i, 0, (m_nStartIdx + i + 1).ToString());

                    int nCol = 0;
                    for (nCol = 0; nCol < m_arrPosInfo.arrPosData.Count; ++nCol)
                    {
                        Common.PositionData[] arrData = (Common.PositionData[])m_arrPosInfo.arrPosData[nCol];
                        if (nCol % 2 == 0)
                        {
                            flgdData.SetCellStyle(D_POS_DATA_ROW + i, nCol + 1, "NormalRedCell");
                        }
                        else
                        {
                            flgdData.SetCellStyle(D_POS_DATA_ROW + i, nCol + 1, "NormalRedColorCell");
                        }
                        string strPulse = "";
                        if (Common.g_SystemInfo.nDispMmUnit == 0)
                        {
                            strPulse = arrData[m_nStartIdx + i].nPulse.ToString();
                        }
                        else
                        {
                            strPulse = arrData[m_nStartIdx + i].dPosition.ToString("f3");
                        }

                        switch (arrData[m_nStartIdx + i].nWay)
                        {
                            case 0:
                                flgdData.SetData(D_POS_DATA_ROW + i, nCol + 1, "N");
                                break;
                            case 1:
                                flgdData.SetData(D_POS_DATA_ROW + i, nCol + 1, strPulse);
                                break;
                            case 2:
                                flgdData.SetData(D_POS_DATA_ROW + i, nCol + 1, "+" + strPulse);
                                break;
                            case 3:
                                flgdData.SetData(D_POS_DATA_ROW + i, nCol + 1, "-" + strPulse);
                                break;
                        }
                    }

                    // nCol + 1 is again the comment column.
                    flgdData.SetCellStyle(D_POS_DATA_ROW + i, nCol + 1, "NormalCommentRedCell");
                    flgdData.SetData(D_POS_DATA_ROW + i, nCol + 1, m_arrPosInfo.strComment[m_nStartIdx + i]);
                }
            }
            this.PosDataSwap = false;
        }

        /// <summary>
        /// Validates one cell's text against the device limits in the current display unit.
        /// Unparsable text returns false.
        /// </summary>
        public bool CheckPosData(Common.DeviceData p_Device, string p_strData)
        {
            bool bRtn = true;

            if (Common.g_SystemInfo.nDispMmUnit == 0)
            {
                int nPos = 0;
                if (Int32.TryParse(p_strData, out nPos))
                {
                    // Pulse mode accepts integers in [-nDevMaxPulse, nDevMaxPulse], inclusive. The
                    // -1L multiply does the negation as a long. With a limit of 5000, "-5000"
                    // passes, "5001" fails, and "1.5" fails to parse.
                    if (nPos < p_Device.nDevMaxPulse * -1L || p_Device.nDevMaxPulse < nPos)
                    {
                        bRtn = false;
                    }
                }
                else
                {
                    bRtn = false;
                }
            }
            else
            {
                double dPos = 0;
                if (Double.TryParse(p_strData, out dPos))
                {
                    // Mm mode accepts any double in [-nDevMaxStroke, nDevMaxStroke], parsed with
                    // the current culture's number format.
                    if (dPos < p_Device.nDevMaxStroke * -1 || p_Device.nDevMaxStroke < dPos)
                    {
                        bRtn = false;
                    }
                }
                else
                {
                    bRtn = false;
                }
            }

            return bRtn;
        }

        /// <summary>
        /// Repeats the column-width and axis-name header steps of DispPositionData without touching
        /// the data rows.
        /// </summary>
        public void UpdateDevice()
        {
            for (int i = 0; i < Common.D_MAX_AXIS_NUM; ++i)
            {
                if (i < Common.g_SystemInfo.nAxisNum)
                {
                    flgdData.Cols[1 + i].Width = D_AXIS_COL_WIDTH;
                }
                else
                {
                    flgdData.Cols[1 + i].Width = 0;
                }
            }

            flgdData.SetData(0, 1, Common.GetResourceStr(220) + ":" + ((Common.DeviceData)Common.g_AxisDataList[0]).strDeviceName);
            flgdData.SetData(0, 2, Common.GetResourceStr(221) + ":" + ((Common.DeviceData)Common.g_AxisDataList[1]).strDeviceName);
            flgdData.SetData(0, 3, Common.GetResourceStr(222) + ":" + ((Common.DeviceData)Common.g_AxisDataList[2]).strDeviceName);
            flgdData.SetData(0, 4, Common.GetResourceStr(223) + ":" + ((Common.DeviceData)Common.g_AxisDataList[3]).strDeviceName);
        }

        /// <summary>
        /// Resets the styles of every shown position.
        /// </summary>
        public void ChangeToNormalStyle()
        {
            ChangeToNormalStyle(m_nStartIdx, m_nPositionNum);
        }

        /// <summary>
        /// p_nStartIdx is a global index, and subtracting m_nStartIdx turns it into a grid offset.
        /// For example, m_nStartIdx 100, p_nStartIdx 105 and a count of 3 restyle offsets 5 to 7.
        /// m_arrPosInfo must be set, and those rows must exist.
        /// </summary>
        public void ChangeToNormalStyle(int p_nStartIdx, int p_nPositionNum)
        {
            for (int i = (p_nStartIdx - m_nStartIdx); i < (p_nStartIdx - m_nStartIdx + p_nPositionNum); ++i)
            {
                int nCol = 0;
                for (nCol = 0; nCol < m_arrPosInfo.arrPosData.Count; ++nCol)
                {
                    if (nCol % 2 == 0)
                    {
                        flgdData.SetCellStyle(D_POS_DATA_ROW + i, nCol + 1, "NormalCell");
                    }
                    else
                    {
                        flgdData.SetCellStyle(D_POS_DATA_ROW + i, nCol + 1, "NormalColorCell");
                    }
                }
                flgdData.SetCellStyle(D_POS_DATA_ROW + i, nCol + 1, "NormalCommentCell");
            }
        }

        /// <summary>
        /// Appends one grid row of "N" entries while the shown range stays below D_POS_MAX. Only
        /// the grid and m_nPositionNum change here; the m_arrPosInfo arrays are not modified.
        /// </summary>
        public void AddRow()
        {
            if (m_nStartIdx + m_nPositionNum < Common.D_POS_MAX)
            {
                // The number text is built from m_nStartIdx plus the grid's current cursor row.
                string strInputData = (m_nStartIdx + flgdData.Row).ToString();

                // AddItem splits on tabs. One "N" is added per configured axis, and the remaining
                // columns stay empty.
                for (int i = 0; i < Common.g_SystemInfo.nAxisNum; ++i)
                {
                    strInputData += "\t" + "N";
                }

                flgdData.AddItem(strInputData);
                m_nPositionNum++;
                for (int i = 1; i < flgdData.Cols.Count; ++i)
                {
                    // Column 5 gets the comment style. Other columns alternate on (i - 1) parity,
                    // matching nCol parity in DispPositionData.
                    if (i != 5)
                    {
                        if ((i - 1) % 2 == 0)
                        {
                            flgdData.SetCellStyle(flgdData.Rows.Count - 1, i, "NormalRedCell");
                        }
                        else
                        {
                            flgdData.SetCellStyle(flgdData.Rows.Count - 1, i, "NormalRedColorCell");
                        }
                    }
                    else
                    {
                        flgdData.SetCellStyle(flgdData.Rows.Count - 1, i, "NormalCommentRedCell");
                    }
                }

                DataEdit = true;
            }
        }

        /// <summary>
        /// Inserts as many blank positions as the selection has rows, at the index of the
        /// selection's top row, then redraws from there.
        /// </summary>
        public void InsertRow()
        {
            int nRow = flgdData.Row;
            int nRowSel = flgdData.RowSel;

            int nIdx = flgdData.Row - D_POS_DATA_ROW;

            this.PosDataSwap = true;

            // Normalises the selection so nRow is its top, whichever direction the user dragged.
            if (nRowSel < nRow)
            {
                int nTemp = nRow;
                nRow = nRowSel;
                nRowSel = nTemp;
            }

            // Selecting rows 5 to 7 gives 3 insertions.
            int nInsertNum = nRowSel - nRow + 1;
            if (D_POS_DATA_ROW < nRow || (m_nStartIdx + nRow) < Common.D_POS_MAX + D_POS_DATA_ROW)
            {
                for (int i = 0; i < nInsertNum; ++i)
                {
                    for (int j = 0; j < Common.g_SystemInfo.nAxisNum; ++j)
                    {
                        Common.PositionData[] arrData = (Common.PositionData[])m_arrPosInfo.arrPosData[j];
                        // Each pass inserts at the same index, into the first nAxisNum axis arrays
                        // and into the comment array, so every column shifts together.
                        Common.Insert(arrData, new Common.PositionData(), m_nStartIdx+ nRow - D_POS_DATA_ROW);
                    }
                    Common.Insert(m_arrPosInfo.strComment,"" , m_nStartIdx + nRow - D_POS_DATA_ROW);
                }
                m_nPositionNum += nInsertNum;
                // Caps the count so that m_nStartIdx + m_nPositionNum never exceeds D_POS_MAX
                // after the insert.
                if (Common.D_POS_MAX < (m_nStartIdx + m_nPositionNum))
                {
                    m_nPositionNum = Common.D_POS_MAX - m_nStartIdx;
                }
                // Red-styles every row from the first inserted one downward.
                UpdatePositionData(nRow - D_POS_DATA_ROW);
                DataEdit = true;
            }
            else
            {
                // Otherwise shows messages 388 and 389 and changes nothing.
                System.Windows.Forms.MessageBox.Show(Common.GetResourceStr(388) + "\r\n" + Common.GetResourceStr(389), Application.ProductName);
            }

            this.PosDataSwap = false;
        }

        /// <summary>
        /// Removes the selected positions from every axis array and the comment array, then redraws
        /// from the first removed row.
        /// </summary>
        public void DeleteRow()
        {
            int nRow = flgdData.Row;
            int nRowSel = flgdData.RowSel;

            int nIdx = flgdData.Row - D_POS_DATA_ROW;

            this.PosDataSwap = true;

            if (nRowSel < nRow)
            {
                int nTemp = nRow;
                nRow = nRowSel;
                nRowSel = nTemp;
            }

            int nDeleteNum = nRowSel - nRow + 1;

            // At least one position is always kept. With m_nPositionNum 3 and all 3 rows selected,
            // only 2 are deleted; with 1 position, nothing is deleted.
            if ((m_nPositionNum - nDeleteNum) < 1)
            {
                nDeleteNum = m_nPositionNum - 1;
            }
            if (D_POS_DATA_ROW <= nRow || (m_nStartIdx + nRow) < Common.D_POS_MAX + D_POS_DATA_ROW)
            {
                for (int i = 0; i < nDeleteNum; ++i)
                {
                    for (int j = 0; j < Common.g_SystemInfo.nAxisNum; ++j)
                    {
                        Common.PositionData[] arrData = (Common.PositionData[])m_arrPosInfo.arrPosData[j];
                        // Each pass removes at the same index, so the entries below shift up and
                        // the next pass removes the following one.
                        Common.RemoveAt(arrData, new Common.PositionData(), m_nStartIdx + nRow - D_POS_DATA_ROW);
                    }
                    Common.RemoveAt(m_arrPosInfo.strComment, "", m_nStartIdx + nRow - D_POS_DATA_ROW);
                }
                m_nPositionNum -= nDeleteNum;
                UpdatePositionData(nRow - D_POS_DATA_ROW);
                DataEdit = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Common.GetResourceStr(386) + "\r\n" + Common.GetResourceStr(387), Application.ProductName);
            }

            this.PosDataSwap = false;
        }

        /// <summary>
        /// Pastes clipboard text starting at the current cell, with rows split on line breaks and
        /// cells on tabs. Only grid cell values are written here.
        /// </summary>
        public void PosDataPaste()
        {
            string strVal = System.Windows.Forms.Clipboard.GetText();

            string[] arrSeparator = new[] { "\r\n", "\r", "\n" };
            string[] arrRow;
            // Trailing line breaks are trimmed so a copied block ending in a newline does not
            // yield an empty last row. "\r\n" is listed first so a CRLF counts as one break.
            arrRow = strVal.TrimEnd('\r', '\n').Split(arrSeparator, System.StringSplitOptions.None);

            for (int i = 0; i < arrRow.Length; ++i)
            {
                // Clipboard rows beyond the grid's last row are dropped.
                if ((flgdData.Row + i) >= flgdData.Rows.Count)
                {
                    break;
                }
                string strTemp = arrRow[i];
                string[] arrCol;
                arrCol = strTemp.Split('\t');
                if (arrCol.Length > 1)
                {
                    // A multi-cell row must end at or before column 5. Pasting 4 cells at column 3
                    // reaches column 6, so message 393 is shown and the method returns; rows
                    // already pasted stay.
                    if (flgdData.Col + arrCol.Length - 1 > 5)
                    {
                        Common.DispMessage(393);
                        return;
                    }
                    DataEdit = true;
                    for (int j = 0; j < arrCol.Length; ++j)
                    {
                        // The comment column takes the text as is, without validation.
                        if ((flgdData.Col + j) == 5)
                        {
                            flgdData[flgdData.Row + i, flgdData.Col + j] = "";
                            flgdData[flgdData.Row + i, flgdData.Col + j] = arrCol[j];
                            continue;
                        }
                        // "N" skips range checking and is written directly.
                        if (arrCol[j] != "N")
                        {
                            // Grid column c maps to axis g_AxisDataList[c - 1].
                            int nAxisIdx = flgdData.Col - 1 + j;
                            Common.DeviceData pData = (Common.DeviceData)Common.g_AxisDataList[nAxisIdx];
                            // Out-of-range or unparsable values are skipped, leaving that cell
                            // unchanged.
                            if (!CheckPosData(pData, arrCol[j]))
                            {
                                continue;
                            }

                            // In mm mode the value is converted to a usable distance, then to
                            // pulses, then back to mm. The cell therefore shows the mm value the
                            // pulse count gives, to three decimals.
                            if (Common.g_SystemInfo.nDispMmUnit == 1)
                            {
                                double dMm = 0;
                                // CheckPosData has already confirmed that the text parses as a
                                // double, so the result here is not checked.
                                double.TryParse(arrCol[j], out dMm);
                                double dUseDist = Common.GetMmToUseMm(pData.nDevLead, pData.nDevPPR, dMm);
                                long nPulse = Common.GetMmToPulse((Common.DeviceData)Common.g_AxisDataList[nAxisIdx], dUseDist);
                                double dUseMmToMm = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[nAxisIdx], nPulse);
                                flgdData[flgdData.Row + i, flgdData.Col + j] = "";
                                flgdData[flgdData.Row + i, flgdData.Col + j] = dUseMmToMm.ToString("f3");
                            }
                            else
                            {
                                flgdData[flgdData.Row + i, flgdData.Col + j] = "";
                                flgdData[flgdData.Row + i, flgdData.Col + j] = arrCol[j];
                            }
                        }
                        else
                        {
                            flgdData[flgdData.Row + i, flgdData.Col + j] = "";
                            flgdData[flgdData.Row + i, flgdData.Col + j] = arrCol[j];
                        }
                    }
                }
                else if (arrCol.Length == 1)
                {
                    DataEdit = true;
                    if (flgdData.Col == 5)
                    {
                        flgdData[flgdData.Row + i, flgdData.Col] = "";
                        flgdData[flgdData.Row + i, flgdData.Col] = arrCol[0];
                        continue;
                    }
                    if (arrCol[0] != "N")
                    {
                        int nIdx = flgdData.Col - 1;
                        Common.DeviceData pData = (Common.DeviceData)Common.g_AxisDataList[nIdx];
                        if (!CheckPosData(pData, arrCol[0]))
                        {
                            continue;
                        }
                        if (Common.g_SystemInfo.nDispMmUnit == 1)
                        {
                            double dMm = 0;
                            double.TryParse(arrCol[0], out dMm);
                            double dUseDist = Common.GetMmToUseMm(pData.nDevLead, pData.nDevPPR, dMm);
                            long nPulse = Common.GetMmToPulse((Common.DeviceData)Common.g_AxisDataList[nIdx], dUseDist);
                            double dUseMmToMm = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[nIdx], nPulse);
                            flgdData[flgdData.Row + i, flgdData.Col] = "";
                            flgdData[flgdData.Row + i, flgdData.Col] = dUseMmToMm.ToString("f3");
                        }
                        else
                        {
                            flgdData[flgdData.Row + i, flgdData.Col] = "";
                            flgdData[flgdData.Row + i, flgdData.Col] = arrCol[0];
                        }
                    }
                    else
                    {
                        flgdData[flgdData.Row + i, flgdData.Col] = "";
                        flgdData[flgdData.Row + i, flgdData.Col] = arrCol[0];
                    }
                }
            }
        }

        /// <summary>
        /// True when at least one data row exists at or beyond D_POS_DATA_ROW.
        /// </summary>
        public bool IsPositionInput()
        {
            bool bRtn = true;

            if (flgdData.Rows.Count <= D_POS_DATA_ROW)
            {
                bRtn = false;
            }
            return bRtn;
        }

        /// <summary>
        /// Stores the edit flag and switches grid editing on or off to match.
        /// </summary>
        public void CtrlEdit(bool p_bEnable)
        {
            m_bEnableEdit = p_bEnable;

            flgdData.AllowEditing = p_bEnable;
        }

        /// <summary>
        /// Hides the home indicators and disables the controls before homing. It shows "H0" and the
        /// indicators again only when MoveToHomeProc succeeds, and re-enables the controls in
        /// either case.
        /// </summary>
        public void MoveHomeProc()
        {
            ChangeCtrlStatus(false, m_nEnableAxisNum);
            for (int i = 0; i < m_nEnableAxisNum; ++i)
            {
                // Find searches child controls too; indexing [0] throws if no control with that
                // name exists.
                Control img = this.Controls.Find("imgHomeGreen" + (i + 1).ToString(), true)[0];

                img.Visible = false;
            }
            // Lets the hidden indicators repaint before the blocking home call.
            Application.DoEvents();
            if (m_pParent.MoveToHomeProc(m_nEnableAxisNum))
            {
                lblCompleteNo.Text = "H0";
                for (int i = 0; i < m_nEnableAxisNum; ++i)
                {
                    Control img = this.Controls.Find("imgHomeGreen" + (i + 1).ToString(), true)[0];

                    img.Visible = true;
                }
            }
            ChangeCtrlStatus(true, m_nEnableAxisNum);
        }

        /// <summary>
        /// Jogs or steps one axis, but does nothing if the move status cannot be read or any axis
        /// is moving.
        /// </summary>
        public void MoveProc(Common.JogDir p_Dir, int p_nAxisIdx)
        {
            bool bIsAxisMove = false;

            if (!m_pParent.IsAxisMove(m_nEnableAxisNum, out bIsAxisMove))
            {
                return;
            }

            if (bIsAxisMove)
            {
                return;
            }

            if (rdoJog.Checked)
            {
                int nVel = 0;
                // Speeds of 10 to 90 map to levels 1 to 9 by integer division, so 35 gives 3. Any
                // other value sends 0.
                if (10 <= (int)numVel.Value && (int)numVel.Value <= 90)
                {
                    nVel = (int)numVel.Value / 10;
                }

                m_pParent.JogMove(p_Dir, p_nAxisIdx, nVel);
            }
            else
            {
                long nPos = 0;

                if (m_pParent.ReadCurrentPos(p_nAxisIdx, out nPos))
                {
                    int nPulse = 0;

                    // The step is 1, 10 or 100 pulses depending on the radio button. With none
                    // checked it stays 0, and the axis is commanded to its current position.
                    if (rdoPulse1.Checked)
                    {
                        nPulse = 1;
                    }
                    else if (rdoPulse10.Checked)
                    {
                        nPulse = 10;
                    }
                    else if (rdoPulse100.Checked)
                    {
                        nPulse = 100;
                    }

                    if (p_Dir == Common.JogDir.Back)
                    {
                        nPulse *= -1;
                    }

                    nPos += nPulse;

                    Common.DeviceData pData = (Common.DeviceData)Common.g_AxisDataList[p_nAxisIdx];
                    // The target is clamped to [0, nDevMaxPulse]. Stepping Back by 10 from 5 gives
                    // -5, which is moved to 0.
                    if (nPos < 0)
                    {
                        nPos = 0;
                    }
                    else if (pData.nDevMaxPulse < nPos)
                    {
                        nPos = pData.nDevMaxPulse;
                    }

                    m_pParent.AbsMove(p_nAxisIdx, nPos);
                }
            }
        }

        /// <summary>
        /// Moves the checked axes to the position number shown in lblPosiNo, first lifting axis
        /// index 2 to its wait position if protection is on. It blocks until motion stops.
        /// </summary>
        public void PosNoMoveProc()
        {
            bool bIsAxisMove = false;

            if (!m_pParent.IsAxisMove(m_nEnableAxisNum, out bIsAxisMove))
            {
                return;
            }

            if (bIsAxisMove)
            {
                return;
            }

            ChangeCtrlStatus(false, m_nEnableAxisNum);

            // Protection applies only when at least three axes are enabled, so that axis index 2
            // exists.
            if (2 < m_nEnableAxisNum)
            {
                if (chkZProtect.Checked)
                {
                    //Z축 회피 동작
                    long nFindPos = 0;

                    if (m_pParent.ReadCurrentPos(2,out nFindPos))
                    {
                        // Axis 2 is moved only when it is above nZWaitPos, and the code polls
                        // every 10 ms until no enabled axis is moving.
                        if (Common.g_SystemInfo.nZWaitPos < nFindPos)
                        {
                            m_pParent.AbsMove(2, Common.g_SystemInfo.nZWaitPos);

                            do
                            {
                                if(!m_pParent.IsAxisMove(m_nEnableAxisNum,out bIsAxisMove))
                                {
                                    return;
                                }
                                Thread.Sleep(10);

                            } while (bIsAxisMove);
                        }
                    }
                }
            }

            int nAxis = 0;
            // Builds a bitmask in which chkMoveAxis1 is bit 0. Checking axes 1 and 3 gives 1 + 4 =
            // 5.
            for (int i = 0; i < m_nEnableAxisNum; ++i)
            {
                CheckBox chk = (CheckBox)this.Controls.Find("chkMoveAxis" + (i + 1).ToString(), true)[0];

                if (chk.Checked)
                {
                    nAxis += 1 << i;
                }
            }

            // With no axis checked, no move is sent and the controls are re-enabled.
            if (0 < nAxis)
            {
                int nPosNo = 0;
                // Text that fails to parse leaves position number 0.
                Int32.TryParse(lblPosiNo.Text, out nPosNo);
                m_pParent.MoveToPosNo(nAxis, nPosNo);

                do
                {
                    if(!m_pParent.IsAxisMove(m_nEnableAxisNum,out bIsAxisMove))
                    {
                        return;
                    }
                    // DoEvents keeps the form responsive while polling every 10 ms for motion to
                    // stop.
                    Application.DoEvents();
                    Thread.Sleep(10);
                } while (bIsAxisMove);
            }

            ChangeCtrlStatus(true, m_nEnableAxisNum);
        }
    }
}
