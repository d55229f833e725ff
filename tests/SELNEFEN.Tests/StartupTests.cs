/*
 * Tests the program end to end by starting it through the App helper and checking its global data,
 * its INI file, its single-instance behaviour and its help hand-off. Each test first asks
 * App.RunsInChild and returns at once when that is true. The INI test starts the program twice so
 * that the second start reads what the first wrote on exit.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SELNEFEN.Tests
{
	/// <summary>Start-up, shutdown, the settings kept in SELNEFEN.ini, and the help file.</summary>
	public class StartupTests
	{
		[Fact]
		public void StartReadsTheDataFilesBesideTheProgram()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			// nxadevice.lst: sizes 20, 28, 35; the INI's axis models are found in it
			Assert.Equal(3, Common.g_arrDeviceList.Count);
			foreach (Common.DeviceData dev in Common.g_AxisDataList)
			{
				// Every axis entry's size, speed and stroke must have been filled with a value of
				// zero or more.
				Assert.True(dev.nDevSize >= 0 && dev.nDevSpeed >= 0 && dev.nDevStroke >= 0);
			}
			// command.lst and the error list (resource 120)
			Assert.Equal("END", ((Common.ProgramFormat)Common.g_CommandList[0]).strCmd);
			Assert.NotEmpty(Common.g_ErrorList.arrMain);
		}

		[Fact]
		public void OptionsAreWrittenToTheIniOnExitAndReadAtTheNextStart()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			App.Begin(() => App.Frm.mnuViewOption.PerformClick());
			FrmOption dlg = App.Wait<FrmOption>();
			App.Ui(() =>
			{
				dlg.optDispPos_mm.Checked = true;
				dlg.rdoCalcUp.Checked = true;
			});
			App.Click(dlg, "btnOK");
			App.Stop();
			string strIni = File.ReadAllText(Path.Combine(App.Dir, "SELNEFEN.ini"));
			Assert.Contains("DispMmUnit=1", strIni);
			Assert.Contains("CalcMethod=1", strIni);

			// Zeroing the globals before the restart makes the following asserts prove the values
			// came from the INI and not from the earlier run.
			Common.g_SystemInfo.nDispMmUnit = 0;
			Common.g_SystemInfo.nCalcMethod = 0;
			App.Start();
			Assert.Equal(1, Common.g_SystemInfo.nDispMmUnit);
			Assert.Equal(1, Common.g_SystemInfo.nCalcMethod);
		}

		[Fact]
		public void ASecondCopyLeavesOnlyTheFirstRunning()
		{
			if (App.RunsInChild(this)) return;
			ProcessStartInfo info = new ProcessStartInfo(Path.Combine(App.Dir, "SELNEFEN")) { UseShellExecute = false, WorkingDirectory = App.Dir, RedirectStandardOutput = true, RedirectStandardError = true };
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			Process first = Process.Start(info);
			try
			{
				// the first copy has passed its single-instance check once it draws its splash window
				for (int i = 0; i < 400 && !File.ReadAllText("/proc/" + first.Id + "/maps").Contains("libgdiplus"); i++)
				{
					Thread.Sleep(50);
				}
				Process second = Process.Start(info);
				// The second copy must exit within 20 seconds while the first stays alive.
				Assert.True(second.WaitForExit(20000), "the second copy kept running");
				Assert.False(first.HasExited);
			}
			finally
			{
				// Kills the first copy even when an assert fails, so no program is left running
				// after the test.
				if (!first.HasExited)
				{
					first.Kill();
				}
			}
		}

		[Fact]
		public void HelpContentsHandsTheBuiltHelpFileToTheViewer()
		{
			if (App.RunsInChild(this)) return;
			// the viewer that Mono's Help.ShowHelp starts: a recorder of its argument
			string strViewer = Path.Combine(App.Dir, "viewer.sh");
			// The script writes the argument to a temporary file and then renames it, so the
			// polling below never reads a half-written file.
			File.WriteAllText(strViewer, "#!/bin/sh\nprintf '%s' \"$1\" > \"$0.tmp\" && mv \"$0.tmp\" \"$0.arg\"\n");
			Process.Start("chmod", "+x " + strViewer).WaitForExit();
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", strViewer);
			// Help > Contents is shown in the Japanese UI only (the INI holds Language=0)
			CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("ja-JP");
			App.Start();
			App.Press("mnuHelpContents");
			// Waits up to 200 × 50 ms, about 10 seconds, for the viewer to record its argument.
			for (int i = 0; i < 200 && !File.Exists(strViewer + ".arg"); i++)
			{
				Thread.Sleep(50);
			}
			Assert.False(App.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")), "a message box was shown");
			// Backslashes become slashes so a Windows-style path compares equal to the
			// Path.Combine result.
			string strHelp = File.ReadAllText(strViewer + ".arg").Replace('\\', '/');
			Assert.Equal(Path.Combine(App.Dir, "xapdthlp.chm"), strHelp);
			// "ITSF" is the signature at the start of a compiled HTML help file.
			Assert.Equal("ITSF", Encoding.ASCII.GetString(File.ReadAllBytes(strHelp), 0, 4));
		}
	}
}
