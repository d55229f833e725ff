/*
 * Drives the program window through creating, opening by menu and by drop, cell editing rules, row
 * copy, insert, paste and delete, subroutine tabs, data check, and saving and closing. Menus and
 * toolbar buttons are pressed by name. Numbered messages are answered with App.Expect, and the
 * grid cells, window captions and written files are checked. Grid row 0 is the header, so steps
 * start at row 1, with the command in column 1, operands in columns 2 to 5 and the comment in
 * column 6. Open writes test.prg with the title T, and CloseWithoutSaving answers No to the save
 * prompt. Cells flattens a grid into "command operand" text, and CloseTab releases the mouse on a
 * tab's close mark.
 */
using System;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace SELNEFEN.Tests
{
	/// <summary>Program data (*.prg) in the program window: new, open, edit, sub-program tabs, check, save and close.</summary>
	public class ProgramFileTests
	{
		[Fact]
		public void ANewProgramIsTypedCheckedSavedAndClosed()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			App.Press("mnuNewPrg");
			FrmProgram frm = App.Wait<FrmProgram>();
			C1FlexGrid g = frm.flgdProg;
			// A new program window's caption is resource strings 733 and 213 joined by a space.
			Assert.Equal(Common.GetResourceStr(733) + " " + Common.GetResourceStr(213), App.Ui(() => frm.Text));
			App.Ui(() => App.Type((Control)App.Field(frm, "txtProgramTitle"), "DEMO"));
			// the command is upper-cased; one not in command.lst and an operand over 7 characters are refused
			Assert.False(App.Edit(g, 1, 1, "foo"));
			// Lower-case input is accepted and stored upper-cased, as the assertion below shows.
			Assert.True(App.Edit(g, 1, 1, "move"));
			// Eight characters is one over the limit, and the single "1" is accepted.
			Assert.False(App.Edit(g, 1, 2, "12345678"));
			Assert.True(App.Edit(g, 1, 2, "1"));
			App.Ui(() => App.Key(g, Keys.Down));
			Assert.True(App.Edit(g, 2, 1, "end"));
			Assert.Equal(new object[] { "MOVE", "1", "END" }, App.Ui(() => new[] { g[1, 1], g[1, 2], g[2, 1] }));

			App.Press("tb10_DataCheck");
			// Checking a valid program answers with message 133.
			App.Expect(133);
			// Close, Yes, then Cancel in the file dialog: the window stays with its edits
			App.Press("mnuClose");
			App.Expect(394, DialogResult.Yes);
			// The save dialog is found by its type name. Setting its result to Cancel closes it
			// without a path.
			Form dlg = App.Wait<Form>(f => f.GetType().Name == "DialogForm");
			App.Ui(() => dlg.DialogResult = DialogResult.Cancel);
			// Lets the cancelled save finish before the window is checked.
			App.Settle();
			Assert.False(App.Ui(() => frm.IsDisposed));
			App.Press("mnuFileSave");
			string strPath = Path.Combine(App.Dir, "new.prg");
			App.ChooseFile(strPath);
			// DataEdit turns false once the save has written the file.
			App.Until(() => !frm.DataEdit, "the save");
			// Each step is six quoted fields, and empty operands and an empty comment are written
			// as "".
			Assert.Equal("\"XA-DT\"\r\n\"Program\"\r\n\"DEMO\"\r\n2\r\n\"MOVE\",\"1\",\"\",\"\",\"\",\"\"\r\n\"END\",\"\",\"\",\"\",\"\",\"\"\r\n", File.ReadAllText(strPath));
			// The caption ends with the file name without its extension.
			Assert.EndsWith("new", App.Ui(() => frm.Text));
			App.Press("mnuClose");
			App.Until(() => frm.IsDisposed, "the window to close");
		}

		[Fact]
		public void OpenFromTheMenuOrByDropAndAMalformedFileIsRefused()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			// The comment is non-ASCII text that must load unchanged into column 6.
			string strGood = App.WriteFile("good.prg", "\"XA-DT\"\r\n\"Program\"\r\n\"TITLE1\"\r\n2\r\n\"ACC\",\"50\",\"\",\"\",\"\",\"加速@1\"\r\n\"END\",\"\",\"\",\"\",\"\",\"\"\r\n");
			App.Press("mnuOpenPrg");
			App.ChooseFile(strGood);
			FrmProgram frm = App.Wait<FrmProgram>();
			Assert.EndsWith("good", App.Ui(() => frm.Text));
			Assert.Equal("TITLE1", App.Ui(() => ((Control)App.Field(frm, "txtProgramTitle")).Text));
			Assert.Equal(new object[] { "ACC", "50", "加速@1", "END" }, App.Ui(() => new[] { frm.flgdProg[1, 1], frm.flgdProg[1, 2], frm.flgdProg[1, 6], frm.flgdProg[2, 1] }));

			// A one-step file with an empty title and an operand I1 in the fourth field, which
			// lands in column 4.
			string strDrop = App.WriteFile("drop.prg", "\"XA-DT\"\r\n\"Program\"\r\n\"\"\r\n1\r\n\"MOVE\",\"3\",\"\",\"I1\",\"\",\"\"\r\n");
			Assert.Equal(DragDropEffects.Copy, App.Drop(strDrop));
			// Waits for the window named drop, because the good window is still open.
			frm = App.Wait<FrmProgram>(f => f.Text.EndsWith("drop"));
			Assert.Equal(new object[] { "MOVE", "3", "I1" }, App.Ui(() => new[] { frm.flgdProg[1, 1], frm.flgdProg[1, 2], frm.flgdProg[1, 4] }));

			// a wrong kind line, and a step without its six fields
			string strMsg = Common.GetResourceStr(132) + "\r\n" + Common.GetResourceStr(20);
			string strBad = App.WriteFile("bad.prg", "\"XA-XX\"\r\n\"Program\"\r\n\"\"\r\n0\r\n");
			App.Press("mnuOpenPrg");
			App.ChooseFile(strBad);
			Assert.Equal(strMsg, App.Answer());
			strBad = App.WriteFile("bad2.prg", "\"XA-DT\"\r\n\"Program\"\r\n\"\"\r\n1\r\n\"MOVE\",\"1\",\"\"\r\n");
			App.Drop(strBad);
			Assert.Equal(strMsg, App.Answer());
			// Only the good and drop windows remain, so neither bad file opened a window.
			Assert.Equal(2, App.Ui(() => App.Frm.MdiChildren.Length));
		}

		[Fact]
		public void RowsAreCopiedPastedInsertedAndDeletedFromMenuToolbarAndContextMenu()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			// Open writes the step count given here, which must match the three steps in the text.
			FrmProgram frm = Open("\"ACC\",\"50\",\"\",\"\",\"\",\"a\"\r\n\"MOVE\",\"1\",\"\",\"\",\"\",\"\"\r\n\"END\",\"\",\"\",\"\",\"\",\"\"\r\n", 3);
			C1FlexGrid g = frm.flgdProg;
			// row 1, command to comment: Edit > Copy
			App.Ui(() => { g.Row = 1; g.Col = 1; for (int i = 0; i < 5; i++) App.Key(g, Keys.Right | Keys.Shift); });
			App.Press("mnuEditCopy");
			// a blank row before END: toolbar Insert
			App.Until(() => Clipboard.GetText().StartsWith("ACC\t50"), "the copy");
			// Row 3 is END. Inserting there adds a blank row before it, so the grid grows from 4
			// rows (header plus three steps) to 5.
			App.Ui(() => { g.Row = 3; g.Col = 1; });
			App.Press("tb5_InsertLine");
			App.Until(() => g.Rows.Count == 5, "the insert");
			// context menu Paste into it
			App.Ui(() =>
			{
				// A right-button press through the protected OnMouseDown must leave the program's
				// context menu on the grid before Paste is clicked.
				App.Call(g, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
				Assert.Same(App.Field(frm, "ctxPrgEditMenu"), g.ContextMenuStrip);
				((ToolStripMenuItem)App.Field(frm, "mnuPaste")).PerformClick();
			});
			// MOVE: toolbar Delete
			App.Ui(() => { g.Row = 2; g.Col = 1; });
			// Row 2 is MOVE. Deleting it leaves 4 rows: ACC, the pasted ACC and END.
			App.Press("tb6_DeleteLine");
			App.Until(() => g.Rows.Count == 4, "the delete");
			Assert.Equal("ACC,ACC,END", App.Ui(() => g[1, 1] + "," + g[2, 1] + "," + g[3, 1]));
			// ProgramData holds the pasted step too, so the second step's comment is the copied
			// "a".
			Assert.Equal("a", App.Ui(() => ((Common.CommandData)frm.ProgramData.arrCmdList[1]).strComment));
			CloseWithoutSaving(frm);
		}

		[Fact]
		public void SubroutinesAreSplitIntoTabsAddedAndClosed()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			FrmProgram frm = Open("\"MOVE\",\"1\",\"\",\"\",\"\",\"\"\r\n\"CALL\",\"1\",\"\",\"\",\"\",\"\"\r\n\"END\",\"\",\"\",\"\",\"\",\"\"\r\n\"SR\",\"1\",\"\",\"\",\"\",\"\"\r\n\"TIM\",\"1\",\"\",\"\",\"\",\"\"\r\n\"SRET\",\"\",\"\",\"\",\"\",\"\"\r\n", 6);
			TabControlEx tabs = (TabControlEx)App.Field(frm, "TabControl");
			// Checking the divide box moves the complete SR to SRET block into its own tab, and
			// Main keeps the rest.
			App.Ui(() => ((CheckBox)App.Field(frm, "chkSrDivide")).Checked = true);
			Assert.Equal("MOVE 1,CALL 1,END|SR 1,TIM 1,SRET", App.Ui(() => Cells(frm.flgdProg) + "|" + Cells(frm.GetTabGrid(tabs.TabPages[1]))));
			Assert.Equal("SR1", App.Ui(() => tabs.TabPages[1].Text.Trim()));

			App.Ui(() => ((NumericUpDown)App.Field(frm, "numSrNo")).Value = 2);
			App.Click(frm, "btnAdd");
			// An added subroutine starts as SR with its number, one empty row and SRET.
			Assert.Equal("SR 2,,SRET", App.Ui(() => Cells(frm.GetTabGrid(tabs.TabPages[2]))));

			// the Main tab has no close; a sub-program tab asks 3219 first
			App.Ui(() => CloseTab(tabs, 0));
			// The close waits for message 3219. Cancel keeps the tab, and OK on the next try
			// closes it.
			App.Begin(() => CloseTab(tabs, 1));
			App.Expect(3219, DialogResult.Cancel);
			App.Begin(() => CloseTab(tabs, 1));
			App.Expect(3219, DialogResult.OK);
			// Main, SR1 and SR2 less the closed SR1 leave two tabs.
			App.Until(() => tabs.TabCount == 2, "the tab to close");
			// Unchecking merges the remaining SR 2 block back after END, including its empty row.
			App.Ui(() => ((CheckBox)App.Field(frm, "chkSrDivide")).Checked = false);
			Assert.Equal("MOVE 1,CALL 1,END,SR 2,,SRET", App.Ui(() => Cells(frm.flgdProg)));

			// the last number, 999, is added and kept
			App.Ui(() => ((CheckBox)App.Field(frm, "chkSrDivide")).Checked = true);
			App.Ui(() => ((NumericUpDown)App.Field(frm, "numSrNo")).Value = 999);
			App.Click(frm, "btnAdd");
			// SR1 is gone, so the new SR 999 is tab 2, and the number box still shows 999
			// afterwards.
			Assert.Equal("SR 999,,SRET|999", App.Ui(() => Cells(frm.GetTabGrid(tabs.TabPages[2])) + "|" + ((NumericUpDown)App.Field(frm, "numSrNo")).Value));
			CloseWithoutSaving(frm);

			// an SR without its SRET stays in Main
			frm = Open("\"MOVE\",\"1\",\"\",\"\",\"\",\"\"\r\n\"SR\",\"3\",\"\",\"\",\"\",\"\"\r\n\"TIM\",\"1\",\"\",\"\",\"\",\"\"\r\n", 3);
			App.Ui(() => ((CheckBox)App.Field(frm, "chkSrDivide")).Checked = true);
			// With no SRET, no tab is made and all three steps stay in Main.
			Assert.Equal("MOVE 1,SR 3,TIM 1", App.Ui(() => Cells(frm.flgdProg)));
		}

		[Fact]
		public void CheckListsTheErrorsAndSavingAnInconsistentProgramAsksFirst()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			FrmProgram frm = Open("\"MOVE\",\"1\",\"\",\"\",\"\",\"\"\r\n\"JUMP\",\"5\",\"\",\"\",\"\",\"\"\r\n\"END\",\"\",\"\",\"\",\"\",\"\"\r\n", 3);
			C1FlexGrid err = (C1FlexGrid)App.Field(frm, "flgdPrgErr");
			App.Press("tb10_DataCheck");
			App.Until(() => err.Visible, "the error list");
			// Two rows means the header plus one error, whose text is resource string 3121.
			Assert.Equal("2:" + Common.GetResourceStr(3121), App.Ui(() => err.Rows.Count + ":" + err[1, 1]));
			// The error row names step 2, the JUMP, and the program grid's current row moves to
			// it.
			Assert.Equal("2 2", App.Ui(() => err[1, 0] + " " + frm.flgdProg.Row));

			string strPath = Path.Combine(App.Dir, "saved.prg");
			App.Press("mnuFileSaveAs");
			// Save As with errors shows 134 and then 441, and Cancel at 441 abandons the save.
			App.Expect(134);
			App.Expect(441, DialogResult.Cancel);
			App.Press("mnuFileSaveAs");
			App.Expect(134);
			// Answered this time without a stated result, 441 leads on to the file dialog.
			App.Expect(441);
			App.ChooseFile(strPath);
			App.Until(() => File.Exists(strPath) && frm.Text.EndsWith("saved"), "the save");
			// The saved file keeps the flagged JUMP unchanged.
			Assert.Contains("\"JUMP\",\"5\"", File.ReadAllText(strPath));
			App.Click(frm, "btnErrClose");
			Assert.False(App.Ui(() => err.Visible));
		}

		[Fact]
		public void SaveAsThenCloseAsksToSaveTheEdits()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			FrmProgram frm = Open("\"MOVE\",\"1\",\"\",\"\",\"\",\"\"\r\n\"END\",\"\",\"\",\"\",\"\",\"\"\r\n", 2);
			Assert.True(App.Edit(frm.flgdProg, 1, 2, "2"));
			string strPath = Path.Combine(App.Dir, "copy.prg");
			App.Press("mnuFileSaveAs");
			App.ChooseFile(strPath);
			App.Until(() => !frm.DataEdit, "the save");
			Assert.EndsWith("copy", App.Ui(() => frm.Text));
			Assert.Contains("\"MOVE\",\"2\"", File.ReadAllText(strPath));

			// Another edit after saving marks the window changed again, so closing asks 394.
			Assert.True(App.Edit(frm.flgdProg, 1, 2, "3"));
			App.Press("mnuClose");
			App.Expect(394, DialogResult.Cancel);
			Assert.False(App.Ui(() => frm.IsDisposed));
			App.Press("mnuClose");
			// Yes saves to copy.prg without a file dialog, as the 3 found in the file afterwards
			// shows.
			App.Expect(394, DialogResult.Yes);
			App.Until(() => frm.IsDisposed, "the window to close");
			Assert.Contains("\"MOVE\",\"3\"", File.ReadAllText(strPath));
		}

		// Opens a program file of the given steps from File > Open.
		private static FrmProgram Open(string p_strSteps, int p_nSteps)
		{
			App.Press("mnuOpenPrg");
			// WriteFile rewrites test.prg on each call, and the step count is written before the
			// steps.
			App.ChooseFile(App.WriteFile("test.prg", "\"XA-DT\"\r\n\"Program\"\r\n\"T\"\r\n" + p_nSteps + "\r\n" + p_strSteps));
			return App.Wait<FrmProgram>();
		}

		private static void CloseWithoutSaving(FrmProgram p_Frm)
		{
			App.Press("mnuClose");
			App.Expect(394, DialogResult.No);
			App.Until(() => p_Frm.IsDisposed, "the window to close");
		}

		// The command column of each data row, with operand 1 after a space when there is one.
		private static string Cells(C1FlexGrid p_Grid)
		{
			// Rows.Count - 1 leaves out header row 0. Trim turns "END " into "END", and an empty
			// row becomes "".
			string[] arr = new string[p_Grid.Rows.Count - 1];
			for (int i = 1; i < p_Grid.Rows.Count; i++)
			{
				arr[i - 1] = (p_Grid[i, 1] + " " + p_Grid[i, 2]).Trim();
			}
			return string.Join(",", arr);
		}

		// Releases the mouse on a tab's close mark.
		private static void CloseTab(TabControlEx p_Tabs, int p_nIndex)
		{
			System.Drawing.Rectangle rc = p_Tabs.GetTabRect(p_nIndex);
			// The release point is 9 pixels in from the tab's right edge, at half its height.
			// OnMouseUp is protected, so it is reached through App.Call.
			App.Call(p_Tabs, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, rc.Right - 9, rc.Top + rc.Height / 2, 0));
		}
	}
}
