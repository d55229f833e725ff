using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace SELNEFEN.Tests
{
	/// <summary>
	/// Runs each test in a child process started from a fresh copy of the test output folder, so that
	/// Application.StartupPath holds the program's data files and INI as when the program runs. In the
	/// child the test starts the program (StartUp.Main on its own UI thread) and drives it from the
	/// test thread: menu clicks, dialogs and message boxes.
	/// </summary>
	public static class App
	{
		private const BindingFlags D_ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		private static bool m_bChild;
		private static Thread m_Ui;
		private static Exception m_Fault;

		/// <summary>The running program's main window (in the child).</summary>
		public static FrmMain Frm;

		/// <summary>The program's folder (in the child).</summary>
		public static string Dir { get { return Application.StartupPath; } }

		/// <summary>
		/// In the test process: runs the calling test in a child, with the controller stand-in on COM0
		/// when online, fails if the child fails, and returns true. In the child: returns false.
		/// </summary>
		public static bool RunsInChild(object p_Test, bool p_bOnline = false, [CallerMemberName] string p_strName = "")
		{
			if (m_bChild)
			{
				return false;
			}
			string strSrc = Path.GetDirectoryName(typeof(App).Assembly.Location);
			string strDir = Path.Combine(Path.GetTempPath(), "selnefen-" + Guid.NewGuid().ToString("N"));
			Copy(strSrc, strDir);
			Process ctrl = null;
			try
			{
				ProcessStartInfo info = new ProcessStartInfo("mono", "--debug \"" + Path.Combine(strDir, Path.GetFileName(typeof(App).Assembly.Location)) + "\" " + p_Test.GetType().FullName + " " + p_strName);
				info.WorkingDirectory = strDir;
				info.UseShellExecute = false;
				info.RedirectStandardOutput = true;
				info.RedirectStandardError = true;
				info.EnvironmentVariables["MONO_IOMAP"] = "all";
				if (p_bOnline)
				{
					ctrl = Process.Start(new ProcessStartInfo("socat", "pty,link=" + Path.Combine(strDir, "COM0") + ",raw,echo=0 \"EXEC:python3 " + Path.Combine(strDir, "controller.py") + "\"") { UseShellExecute = false });
					for (int i = 0; i < 100 && !File.Exists(Path.Combine(strDir, "COM0")); i++)
					{
						Thread.Sleep(50);
					}
					info.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(strDir, "libptyioctl.so");
				}
				Process p = Process.Start(info);
				Task<string> output = p.StandardOutput.ReadToEndAsync();
				Task<string> error = p.StandardError.ReadToEndAsync();
				bool bEnded = p.WaitForExit(180000);
				if (!bEnded)
				{
					p.Kill();
				}
				Assert.True(bEnded && p.ExitCode == 0, (bEnded ? "" : "timed out\n") + output.Result + error.Result);
			}
			finally
			{
				if (ctrl != null && !ctrl.HasExited)
				{
					ctrl.Kill();
				}
				Directory.Delete(strDir, true);
			}
			return true;
		}

		private static void Copy(string p_strSrc, string p_strDst)
		{
			Directory.CreateDirectory(p_strDst);
			foreach (string f in Directory.GetFiles(p_strSrc))
			{
				File.Copy(f, Path.Combine(p_strDst, Path.GetFileName(f)));
			}
		}

		/// <summary>The child process: runs one test method and ends with 0 when it passes.</summary>
		private static int Main(string[] p_args)
		{
			m_bChild = true;
			int nRtn = 0;
			try
			{
				Type t = typeof(App).Assembly.GetType(p_args[0]);
				t.GetMethod(p_args[1]).Invoke(Activator.CreateInstance(t), null);
				if (Frm != null)
				{
					Stop();
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e is TargetInvocationException ? e.InnerException : e);
				nRtn = 1;
			}
			Environment.Exit(nRtn);
			return nRtn;
		}

		/// <summary>Starts the program as StartUp.Main does and waits until its main window is up.</summary>
		public static void Start()
		{
			Application.ThreadException += (s, e) => m_Fault = e.Exception;
			m_Ui = new Thread(() => typeof(FrmMain).Assembly.GetType("SELNEFEN.StartUp").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
			m_Ui.SetApartmentState(ApartmentState.STA);
			m_Ui.Start();
			for (int i = 0; i < 400 && Frm == null; i++)
			{
				Thread.Sleep(50);
				Frm = Application.OpenForms.OfType<FrmMain>().FirstOrDefault(f => f.IsHandleCreated);
			}
			Assert.NotNull(Frm);
			Until(() => Common.g_Comm.frmMain == Frm, "the main window's Load to end");
			// Mono's X11 driver posts the quit message to the main window and drops it when that window
			// is already gone, and Application.Run then never returns: it is posted once more from
			// another thread, which sends it to the driver's own window.
			Ui(() => Frm.HandleDestroyed += (s, e) => new Thread(() => typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostQuitMessage", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { 0 })).Start());
		}

		/// <summary>Closes the program as File > Exit does and waits for it to end.</summary>
		public static void Stop()
		{
			Settle();
			Begin(() => Frm.Close());
			Assert.True(m_Ui.Join(30000), "the program did not end");
			Frm = null;
			CheckFault();
		}

		/// <summary>
		/// Waits until no dialog is modal and the program has nothing pending. Mono ignores closing the
		/// main window while a dialog just answered is still in its modal loop, and may not end
		/// Application.Run after a call of the test ran inside the program's DoEvents unless DoEvents
		/// runs once more with nothing else pending.
		/// </summary>
		public static void Settle()
		{
			Until(() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal), "the dialogs to close");
			Ui(() => Application.DoEvents());
		}

		/// <summary>Runs on the UI thread and returns the result.</summary>
		public static T Ui<T>(Func<T> p_Func)
		{
			return (T)Frm.Invoke(p_Func);
		}

		public static void Ui(Action p_Act)
		{
			Frm.Invoke(p_Act);
		}

		/// <summary>Starts an action on the UI thread without waiting (for actions that open a modal dialog).</summary>
		public static void Begin(Action p_Act)
		{
			Frm.BeginInvoke((Action)(() =>
			{
				try
				{
					p_Act();
				}
				catch (Exception e)
				{
					m_Fault = e;
				}
			}));
		}

		private static void CheckFault()
		{
			if (m_Fault != null)
			{
				throw new Exception("the program threw", m_Fault);
			}
		}

		/// <summary>Waits for a shown form of type T (and the condition) and returns it.</summary>
		public static T Wait<T>(Func<T, bool> p_Cond = null) where T : Form
		{
			return (T)WaitForm(f => f is T && (p_Cond == null || p_Cond((T)f)), typeof(T).Name);
		}

		private static Form WaitForm(Func<Form, bool> p_Cond, string p_strWhat)
		{
			for (int i = 0; i < 400; i++)
			{
				CheckFault();
				Form frm = Ui(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && p_Cond(f)));
				if (frm != null)
				{
					return frm;
				}
				Thread.Sleep(50);
			}
			throw Timeout("no " + p_strWhat + " shown");
		}

		/// <summary>Waits until the condition holds on the UI thread.</summary>
		public static void Until(Func<bool> p_Cond, string p_strWhat)
		{
			for (int i = 0; i < 400; i++)
			{
				CheckFault();
				if (Ui(p_Cond))
				{
					return;
				}
				Thread.Sleep(50);
			}
			throw Timeout(p_strWhat);
		}

		private static TimeoutException Timeout(string p_strWhat)
		{
			return new TimeoutException(p_strWhat + "; open: " + string.Join(", ", Ui(() => Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'").ToArray())));
		}

		/// <summary>Waits for a message box, answers it and returns its text.</summary>
		public static string Answer(DialogResult p_Result = DialogResult.OK)
		{
			Form frm = WaitForm(f => f.GetType().Name == "MessageBoxForm", "message box");
			return Ui(() =>
			{
				string str = (string)frm.GetType().GetField("msgbox_text", D_ANY).GetValue(frm);
				frm.DialogResult = p_Result;
				return str;
			});
		}

		/// <summary>Waits for a message box and checks that it shows resource p_nMsgNo.</summary>
		public static void Expect(int p_nMsgNo, DialogResult p_Result = DialogResult.OK)
		{
			Assert.Equal(Common.GetResourceStr(p_nMsgNo), Answer(p_Result));
		}

		/// <summary>Waits for an open or save file dialog and chooses the file.</summary>
		public static void ChooseFile(string p_strPath)
		{
			Form frm = WaitForm(f => f.GetType().Name == "DialogForm", "file dialog");
			Ui(() =>
			{
				object dlg = Field(frm, "owner");
				((ComboBox)Field(dlg, "fileNameComboBox")).Text = p_strPath;
				typeof(FileDialog).GetMethod("OnClickOpenSaveButton", D_ANY).Invoke(dlg, new object[] { null, EventArgs.Empty });
			});
		}

		/// <summary>Clicks a menu item or toolbar button of the main window once the program enables it, without waiting for its job.</summary>
		public static void Press(string p_strItem)
		{
			ToolStripItem item = (ToolStripItem)Field(Frm, p_strItem);
			Until(() => item.Enabled, p_strItem + " enabled");
			Begin(() => item.PerformClick());
		}

		/// <summary>Presses a button of a dialog, as the user's click does.</summary>
		public static void Click(Form p_Frm, string p_strButton)
		{
			Ui(() => ((Button)Field(p_Frm, p_strButton)).PerformClick());
		}

		/// <summary>Presses a button of a dialog without waiting (for a button that opens a dialog or a message box).</summary>
		public static void Push(Form p_Frm, string p_strButton)
		{
			Button btn = (Button)Field(p_Frm, p_strButton);
			Begin(() => btn.PerformClick());
		}

		/// <summary>Presses a dialog's closing button and waits until the dialog is gone.</summary>
		public static void Close(Form p_Frm, string p_strButton = "btnClose")
		{
			Click(p_Frm, p_strButton);
			Until(() => !p_Frm.Visible, p_Frm.GetType().Name + " to close");
		}

		/// <summary>Writes a file into the program's folder, in Shift_JIS as the program reads its files; returns its path.</summary>
		public static string WriteFile(string p_strName, string p_strText)
		{
			string strPath = Path.Combine(Dir, p_strName);
			File.WriteAllText(strPath, p_strText, Encoding.GetEncoding("shift_jis"));
			return strPath;
		}

		/// <summary>Drags a file over the main window and drops it there, without waiting, if the window takes it; returns the effect.</summary>
		public static DragDropEffects Drop(string p_strPath)
		{
			DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { p_strPath }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
			Ui(() => Call(Frm, "OnDragEnter", e));
			if (e.Effect != DragDropEffects.None)
			{
				Begin(() => Call(Frm, "OnDragDrop", e));
			}
			return e.Effect;
		}

		/// <summary>
		/// Types a value into a grid cell as the user does (a character to the grid starts the editor, the
		/// rest to the editor, then Enter); false when the grid refuses it, and the edit is then dropped.
		/// </summary>
		public static bool Edit(C1FlexGrid p_Grid, int p_nRow, int p_nCol, string p_strText)
		{
			return Ui(() =>
			{
				p_Grid.Row = p_nRow;
				p_Grid.Col = p_nCol;
				Type(p_Grid, p_strText.Substring(0, 1));
				Type(p_Grid.Editor, p_strText.Substring(1));
				Key(p_Grid.Editor, Keys.Enter);
				if (p_Grid.Editor == null)
				{
					return true;
				}
				Key(p_Grid.Editor, Keys.Escape);
				return false;
			});
		}

		/// <summary>Types characters into a control (on the UI thread).</summary>
		public static void Type(Control p_Ctrl, string p_strText)
		{
			foreach (char c in p_strText)
			{
				Call(p_Ctrl, "WndProc", Message.Create(p_Ctrl.Handle, 0x0102, (IntPtr)c, IntPtr.Zero));	// WM_CHAR
			}
		}

		/// <summary>Presses a key on a control (on the UI thread).</summary>
		public static void Key(Control p_Ctrl, Keys p_Key)
		{
			Call(p_Ctrl, "OnKeyDown", new KeyEventArgs(p_Key));
		}

		/// <summary>Calls a non-public method: a control's event raiser, or a library's own step.</summary>
		public static object Call(object p_Obj, string p_strMethod, params object[] p_args)
		{
			return p_Obj.GetType().GetMethod(p_strMethod, D_ANY).Invoke(p_Obj, p_args);
		}

		/// <summary>A private field of a form or a library object, for the dialogs the program shows.</summary>
		public static object Field(object p_Obj, string p_strName)
		{
			for (Type t = p_Obj.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo fi = t.GetField(p_strName, D_ANY);
				if (fi != null)
				{
					return fi.GetValue(p_Obj);
				}
			}
			throw new MissingFieldException(p_Obj.GetType().Name, p_strName);
		}
	}
}
