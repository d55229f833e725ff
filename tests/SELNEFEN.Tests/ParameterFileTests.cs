/*
 * These xUnit tests drive the parameter form offline through the App helper. Each test returns
 * early when App.RunsInChild says so; otherwise it starts the app, opens the form from its menu,
 * sets controls on the UI thread and answers the message boxes and file dialogs the form raises.
 * D_PMT is a four-axis parameter file whose sections HOME, AXIS, PG, ETC and SPECIAL each state a
 * row count and an axis count, followed by that many comma-separated rows. The tests cover
 * reading, saving and collating files, save-time validation, default loading and the
 * special-parameter lock.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SELNEFEN.Tests
{
	/// <summary>The parameter screen (View > Parameters) on parameter files (*.pmt), offline.</summary>
	public class ParameterFileTests
	{
		// 4 axes: 20L050, 20L100, 28L050, 28H050
		internal const string D_PMT = "\"XA-DT\",\"PRM\"\r\n5\r\n\"HOME\",6,4\r\n100,100,100,100\r\n50,50,50,50\r\n10,10,10,10\r\n10,10,10,10\r\n5,5,5,5\r\n1,1,1,1\r\n"
			+ "\"AXIS\",7,4\r\n20000,40000,10000,5000\r\n2,2,4,8\r\n800,800,800,800\r\n20,20,20,20\r\n0,0,0,0\r\n0,0,0,0\r\n\" 20L050\",\" 20L100\",\" 28L050\",\" 28H050\"\r\n"
			+ "\"PG\",2,4\r\n0,0,0,0\r\n100,100,100,100\r\n\"ETC\",9,4\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n10,10,10,10\r\n10,10,10,10\r\n"
			+ "\"SPECIAL\",10,4\r\n0,0,0,0\r\n15,15,15,15\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n0,0,0,0\r\n";

		[Fact]
		public void AFileIsOpenedSavedAndVerified()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			string strIn = App.WriteFile("in.pmt", D_PMT);
			FrmParameter frm = Show();
			Assert.True(App.Ui(() => ((RadioButton)App.Field(frm, "rdoFile")).Checked));
			App.Push(frm, "btnReadOpen");
			App.ChooseFile(strIn);
			// Reading finishes asynchronously, so the test polls for the first offset before
			// checking other fields.
			App.Until(() => Text(frm, "txtOffset1") == "100", "the file's values");
			// Strokes show three decimals, while lead and in-position width show the file's
			// integers.
			Assert.Equal("50.000 100.000 8 10", App.Ui(() => Text(frm, "txtStroke1") + " " + Text(frm, "txtStroke2") + " " + Text(frm, "txtLead4") + " " + Text(frm, "txtInpWID3")));

			App.Ui(() => ((Control)App.Field(frm, "txtOffset2")).Text = "200");
			string strOut = Path.Combine(App.Dir, "out.pmt");
			App.Push(frm, "btnWriteSave");
			App.ChooseFile(strOut);
			App.Until(() => File.Exists(strOut), "the save");
			// Only the second offset may change in the saved text. The Replace anchors on the
			// following row, which starts with 50, so it can only hit the first HOME row.
			Assert.Equal(D_PMT.Replace("\r\n100,100,100,100\r\n50", "\r\n100,200,100,100\r\n50"), File.ReadAllText(strOut));

			// Collating against the file just saved gives message 826.
			App.Push(frm, "btnCollation");
			App.ChooseFile(strOut);
			App.Expect(826);
			App.Push(frm, "btnCollation");
			// Collating against the unedited input gives a message that starts with text 823 and
			// names the edited OFFSET(2 entry.
			App.ChooseFile(strIn);
			string strMsg = App.Answer();
			Assert.StartsWith(Common.GetResourceStr(823), strMsg);
			Assert.Contains("OFFSET(2", strMsg);
			App.Close(frm);
		}

		[Fact]
		public void AnEmptyOrOutOfRangeValueIsNotSaved()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			string strIn = App.WriteFile("in.pmt", D_PMT);
			FrmParameter frm = Show();
			// nothing read yet: every field is empty
			App.Push(frm, "btnWriteSave");
			string strMsg = App.Answer();
			Assert.StartsWith(Common.GetResourceStr(7) + "\r\n" + Common.GetResourceStr(8) + "\r\n\r\n", strMsg);
			// Empty fields get heading texts 7 and 8 and a numbered list, starting with the first
			// offset.
			Assert.Contains("1. OFFSET(1", strMsg);

			App.Push(frm, "btnReadOpen");
			App.ChooseFile(strIn);
			App.Until(() => Text(frm, "txtOffset1") == "100", "the file's values");
			// a lead of 2 allows a JOG speed of 50 at most
			App.Ui(() => ((Control)App.Field(frm, "txtJogVel1")).Text = "51");
			App.Push(frm, "btnWriteSave");
			strMsg = App.Answer();
			// Out-of-range values use heading texts 9 and 10 instead of the empty-field ones.
			Assert.StartsWith(Common.GetResourceStr(9) + "\r\n" + Common.GetResourceStr(10) + "\r\n\r\n", strMsg);
			Assert.Contains("4. JOG VEL(1", strMsg);
			App.Close(frm);
		}

		[Fact]
		public void InitialValuesComeFromTheDefaultParameterFiles()
		{
			if (App.RunsInChild(this)) return;
			// no default line for 28H050 (axis 4)
			string strDef = File.ReadAllText(Path.Combine(App.Dir, "pdtnxastpr.lst"));
			// The 28H050 entry is removed, and a lone 12 line becomes 11 to match one entry fewer.
			File.WriteAllText(Path.Combine(App.Dir, "pdtnxastpr.lst"), strDef.Replace("\r\n12\r\n", "\r\n11\r\n").Replace("\"XA- 28H-050\",100,50,10,10,5,1,5000,8,800,20,0,\" 28H050\"\r\n", ""));
			App.Start();
			FrmParameter frm = Show();
			App.Push(frm, "btnInit");
			FrmDeviceSelect dlg = App.Wait<FrmDeviceSelect>();
			// axis 2: 35H-100 instead of the INI's 20L-100
			App.Ui(() =>
			{
				((ComboBox)App.Field(dlg, "cmbActSize2")).SelectedIndex = 2;
				((ComboBox)App.Field(dlg, "cmbActSpeed2")).SelectedIndex = 1;
				((ComboBox)App.Field(dlg, "cmbActStroke2")).SelectedIndex = 1;
			});
			App.Click(dlg, "btnOK");
			// Axis 4 now has no default line, so a message built from texts 593 and 3209 names it.
			Assert.Equal("4" + Common.GetResourceStr(593) + " : " + Common.GetResourceStr(3209), App.Answer());
			App.Until(() => Text(frm, "txtLead1") == "2", "the default values");
			// The text after the bar is txtLead4, which must stay empty. Axis 2 shows the chosen
			// 35H-100 values.
			Assert.Equal("10 100.000 100 10 4 |", App.Ui(() => Text(frm, "txtLead2") + " " + Text(frm, "txtStroke2") + " " + Text(frm, "txtAlarm1") + " " + Text(frm, "txtInpWID2") + " " + Text(frm, "txtLead3") + " |" + Text(frm, "txtLead4")));
			App.Close(frm);
		}

		[Fact]
		public void SpecialParametersAreUnlockedOnlyAfterTheWarning()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			FrmParameter frm = Show();
			CheckBox chk = (CheckBox)App.Field(frm, "chkSpecialParam");
			string strWarn = Common.GetResourceStr(671) + "\r\n" + Common.GetResourceStr(672);
			// Begin does not wait, because ticking the box opens a modal warning that Answer has
			// to close.
			App.Begin(() => chk.Checked = true);
			Assert.Equal(strWarn, App.Answer(DialogResult.No));
			// Answering No unticks the box and leaves txtAutoPrg disabled.
			App.Until(() => !((Control)App.Field(frm, "txtAutoPrg")).Enabled && !chk.Checked, "the box unticked after No");
			// The box is cleared on the UI thread before it is ticked again for the second
			// warning.
			App.Ui(() => chk.Checked = false);
			App.Begin(() => chk.Checked = true);
			Assert.Equal(strWarn, App.Answer(DialogResult.Yes));
			App.Until(() => ((Control)App.Field(frm, "txtAutoPrg")).Enabled, "the special fields");
			Assert.True(App.Ui(() => ((Control)App.Field(frm, "cmbAxis")).Enabled && ((Control)App.Field(frm, "txtPgTimer4")).Enabled));
			App.Close(frm);
		}

		private static FrmParameter Show()
		{
			// The form is opened through its menu item, as a user would.
			App.Press("mnuViewParameta");
			return App.Wait<FrmParameter>();
		}

		private static string Text(FrmParameter p_Frm, string p_strField)
		{
			return ((Control)App.Field(p_Frm, p_strField)).Text;
		}
	}
}
