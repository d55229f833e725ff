/*
 * Runs the position table's grid: named cell styles show the selected cell and, in red bold,
 * edited cells, while key filters, validation and change handlers turn typed text into pulse, mm,
 * direction or comment values in m_arrPosInfo. A typed value passes through KeyPressEdit, then
 * ValidateEdit (range checks, normalising, copying over the selected rows), then CellChanged
 * (writing into the arrays at m_nStartIdx + row − D_POS_DATA_ROW). BeforeRowColChange,
 * CellChanged, RowColChange and SelChange do nothing while PosDataSwap is set. Key, mouse and
 * context-menu handlers pass row work to AddRow, InsertRow, DeleteRow and PosDataPaste. A speed
 * dialog handler and a teaching timer update global settings and the parent's online controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace SELNEFEN
{
	/// <summary>
	/// PDTコマンド表示・編集画面のクラスです。
	/// </summary>
	public partial class FrmPosition : System.Windows.Forms.Form
	{
        #region ボタン関係 ============================================================
        /// <summary>
        /// 速度設定ボタンクリック時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void btnMoveTestSpeed_Click(object sender, EventArgs e)
		{
			// The dialog opens with ZReadPos set to false, and its velocity, acceleration and
			// ready-position boxes are read back only when it closes with OK.
			FrmJogSetting jogSetting = new FrmJogSetting();
			jogSetting.ZReadPos = false;
			if (jogSetting.ShowDialog() == DialogResult.OK)
			{
				int nVel = 0;
				int nAcc = 0;
				// A box that fails to parse leaves its value at 0, and that 0 is sent to the
				// parent as it is.
				int.TryParse(jogSetting.txtVel.Text, out nVel);
				int.TryParse(jogSetting.txtAcc.Text, out nAcc);
				// The global settings change only if the parent accepts the pair; on a false
				// return the dialog values are dropped and UpdateSpeedSetting is not called.
				if (m_pParent.WriteMoveVelAcc(nVel, nAcc))
				{
					Common.g_SystemInfo.nMoveVel = nVel;
					Common.g_SystemInfo.nMoveAcc = nAcc;
					if (Common.g_SystemInfo.nDispMmUnit == 1)
					{
						double dValue = 0;
						double.TryParse(jogSetting.txtReadyPos.Text, out dValue);
						// In mm display mode the Z wait position is typed in mm and converted to
						// pulses with the third entry of g_AxisDataList (index 2).
						Common.g_SystemInfo.nZWaitPos = Common.GetMmToPulse((Common.DeviceData)(Common.g_AxisDataList[2]), dValue);
					}
					else
					{
						// In pulse mode the text is parsed straight into nZWaitPos, so a failed
						// parse sets it to 0.
						long.TryParse(jogSetting.txtReadyPos.Text, out Common.g_SystemInfo.nZWaitPos);
					}
					this.UpdateSpeedSetting();
				}
			}
		}
        #endregion ====================================================================

        #region データグリッド関係 =====================================================
        /// <summary>
        /// PDTデータ編集中のセルの移動を行う時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void flgdData_BeforeRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			if (!this.PosDataSwap)
			{
				// 前回選択、入力されたセルの色を戻す　
				if (((FrmPosition.D_POS_DATA_ROW <= e.OldRange.r1) && (e.OldRange.r1 <= this.m_nPositionNum + 1)) && ((1 <= e.OldRange.c1) && (e.OldRange.c1 <= 5)))
				{
					// Only data rows (D_POS_DATA_ROW to m_nPositionNum + 1) in columns 1–5 are
					// restyled, and the check looks at r1 only; the rows are put in ascending
					// order because r1 can exceed r2 after an upward drag, and only column c1 of
					// the old range is restored.
					int nPosWk1 = e.OldRange.r1;
					int nPosWk2 = e.OldRange.r2;
					if (nPosWk1 > nPosWk2)
					{
						int nPosWk3 = nPosWk1;
						nPosWk1 = nPosWk2;
						nPosWk2 = nPosWk3;
					}
					for (int i = nPosWk1; i <= nPosWk2; i++)
					{
						C1.Win.C1FlexGrid.CellStyle objStyle = this.flgdData.GetCellStyle(i, e.OldRange.c1);
						if (objStyle == null)
						{
							continue;
						}
						// A red foreground marks a cell changed since loading (set in
						// CellChanged), so the red variant of the normal style is chosen to keep
						// that mark.
						if (objStyle.ForeColor == Color.Red)
						{
							if (e.OldRange.c1 == 5)
							{
								this.flgdData.SetCellStyle(i, e.OldRange.c1, this.flgdData.Styles["NormalCommentRedCell"]);
							}
							else if (((e.OldRange.c1 - 1) % 2) == 0)
							{
								// Odd axis columns get the white style and even ones the yellow
								// band: for column 3, (3 − 1) % 2 = 0 gives NormalCell; for column
								// 2, (2 − 1) % 2 = 1 gives NormalColorCell.
								this.flgdData.SetCellStyle(i, e.OldRange.c1, this.flgdData.Styles["NormalRedCell"]);
							}
							else
							{
								this.flgdData.SetCellStyle(i, e.OldRange.c1, this.flgdData.Styles["NormalRedColorCell"]);
							}
						}
						else
						{
							if (e.OldRange.c1 == 5)
							{
								this.flgdData.SetCellStyle(i, e.OldRange.c1, this.flgdData.Styles["NormalCommentCell"]);
							}
							else if (((e.OldRange.c1 - 1) % 2) == 0)
							{
								this.flgdData.SetCellStyle(i, e.OldRange.c1, this.flgdData.Styles["NormalCell"]);
							}
							else
							{
								this.flgdData.SetCellStyle(i, e.OldRange.c1, this.flgdData.Styles["NormalColorCell"]);
							}
						}
					}
				}
				// 現在選択、入力されたセルの色を指定
				if (((FrmPosition.D_POS_DATA_ROW <= e.NewRange.r1) && (e.NewRange.r1 <= this.m_nPositionNum + 1)) && ((1 <= e.NewRange.c1) && (e.NewRange.c1 <= 5)))
				{
					// Only the top-left cell of the new range gets a Select style; the other
					// selected cells keep their normal look.
					C1.Win.C1FlexGrid.CellStyle objStyle = this.flgdData.GetCellStyle(e.NewRange.r1, e.NewRange.c1);
					if (objStyle == null)
					{
						return;
					}
					if (objStyle.ForeColor == Color.Red)
					{
						if (e.NewRange.c1 == 5)
						{
							this.flgdData.SetCellStyle(e.NewRange.r1, e.NewRange.c1, this.flgdData.Styles["SelectCommentRedCell"]);
						}
						else
						{
							this.flgdData.SetCellStyle(e.NewRange.r1, e.NewRange.c1, this.flgdData.Styles["SelectRedCell"]);
						}
					}
					else
					{
						if (e.NewRange.c1 == 5)
						{
							this.flgdData.SetCellStyle(e.NewRange.r1, e.NewRange.c1, this.flgdData.Styles["SelectCommentCell"]);
						}
						else
						{
							this.flgdData.SetCellStyle(e.NewRange.r1, e.NewRange.c1, this.flgdData.Styles["SelectCell"]);
						}
					}
				}
			}
		}

        /// <summary>
        /// PDTデータ編集中にデータが変更された時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void flgdData_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if (!this.PosDataSwap)
			{
				// Any change in a data cell marks the table as edited through DataEdit and swaps
				// the cell to the red counterpart of its current style.
				if (((FrmPosition.D_POS_DATA_ROW <= e.Row) && (e.Row <= this.m_nPositionNum + 1)) && ((1 <= e.Col) && (e.Col <= 5)))
				{
					this.DataEdit = true;
					C1.Win.C1FlexGrid.CellStyle objStyle = this.flgdData.GetCellStyle(e.Row, e.Col);
					if (objStyle == null)
					{
						// A cell with no style returns here, before its value is copied into the
						// position arrays.
						return;
					}
					// Styles that are already red match no case and stay as they are.
					switch (objStyle.Name)
					{
						case "SelectCell":
							this.flgdData.SetCellStyle(e.Row, e.Col, this.flgdData.Styles["SelectRedCell"]);
							break;
						case "NormalCell":
							this.flgdData.SetCellStyle(e.Row, e.Col, this.flgdData.Styles["NormalRedCell"]);
							break;
						case "NormalColorCell":
							this.flgdData.SetCellStyle(e.Row, e.Col, this.flgdData.Styles["NormalRedColorCell"]);
							break;
						case "SelectCommentCell":
							this.flgdData.SetCellStyle(e.Row, e.Col, this.flgdData.Styles["SelectCommentRedCell"]);
							break;
						case "NormalCommentCell":
							this.flgdData.SetCellStyle(e.Row, e.Col, this.flgdData.Styles["NormalCommentRedCell"]);
							break;
					}
					Common.PositionData[] arrPosData;
					switch (e.Col)
					{
						case (int)Common.PosColumn.Axis1:
						case (int)Common.PosColumn.Axis2:
						case (int)Common.PosColumn.Axis3:
						case (int)Common.PosColumn.Axis4:
							// posData
							arrPosData = (Common.PositionData[])(m_arrPosInfo.arrPosData[e.Col - 1]);
							if (Common.g_SystemInfo.nDispMmUnit == 1)
							{
								// In mm mode the millimetre value is the source: it is parsed,
								// made non-negative, and the pulse count is derived from it; text
								// that fails to parse, such as "N", gives 0.
								double.TryParse(this.flgdData[e.Row, e.Col].ToString(), out arrPosData[this.m_nStartIdx + e.Row - D_POS_DATA_ROW].dPosition);
								arrPosData[this.m_nStartIdx + e.Row - D_POS_DATA_ROW].dPosition = Math.Abs(arrPosData[this.m_nStartIdx + e.Row - D_POS_DATA_ROW].dPosition);
								arrPosData[this.m_nStartIdx + e.Row - D_POS_DATA_ROW].nPulse = Common.GetMmToPulse((Common.DeviceData)Common.g_AxisDataList[e.Col - 1], arrPosData[this.m_nStartIdx + e.Row - D_POS_DATA_ROW].dPosition);
							}
							else
							{
								// In pulse mode the pulse count is the source and the mm value is
								// derived from it, again as a non-negative magnitude.
								long.TryParse(this.flgdData[e.Row, e.Col].ToString(), out arrPosData[this.m_nStartIdx + e.Row - D_POS_DATA_ROW].nPulse);
								arrPosData[this.m_nStartIdx + e.Row - D_POS_DATA_ROW].nPulse = Math.Abs(arrPosData[this.m_nStartIdx + e.Row - D_POS_DATA_ROW].nPulse);
								arrPosData[this.m_nStartIdx + e.Row - D_POS_DATA_ROW].dPosition = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[e.Col - 1], arrPosData[this.m_nStartIdx + e.Row - D_POS_DATA_ROW].nPulse);
							}
							// The sign is stored as a direction code rather than in the magnitude:
							// '+' gives 2, '-' gives 3, "N" gives 0, and anything else gives 1.
							// For example, "-250" in pulse mode stores nPulse 250 and nWay 3.
							if (this.flgdData[e.Row, e.Col].ToString().IndexOf('+') >= 0)
							{
								arrPosData[this.m_nStartIdx + e.Row - D_POS_DATA_ROW].nWay = 2;
							}
							else if (this.flgdData[e.Row, e.Col].ToString().IndexOf('-') >= 0)
							{
								arrPosData[this.m_nStartIdx + e.Row - D_POS_DATA_ROW].nWay = 3;
							}
							else if (this.flgdData[e.Row, e.Col].ToString() == "N")
							{
								arrPosData[this.m_nStartIdx + e.Row - D_POS_DATA_ROW].nWay = 0;
							}
							else
							{
								arrPosData[this.m_nStartIdx + e.Row - D_POS_DATA_ROW].nWay = 1;
							}
							break;
						// Comment text goes unchanged into strComment at the same index as the
						// axis data.
						case (int)Common.PosColumn.Comment:
							// 備考
							m_arrPosInfo.strComment[this.m_nStartIdx + e.Row - D_POS_DATA_ROW] = this.flgdData[e.Row, e.Col].ToString();
							break;
					}
				}
			}
		}

        /// <summary>
        /// PDTデータ編集時のセル入力モードの切り替え処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void flgdData_EnterCell(object sender, EventArgs e)
		{
			if (((FrmPosition.D_POS_DATA_ROW <= this.flgdData.Row) && (this.flgdData.Row <= this.m_nPositionNum + 1)) &&
				((1 <= this.flgdData.Col) && (this.flgdData.Col <= 5)))
			{
				// The IME is switched on for the free-text comment column and off for the numeric
				// axis columns.
				if (this.flgdData.Col == 5)
				{
					this.flgdData.ImeMode = ImeMode.On;
				}
				else
				{
					this.flgdData.ImeMode = ImeMode.Off;
				}
			}
		}

        /// <summary>
        /// PDTデータ編集時のキー押下時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void flgdData_KeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
		{
			int nKey = (int)e.KeyChar;
			// Every key is rejected by default and then let through by column: axis columns take
			// digits (codes 48–57), N or n, + and -, and '.' only in mm mode; the comment column
			// takes any key.
			e.Handled = true;
			switch (e.Col)
			{
				case (int)Common.PosColumn.Axis1:
				case (int)Common.PosColumn.Axis2:
				case (int)Common.PosColumn.Axis3:
				case (int)Common.PosColumn.Axis4:
                    if ((nKey >= 48) && (nKey <= 57))
					{
						e.Handled = false;
					}
					if (Common.g_SystemInfo.nDispMmUnit == 1)
					{
						if (nKey == '.')
						{
							e.Handled = false;
						}
					}
					if ((nKey == 'N') || (e.KeyChar == 'n'))
					{
						e.Handled = false;
					}
					if ((e.KeyChar == '+') || (e.KeyChar == '-'))
					{
						e.Handled = false;
					}
					break;
				case (int)Common.PosColumn.Comment:
					e.Handled = false;
					break;
			}
			// Backspace (code 8) is let through in every column, including columns not listed
			// above, where every other key stays blocked.
			if (8 == nKey)
			{
				// backspace
				e.Handled = false;
			}
		}

        /// <summary>
        /// PDTデータ編集開始時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void flgdData_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// The parent's menus and toolbars stay disabled while a cell is being edited. They are
			// turned back on when the editor closes, whether the value was accepted or cancelled.
			this.m_pParent.ctrlMainMenu.Enabled = false;
			this.m_pParent.ctrlMainToolBar.Enabled = false;
			this.m_pParent.ctrlSubToolBar.Enabled = false;
		}

        /// <summary>
        /// PDTデータ編集モード終了時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void flgdData_LeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			this.m_pParent.ctrlMainMenu.Enabled = true;
			this.m_pParent.ctrlMainToolBar.Enabled = true;
			this.m_pParent.ctrlSubToolBar.Enabled = true;
		}

        /// <summary>
        /// PDTデータ編集終了時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void flgdData_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
		{
			// Both an integer and a floating-point parse of the raw editor text are done up front;
			// each axis branch uses the one that fits the display unit.
			string strWk = this.flgdData.Editor.Text;
			int nVal = 0;
			double dVal = 0;
			bool bRet = true;
			bool bParse = int.TryParse(strWk, out nVal);
			bool bFParse = double.TryParse(strWk, out dVal);
			switch (e.Col)
			{
				case (int)Common.PosColumn.Axis1:
				case (int)Common.PosColumn.Axis2:
				case (int)Common.PosColumn.Axis3:
				case (int)Common.PosColumn.Axis4:
					// A lowercase n becomes "N", which marks an axis with no movement and skips
					// every numeric check below.
					if (this.flgdData.Editor.Text == "n")
					{
						this.flgdData.Editor.Text = "N";
					}
					if (this.flgdData.Editor.Text != "N")
					{
                        Common.DeviceData objAxisData;
                        double dUseDist;
                        long nPulse, nMaxPulse;
                        if (Common.g_SystemInfo.nDispMmUnit == 1)
						{
							// In mm mode the text must be 1–8 characters long. A failed check only
							// clears bRet, so the later steps still run, but the edit is cancelled
							// at the end.
							if ((this.flgdData.Editor.Text.Length < 1) || (this.flgdData.Editor.Text.Length > 8))
							{
								bRet = false;
							}
							objAxisData = ((Common.DeviceData)Common.g_AxisDataList[e.Col - 1]);
							// The typed mm value goes through GetMmToUseMm with the axis lead and
							// PPR, then is converted to pulses, and that pulse count is checked
							// against ±nDevMaxPulse.
							dUseDist = Common.GetMmToUseMm(objAxisData.nDevLead, objAxisData.nDevPPR, dVal);
							nPulse = Common.GetMmToPulse((Common.DeviceData)Common.g_AxisDataList[e.Col - 1], dUseDist);
							nMaxPulse = ((Common.DeviceData)(Common.g_AxisDataList[e.Col - 1])).nDevMaxPulse;
							if ((strWk != "N") && !bFParse)
							{
								bRet = false;
							}
							else if ((nPulse < (nMaxPulse * -1)) || (nMaxPulse < nPulse))
							{
								bRet = false;
							}
							else
							{
								double dTemp = Common.GetPulseToMm((Common.DeviceData)Common.g_AxisDataList[e.Col - 1], nPulse);
								string strSign = "";
								if (strWk.IndexOf("+") == 0) strSign = "+";
								// An accepted value is rewritten as the mm value recomputed from
								// that pulse count, with three decimals; a leading '+' is put back
								// because the number's own formatting drops it.
								this.flgdData.Editor.Text = strSign + dTemp.ToString("f3");
							}
						}
						else
						{
							// Pulse mode needs 1–7 characters and an integer within ±nDevMaxPulse.
							// A failed parse leaves nVal at 0, which passes the range check, but
							// bRet is already false by then.
							if ((this.flgdData.Editor.Text.Length < 1) || (this.flgdData.Editor.Text.Length > 7))
							{
								bRet = false;
							}
							if ((strWk != "N") && (!bParse))
							{
								bRet = false;
							}
							nMaxPulse = ((Common.DeviceData)Common.g_AxisDataList[e.Col - 1]).nDevMaxPulse;
							if ((nVal < (nMaxPulse * -1)) || (nMaxPulse < nVal))
							{
								bRet = false;
							}
						}
                    }
					break;
				case (int)Common.PosColumn.Comment:
					// The loop lengthens the prefix until it passes 40 Shift_JIS bytes, then keeps
					// one character fewer. For example, 25 full-width characters at 2 bytes each
					// make 50 bytes; the 21-character prefix is 42 bytes, so i stops at 21 and 20
					// characters (40 bytes) remain.
					if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(this.flgdData.Editor.Text) > 40)
					{
						// DB-MCへのレジューム情報書き込みエリアが半角40文字なので、40バイト以内に切る
						int i = 0;
						do
						{
							i++;
						}
						while (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(this.flgdData.Editor.Text.Substring(0, i)) <= 40);
						this.flgdData.Editor.Text = this.flgdData.Editor.Text.Substring(0, i - 1);
					}
					break;
			}
			if (!bRet)
			{
				// On rejection the editor text is reset to the cell's current value and the edit
				// is cancelled.
				this.flgdData.Editor.Text = this.flgdData[e.Row, e.Col].ToString();
				e.Cancel = true;
			}
			else
			{
				// On acceptance the value is written to every row between the edited row and
				// RowSel in this column, so one entry fills a multi-row selection; the rows are
				// ordered first because RowSel may lie above Row.
				int nPosWk1 = e.Row;
				int nPosWk2 = this.flgdData.RowSel;
				if (nPosWk1 > nPosWk2)
				{
					int nPosWk3 = nPosWk1;
					nPosWk1 = nPosWk2;
					nPosWk2 = nPosWk3;
				}
				C1.Win.C1FlexGrid.CellRange objRange = this.flgdData.GetCellRange(nPosWk1, e.Col, nPosWk2, e.Col);
				// The range is cleared before the text is assigned, so each cell's content changes
				// even when it already held the same text.
				objRange.Data = "";
				objRange.Data = this.flgdData.Editor.Text;
				this.m_pParent.ctrlMainMenu.Enabled = true;
				this.m_pParent.ctrlMainToolBar.Enabled = true;
				this.m_pParent.ctrlSubToolBar.Enabled = true;
			}
		}

        /// <summary>
        /// PDTデータ表示画面内にフォーカスが来た時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void flgdData_Enter(object sender, EventArgs e)
		{
			// The parent's edit buttons turn on only when rdoInput is checked, and leaving the
			// grid always turns them off.
			if (rdoInput.Checked)
			{
				this.m_pParent.PosEditButton = true;
			}
		}

        /// <summary>
        /// PDTデータ表示画面内にフォーカスから離れた時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void flgdData_Leave(object sender, EventArgs e)
		{
			this.m_pParent.PosEditButton = false;
		}

        /// <summary>
        /// PDTデータ表示用グリッド上でキー押下時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void flgdData_KeyDown(object sender, KeyEventArgs e)
		{
			// In edit mode, pressing Down on the last grid row appends a row through AddRow, so
			// arrowing past the end grows the table.
			if (e.KeyCode == Keys.Down)
			{
				if (this.m_bEnableEdit)
				{
					if (this.flgdData.Row == this.flgdData.Rows.Count - 1)
					{
						this.AddRow();
					}
				}
			}
		}

        /// <summary>
        /// PDTデータ編集用グリッド上でキー押下時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void flgdData_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
		{
			// Return in the comment column (5) of the last row also appends a row, so entry can go
			// on line after line.
			if (e.KeyCode == Keys.Return)
			{
				if (this.m_bEnableEdit)
				{
					if (this.flgdData.Row == this.flgdData.Rows.Count - 1 && this.flgdData.Col == 5)
					{
						AddRow();
					}
				}
			}
		}

        /// <summary>
        /// PDTデータ表示用Grid上で右クリックした場合の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void flgdData_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (this.m_bEnableEdit)
				{
					// A selection from Axis1 to Comment, dragged either way, counts as whole rows
					// and turns on all four menu items.
					if (((this.flgdData.Col == (int)Common.PosColumn.Axis1) && (this.flgdData.ColSel == (int)Common.PosColumn.Comment)) ||
						((this.flgdData.Col == (int)Common.PosColumn.Comment) && (this.flgdData.ColSel == (int)Common.PosColumn.Axis1)))
					{
						// コンテキストメニューOK
						for (int i = 0; i < 4; i++)
						{
							ctxPosEditMenu.Items[i].Enabled = true;
						}
						// The fourth item is turned off when the grid has a single data row or
						// when the selection covers Rows.Count − 1 rows.
						if ((this.flgdData.Rows.Count == FrmPosition.D_POS_DATA_ROW + 1) ||
							((this.flgdData.RowSel - this.flgdData.Row + 1) == (this.flgdData.Rows.Count - 1)))
						{
							ctxPosEditMenu.Items[3].Enabled = false;
						}
						this.flgdData.ContextMenuStrip = this.ctxPosEditMenu;
					}
					else if (this.flgdData.Col == this.flgdData.ColSel)
					{
						// A selection within one column turns on only the first three items.
						ctxPosEditMenu.Items[0].Enabled = true;
						ctxPosEditMenu.Items[1].Enabled = true;
						ctxPosEditMenu.Items[2].Enabled = true;
						ctxPosEditMenu.Items[3].Enabled = false;
						this.flgdData.ContextMenuStrip = this.ctxPosEditMenu;
					}
					else
					{
						// Any other multi-column selection, or a grid not in edit mode, gets no
						// context menu.
						this.flgdData.ContextMenuStrip = null;
					}
				}
				else
				{
					this.flgdData.ContextMenuStrip = null;
				}
			}
		}

        /// <summary>
        /// PDTデータ表示用グリッドのカレントが移動した時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void flgdData_RowColChange(object sender, EventArgs e)
		{
			if (!this.PosDataSwap)
			{
				// strWk stays empty for columns outside the switch, which clears the status bar
				// but leaves the unit labels unchanged; the position number always comes from
				// column 0 of the current row.
				string strWk = "";
				// 選択行のPDTNo表示
				this.lblPosiNo.Text = this.flgdData.GetData(this.flgdData.Row, 0).ToString();
				// 移動先／送り量の下にメッセージ表示
				switch (this.flgdData.Col)
				{
					case (int)Common.PosColumn.Axis1:
					case (int)Common.PosColumn.Axis2:
					case (int)Common.PosColumn.Axis3:
					case (int)Common.PosColumn.Axis4:
						// Axis columns show the allowed range in the status bar: 0.000 to
						// nDevMaxStroke in mm mode, or 0 to nDevMaxPulse in pulse mode, placed
						// between resource strings 50–53.
						Common.DeviceData objDevInfo = (Common.DeviceData)(Common.g_AxisDataList[this.flgdData.Col - 1]);
						if (Common.g_SystemInfo.nDispMmUnit == 1)
						{
							strWk = Common.GetResourceStr(50) + "0.000" + Common.GetResourceStr(51) + objDevInfo.nDevMaxStroke.ToString("f3") + Common.GetResourceStr(52);
						}
						else
						{
							strWk = Common.GetResourceStr(50) + "0" + Common.GetResourceStr(51) + objDevInfo.nDevMaxPulse.ToString() + Common.GetResourceStr(53);
						}
						// The conversion labels are worked out from one mm and one pulse, and each
						// is prefixed with the column number, which equals the axis number.
						long nPulsePerMm = Common.GetMmToPulse(objDevInfo, 1);
						double dMmPerPulse = Common.GetPulseToMm(objDevInfo, 1);
						this.m_pParent.lblPulsePerMm.Text = "<" + (this.flgdData.Col - 1 + 1).ToString() + ">1mm = " + nPulsePerMm.ToString() + Common.GetResourceStr(6);
						this.m_pParent.lblMmPerPulse.Text = ("<" + (this.flgdData.Col - 1 + 1).ToString() + ">1" + Common.GetResourceStr(6) + " = " + dMmPerPulse.ToString("F3") + "mm");
						break;
					case (int)Common.PosColumn.Comment:
						// The comment column shows resource string 58 and clears both conversion
						// labels.
						strWk = Common.GetResourceStr(58);
						this.m_pParent.lblPulsePerMm.Text = "";
						this.m_pParent.lblMmPerPulse.Text = "";
						break;
				}
				this.m_pParent.lblStatus.Text = strWk;
			}
		}

        /// <summary>
        /// PDTデータ表示用グリッドの選択範囲が変わった時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void flgdData_SelChange(object sender, EventArgs e)
		{
			if (!this.PosDataSwap)
			{
				// Grid rows become 1-based position numbers: row D_POS_DATA_ROW is 1, the next row
				// is 2, and so on, and the pair is then ordered so that start ≤ end.
				int nPosWk1 = this.flgdData.Row - FrmPosition.D_POS_DATA_ROW + 1;
				int nPosWk2 = this.flgdData.RowSel - FrmPosition.D_POS_DATA_ROW + 1;
				if (nPosWk2 < nPosWk1)
				{
					int nPosWk3 = nPosWk2;
					nPosWk2 = nPosWk1;
					nPosWk1 = nPosWk3;
				}
				// In continuous mode start and end follow the selected span; otherwise both take
				// the lower number of the selection.
				if (rdoMoveWay_Continue.Checked)
				{
					lblStartPosiNo.Text = nPosWk1.ToString();
					lblEndPosiNo.Text = nPosWk2.ToString();
					updownStartPosiNo.Value = nPosWk1;
					updownEndPosiNo.Value = nPosWk2;
				}
				else
				{
					lblStartPosiNo.Text = nPosWk1.ToString();
					lblEndPosiNo.Text = nPosWk1.ToString();
					updownStartPosiNo.Value = nPosWk1;
					updownEndPosiNo.Value = nPosWk1;
				}
			}
        }
        #endregion ====================================================================

        #region コンテキストメニュー関係 ===============================================
        /// <summary>
        /// PDTデータをコピー(データのコピー)する時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        public void mnuCopy_Click(object sender, EventArgs e)
		{
            // The clipboard is cleared first, so copying an empty selection leaves it empty;
            // SetText is called only with non-empty text, which it requires.
            Clipboard.Clear();

			if (this.flgdData.Clip.Length > 0)
			{
				Clipboard.SetText(this.flgdData.Clip);
			}
		}

        /// <summary>
        /// PDTデータをペースト(貼り付け)する時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        public void mnuPaste_Click(object sender, EventArgs e)
		{
			// Pasting needs edit mode, while insert and delete below check no edit flag here.
			if (this.m_bEnableEdit)
			{
				this.PosDataPaste();
			}
		}

        /// <summary>
        /// PDTデータを挿入(行挿入)する時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        public void mnuInsert_Click(object sender, EventArgs e)
		{
			this.InsertRow();
		}

        /// <summary>
        /// PDTデータを削除(行削除)する時の処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        public void mnuDelete_Click(object sender, EventArgs e)
		{
			this.DeleteRow();
		}
        #endregion ====================================================================

        #region タイマ関係 =============================================================
        /// <summary>
        /// 教示有効タイマ処理を行います。
        /// </summary>
        /// <param name="sender">コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void timerTeaching_Tick(object sender, EventArgs e)
		{
			// 子MDIコントロールの表示状態に合わせて有効状態の制御
			if (this.m_pParent.ActiveMdiChild != null)
			{
				// While this form is the active MDI child in teaching mode, the online button and
				// settings menu are turned off; any other active child turns them back on, and
				// with no active child the last state stays.
				if ((this.m_pParent.ActiveMdiChild.Name == this.Name) && (this.rdoTeaching.Checked == true))
				{
					// オンライン禁止
					m_pParent.btnOnline.Enabled = false;
					m_pParent.mnuSetting.Enabled = false;
				}
				else
				{
					// オンライン許可
					m_pParent.btnOnline.Enabled = true;
					m_pParent.mnuSetting.Enabled = true;
				}
			}
        }
        #endregion ====================================================================

        #region 画面初期化 =============================================================
        /// <summary>
        /// PDTデータ表示用のCellStyleを作成します。
        /// </summary>
        public void CreateCellStyle()
		{
			// Ten named styles are registered: Select and Normal, each with a red edited variant,
			// a yellow-band Color variant for normal axis cells, and comment versions. The grid
			// handlers look these up by exact name.
			C1.Win.C1FlexGrid.CellStyle objSelectCell = this.flgdData.Styles.Add("SelectCell");
			C1.Win.C1FlexGrid.CellStyle objSelectRedCell = this.flgdData.Styles.Add("SelectRedCell");
			C1.Win.C1FlexGrid.CellStyle objNormalCell = this.flgdData.Styles.Add("NormalCell");
			C1.Win.C1FlexGrid.CellStyle objNormalColorCell = this.flgdData.Styles.Add("NormalColorCell");
			C1.Win.C1FlexGrid.CellStyle objNormalRedCell = this.flgdData.Styles.Add("NormalRedCell");
			C1.Win.C1FlexGrid.CellStyle objNormalRedColorCell = this.flgdData.Styles.Add("NormalRedColorCell");

			C1.Win.C1FlexGrid.CellStyle objSelectCommentCell = this.flgdData.Styles.Add("SelectCommentCell");
			C1.Win.C1FlexGrid.CellStyle objSelectCommentRedCell = this.flgdData.Styles.Add("SelectCommentRedCell");
			C1.Win.C1FlexGrid.CellStyle objNormalCommentCell = this.flgdData.Styles.Add("NormalCommentCell");
			C1.Win.C1FlexGrid.CellStyle objNormalCommentRedCell = this.flgdData.Styles.Add("NormalCommentRedCell");

			// Selected cells use PaleTurquoise, normal cells white, and the Color variants
			// LightGoldenrodYellow.
			objSelectCommentCell.BackColor = objSelectCommentRedCell.BackColor = objSelectCell.BackColor = objSelectRedCell.BackColor = Color.PaleTurquoise;
			objNormalCommentCell.BackColor = objNormalCommentRedCell.BackColor = objNormalCell.BackColor = objNormalRedCell.BackColor = Color.White;
			objNormalColorCell.BackColor = objNormalRedColorCell.BackColor = Color.LightGoldenrodYellow;

			// The red variants also get a bold font, so edited cells differ from unedited ones in
			// both colour and weight.
			objNormalCommentRedCell.ForeColor = objSelectCommentRedCell.ForeColor = objSelectRedCell.ForeColor = objNormalRedCell.ForeColor = objNormalRedColorCell.ForeColor = Color.Red;
			objNormalCommentCell.ForeColor = objSelectCommentCell.ForeColor = objSelectCell.ForeColor = objNormalCell.ForeColor = objNormalColorCell.ForeColor = Color.Black;

			objNormalCommentRedCell.Font = objSelectCommentRedCell.Font = objSelectRedCell.Font = objNormalRedCell.Font = objNormalRedColorCell.Font = new Font(this.flgdData.Font, FontStyle.Bold);
			objNormalCommentCell.Font = objSelectCommentCell.Font = objSelectCell.Font = objNormalCell.Font = objNormalColorCell.Font = new Font(this.flgdData.Font, FontStyle.Regular);

			// Axis cells are centred; comment cells are aligned to the left.
			objSelectCell.TextAlign = objSelectRedCell.TextAlign = objNormalCell.TextAlign = objNormalColorCell.TextAlign = objNormalRedCell.TextAlign = objNormalRedColorCell.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			objSelectCommentCell.TextAlign = objSelectCommentRedCell.TextAlign = objNormalCommentCell.TextAlign = objNormalCommentRedCell.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
		}
        #endregion ====================================================================
    }
}
