/*
 * Covers offline position data. Xad builds a .xad text in the layout the program saves, so tests
 * compare saved files with it exactly; Pmt writes a two-axis parameter file for the paths that
 * read models from one. NewTable walks the new-table dialogs with default models, and Grid waits
 * for the position window and returns its data grid. Row reads columns 0 to 5 as strings, and
 * Select moves the selection as a mouse drag does. Tests open, drop, edit, check, save and close
 * tables; some stop App and then read SELNEFEN.ini to see which models and settings were kept.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace SELNEFEN.Tests
{
	/// <summary>Offline position data: new, open, edit, check, save, close, model change, windows.</summary>
	public class PositionFileTests
	{
		// the models of the shipped SELNEFEN.ini (max pulses 20000, 40000, 10000, 5000) and others
		private const string D_INI_MODELS = "\"XA- 20L-050_\",\"XA- 20L-100_\",\"XA- 28L-050_\",\"XA- 28H-050_\"";
		/// <summary>
		/// These models differ from the ini's, so loading a file that carries them asks, through
		/// FrmAxisSettingSel, which models to use.
		/// </summary>
		private const string D_FILE_MODELS = "\"XA- 35L-050_\",\"XA- 35H-100_\",\"XA- 20H-050_\",\"XA- 28L-100_\"";

		/// <summary>A .xad as the program writes it; each row "way,pulse" ×4 then the comment.</summary>
		private static string Xad(string p_strModels, params string[] p_arrRows)
		{
			// Header lines: kind, mode, the four model names, then a NEW row.
			StringBuilder sb = new StringBuilder("\"XA-DT\"\r\n\"PRG MODE\"\r\n" + p_strModels + "\r\n\"NEW\",\"NEW\",\"NEW\",\"NEW\"\r\n");
			for (int i = 0; i < p_arrRows.Length; i++)
			{
				// Nine comma-separated fields: a way and a pulse for each of four axes, then the
				// comment, so a comment given here cannot hold a comma. The tests show how a way
				// is displayed: "2,100,3,200,0,0,1,300" shows as +100, -200, N, 300.
				string[] arr = p_arrRows[i].Split(',');
				// Each row starts with its position number, counting from 1.
				sb.Append(i + 1);
				for (int a = 0; a < 4; a++)
				{
					// Each axis writes six quoted fields, space-padded: 30, 10, the way, the pulse
					// and two zeros.
					sb.Append(",\" 30\",\" 10\",\" " + arr[2 * a] + "\",\" " + arr[2 * a + 1] + "\",\" 0\",\" 0\"");
				}
				// Three zeros, then the comment quoted without padding.
				sb.Append(",\" 0\",\" 0\",\" 0\",\"" + arr[8] + "\"\r\n");
			}
			return sb.ToString();
		}

		/// <summary>A parameter file for two axes, XA- 35L-050 and XA- 20H-100.</summary>
		private static string Pmt()
		{
			Func<int, string> zero = n => string.Concat(Enumerable.Repeat("0,0,0,0\r\n", n));
			// The model row " 35L050"," 20H100",0,0 gives axis 1 XA- 35L-050 and axis 2 XA-
			// 20H-100; the zero axes leave the third column hidden.
			return App.WriteFile("two.pmt", "\"XA-DT\",\"PRM\"\r\n5\r\n\"HOME\",6,4\r\n" + zero(6) + "\"AXIS\",7,4\r\n8000,13334,0,0\r\n5,6,0,0\r\n800,800,0,0\r\n" + zero(3)
				+ "\" 35L050\",\" 20H100\",0,0\r\n\"PG\",2,4\r\n" + zero(2) + "\"ETC\",9,4\r\n" + zero(9) + "\"SPECIAL\",10,4\r\n" + zero(1) + "3,0,0,0\r\n" + zero(8));
		}

		private static C1FlexGrid Grid()
		{
			// Waiting for FrmPosition means every caller also waits for the window to open.
			return (C1FlexGrid)App.Field(App.Wait<FrmPosition>(), "flgdData");
		}

		/// <summary>Selects cells of the grid as the mouse does.</summary>
		private static void Select(C1FlexGrid p_grid, int p_nRow, int p_nCol, int p_nRowSel, int p_nColSel)
		{
			App.Ui(() =>
			{
				// Focus first, as a click would give it, before MoveTo sets the anchor and the
				// selected corner.
				p_grid.Focus();
				App.Call(p_grid, "MoveTo", p_nRow, p_nCol, p_nRowSel, p_nColSel);
			});
		}

		private static string[] Row(C1FlexGrid p_grid, int p_nRow)
		{
			// Null cells become "", so empty comments compare as "".
			return App.Ui(() => Enumerable.Range(0, 6).Select(c => (p_grid[p_nRow, c] ?? "").ToString()).ToArray());
		}

		private static string Ini()
		{
			return File.ReadAllText(Path.Combine(App.Dir, "SELNEFEN.ini"));
		}

		/// <summary>File > New > Position data through the range dialog and the model list, taking the default models.</summary>
		private static C1FlexGrid NewTable(int p_nEnd)
		{
			// The table spans positions 1 to p_nEnd; with two fixed rows the grid holds p_nEnd + 2
			// rows, e.g. 5 for NewTable(3).
			App.Press("mnuNewPos");
			FrmSelectPosNo1 sel = App.Wait<FrmSelectPosNo1>();
			App.Ui(() =>
			{
				sel.rdoSelectData.Checked = true;
				sel.numStart.Value = 1;
				sel.numEnd.Value = p_nEnd;
			});
			App.Click(sel, "btnOK");
			App.Click(App.Wait<FrmDeviceFileSel>(), "btnOK");
			App.Click(App.Wait<FrmDeviceSelect>(), "btnOK");
			return Grid();
		}

		/// <summary>
		/// SelectedItem must match an item's text exactly, including the leading space in sizes
		/// such as " 35".
		/// </summary>
		private static void SetModel(FrmDeviceSelect p_dlg, int p_nAxis, string p_strSize, string p_strSpeed, string p_strStroke)
		{
			App.Ui(() =>
			{
				((ComboBox)App.Field(p_dlg, "cmbActSize" + p_nAxis)).SelectedItem = p_strSize;
				((ComboBox)App.Field(p_dlg, "cmbActSpeed" + p_nAxis)).SelectedItem = p_strSpeed;
				((ComboBox)App.Field(p_dlg, "cmbActStroke" + p_nAxis)).SelectedItem = p_strStroke;
			});
		}

		[Fact]
		public void NewFromTheModelListWithItsBackPaths()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			App.Press("mnuNewPos");
			FrmSelectPosNo1 sel = App.Wait<FrmSelectPosNo1>();
			App.Ui(() =>
			{
				sel.rdoSelectData.Checked = true;
				sel.numStart.Value = 3;
				// With range 3 to 7, row 2 shows position 3 and row 6 shows position 7, 7 rows in
				// all.
				sel.numEnd.Value = 7;
			});
			App.Click(sel, "btnOK");
			FrmDeviceFileSel file = App.Wait<FrmDeviceFileSel>();
			// On this path the cancel button carries resource 4100, while the offline menu path
			// below shows 1404.
			Assert.Equal(Common.GetResourceStr(4100), App.Ui(() => ((Button)App.Field(file, "btnCancel")).Text));
			App.Click(file, "btnOK");
			// FrmDeviceSelect's Back returns to FrmDeviceFileSel, whose Back returns to the range dialog
			App.Click(App.Wait<FrmDeviceSelect>(), "btnBack");
			App.Click(App.Wait<FrmDeviceFileSel>(), "btnCancel");
			App.Click(App.Wait<FrmSelectPosNo1>(), "btnOK");
			App.Click(App.Wait<FrmDeviceFileSel>(), "btnOK");
			FrmDeviceSelect dev = App.Wait<FrmDeviceSelect>();
			SetModel(dev, 2, " 35", "H", "100");
			// fewer axes than set up: message 1151/1152, Yes keeps the two axes chosen
			App.Ui(() => ((NumericUpDown)App.Field(dev, "numAxisNum")).Value = 2);
			App.Click(dev, "btnOK");
			Assert.Equal(Common.GetResourceStr(1151) + "\r\n" + Common.GetResourceStr(1152), App.Answer(DialogResult.Yes));
			C1FlexGrid grid = Grid();
			// A new row shows N for every axis and an empty comment.
			Assert.Equal(new[] { "3", "N", "N", "N", "N", "" }, Row(grid, 2));
			Assert.Equal("7", App.Ui(() => grid[6, 0]));
			Assert.Equal(7, App.Ui(() => grid.Rows.Count));
			// Column 2's header names axis 2's chosen model.
			Assert.Equal(Common.GetResourceStr(221) + ":XA- 35H-100_", App.Ui(() => grid[0, 2]));
			// With two axes, axis 3's column is hidden at width 0.
			Assert.Equal(0, App.Ui(() => grid.Cols[3].Width));
		}

		[Fact]
		public void NewFromAParameterFile()
		{
			if (App.RunsInChild(this)) return;
			string strPmt = Pmt();
			App.Start();
			App.Press("mnuNewPos");
			FrmSelectPosNo1 sel = App.Wait<FrmSelectPosNo1>();
			// All positions: D_POS_MAX data rows plus the two fixed rows.
			App.Ui(() => sel.rdoAllData.Checked = true);
			App.Click(sel, "btnOK");
			FrmDeviceFileSel file = App.Wait<FrmDeviceFileSel>();
			// The parameter-file choice leads to the file chooser, and the models come from Pmt.
			App.Ui(() => ((RadioButton)App.Field(file, "rdoParamFile")).Checked = true);
			App.Click(file, "btnOK");
			App.ChooseFile(strPmt);
			C1FlexGrid grid = Grid();
			Assert.Equal(Common.D_POS_MAX + 2, App.Ui(() => grid.Rows.Count));
			Assert.Equal(Common.GetResourceStr(220) + ":XA- 35L-050_", App.Ui(() => grid[0, 1]));
			Assert.Equal(Common.GetResourceStr(221) + ":XA- 20H-100_", App.Ui(() => grid[0, 2]));
			Assert.Equal(0, App.Ui(() => grid.Cols[3].Width));
		}

		[Fact]
		public void OpenFromTheMenuKeepsTheFileModelsInTheIni()
		{
			if (App.RunsInChild(this)) return;
			string strFile = App.WriteFile("b.xad", Xad(D_FILE_MODELS, "2,100,3,200,0,0,1,300,first", "1,1000,1,2000,1,3000,1,4000,second"));
			App.Start();
			App.Press("mnuOpenPos");
			App.ChooseFile(strFile);
			C1FlexGrid grid = Grid();
			// Ways 2, 3, 0 and 1 show as +100, -200, N and 300.
			Assert.Equal(new[] { "1", "+100", "-200", "N", "300", "first" }, Row(grid, 2));
			Assert.Equal(new[] { "2", "1000", "2000", "3000", "4000", "second" }, Row(grid, 3));
			// Axis 4's header takes the file's fourth model.
			Assert.Equal(Common.GetResourceStr(223) + ":XA- 28L-100_", App.Ui(() => grid[0, 4]));
			App.Stop();
			string strIni = Ini();
			// After Stop, the ini holds the file's models for all four axes.
			foreach (string str in new[] { "Size1=35", "Speed1=L", "Stroke1=50", "Size2=35", "Speed2=H", "Stroke2=100", "Size3=20", "Speed3=H", "Stroke3=50", "Size4=28", "Speed4=L", "Stroke4=100", "Lead1=5", "Lead2=10" })
			{
				Assert.Contains(str + "\r\n", strIni);
			}
		}

		[Fact]
		public void ADroppedFileWithOtherModelsAsksWhichModelsToUse()
		{
			if (App.RunsInChild(this)) return;
			string strA = App.WriteFile("a.xad", Xad(D_INI_MODELS, "1,10,1,20,1,30,1,40,a"));
			string strB = App.WriteFile("b.xad", Xad(D_FILE_MODELS, "2,100,1,200,1,300,1,400,b"));
			string strPmt = Pmt();
			App.Start();
			// A .txt drop is refused with None, and a .xad drop is taken with Copy.
			Assert.Equal(DragDropEffects.None, App.Drop(App.WriteFile("a.txt", "")));
			Assert.Equal(DragDropEffects.Copy, App.Drop(strA));
			C1FlexGrid grid = Grid();
			Assert.Equal("a", App.Ui(() => grid[2, 5]));
			// keep the models set up, take the file's positions
			App.Drop(strB);
			// OK with the default choice keeps the set-up models: axis 1 still reads XA- 20L-050.
			App.Click(App.Wait<FrmAxisSettingSel>(), "btnOK");
			App.Until(() => "b".Equals(grid[2, 5]), "b.xad shown");
			Assert.Equal(Common.GetResourceStr(220) + ":XA- 20L-050_", App.Ui(() => grid[0, 1]));
			// take the file's models
			App.Press("mnuOpenPos");
			App.ChooseFile(strB);
			FrmAxisSettingSel dlg = App.Wait<FrmAxisSettingSel>();
			App.Ui(() => ((RadioButton)App.Field(dlg, "rdoFileSetting")).Checked = true);
			App.Click(dlg, "btnOK");
			App.Until(() => (Common.GetResourceStr(220) + ":XA- 35L-050_").Equals(grid[0, 1]), "b.xad's models shown");
			// read the models from a parameter file
			App.Drop(strA);
			dlg = App.Wait<FrmAxisSettingSel>();
			// This choice opens the file chooser, and the models are taken from the chosen
			// parameter file.
			App.Ui(() => ((RadioButton)App.Field(dlg, "rdoReadParam")).Checked = true);
			App.Click(dlg, "btnOK");
			App.ChooseFile(strPmt);
			App.Until(() => "a".Equals(grid[2, 5]), "a.xad shown");
			Assert.Equal(Common.GetResourceStr(221) + ":XA- 20H-100_", App.Ui(() => grid[0, 2]));
			// Pmt has only two axes, so axis 3's column is hidden.
			Assert.Equal(0, App.Ui(() => grid.Cols[3].Width));
			App.Stop();
			string strIni = Ini();
			foreach (string str in new[] { "Size1=35", "Stroke1=50", "Lead1=5", "Size2=20", "Speed2=H", "Stroke2=100" })
			{
				Assert.Contains(str + "\r\n", strIni);
			}
		}

		[Fact]
		public void AMalformedFileIsRefusedWithItsMessage()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			string strBadFile = Common.GetResourceStr(21) + "\r\n" + Common.GetResourceStr(20);
			// A wrong kind header gives the bad-file message.
			App.Drop(App.WriteFile("kind.xad", Xad(D_INI_MODELS).Replace("XA-DT", "XA-ZZ")));
			Assert.Equal(strBadFile, App.Answer());
			// A model missing from the model list gives message 367.
			App.Drop(App.WriteFile("model.xad", Xad(D_INI_MODELS.Replace("28H", "99H"), "1,1,1,1,1,1,1,1,")));
			Assert.Equal(Common.GetResourceStr(367) + "\r\n" + Common.GetResourceStr(20), App.Answer());
			// A row with too few fields gives the bad-file message again.
			App.Drop(App.WriteFile("row.xad", Xad(D_INI_MODELS) + "1,\" 30\",\" 10\",\" 1\",\" 5\"\r\n"));
			Assert.Equal(strBadFile, App.Answer());
			App.Settle();
			// None of the refused files leaves a window open.
			Assert.Empty(App.Ui(() => App.Frm.MdiChildren));
		}

		[Fact]
		public void ValuesTypedInPulseAndMmAreSavedAs()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			C1FlexGrid grid = NewTable(3);
			// Typed values: plain 1000, +500, -300, and 40000, which is axis 2's maximum.
			Assert.True(App.Edit(grid, 2, 1, "1000"));
			Assert.True(App.Edit(grid, 3, 1, "+500"));
			Assert.True(App.Edit(grid, 4, 1, "-300"));
			Assert.True(App.Edit(grid, 2, 2, "40000"));
			Assert.True(App.Edit(grid, 2, 5, "home"));
			// out of range for axis 2 (max 40000 pulses): refused, the status bar shows the range
			Assert.False(App.Edit(grid, 3, 2, "40001"));
			Assert.Equal("N", App.Ui(() => grid[3, 2]));
			Assert.True(App.Ui(() => App.Frm.ctrlMainMenu.Enabled));
			// The status text holds the range 0 to 40000 between resource strings.
			Assert.Equal(Common.GetResourceStr(50) + "0" + Common.GetResourceStr(51) + "40000" + Common.GetResourceStr(53), App.Ui(() => ((ToolStripItem)App.Field(App.Frm, "lblStatus")).Text));
			// Typing lower-case n is taken and shown as N.
			Assert.True(App.Edit(grid, 3, 2, "n"));
			Assert.Equal("N", App.Ui(() => grid[3, 2]));
			// Options > display in mm
			App.Begin(() => App.Frm.mnuViewOption.PerformClick());
			FrmOption opt = App.Wait<FrmOption>();
			App.Ui(() => opt.optDispPos_mm.Checked = true);
			App.Click(opt, "btnOK");
			// Axis 1 (20000 pulses over 50) gives 400 pulses per mm, so 1000 pulses show as 2.500.
			App.Until(() => "2.500".Equals(grid[2, 1]), "1000 pulses shown as 2.500 mm");
			// Axis 3 (10000 pulses over 50) gives 200 pulses per mm, so 12.5 mm is saved as 2500
			// pulses.
			Assert.True(App.Edit(grid, 3, 3, "12.5"));
			Assert.Equal("12.500", App.Ui(() => grid[3, 3]));
			// 50.01 mm would exceed 10000 pulses; +50 mm is exactly 10000.
			Assert.False(App.Edit(grid, 4, 3, "50.01"));
			Assert.True(App.Edit(grid, 4, 3, "+50"));

			string strFile = Path.Combine(App.Dir, "saved.xad");
			App.Press("mnuFileSaveAs");
			App.ChooseFile(strFile);
			App.Until(() => File.Exists(strFile), "the file saved");
			// Plain values are saved with way 1, + with way 2, - with way 3, and N as 0,0.
			Assert.Equal(Xad(D_INI_MODELS, "1,1000,1,40000,0,0,0,0,home", "2,500,0,0,1,2500,0,0,", "3,300,0,0,2,10000,0,0,"), File.ReadAllText(strFile));
		}

		[Fact]
		public void CopyPasteInsertAndDeleteByContextMenuEditMenuAndToolbar()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			C1FlexGrid grid = NewTable(3);
			FrmPosition pos = App.Wait<FrmPosition>();
			App.Edit(grid, 2, 1, "1000");
			App.Edit(grid, 2, 5, "one");
			// context menu: copy the first row
			Select(grid, 2, 1, 2, 5);
			App.Ui(() =>
			{
				// The right button goes down first, as it does before the context menu opens.
				App.Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
				((ToolStripItem)App.Field(pos, "mnuCopy")).PerformClick();
			});
			// Columns 1 to 5, tab-separated.
			Assert.Equal("1000\tN\tN\tN\tone", App.Ui(() => Clipboard.GetText()));
			// Edit menu: a row pasted from the second column would run past the comment column
			Select(grid, 4, 2, 4, 2);
			App.Press("mnuEditPaste");
			// Message 393 refuses the paste and leaves the row unchanged.
			App.Expect(393);
			Select(grid, 4, 1, 4, 1);
			App.Press("mnuEditPaste");
			App.Until(() => "one".Equals(grid[4, 5]), "the row pasted");
			Assert.Equal(new[] { "3", "1000", "N", "N", "N", "one" }, Row(grid, 4));
			// toolbar: insert a row before the second
			Select(grid, 3, 1, 3, 5);
			App.Press("tb5_InsertLine");
			// Inserting renumbers the positions below: the blank row takes number 3 and the copied
			// row moves to 4.
			App.Until(() => grid.Rows.Count == 6, "a row inserted");
			Assert.Equal(new[] { "3", "N", "N", "N", "N", "" }, Row(grid, 4));
			Assert.Equal(new[] { "4", "1000", "N", "N", "N", "one" }, Row(grid, 5));
			// Edit menu: delete the first row
			Select(grid, 2, 1, 2, 5);
			App.Press("mnuEditLineDelete");
			App.Until(() => grid.Rows.Count == 5, "a row deleted");
			// Deleting renumbers the rows upward again.
			Assert.Equal(new[] { "1", "N", "N", "N", "N", "" }, Row(grid, 2));
			Assert.Equal(new[] { "3", "1000", "N", "N", "N", "one" }, Row(grid, 4));
			App.Press("mnuClose");
			// Message 394, answered No, closes the window without saving.
			App.Expect(394, DialogResult.No);
			App.Settle();
			Assert.Empty(App.Ui(() => App.Frm.MdiChildren));
		}

		[Fact]
		public void CheckListsThePositionsOutOfRange()
		{
			if (App.RunsInChild(this)) return;
			// Position 2's axis 1 holds 20001, over 20000, and position 3's axis 4 holds 5001,
			// over 5000.
			string strFile = App.WriteFile("a.xad", Xad(D_INI_MODELS, "1,1,1,1,1,1,1,1,", "1,20001,1,1,1,1,1,1,", "1,1,1,1,1,1,1,5001,"));
			App.Start();
			App.Drop(strFile);
			Grid();
			App.Press("tb10_DataCheck");
			App.Click(App.Wait<FrmSelectPosNo3>(), "btnOK");
			FrmCollationRst rst = App.Wait<FrmCollationRst>();
			C1FlexGrid res = (C1FlexGrid)App.Field(rst, "flgData");
			Assert.Equal(3, App.Ui(() => res.Rows.Count));
			// Only failing positions are listed, with × in the axis column that is out of range.
			Assert.Equal(new[] { "2", "×", "OK", "OK", "OK" }, App.Ui(() => Enumerable.Range(0, 5).Select(c => res[1, c].ToString()).ToArray()));
			Assert.Equal(new[] { "3", "OK", "OK", "OK", "×" }, App.Ui(() => Enumerable.Range(0, 5).Select(c => res[2, c].ToString()).ToArray()));
			App.Click(rst, "btnClose");
			App.Press("tb10_DataCheck");
			FrmSelectPosNo3 sel = App.Wait<FrmSelectPosNo3>();
			// A range holding only position 1, which passes, gives message 140 instead of the
			// list.
			App.Ui(() => sel.numEnd.Value = 1);
			App.Click(sel, "btnOK");
			App.Expect(140);
			App.Settle();
		}

		[Fact]
		public void SaveAndCloseWithTheSavePrompt()
		{
			if (App.RunsInChild(this)) return;
			string strFile = App.WriteFile("a.xad", Xad(D_INI_MODELS, "1,1,1,1,1,1,1,1,", "1,20001,1,1,1,1,1,1,"));
			App.Start();
			App.Drop(strFile);
			C1FlexGrid grid = Grid();
			// a position out of range is listed and nothing is written
			App.Edit(grid, 2, 5, "x");
			App.Press("mnuFileSave");
			App.Click(App.Wait<FrmCollationRst>(), "btnClose");
			// With 20000 in range, the save goes through.
			App.Edit(grid, 3, 1, "20000");
			App.Press("mnuFileSave");
			App.Until(() => File.ReadAllText(strFile).Contains("\" 20000\""), "the file saved");
			Assert.Equal(Xad(D_INI_MODELS, "1,1,1,1,1,1,1,1,x", "1,20000,1,1,1,1,1,1,"), File.ReadAllText(strFile));
			// Close: Yes saves
			App.Edit(grid, 2, 1, "+5");
			App.Press("mnuClose");
			// Yes at 394 saves before closing.
			App.Expect(394, DialogResult.Yes);
			App.Settle();
			Assert.Empty(App.Ui(() => App.Frm.MdiChildren));
			Assert.Equal(Xad(D_INI_MODELS, "2,5,1,1,1,1,1,1,x", "1,20000,1,1,1,1,1,1,"), File.ReadAllText(strFile));
			// Close: No discards
			App.Drop(strFile);
			App.Edit(Grid(), 2, 1, "7");
			App.Press("mnuClose");
			App.Expect(394, DialogResult.No);
			App.Settle();
			Assert.Empty(App.Ui(() => App.Frm.MdiChildren));
			Assert.Equal(Xad(D_INI_MODELS, "2,5,1,1,1,1,1,1,x", "1,20000,1,1,1,1,1,1,"), File.ReadAllText(strFile));
			// a comment with commas opens again whole
			App.Drop(strFile);
			// The comment holds a comma; it is saved quoted and reads back whole.
			App.Edit(Grid(), 2, 5, "x, y");
			App.Press("mnuFileSave");
			App.Until(() => File.ReadAllText(strFile).Contains("\"x, y\""), "the file saved");
			App.Press("mnuClose");
			App.Settle();
			App.Drop(strFile);
			Assert.Equal("x, y", App.Ui(() => Grid()[2, 5]));
		}

		[Fact]
		public void OfflineModelChange()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			App.Press("mnuSettingDeviceOffline");
			FrmDeviceFileSel file = App.Wait<FrmDeviceFileSel>();
			// From this menu the cancel button carries resource 1404.
			Assert.Equal(Common.GetResourceStr(1404), App.Ui(() => ((Button)App.Field(file, "btnCancel")).Text));
			App.Click(file, "btnCancel");
			App.Press("mnuSettingDeviceOffline");
			App.Click(App.Wait<FrmDeviceFileSel>(), "btnOK");
			FrmDeviceSelect dev = App.Wait<FrmDeviceSelect>();
			// With no earlier dialog to go back to, Back is hidden.
			Assert.False(App.Ui(() => ((Button)App.Field(dev, "btnBack")).Visible));
			SetModel(dev, 1, " 35", "H", "100");
			App.Click(dev, "btnOK");
			// no window open: a new table of 15 positions with the models chosen
			C1FlexGrid grid = Grid();
			// The 15 new positions plus 2 fixed rows make 17.
			Assert.Equal(17, App.Ui(() => grid.Rows.Count));
			Assert.Equal(Common.GetResourceStr(220) + ":XA- 35H-100_", App.Ui(() => grid[0, 1]));
			// a window open: its models change; two axes chosen, No keeps four (padded with the first model)
			App.Press("mnuSettingDeviceOffline");
			App.Click(App.Wait<FrmDeviceFileSel>(), "btnOK");
			dev = App.Wait<FrmDeviceSelect>();
			SetModel(dev, 2, " 20", "H", "50");
			App.Ui(() => ((NumericUpDown)App.Field(dev, "numAxisNum")).Value = 2);
			App.Click(dev, "btnOK");
			// No keeps four axes instead of the two chosen.
			App.Answer(DialogResult.No);
			App.Until(() => (Common.GetResourceStr(221) + ":XA- 20H-050_").Equals(grid[0, 2]), "axis 2's model shown");
			// Axis 4 shows XA- 20L-050 after the change.
			Assert.Equal(Common.GetResourceStr(223) + ":XA- 20L-050_", App.Ui(() => grid[0, 4]));
			App.Stop();
			string strIni = Ini();
			foreach (string str in new[] { "Size1=35", "Speed1=H", "Stroke1=100", "Size2=20", "Speed2=H", "Stroke2=50", "Lead2=6", "Stroke4=50" })
			{
				Assert.Contains(str + "\r\n", strIni);
			}
		}

		[Fact]
		public void AboutHasItsCaptionsAndTheWindowsArrangeAndSetTheMenus()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			App.Press("mnuHelpAbout");
			FrmAbout about = App.Wait<FrmAbout>();
			// Both the caption and every label's text must hold visible characters.
			Assert.NotEmpty(App.Ui(() => about.Text).Trim());
			foreach (Label lbl in App.Ui(() => about.Controls.OfType<Label>().ToArray()))
			{
				Assert.NotEmpty(App.Ui(() => lbl.Text).Trim());
			}
			App.Click(about, "cmdOK");
			App.Settle();

			// the Position data and Program menus follow the active window
			NewTable(3);
			// The Check item follows the active window: enabled for the position table, then
			// swapped for the program window.
			App.Until(() => App.Frm.mnuCheckPos.Enabled, "Position data > Check enabled");
			App.Press("mnuNewPrg");
			App.Wait<FrmProgram>();
			App.Until(() => !App.Frm.mnuCheckPos.Enabled && ((ToolStripItem)App.Field(App.Frm, "mnuCheckPrg")).Enabled, "Program > Check enabled instead");
			Func<Form[]> children = () => App.Frm.MdiChildren;
			App.Press("mnuWindowTileVertical");
			// Tiling is checked by position alone: matching tops with different lefts means side
			// by side, and the reverse means one above the other.
			App.Until(() => children()[0].Top == children()[1].Top && children()[0].Left != children()[1].Left, "tiled side by side");
			App.Press("mnuWindowTileHorizontal");
			App.Until(() => children()[0].Left == children()[1].Left && children()[0].Top != children()[1].Top, "tiled one above the other");
			App.Press("mnuWindowCascade");
			// A cascade offsets both left and top and gives the windows equal width.
			App.Until(() => children()[0].Left != children()[1].Left && children()[0].Top != children()[1].Top && children()[0].Width == children()[1].Width, "cascaded");
		}
	}
}
