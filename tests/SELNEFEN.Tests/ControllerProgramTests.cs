/*
 * Drives the program, parameter, system-parameter and monitor windows through App: each test
 * starts the application, presses menu and toolbar items by field name, answers messages, and
 * waits until dialogs or grid cells reach the expected values. Open writes a program text to a
 * file and loads it through the open menu. Write presses the write item and chooses a number
 * through Pick, which sets the picker row and raises its double-click. Results come back through
 * Steps and Rows, which join grid cells into strings. OpenParameters first goes online whenever
 * Common.g_Comm is closed, so the parameter tests need no connection step of their own.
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
	/// <summary>Programs on the controller, parameters, system parameters and the monitor, online with the controller stand-in.</summary>
	public class ControllerProgramTests
	{
		/// <summary>
		/// The fourth line, 4, equals the number of step rows that follow, and the number picker
		/// later shows it in column 1. Each step has six quoted fields, so a step read back with
		/// empty fields keeps trailing spaces once its cells are joined.
		/// </summary>
		private const string D_PRG = "\"XA-DT\"\r\n\"Program\"\r\n\"PICK\"\r\n4\r\n\"ACC\",\"50\",\"\",\"\",\"\",\"\"\r\n\"MOVE\",\"1\",\"\",\"I1\",\"O2\",\"\"\r\n\"TIM\",\"0.500\",\"\",\"\",\"\",\"\"\r\n\"END\",\"\",\"\",\"\",\"\",\"\"\r\n";

		[Fact]
		public void AProgramWrittenToTheControllerReadsBackTheSame()
		{
			// Every test returns here when App.RunsInChild is true, so its body runs only when
			// that call returns false.
			if (App.RunsInChild(this, true)) return;
			App.Start();
			FrmProgram frm = Open(D_PRG);
			Write(frm, 2);

			App.Press("tb9_ReadCtPrg");
			FrmPrgNoSel dlg = App.Wait<FrmPrgNoSel>();
			// Row 2 of the picker is program 2: column 1 holds the step count 4 from D_PRG, and
			// column 2 holds the title, padded, hence TrimEnd.
			Assert.Equal(new[] { "4", "PICK" }, App.Ui(() => new[] { (string)dlg.flgdProgNo[2, 1], ((string)dlg.flgdProgNo[2, 2]).TrimEnd() }));
			Pick(dlg, 2);
			// The predicate skips the window that was written from, so the wait returns the window
			// the read opens.
			FrmProgram read = App.Wait<FrmProgram>(f => f != frm);
			Assert.Equal("PICK", App.Ui(() => Get<TextBox>(read, "txtProgramTitle").Text));
			// Each string joins columns 1 to 5, so "ACC 50   " is ACC, then 50, then three empty
			// cells.
			Assert.Equal(new[] { "ACC 50   ", "MOVE 1  I1 O2", "TIM 0.500   ", "END    " }, Steps(read));
		}

		[Fact]
		public void VerifyReportsAMatchOrListsTheStepThatDiffers()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			FrmProgram frm = Open(D_PRG);
			Write(frm, 3);
			App.Press("tb12_DataVerify");
			Pick(App.Wait<FrmPrgNoSel>(), 3);
			// An unchanged program answers with one message: two resource strings separated by a
			// blank line.
			Assert.Equal(Common.GetResourceStr(354) + "\r\n\r\n" + Common.GetResourceStr(826), App.Answer());

			// Setting MOVE's value from 1 to 2 makes step 2 differ, so the second verify opens the
			// result window instead of a message.
			App.Ui(() => frm.flgdProg[2, 2] = "2");
			App.Press("tb12_DataVerify");
			Pick(App.Wait<FrmPrgNoSel>(), 3);
			FrmPrgCollationRst rst = App.Wait<FrmPrgCollationRst>();
			C1FlexGrid grid = Get<C1FlexGrid>(rst, "flgData");
			// Columns 0 to 5 of the only result row: step 2, with × in column 2, the field that
			// was edited.
			Assert.Equal(new[] { "2 OK × OK OK OK" }, App.Ui(() => Rows(grid, 0, 5)));
			App.Close(rst, "btnClose");
			// Closing the edited window raises message 394, which Expect answers No, so the
			// program is not saved.
			App.Begin(() => frm.Close());
			App.Expect(394, DialogResult.No);
		}

		[Fact]
		public void AProgramOverItsStepLimitOrFailingTheCheckIsNotWrittenAndALongOneReadsInOneBatch()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			// Header with step count 120, then MOVE 1 to MOVE 119; the END appended below makes
			// 120 steps.
			StringBuilder sb = new StringBuilder("\"XA-DT\"\r\n\"Program\"\r\n\"LONG\"\r\n120\r\n");
			for (int i = 1; i < 120; i++)
			{
				sb.Append("\"MOVE\",\"" + i + "\",\"\",\"\",\"\",\"\"\r\n");
			}
			FrmProgram frm = Open(sb.Append("\"END\",\"\",\"\",\"\",\"\",\"\"\r\n").ToString());
			// a step out of its range stops the write at the check, which lists it
			App.Ui(() => frm.flgdProg[1, 2] = "0");
			App.Press("tb11_WriteCt");
			C1FlexGrid err = Get<C1FlexGrid>(frm, "flgdPrgErr");
			// An error row beyond the header, together with the write item being enabled again,
			// shows that the check ended without writing.
			App.Until(() => err.Rows.Count > 1 && ((ToolStripItem)App.Field(App.Frm, "tb11_WriteCt")).Enabled, "the check to list the error");
			// Column 0 of the error row holds the step number, 1.
			Assert.Equal("1", App.Ui(() => err[1, 0]));
			App.Ui(() => frm.flgdProg[1, 2] = "1");

			App.Press("tb11_WriteCt");
			// The write to number 16 is refused with a message built around 16 and 30; the picker
			// later shows 0 for row 16, so nothing reached it.
			Pick(App.Wait<FrmPrgNoSel>(), 16);
			Assert.Equal(Common.GetResourceStr(453) + "16" + Common.GetResourceStr(454) + "30" + Common.GetResourceStr(455), App.Answer());
			// The same 120 steps are accepted at number 1.
			Write(frm, 1);

			App.Press("tb9_ReadCtPrg");
			FrmPrgNoSel dlg = App.Wait<FrmPrgNoSel>();
			// Row 1 shows the step count 120 and row 16 shows 0.
			Assert.Equal(new[] { "120", "0" }, App.Ui(() => new[] { (string)dlg.flgdProgNo[1, 1], (string)dlg.flgdProgNo[16, 1] }));
			Pick(dlg, 1);
			FrmProgram read = App.Wait<FrmProgram>(f => f != frm);
			string[] steps = Steps(read);
			// All 120 steps arrive in one read window.
			Assert.Equal(120, steps.Length);
			// Spot checks on the first, the 119th and the last step.
			Assert.Equal(new[] { "MOVE 1   ", "MOVE 119   ", "END    " }, new[] { steps[0], steps[118], steps[119] });
		}

		[Fact]
		public void DeleteClearsOneProgramOrARangeAfterConfirmation()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			FrmProgram frm = Open(D_PRG);
			// The same program goes to numbers 2, 3 and 4, so each of those rows has a title to
			// clear.
			Write(frm, 2);
			Write(frm, 3);
			Write(frm, 4);

			App.Press("mnuDeletePrg");
			FrmDelPrg dlg = App.Wait<FrmDelPrg>();
			C1FlexGrid grid = Get<C1FlexGrid>(dlg, "flgdProgNo");
			App.Ui(() => grid.Row = 2);
			App.Begin(() => Get<Button>(dlg, "btnDelete").PerformClick());
			// Answering confirmation 3132 with Cancel deletes nothing, as the unchanged count 4 in
			// row 2 shows.
			App.Expect(3132, DialogResult.Cancel);
			Assert.Equal("4", App.Ui(() => grid[2, 1]));
			App.Begin(() => Get<Button>(dlg, "btnDelete").PerformClick());
			App.Expect(3132);
			// The second confirmation takes Expect's default answer; the count dropping to 0 marks
			// the deletion.
			App.Until(() => (string)grid[2, 1] == "0", "program 2 to be deleted");
			// Only program 2's title is cleared; titles are trimmed because the grid pads them.
			Assert.Equal(new[] { "", "PICK", "PICK" }, App.Ui(() => new[] { (string)grid[2, 2], (string)grid[3, 2], (string)grid[4, 2] }.Select(t => t.Trim()).ToArray()));

			// MoveTo selects from row 4 up to row 3; the label still reads "3-4", lowest number
			// first.
			App.Ui(() => App.Call(grid, "MoveTo", 4, 0, 3, 2));
			Assert.Equal("3-4", App.Ui(() => dlg.lblPrgNo.Text));
			App.Begin(() => Get<Button>(dlg, "btnDelete").PerformClick());
			App.Expect(3132);
			// Both counts must reach 0 and row 4's title must be blank before the dialog is
			// closed.
			App.Until(() => (string)grid[3, 1] == "0" && (string)grid[4, 1] == "0" && ((string)grid[4, 2]).Trim() == "", "programs 3 and 4 to be deleted");
			App.Close(dlg, "btnClose");
		}

		[Fact]
		public void OnlineModelSettingWritesTheDefaultsOfTheChosenModels()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			App.Press("mnuSettingDeviceOnline");
			FrmDeviceSelect dev = App.Wait<FrmDeviceSelect>();
			// the controller's models: 20L-50, 20L-100, 28L-50, 28H-50
			Assert.Equal(new[] { "4", "100", "28", "H" }, App.Ui(() => new[] { Get<NumericUpDown>(dev, "numAxisNum").Value.ToString(), Get<ComboBox>(dev, "cmbActStroke2").Text, Get<ComboBox>(dev, "cmbActSize4").Text.Trim(), Get<ComboBox>(dev, "cmbActSpeed4").Text }));
			// Reducing to 3 axes drops axis 4.
			App.Ui(() => Get<NumericUpDown>(dev, "numAxisNum").Value = 3);
			App.Click(dev, "btnOK");
			App.Expect(3202);

			FrmParameter prm = OpenParameters();
			// 3 axes, with the default home velocity of the 20L-50 (10; the controller had 20)
			Assert.Equal(new object[] { 2, "10", true, false }, App.Ui(() => new object[] { prm.cmbAxis.SelectedIndex, Get<TextBox>(prm, "txtVel1").Text, Get<TextBox>(prm, "txtVel3").Enabled, Get<TextBox>(prm, "txtVel4").Enabled }));
			App.Close(prm, "btnClose");
		}

		[Fact]
		public void ParametersWrittenToTheControllerReadBackAndVerify()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			FrmParameter prm = OpenParameters();
			TextBox txt = Get<TextBox>(prm, "txtOffset1");
			// Axis 1's offset reads 100 from the controller before any edit.
			Assert.Equal("100", App.Ui(() => txt.Text));
			App.Ui(() => txt.Text = "0");
			App.Begin(() => Get<Button>(prm, "btnWriteSave").PerformClick());
			// Writing 0 is refused; StartsWith is used because more text follows the two resource
			// strings.
			Assert.StartsWith(Common.GetResourceStr(9) + "\r\n" + Common.GetResourceStr(10), App.Answer());

			App.Ui(() => txt.Text = "123");
			App.Begin(() => Get<Button>(prm, "btnCollation").PerformClick());
			// Verifying with 123 typed but not yet written gives message 823.
			Assert.StartsWith(Common.GetResourceStr(823), App.Answer());
			App.Begin(() => Get<Button>(prm, "btnWriteSave").PerformClick());
			// A write asks 470, answered Yes, then 685, answered No.
			App.Expect(470, DialogResult.Yes);
			App.Expect(685, DialogResult.No);
			App.Begin(() => Get<Button>(prm, "btnCollation").PerformClick());
			// After the write, verify answers 826, the same resource the program verify uses for a
			// match.
			App.Expect(826);
			App.Close(prm, "btnClose");

			prm = OpenParameters();
			// A fresh window reads 123 back from the controller.
			Assert.Equal("123", App.Ui(() => Get<TextBox>(prm, "txtOffset1").Text));

			// a file's EMG logic (SPECIAL row 6, not on the screen) is written as it is and read back
			string strZeros = string.Concat(Enumerable.Repeat("0,0,0,0\r\n", 4));
			// The replace targets the row after 15,15,15,15 and four zero rows, so this file
			// differs from D_PMT only in that row.
			string strEmg = App.WriteFile("emg.pmt", ParameterFileTests.D_PMT.Replace("15,15,15,15\r\n" + strZeros + "0,0,0,0", "15,15,15,15\r\n" + strZeros + "1,1,1,1"));
			App.Ui(() => Get<RadioButton>(prm, "rdoFile").Checked = true);
			App.Push(prm, "btnReadOpen");
			App.ChooseFile(strEmg);
			// The offset returning to the file's 100 shows the file has loaded.
			App.Until(() => Get<TextBox>(prm, "txtOffset1").Text == "100", "the file's values");
			// Switching back to the controller before the write sends the loaded file's values.
			App.Ui(() => Get<RadioButton>(prm, "rdoController").Checked = true);
			App.Begin(() => Get<Button>(prm, "btnWriteSave").PerformClick());
			App.Expect(470, DialogResult.Yes);
			App.Expect(685, DialogResult.No);
			App.Close(prm, "btnClose");
			prm = OpenParameters();
			App.Ui(() => Get<RadioButton>(prm, "rdoFile").Checked = true);
			App.Push(prm, "btnCollation");
			App.ChooseFile(strEmg);
			// Verifying the reopened controller against the same file answers 826, so the hidden
			// row was written too.
			App.Expect(826);
			App.Close(prm, "btnClose");
		}

		[Fact]
		public void ParameterWriteForAnotherAxisCountAsksWhichCountToKeep()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			FrmParameter prm = OpenParameters();
			// The window now says 3 axes while the controller has 4, which makes the write ask
			// which count to keep.
			ThreeAxes(prm);
			App.Begin(() => Get<Button>(prm, "btnWriteSave").PerformClick());
			App.Expect(470, DialogResult.Yes);
			FrmSelectSetting sel = App.Wait<FrmSelectSetting>();
			App.Ui(() => Get<RadioButton>(sel, "rdoController").Checked = true);
			App.Click(sel, "btnOK");
			// the controller's count (4) is adopted and written
			App.Expect(685, DialogResult.No);
			// Index 3 is four axes: the controller's count replaces the window's.
			Assert.Equal(3, App.Ui(() => prm.cmbAxis.SelectedIndex));
			App.Close(prm, "btnClose");
			prm = OpenParameters();
			// A fresh read still shows four axes.
			Assert.Equal(3, App.Ui(() => prm.cmbAxis.SelectedIndex));

			ThreeAxes(prm);
			App.Begin(() => Get<Button>(prm, "btnWriteSave").PerformClick());
			App.Expect(470, DialogResult.Yes);
			sel = App.Wait<FrmSelectSetting>();
			// Choosing the window's count keeps 3 axes, and the write then also raises message
			// 3202.
			App.Ui(() => sel.rdoPcSoft.Checked = true);
			App.Click(sel, "btnOK");
			App.Expect(685, DialogResult.No);
			App.Expect(3202);
			App.Close(prm, "btnClose");
			prm = OpenParameters();
			// The controller now reports three axes.
			Assert.Equal(2, App.Ui(() => prm.cmbAxis.SelectedIndex));
			App.Close(prm, "btnClose");
		}

		[Fact]
		public void SystemParametersWrittenToTheControllerReadBack()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			// OpenParameters is not used here, so the port is opened directly before the menu
			// item.
			GoOnline();
			App.Press("mnuViewSysParam");
			FrmSysParam dlg = App.Wait<FrmSysParam>();
			// The inputs are read as an array field; indices 0, 16 and 71 are the ones changed.
			NumericUpDown[] num = (NumericUpDown[])App.Field(dlg, "m_numParam");
			App.Ui(() => { num[0].Value = 300; num[16].Value = 5; num[71].Value = 42; });
			App.Begin(() => Get<Button>(dlg, "btnWrite").PerformClick());
			// Answering No at 470 writes nothing; the second write, answered Yes, ends with
			// message 4013.
			App.Expect(470, DialogResult.No);
			App.Begin(() => Get<Button>(dlg, "btnWrite").PerformClick());
			App.Expect(470, DialogResult.Yes);
			App.Expect(4013);
			App.Close(dlg, "btnClose");

			// the next opening reads them from the controller, not from what the program keeps
			App.Ui(() => Array.Clear(Common.g_SystemParam.nParam, 0, Common.g_SystemParam.nParam.Length));
			App.Press("mnuViewSysParam");
			dlg = App.Wait<FrmSysParam>(f => f != dlg);
			num = (NumericUpDown[])App.Field(dlg, "m_numParam");
			// Index 17 is checked as 0, so the value at 16 did not spread to its neighbour.
			App.Until(() => num[0].Value == 300 && num[16].Value == 5 && num[17].Value == 0 && num[71].Value == 42, "the values to be read back");
			App.Close(dlg, "btnClose");
		}

		[Fact]
		public void MonitorShowsTheInputsAndTogglesAnOutput()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			FrmPrgExec mon = OpenMonitor();
			C1FlexGrid ls = Get<C1FlexGrid>(mon, "flgdLs");
			C1FlexGrid out1 = Get<C1FlexGrid>(mon, "flgdOutput1");
			// Cells that are on show this resource text; cells that are off show "-".
			string strOn = Common.GetResourceStr(3216);
			// every axis stands at 0, on its home limit switch
			App.Until(() => Enumerable.Range(0, 4).All(r => (string)ls[r, 1] == strOn) && (string)out1[0, 1] == "-", "the inputs and outputs to show");
			// A double-click on row 2 (OUT3) toggles that output; the second double-click below
			// turns it back off.
			App.Ui(() => DoubleClick(out1, 2));
			App.Until(() => (string)out1[2, 1] == strOn, "OUT3 to turn on");
			App.Ui(() => DoubleClick(out1, 2));
			App.Until(() => (string)out1[2, 1] == "-", "OUT3 to turn off");
			App.Close(mon, "btnClose");
			// After the monitor closes, the monitor toolbar item is enabled again.
			Assert.True(App.Ui(() => ((ToolStripItem)App.Field(App.Frm, "tb14_Monitor")).Enabled));
		}

		[Fact]
		public void MonitorWatchListsTakeAndDropEntriesAndAreKept()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			FrmPrgExec mon = OpenMonitor();
			// Tab 1 holds the flag and variable watch lists.
			App.Ui(() => Get<TabControl>(mon, "tabControl").SelectedIndex = 1);
			C1FlexGrid flg = Get<C1FlexGrid>(mon, "flgdFlg");
			App.Ui(() =>
			{
				Get<NumericUpDown>(mon, "numFlgNo").Value = 5;
				Get<Button>(mon, "btnFlgAdd").PerformClick();
				Get<Button>(mon, "btnFlgAdd").PerformClick();
				Get<RadioButton>(mon, "rdoFlgLocal").Checked = true;
				Get<NumericUpDown>(mon, "numFlgPrgNo").Value = 3;
				Get<NumericUpDown>(mon, "numFlgNo").Value = 7;
				Get<Button>(mon, "btnFlgAdd").PerformClick();
				Get<NumericUpDown>(mon, "numVariNo").Value = 9;
				Get<Button>(mon, "btnVariAdd").PerformClick();
			});
			// a second global flag 5 is not taken; the values are read from the controller
			App.Until(() => flg.Rows.Count == 3 && "0".Equals(flg[1, 2]?.ToString()) && "0".Equals(flg[2, 2]?.ToString()), "the flags to show");
			// A global flag shows as "(Global) 5", and a local one as program 3, flag 7.
			Assert.Equal(new[] { "(Global) 5", "3 7" }, App.Ui(() => Rows(flg, 0, 1)));
			App.Ui(() =>
			{
				flg.Row = 1;
				Get<Button>(mon, "btnFlgDelete").PerformClick();
			});
			Assert.Equal(new[] { "3 7" }, App.Ui(() => Rows(flg, 0, 1)));
			App.Close(mon, "btnClose");
			// Stop comes before the ini is read; the kept list holds only the local flag as 3-7,
			// plus the variable as 0-9.
			App.Stop();
			string strIni = File.ReadAllText(Path.Combine(App.Dir, "SELNEFEN.ini"));
			Assert.Contains("Flg=3-7", strIni);
			Assert.Contains("Vari=0-9", strIni);
		}

		[Fact]
		public void MonitorRunsAWrittenProgramAndStopsIt()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			FrmProgram frm = Open(D_PRG);
			Write(frm, 2);
			FrmPrgExec mon = OpenMonitor();
			App.Ui(() => Get<TabControl>(mon, "tabControl").SelectedIndex = 2);
			C1FlexGrid title = Get<C1FlexGrid>(mon, "flgdPrgTitle");
			C1FlexGrid exec = Get<C1FlexGrid>(mon, "flgdPrgExec");
			// Row 2 of the title grid is program 2, written above as PICK.
			Assert.Equal("PICK", App.Ui(() => ((string)title[2, 2]).TrimEnd()));
			App.Ui(() =>
			{
				title.Row = 2;
				// Setting Row and then raising OnClick selects program 2 for btnExec.
				App.Call(title, "OnClick", EventArgs.Empty);
			});
			App.Click(mon, "btnExec");
			// Column 1 of the run grid holds the running number and column 3 the current command,
			// which may be any of the four steps.
			App.Until(() => "2".Equals(exec[1, 1]) && new[] { "ACC", "MOVE", "TIM", "END" }.Contains(exec[1, 3]), "program 2 to show running");
			App.Click(mon, "btnStop");
			// The row empties once the program stops.
			App.Until(() => exec[1, 1] == null, "program 2 to stop");
			App.Click(mon, "btnExec");
			App.Until(() => "2".Equals(exec[1, 1]), "program 2 to run again");
			App.Click(mon, "btnAllStop");
			App.Until(() => exec[1, 1] == null, "all programs to stop");

			// a program is not written while one runs
			App.Click(mon, "btnExec");
			App.Until(() => "2".Equals(exec[1, 1]), "program 2 to run");
			App.Close(mon, "btnClose");
			App.Press("tb11_WriteCt");
			// Writing while a program runs is refused with this two-part message.
			Assert.Equal(Common.GetResourceStr(451) + "\r\n\r\n" + Common.GetResourceStr(452), App.Answer());
			App.Until(() => ((ToolStripItem)App.Field(App.Frm, "tb11_WriteCt")).Enabled, "the write to end");
		}

		/// <summary>
		/// Writes p_strText to t.prg, opens it through the program open menu and the file chooser,
		/// and returns the program window.
		/// </summary>
		private static FrmProgram Open(string p_strText)
		{
			App.Press("mnuOpenPrg");
			App.ChooseFile(App.WriteFile("t.prg", p_strText));
			return App.Wait<FrmProgram>();
		}

		// Writes the program window to program p_nNo (toolbar Write, the number picker) and waits for the write to end.
		private static void Write(FrmProgram p_Frm, int p_nNo)
		{
			App.Press("tb11_WriteCt");
			Pick(App.Wait<FrmPrgNoSel>(), p_nNo);
			// The write ends when the window title becomes resource 733 followed by the number and
			// the write item is enabled again.
			App.Until(() => p_Frm.Text == Common.GetResourceStr(733) + p_nNo && ((ToolStripItem)App.Field(App.Frm, "tb11_WriteCt")).Enabled, "the write to end");
		}

		// Chooses program p_nNo in the number picker, as a double-click on its row does.
		private static void Pick(FrmPrgNoSel p_Dlg, int p_nNo)
		{
			App.Ui(() => DoubleClick(p_Dlg.flgdProgNo, p_nNo));
		}

		/// <summary>
		/// Setting Row first matters because the double-click handler acts on the current row;
		/// App.Call raises the protected OnDoubleClick.
		/// </summary>
		private static void DoubleClick(C1FlexGrid p_Grid, int p_nRow)
		{
			p_Grid.Row = p_nRow;
			App.Call(p_Grid, "OnDoubleClick", EventArgs.Empty);
		}

		private static void GoOnline()
		{
			// the port timer shows the offline state first
			App.Until(() => App.Frm.btnOnline.BackColor == System.Drawing.SystemColors.Control, "the offline state to show");
			App.Press("mnuSettingOnline");
			// The Pink back colour marks the open port.
			App.Until(() => App.Frm.btnOnline.BackColor == System.Drawing.Color.Pink, "the port to open");
		}

		private static FrmParameter OpenParameters()
		{
			// Reads IsOpen on the UI thread, so a second call in the same test skips going online.
			if (!App.Ui(() => Common.g_Comm.IsOpen))
			{
				GoOnline();
			}
			App.Press("mnuViewParameta");
			FrmParameter prm = App.Wait<FrmParameter>();
			// The offset box stays empty until the read fills it, so an empty box means the read
			// has not ended.
			App.Until(() => Get<TextBox>(prm, "txtOffset1").Text != "", "the parameters to be read");
			return prm;
		}

		// Special parameters on (warning), then 3 axes (confirmation).
		private static void ThreeAxes(FrmParameter p_Prm)
		{
			App.Begin(() => Get<CheckBox>(p_Prm, "chkSpecialParam").Checked = true);
			App.Answer(DialogResult.Yes);
			// Index 2 is three axes; Begin is used because this raises message 630.
			App.Begin(() => p_Prm.cmbAxis.SelectedIndex = 2);
			App.Expect(630);
		}

		private static FrmPrgExec OpenMonitor()
		{
			App.Press("tb14_Monitor");
			return App.Wait<FrmPrgExec>();
		}

		/// <summary>
		/// Columns 1 to 5 of each data row, one string per step.
		/// </summary>
		private static string[] Steps(FrmProgram p_Frm)
		{
			return App.Ui(() => Rows(p_Frm.flgdProg, 1, 5));
		}

		// Data rows as the cells p_nFrom..p_nTo joined by spaces.
		private static string[] Rows(C1FlexGrid p_Grid, int p_nFrom, int p_nTo)
		{
			// Skips the fixed rows: with 1 fixed row and a Count of 5, rows 1 to 4 are joined,
			// each over columns p_nFrom to p_nTo.
			return Enumerable.Range(p_Grid.Rows.Fixed, p_Grid.Rows.Count - p_Grid.Rows.Fixed).Select(r => string.Join(" ", Enumerable.Range(p_nFrom, p_nTo - p_nFrom + 1).Select(c => p_Grid[r, c]))).ToArray();
		}

		/// <summary>
		/// Reads a field by name and casts it, so a field of another type throws
		/// InvalidCastException.
		/// </summary>
		private static T Get<T>(object p_Obj, string p_strName)
		{
			return (T)App.Field(p_Obj, p_strName);
		}
	}
}
