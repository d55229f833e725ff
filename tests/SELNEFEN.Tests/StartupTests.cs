using System.Diagnostics;
using System.IO;
using Xunit;

namespace SELNEFEN.Tests
{
	/// <summary>Start-up, shutdown and the settings kept in SELNEFEN.ini.</summary>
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
					System.Threading.Thread.Sleep(50);
				}
				Process second = Process.Start(info);
				Assert.True(second.WaitForExit(20000), "the second copy kept running");
				Assert.False(first.HasExited);
			}
			finally
			{
				if (!first.HasExited)
				{
					first.Kill();
				}
			}
		}
	}
}
