using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace SELNEFEN.Tests
{
	/// <summary>
	/// Online jobs against the controller stand-in on COM0: port, alarm, version, reading, writing and
	/// verifying position data, teaching, jog and the move test.
	/// </summary>
	public class ControllerPositionTests
	{
		[Fact]
		public void OnlineOpensThePortAndOfflineClosesIt()
		{
			// In the test process this runs the whole test in a child with COM0 attached and
			// returns true, so the body below runs only in the child.
			if (App.RunsInChild(this, true)) return;
			App.Start();
			ToolStripButton btn = (ToolStripButton)App.Field(App.Frm, "btnOnline");
			Control led = (Control)App.Field(App.Frm, "imgPortGreen");
			// The toolbar button's back colour tells the port state: the system control colour
			// offline, pink online.
			App.Until(() => btn.BackColor == SystemColors.Control, "offline at start");
			// Run rather than Press, so the test knows the click's job has returned before it goes
			// on.
			Assert.True(Run("btnOnline").WaitOne(10000));
			App.Until(() => btn.BackColor == Color.Pink && led.Visible && Common.g_Comm.IsOpen && App.Frm.mnuSettingOffline.Enabled, "online");
			// Pressing the same button while online takes the program offline: the LED hides, the
			// port closes and the Online menu item is enabled again.
			App.Press("btnOnline");
			App.Until(() => btn.BackColor == SystemColors.Control && !led.Visible && !Common.g_Comm.IsOpen && App.Frm.mnuSettingOnline.Enabled, "offline");
		}

		[Fact]
		public void APortThatDoesNotOpenOffersThePortsUntilCancel()
		{
			if (App.RunsInChild(this, true)) return;
			string strPort = Path.Combine(App.Dir, "COM0");
			File.Move(strPort, strPort + ".away");
			App.Start();
			ToolStripButton btn = (ToolStripButton)App.Field(App.Frm, "btnOnline");
			App.Until(() => btn.BackColor == SystemColors.Control, "offline at start");
			ManualResetEvent evDone = Run("btnOnline");
			App.Expect(109);
			FrmSelectPort dlg = App.Wait<FrmSelectPort>();
			// COM0 must be the only port the dialog offers.
			Assert.Equal(new[] { "COM0" }, App.Ui(() => dlg.comboPortNo.Items.Cast<string>().ToArray()));
			App.Click(dlg, "btnCancel");
			// Cancel shows message 109 again before the job returns, and the port stays closed.
			App.Expect(109);
			Assert.True(evDone.WaitOne(10000));
			Assert.False(Common.g_Comm.IsOpen);

			// OK retries with the chosen port, which now answers
			evDone = Run("btnOnline");
			App.Expect(109);
			dlg = App.Wait<FrmSelectPort>();
			// The link comes back while the dialog is up, so the retry after OK finds the port.
			File.Move(strPort + ".away", strPort);
			App.Click(dlg, "btnOK");
			Assert.True(evDone.WaitOne(10000));
			Assert.True(App.Ui(() => btn.BackColor == Color.Pink && Common.g_Comm.IsOpen));
		}

		[Fact]
		public void VersionShowsTheControllerAndEachAxis()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			App.Press("mnuContCtversion");
			// The expected text is resource 426, a blank line, the controller entry under resource
			// 427, then one entry per axis, each with version 1.20 and a blank line after it.
			string str = Common.GetResourceStr(426) + "\r\n\r\n<" + Common.GetResourceStr(427) + "> 1.20\r\n\r\n";
			// For i from 0 to 3 the axis titles are resources 1405, 1406, 1407 and 1408.
			for (int i = 0; i < 4; i++)
			{
				str += "<" + Common.GetResourceStr(1405 + i) + "> 1.20\r\n\r\n";
			}
			Assert.Equal(str, App.Answer());
		}

		[Fact]
		public void NewPositionDataOnlineTakesTheAxesFromTheController()
		{
			if (App.RunsInChild(this, true)) return;
			string strIni = Path.Combine(App.Dir, "SELNEFEN.ini");
			// The INI is edited before the start, so the axis count and the axis 1 device checked
			// below cannot come from it.
			File.WriteAllText(strIni, File.ReadAllText(strIni).Replace("AxisNum=4", "AxisNum=2").Replace("Stroke1=50", "Stroke1=100"));
			App.Start();
			C1FlexGrid g = Grid(NewOnline());
			Assert.Equal(4, Common.g_SystemInfo.nAxisNum);
			// Row 0, column 1 is axis 1's header: resource 220, a colon and the device name.
			Assert.Equal(Common.GetResourceStr(220) + ":XA- 20L-050_", App.Ui(() => g[0, 1]));
			// A width above 0 means the fourth axis column is shown.
			Assert.True(App.Ui(() => g.Cols[4].Width) > 0);
			// Two rows above the positions plus one row for each of the 15 positions.
			Assert.Equal(2 + 15, App.Ui(() => g.Rows.Count));
		}

		[Fact]
		public void WrittenPositionsVerifyAndReadBackTheSame()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			FrmPosition frm = NewOnline();
			C1FlexGrid g = Grid(frm);
			// Row 2 is the first position row: (2,1) is No. 1 axis 1 and (3,2) is No. 2 axis 2.
			Assert.True(App.Edit(g, 2, 1, "100"));
			Assert.True(App.Edit(g, 3, 2, "+200"));
			App.Press("tb11_WriteCt");
			App.Click(App.Wait<FrmSelectPosNo3>(), "btnOK");
			// The write has ended once DataEdit is cleared and ConnectCtrl is set.
			App.Until(() => !frm.DataEdit && frm.ConnectCtrl, "the write");
			App.Press("tb12_DataVerify");
			App.Click(App.Wait<FrmSelectPosNo3>(), "btnOK");
			// With nothing differing, Verify shows a message box of resources 354 and 826 instead
			// of the result list.
			Assert.Equal(Common.GetResourceStr(354) + "\r\n\r\n" + Common.GetResourceStr(826), App.Answer());

			// read back into a new window, range 1..2 after a range that ends before it starts
			App.Press("mnuClose");
			App.Until(() => frm.IsDisposed, "the window to close");
			App.Press("tb9_ReadCtPos");
			FrmSelectPosNo2 rng = App.Wait<FrmSelectPosNo2>();
			// Start 3 with end 2 is refused with message 1610 and the dialog stays open, so only
			// the start needs changing; Push is used because OK opens that message box.
			App.Ui(() => { rng.numStart.Value = 3; rng.numEnd.Value = 2; });
			App.Push(rng, "btnOK");
			App.Expect(1610);
			App.Ui(() => rng.numStart.Value = 1);
			App.Click(rng, "btnOK");
			frm = App.Wait<FrmPosition>();
			g = Grid(frm);
			// Unset cells read back as N; No. 1 holds 100 on axis 1 and No. 2 holds +200 on axis
			// 2, the plus sign kept.
			Assert.Equal(new object[] { "1", "100", "N", "2", "N", "+200" }, App.Ui(() => new[] { g[2, 0], g[2, 1], g[2, 2], g[3, 0], g[3, 1], g[3, 2] }));
			// Two header rows plus positions 1 and 2 only.
			Assert.Equal(4, App.Ui(() => g.Rows.Count));
			Assert.Contains(Common.GetResourceStr(374), App.Ui(() => frm.Text));
		}

		[Fact]
		public void VerifyListsThePositionsThatDiffer()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			FrmPosition frm = NewOnline();
			// Only axis 1 of No. 2 changes, so the result list has one row for No. 2 with × under
			// axis 1 and OK under the other three.
			Assert.True(App.Edit(Grid(frm), 3, 1, "100"));
			App.Press("tb12_DataVerify");
			App.Click(App.Wait<FrmSelectPosNo3>(), "btnOK");
			Result(2301, "2", "×", "OK", "OK", "OK");
			App.Press("mnuClose");
			// Closing the edited window asks with message 394, answered No.
			App.Expect(394, DialogResult.No);
		}

		[Fact]
		public void OutOfRangePositionsAreNeitherWrittenNorTaught()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			// A table whose only position puts 30000 on axis 1; both the write and teaching give
			// the result list of resource 4121 with × for axis 1 of No. 1.
			FrmPosition frm = Open("XA- 20L-050_", 30000);
			App.Press("tb11_WriteCt");
			App.Click(App.Wait<FrmSelectPosNo3>(), "btnOK");
			Result(4121, "1", "×", "OK", "OK", "OK");
			// Begin, because checking the radio button opens the result list modally; afterwards
			// the window falls back to input mode.
			App.Begin(() => frm.rdoTeaching.Checked = true);
			Result(4121, "1", "×", "OK", "OK", "OK");
			App.Until(() => frm.rdoInput.Checked, "input mode");

			// the controller still holds nothing at No. 1
			App.Press("tb9_ReadCtPos");
			App.Click(App.Wait<FrmSelectPosNo2>(), "btnOK");
			App.Until(() => "N".Equals(Grid(frm)[2, 1]), "the read");
		}

		[Fact]
		public void ReadAsksWhichAxesToUseWhenThePcDiffersFromTheController()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			// The file's axis 1 device ends in 100 and the controller's in 050, so each read first
			// asks in FrmOnlineSelDevice.
			FrmPosition frm = Open("XA- 20L-100_", 30000);
			C1FlexGrid g = Grid(frm);
			string strDev = Common.GetResourceStr(220) + ":XA- 20L-";
			App.Press("tb9_ReadCtPos");
			// Cancel ends the read before any range is asked, and the cell keeps 30000.
			App.Click(App.Wait<FrmOnlineSelDevice>(), "btnCancel");
			App.Until(() => App.Frm.tb9_ReadCtPos.Enabled, "the read to end");
			Assert.Equal("30000", App.Ui(() => g[2, 1]));

			App.Press("tb9_ReadCtPos");
			FrmOnlineSelDevice dlg = App.Wait<FrmOnlineSelDevice>();
			// The PC's setting keeps the file's device in the header while the values come from
			// the controller.
			App.Ui(() => ((RadioButton)App.Field(dlg, "rdoPcSetting")).Checked = true);
			App.Click(dlg, "btnOK");
			App.Click(App.Wait<FrmSelectPosNo2>(), "btnOK");
			App.Until(() => "N".Equals(g[2, 1]), "the read");
			Assert.Equal(strDev + "100_", App.Ui(() => g[0, 1]));

			App.Press("tb9_ReadCtPos");
			// OK with the default choice takes the controller's axis 1 device.
			App.Click(App.Wait<FrmOnlineSelDevice>(), "btnOK");
			App.Click(App.Wait<FrmSelectPosNo2>(), "btnOK");
			App.Until(() => (strDev + "050_").Equals(g[0, 1]) && App.Frm.tb9_ReadCtPos.Enabled, "the read with the controller's axis 1");
		}

		[Fact]
		public void TeachingJogsStepsReadsThePositionAndMovesToIt()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			FrmPosition frm = NewOnline();
			C1FlexGrid g = Grid(frm);
			Teach(frm);
			// While teaching, the Online button is disabled, so the port cannot be closed under
			// the monitor.
			App.Until(() => !App.Frm.btnOnline.Enabled, "online locked while teaching");

			Control fwd = (Control)App.Field(frm, "cmdJOG_Fwd1");
			// The jog runs while the button is held: mouse down starts it, the label moves off 0,
			// mouse up stops it.
			App.Ui(() => App.Call(fwd, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
			App.Until(() => frm.lblTeachingPos1.Text != "0", "the jog");
			App.Ui(() => App.Call(fwd, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

			// Read position: the current position goes into No. 3 and to the controller
			App.Ui(() => g.Row = 4);
			App.Push(frm, "btnReadPos");
			App.Until(() => !"N".Equals(g[4, 1]), "the read position");
			// nPos is wherever the jog stopped; the steps below count from it.
			long nPos = long.Parse((string)App.Ui(() => g[4, 1]));
			// Axis 2 was never moved, so it reads 0.
			Assert.Equal("0", App.Ui(() => g[4, 2]));

			// With the 100 pulse option one press moves a fixed step, for example from 1234 to
			// 1334.
			App.Ui(() => ((RadioButton)App.Field(frm, "rdoPulse100")).Checked = true);
			App.Ui(() => App.Call(fwd, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
			App.Until(() => frm.lblTeachingPos1.Text == (nPos + 100).ToString(), "the 100 pulse step");
			App.Push(frm, "btnTeachingHome");
			// The home button enabled again marks the end of homing.
			App.Until(() => frm.lblTeachingPos1.Text == "0" && frm.btnTeachingHome.Enabled, "homing");
			App.Push(frm, "btnTeachMove");
			// Row 4 is still selected, so the move goes to No. 3, which holds nPos.
			App.Until(() => frm.lblTeachingPos1.Text == nPos.ToString() && frm.btnTeachingHome.Enabled, "the move to No. 3");
			// Leave stops the monitor before the test ends and the main window closes.
			Leave(frm);
		}

		[Fact]
		public void SpeedSettingIsWrittenAndABadValueIsRefused()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			FrmPosition frm = NewOnline();
			Teach(frm);
			App.Push(frm, "btnTeachSet");
			FrmJogSetting dlg = App.Wait<FrmJogSetting>();
			// 700 is refused: the message box is resource 88 followed by the velocity label's text
			// after >>.
			App.Ui(() => dlg.txtVel.Text = "700");
			App.Push(dlg, "btnOK");
			string strLabel = App.Ui(() => Label(dlg, "lblVel"));
			Assert.Equal(Common.GetResourceStr(88) + "\r\n\r\n>> " + strLabel + "\r\n", App.Answer());
			// 100 and 300 are taken: the teaching panel shows them and the system info holds
			// velocity 100.
			App.Ui(() => { dlg.txtVel.Text = "100"; dlg.txtAcc.Text = "300"; });
			App.Click(dlg, "btnOK");
			App.Until(() => Label(frm, "lblVel") == "100" && Label(frm, "lblAcc") == "300", "the new speed");
			Assert.Equal(100, Common.g_SystemInfo.nMoveVel);
			Leave(frm);
		}

		[Fact]
		public void AnAlarmIsShownAndMovesAreRefusedUntilAlarmReset()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			FrmPosition frm = NewOnline();
			C1FlexGrid g = Grid(frm);
			Control led = (Control)App.Field(App.Frm, "imgAlarmLed");
			Control move = (Control)App.Field(frm, "btnTeachMove");
			// No. 1 is +15000 and No. 2 is 5000; the first move from 0 reaches 15000.
			Assert.True(App.Edit(g, 2, 1, "+15000"));
			Assert.True(App.Edit(g, 3, 1, "5000"));
			Teach(frm);
			App.Ui(() => g.Row = 2);
			App.Push(frm, "btnTeachMove");
			App.Until(() => frm.lblTeachingPos1.Text == "15000" && move.Enabled, "the first move");
			// a second relative move passes the soft limit; until the reset the controller refuses moves
			string strAlarm = Common.GetResourceStr(104) + "\r\n\r\nError No.4\r\n[Soft limit exceeded]";
			App.Push(frm, "btnTeachMove");
			// The alarm LED lights before the message box is answered.
			App.Until(() => led.Visible, "the alarm LED");
			Assert.Equal(strAlarm, App.Answer());
			App.Until(() => move.Enabled, "the move to end");
			// With the alarm standing, a move to No. 2 is refused with the same alarm text.
			App.Ui(() => g.Row = 3);
			App.Push(frm, "btnTeachMove");
			Assert.Equal(strAlarm, App.Answer());
			App.Until(() => move.Enabled, "the move to end");

			// the position display stopped at the error: Read position shows where the axis went
			App.Press("btnAlarmReset");
			App.Push(frm, "btnTeachMove");
			App.Until(() => move.Enabled, "the move to end");
			App.Ui(() => g.Row = 4);
			App.Push(frm, "btnReadPos");
			App.Until(() => "5000".Equals(g[4, 1]) && ((Control)App.Field(frm, "btnReadPos")).Enabled, "a move after the reset");
			Leave(frm);
		}

		[Fact]
		public void MoveTestRunsTheSequenceStopsAndMovesTheRange()
		{
			if (App.RunsInChild(this, true)) return;
			App.Start();
			FrmPosition frm = NewOnline();
			C1FlexGrid g = Grid(frm);
			Assert.True(App.Edit(g, 2, 1, "1000"));
			Assert.True(App.Edit(g, 3, 1, "2000"));
			App.Begin(() => frm.rdoMoveTest.Checked = true);
			// The move test asks first as teaching does: a message starting with resource 81, then
			// the range dialog.
			Assert.StartsWith(Common.GetResourceStr(81), App.Answer());
			App.Click(App.Wait<FrmSelectPosNo3>(), "btnOK");
			App.Until(() => ((Control)App.Field(frm, "framMove")).Visible, "the move test panel");

			C1FlexGrid prog = Grid(frm, "flgdProgram");
			// 1501 is refused in the program table and the edit dropped; after 1 and 2 the
			// sequence ends at No. 2, whose 2000 the current position shows.
			Assert.False(App.Edit(prog, 1, 1, "1501"));
			Assert.True(App.Edit(prog, 1, 1, "1"));
			Assert.True(App.Edit(prog, 1, 2, "2"));
			App.Push(frm, "cmdMove");
			// While a run goes on the tab control shows one tab; both tabs back marks its end.
			App.Until(() => frm.cmdMove.Enabled && frm.SSTab1.TabCount == 2 && frm.lblCompleteNo.Text == "2" && frm.lblCurrentPos1.Text == "2000", "the sequence");

			// repeated until Stop
			App.Ui(() => frm.chkRepeat.Checked = true);
			App.Push(frm, "cmdMove");
			App.Until(() => frm.SSTab1.TabCount == 1 && frm.lblCompleteNo.Text == "1", "the repeat");
			App.Push(frm, "cmdStop");
			App.Until(() => frm.cmdMove.Enabled && frm.SSTab1.TabCount == 2, "the stop");

			App.Push(frm, "cmdHome");
			// After homing the completed number shows H0 and the position 0.
			App.Until(() => frm.lblCompleteNo.Text == "H0" && frm.lblCurrentPos1.Text == "0" && frm.cmdHome.Enabled, "homing");

			// continuous tab: the single position chosen in the table
			App.Ui(() => { frm.SSTab1.SelectedTab = frm.tabPage2; frm.rdoMoveWay_Single.Checked = true; g.Row = 2; });
			App.Push(frm, "cmdSelectMove");
			App.Until(() => frm.cmdSelectMove.Enabled && frm.SSTab1.TabCount == 2 && frm.lblCompleteNo.Text == "1" && frm.lblCurrentPos1.Text == "1000", "the range move");
		}

		/// <summary>File > New > Position data, online, range 1..15.</summary>
		private static FrmPosition NewOnline()
		{
			App.Press("tb1_NewPos");
			FrmSelectPosNo1 dlg = App.Wait<FrmSelectPosNo1>();
			App.Ui(() => ((RadioButton)App.Field(dlg, "rdoOnline")).Checked = true);
			App.Click(dlg, "btnOK");
			return App.Wait<FrmPosition>();
		}

		/// <summary>File > Open of a table with one position (axis 1 absolute p_nPulse) and axis 1 device p_strDev.</summary>
		private static FrmPosition Open(string p_strDev, long p_nPulse)
		{
			// One axis entry of a position line; {0} is its pulse value, the other fields are
			// fixed.
			string strAxis = "\" 30\",\" 10\",\" 1\",\" {0}\",\" 0\",\" 0\",";
			// Header lines, the four axis devices with p_strDev first, NEW for each axis, then
			// position 1 with axis 1 at p_nPulse, three axes at 0 and the closing fields.
			string strPath = App.WriteFile("pos.xad", "\"XA-DT\"\r\n\"PRG MODE\"\r\n\"" + p_strDev + "\",\"XA- 20L-100_\",\"XA- 28L-050_\",\"XA- 28H-050_\"\r\n\"NEW\",\"NEW\",\"NEW\",\"NEW\"\r\n1,"
				+ string.Format(strAxis, p_nPulse) + string.Concat(Enumerable.Repeat(string.Format(strAxis, 0), 3)) + "\" 0\",\" 0\",\" 0\",\"\"\r\n");
			App.Press("mnuOpenPos");
			App.ChooseFile(strPath);
			return App.Wait<FrmPosition>();
		}

		/// <summary>Checks the position radio button for teaching: transfer prompt, range, homing prompt.</summary>
		private static void Teach(FrmPosition p_Frm)
		{
			App.Begin(() => p_Frm.rdoTeaching.Checked = true);
			Assert.StartsWith(Common.GetResourceStr(81), App.Answer());
			App.Click(App.Wait<FrmSelectPosNo3>(), "btnOK");
			Assert.StartsWith(Common.GetResourceStr(338), App.Answer());
			// Teaching is up once m_MonitorThread is set and the axis 1 label shows 0.
			App.Until(() => App.Field(p_Frm, "m_MonitorThread") != null && p_Frm.lblTeachingPos1.Text == "0", "teaching");
		}

		/// <summary>Checks the shown FrmCollationRst (title resource, one row of cells) and closes it.</summary>
		private static void Result(int p_nTitle, params string[] p_arrRow)
		{
			FrmCollationRst dlg = App.Wait<FrmCollationRst>();
			C1FlexGrid g = Grid(dlg, "flgData");
			Assert.Equal(Common.GetResourceStr(p_nTitle), App.Ui(() => dlg.Text));
			// Two rows: the header and exactly one listed position.
			Assert.Equal(2, App.Ui(() => g.Rows.Count));
			// p_arrRow gives the first cells of row 1, from column 0 on.
			Assert.Equal(p_arrRow, App.Ui(() => Enumerable.Range(0, p_arrRow.Length).Select(c => (string)g[1, c]).ToArray()));
			App.Click(dlg, "btnClose");
		}

		/// <summary>
		/// Presses a main-window item as App.Press does; the event is set once its job has returned.
		/// (Mono loses the quit message of a close handled inside Application.DoEvents, so a test must
		/// not end while a job that pumps messages is still running.)
		/// </summary>
		private static ManualResetEvent Run(string p_strItem)
		{
			ToolStripItem item = (ToolStripItem)App.Field(App.Frm, p_strItem);
			ManualResetEvent evDone = new ManualResetEvent(false);
			App.Until(() => item.Enabled, p_strItem + " enabled");
			// The event is set only after PerformClick returns, so a job that pumps messages still
			// counts as running.
			App.Begin(() => { item.PerformClick(); evDone.Set(); });
			return evDone;
		}

		/// <summary>
		/// Back to numeric input, which stops the position monitor (Mono raises an MDI child's
		/// FormClosed only after its handle is gone when the main window closes, so a monitor still
		/// running then fails in Invoke).
		/// </summary>
		private static void Leave(FrmPosition p_Frm)
		{
			// Ui waits until the radio button's change handlers have returned.
			App.Ui(() => p_Frm.rdoInput.Checked = true);
		}

		private static C1FlexGrid Grid(Form p_Frm, string p_strName = "flgdData")
		{
			// The default name is the position window's data grid; other forms pass theirs.
			return (C1FlexGrid)App.Field(p_Frm, p_strName);
		}

		/// <summary>A control's text (on the UI thread).</summary>
		private static string Label(Form p_Frm, string p_strName)
		{
			return ((Control)App.Field(p_Frm, p_strName)).Text;
		}
	}
}
