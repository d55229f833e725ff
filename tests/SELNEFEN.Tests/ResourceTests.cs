/*
 * Checks the string resources and the language choice. The first test builds every non-abstract
 * Form in the app's assembly and walks the tags of all controls, tool strip items and nested menu
 * items. For each all-digit tag it looks up "RES" plus a seven-digit number, both as is and
 * shifted by Common.D_LANGUAGE_OFFSET, and reports each form:number pair that has no text. The
 * second test starts with the default culture, expecting English captions, then restarts under a
 * Japanese UI culture, expecting Japanese.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SELNEFEN.Tests
{
	/// <summary>The string resources: every caption in both languages, and the language chosen at start.</summary>
	public class ResourceTests
	{
		[Fact]
		public void EveryFormBuildsAndEveryTagHasItsTextInBothLanguages()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			System.Resources.ResourceManager res = new System.Resources.ResourceManager("SELNEFEN.Properties.Resources", typeof(FrmMain).Assembly);
			List<string> missing = App.Ui(() =>
			{
				List<string> list = new List<string>();
				foreach (Type t in typeof(FrmMain).Assembly.GetTypes().Where(x => x.IsSubclassOf(typeof(Form)) && !x.IsAbstract))
				{
					// Forms without a parameterless constructor get the main form as their single
					// argument.
					Form frm = (Form)(t.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(t) : Activator.CreateInstance(t, App.Frm));
					// Only non-empty, all-digit tags count as resource numbers.
					foreach (object tag in Tags(frm).Where(x => x is string && ((string)x).Length > 0 && ((string)x).All(char.IsDigit)))
					{
						int n = int.Parse((string)tag);
						foreach (int nBase in new[] { 0, Common.D_LANGUAGE_OFFSET })
						{
							// Example: tag "250" with base 0 looks up RES0000250, and with the
							// offset added it looks up that sum padded to seven digits.
							if (string.IsNullOrEmpty(res.GetString("RES" + (nBase + n).ToString("0000000"))))
							{
								list.Add(t.Name + ":" + (nBase + n));
							}
						}
					}
				}
				return list;
			});
			Assert.Empty(missing);
		}

		private static IEnumerable<object> Tags(Control p_Ctrl)
		{
			// A control's own tag comes first, then its ToolStrip items, then its child controls
			// recursively.
			yield return p_Ctrl.Tag;
			IEnumerable<ToolStripItem> items = p_Ctrl is ToolStrip ? ((ToolStrip)p_Ctrl).Items.Cast<ToolStripItem>() : Enumerable.Empty<ToolStripItem>();
			// Top-level items are followed by every item under menu items, at any depth through
			// Menu.
			foreach (ToolStripItem item in items.Concat(items.OfType<ToolStripMenuItem>().SelectMany(Menu)))
			{
				yield return item.Tag;
			}
			foreach (Control c in p_Ctrl.Controls)
			{
				foreach (object tag in Tags(c))
				{
					yield return tag;
				}
			}
		}

		private static IEnumerable<ToolStripItem> Menu(ToolStripMenuItem p_Item)
		{
			// Each dropdown item is followed by its own descendants, depth first.
			return p_Item.DropDownItems.Cast<ToolStripItem>().SelectMany(x => new[] { x }.Concat(x is ToolStripMenuItem ? Menu((ToolStripMenuItem)x) : Enumerable.Empty<ToolStripItem>()));
		}

		[Fact]
		public void EnglishUnlessAJapaneseUiAsksForJapanese()
		{
			if (App.RunsInChild(this)) return;
			App.Start();
			Assert.Equal("&File", App.Ui(() => App.Frm.mnuFile.Text));
			App.Stop();

			// the INI holds Language=0
			CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("ja-JP");
			App.Start();
			Assert.Equal("ファイル(&F)", Common.GetResourceStr(250));
			Assert.Equal("ファイル(&F)", App.Ui(() => App.Frm.mnuFile.Text));
		}
	}
}
