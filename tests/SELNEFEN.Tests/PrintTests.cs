/*
 * Prints a position range, a program and parameter data from the running app, then reads back the
 * PDF that CUPS's PDF printer writes into the user's PDF folder and matches its text. Each test
 * notes a start time before printing, so that only output written afterwards is read. PressPrint
 * finds the print dialog, checks that the PDF printer is selected and accepts it. Pdf then waits
 * for the newest PDF since that time and for an empty print queue. It converts that file to text
 * with pdftotext and deletes it. Run starts each external command and returns its standard output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SELNEFEN.Tests
{
	/// <summary>Printing a position table, a program and the parameters to CUPS's PDF printer (stubs/printer.sh).</summary>
	public class PrintTests
	{
		/// <summary>
		/// The folder Pdf polls. While it is missing or holds no new PDF, Pdf keeps waiting.
		/// </summary>
		private static readonly string m_strPdfDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

		[Fact]
		public void PrintingAPositionRangeGivesItsRowsPageByPage()
		{
			if (App.RunsInChild(this)) return;
			string strFile = Path.Combine(App.Dir, "p.xad");
			// The file is a header line, a mode line, four axis names, four NEW states, then
			// position rows 1, 2 and 60 built by Pos. Row 1 lies outside the range chosen below.
			File.WriteAllText(strFile, "\"XA-DT\"\r\n\"PRG MODE\"\r\n\"XA- 20L-050_\",\"XA- 20L-100_\",\"XA- 28L-050_\",\"XA- 28H-050_\"\r\n\"NEW\",\"NEW\",\"NEW\",\"NEW\"\r\n"
				+ Pos(1, "11,12,13,14", "first") + Pos(2, "1234,2345,3456,4567", "second") + Pos(60, "61,62,63,64", "sixtieth"));
			// Only PDFs written at or after this moment are considered, so older files in the
			// folder are ignored.
			DateTime start = DateTime.Now;
			App.Start();
			App.Press("mnuOpenPos");
			App.ChooseFile(strFile);
			App.Wait<FrmPosition>();
			App.Press("mnuFilePrint");
			FrmSelectPosNo2 sel = App.Wait<FrmSelectPosNo2>();
			// The data radio with 2 to 60 limits the printout to those position numbers, which
			// leaves out row 1.
			App.Ui(() => { sel.rdoSelectData.Checked = true; sel.numStart.Value = 2; sel.numEnd.Value = 60; });
			App.Click(sel, "btnOK");
			PressPrint();
			// rows 2 to 60 in pulses, with their comments; 60 no longer fits on page 1
			string[] arrPage = Pdf(start).Split('\f');
			Assert.Matches(@"(?m)^2\s+1234\s+2345\s+3456\s+4567\s+\S?second", arrPage[0]);
			Assert.DoesNotContain("first", arrPage[0]);
			Assert.DoesNotMatch(@"(?m)^60\s", arrPage[0]);
			// The optional non-space between Page and 2 lets one separator character stand there.
			Assert.Matches(@"Page\S?2", arrPage[1]);
			Assert.Matches(@"(?m)^60\s+61\s+62\s+63\s+64\s+\S?sixtieth", arrPage[1]);
		}

		private static string Pos(int p_nNo, string p_strPulses, string p_strComment)
		{
			// Worked example: Pos(2, "1234,2345,3456,4567", "second") writes 2, then for each
			// pulse six quoted fields (" 30", " 10", " 1", the pulse, " 0", " 0"), making 24
			// fields for four axes, then three quoted zeros, then the quoted comment and CRLF.
			return p_nNo + string.Concat(p_strPulses.Split(',').Select(p => ",\" 30\",\" 10\",\" 1\",\" " + p + "\",\" 0\",\" 0\"")) + ",\" 0\",\" 0\",\" 0\",\"" + p_strComment + "\"\r\n";
		}

		[Fact]
		public void PrintingAProgramOnThePrinterSetUpGivesItsTitleAndCommands()
		{
			if (App.RunsInChild(this)) return;
			string strFile = Path.Combine(App.Dir, "p.prg");
			// A header, the kind, the title PICKUP, the step count 3, then three steps of six
			// quoted fields each: command, four operands and the comment.
			File.WriteAllText(strFile, "\"XA-DT\"\r\n\"Program\"\r\n\"PICKUP\"\r\n3\r\n\"ACC\",\"50\",\"\",\"\",\"\",\"accel\"\r\n\"TIM\",\"0.500\",\"\",\"\",\"\",\"wait\"\r\n\"END\",\"\",\"\",\"\",\"\",\"\"\r\n");
			DateTime start = DateTime.Now;
			App.Start();
			// Page Setup shows the same print dialog, so PressPrint accepts it with the PDF
			// printer before any program is opened.
			App.Press("mnuFilePageSetup");
			PressPrint();
			App.Press("mnuOpenPrg");
			App.ChooseFile(strFile);
			App.Wait<FrmProgram>();
			App.Press("mnuFilePrint");
			PressPrint();
			string strPdf = Pdf(start);
			// The title line is resource string 749, " : " and the title from the file.
			Assert.Contains(Common.GetResourceStr(749) + " : PICKUP", strPdf);
			// Steps are numbered from 1 in file order.
			Assert.Matches(@"(?m)^1\s+ACC\s+50\s+\S?accel", strPdf);
			Assert.Matches(@"(?m)^2\s+TIM\s+0\.500\s+\S?wait", strPdf);
			Assert.Matches(@"(?m)^3\s+END", strPdf);
		}

		/// <summary>
		/// Five sections follow the count 5: HOME, AXIS, PG, ETC and SPECIAL. Each section gives
		/// its name, its row count and 4 columns, then that many rows of four values.
		/// </summary>
		private const string D_PMT = "\"XA-DT\",\"PRM\"\r\n5\r\n\"HOME\",6,4\r\n101,102,103,104\r\n50,50,50,50\r\n10,10,10,10\r\n10,10,10,10\r\n5,5,5,5\r\n1,1,1,1\r\n"
			+ "\"AXIS\",7,4\r\n20000,40000,10000,5000\r\n2,2,4,8\r\n800,800,800,800\r\n20,20,20,20\r\n0,0,0,0\r\n0,0,0,0\r\n\" 20L050\",\" 20L100\",\" 28L050\",\" 28H050\"\r\n"
			+ "\"PG\",2,4\r\n0,0,0,0\r\n100,100,100,100\r\n\"ETC\",9,4\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n10,10,10,10\r\n10,10,10,10\r\n"
			+ "\"SPECIAL\",10,4\r\n0,0,0,0\r\n15,15,15,15\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n";

		[Fact]
		public void PrintingAParameterFileGivesItsValues()
		{
			if (App.RunsInChild(this)) return;
			string strFile = Path.Combine(App.Dir, "p.pmt");
			File.WriteAllText(strFile, D_PMT);
			DateTime start = DateTime.Now;
			App.Start();
			App.Press("mnuViewParameta");
			FrmParameter frm = App.Wait<FrmParameter>();
			// With the file source chosen, Print shows message 682 and then a file dialog for the
			// parameter file to print.
			App.Ui(() => ((RadioButton)App.Field(frm, "rdoFile")).Checked = true);
			App.Begin(() => ((Button)App.Field(frm, "btnPrint")).PerformClick());
			App.Expect(682);
			App.ChooseFile(strFile);
			PressPrint();
			string strPdf = Pdf(start);
			Assert.Matches(@"1\.OFFSET:\s+101\s+102\s+103\s+104", strPdf);
			// stroke in pulses printed in mm through lead and pulses per turn
			Assert.Matches(@"1\.STROKE:\s+50\.000\s+100\.000\s+50\.000\s+50\.000", strPdf);
			Assert.Matches(@"7\.ACTUATOR:\s+20L050\s+20L100\s+28L050\s+28H050", strPdf);
			App.Close(frm);
		}

		[Fact]
		public void PrintingTheParameterScreenWantsEveryFieldFilled()
		{
			if (App.RunsInChild(this)) return;
			string strFile = Path.Combine(App.Dir, "p.pmt");
			File.WriteAllText(strFile, D_PMT);
			App.Start();
			App.Press("mnuViewParameta");
			FrmParameter frm = App.Wait<FrmParameter>();
			// offline the screen starts in File mode: Read puts the file on the screen
			App.Begin(() => ((Button)App.Field(frm, "btnReadOpen")).PerformClick());
			App.ChooseFile(strFile);
			TextBox txt = (TextBox)App.Field(frm, "txtOffset1");
			// Polls until the first HOME value from the file appears in the offset box.
			App.Until(() => txt.Text == "101", "the file on the screen");
			App.Ui(() =>
			{
				// Emptying one field and switching to the controller source makes Print check the
				// screen, and its answer must begin with resource string 7.
				txt.Text = "";
				((RadioButton)App.Field(frm, "rdoController")).Checked = true;
			});
			App.Begin(() => ((Button)App.Field(frm, "btnPrint")).PerformClick());
			Assert.StartsWith(Common.GetResourceStr(7), App.Answer());
			App.Ui(() => txt.Text = "111");
			// The start time is taken only now, so the refused attempt cannot be mistaken for the
			// printout.
			DateTime start = DateTime.Now;
			App.Begin(() => ((Button)App.Field(frm, "btnPrint")).PerformClick());
			App.Expect(684);
			PressPrint();
			// The printout shows the edited 111, not the file's 101.
			Assert.Matches(@"1\.OFFSET:\s+111\s+102\s+103\s+104", Pdf(start));
			App.Close(frm);
		}

		/// <summary>Waits for the print dialog, checks that it offers CUPS's PDF printer and presses its OK.</summary>
		private static void PressPrint()
		{
			// The dialog is recognised by its type name and by its owner field holding a
			// PrintDialog.
			Form frm = App.Wait<Form>(f => f.GetType().Name == "DialogForm" && App.Field(f, "owner") is PrintDialog);
			App.Ui(() =>
			{
				object dlg = App.Field(frm, "owner");
				// Fails the test if any printer other than PDF is preselected.
				Assert.Equal("PDF", ((ComboBox)App.Field(dlg, "printer_combo")).Text);
				((Button)App.Field(dlg, "accept_button")).PerformClick();
			});
		}

		/// <summary>Waits until CUPS has written the PDF of a job started after p_Start, returns its text (pages split by form feeds) and deletes it.</summary>
		private static string Pdf(DateTime p_Start)
		{
			FileInfo pdf = null;
			App.Until(() =>
			{
				// The most recently written PDF since p_Start, or null when the folder is missing
				// or has no such file.
				pdf = !Directory.Exists(m_strPdfDir) ? null : new DirectoryInfo(m_strPdfDir).GetFiles("*.pdf").Where(f => f.LastWriteTime >= p_Start).OrderBy(f => f.LastWriteTime).LastOrDefault();
				// The wait also needs lpstat -o to print nothing, meaning no job is still queued,
				// so the file is complete before it is read.
				return pdf != null && Run("lpstat", "-o").Length == 0;
			}, "a PDF in " + m_strPdfDir);
			// "-" sends the text to standard output, and -layout keeps table columns on one line
			// so the whitespace regexes match.
			string str = Run("pdftotext", "-layout \"" + pdf.FullName + "\" -");
			// Deleting the file keeps a later call from reading it again.
			pdf.Delete();
			return str;
		}

		private static string Run(string p_strCmd, string p_strArgs)
		{
			using (Process p = Process.Start(new ProcessStartInfo(p_strCmd, p_strArgs) { UseShellExecute = false, RedirectStandardOutput = true }))
			{
				// Standard output is read to its end before WaitForExit, so a full pipe cannot
				// stall the child process.
				string str = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return str;
			}
		}
	}
}
