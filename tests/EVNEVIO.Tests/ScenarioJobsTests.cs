/*
 * Tests the main window's scenario features against scenario folders written during the test by
 * MakeScenario with the project's own file writers. Each test gets a new application folder whose
 * inn has two level-4 PCs formed into the current party. Search opens ScenarioSearchDlg without
 * blocking, fills its private text boxes and presses search by reflection, and Found reads the
 * rows of the grid's bound DataView. Posting (btnSenario_Click) and the いきなり shortcut
 * (btnIkinari_Click) are checked by reading the party and the inn back from disk.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CWIDatas;
using EVNEVIO.Dialog;
using Xunit;

namespace EVNEVIO.Tests
{
	/// <summary>
	/// The main window's scenario jobs (search and its cache, compressed scenarios, 貼り紙, いきなり) on a test inn whose
	/// current party is two level-4 PCs, with scenarios made by MakeScenario.
	/// </summary>
	public class ScenarioJobsTests : IDisposable
	{
		private readonly PartyMaker pm;
		/// <summary>
		/// The Scenario folder that NewAppFolder created; tests put their scenario folders under it
		/// so the search finds them.
		/// </summary>
		private readonly string scenarios;

		public ScenarioJobsTests()
		{
			this.scenarios = Path.Combine(TestInn.NewAppFolder(), "Scenario");
			InnData inn = new InnData("宿", true, false);
			Directory.CreateDirectory(inn.Folder);
			inn.CopyFolderToTemp();
			inn.AddCharacterFile(new CharacterData { CardName = "P1", Level = 4 });
			inn.AddCharacterFile(new CharacterData { CardName = "P2", Level = 4 });
			inn.Save();
			this.pm = new PartyMaker();
			TestInn.Call(this.pm, "OpenYado", new InnData("宿"));
			// The party is formed after OpenYado, so DispYado redraws the panels with it.
			this.pm.inn.CreateParty(this.pm.inn.Characters.GetRange(0, 2));
			this.pm.DispYado();
		}

		public void Dispose()
		{
			this.pm.Dispose();
		}

		/// <summary>
		/// Makes a scenario folder with the project's own writers: Summary.wsm (version 4, start area 1, a step and a
		/// flag), the start area Area1.wid, an item card Item1.wid, a companion Mate1.wid and a text file 解説.txt.
		/// </summary>
		public static void MakeScenario(string folder, string name, int levelLow, int levelHigh)
		{
			Directory.CreateDirectory(folder);
			SummaryData summary = new SummaryData { ScenarioName = name, ScenarioExpression = name + "の解説", Author = "作者",
				Version = 4, AreaNumber = 1, LevelLow = (uint)levelLow, LevelHigh = (uint)levelHigh };
			summary.Steps.Add(new StepIndexData { StepName = "段階", InitialValue = 2 });
			summary.Flags.Add(new FlagIndexData { FlagName = "旗", InitialValue = 1 });
			summary.Write(Path.Combine(folder, "Summary.wsm"));
			WidArea area = new WidArea { AreaName = "開始", Version = 4, FileNumber = 1 };
			area.Cells.Add(new CellData { Version = 5, Width = 632, Height = 420, FileName = "背景.bmp", Visible = true });
			area.Write(Path.Combine(folder, "Area1.wid"));
			new WidCard(WidIDtype.Item) { CardName = "薬草", Version = 4, FileNumber = 1, Expression = "傷を癒す" }.Write(Path.Combine(folder, "Item1.wid"));
			// Math.Max keeps the companion at level 1 or above when levelLow is 0 or less.
			new CharacterData { CardName = name + "の仲間", Level = (uint)Math.Max(levelLow, 1) }.Write(Path.Combine(folder, "Mate1.wid"));
			// Written in Shift_JIS, the same encoding used to read pm.csv back.
			File.WriteAllText(Path.Combine(folder, "解説.txt"), name + "の解説", Encoding.GetEncoding("Shift_JIS"));
		}

		private static T Get<T>(object o, string field)
		{
			// Looks in both public and non-public instance fields; a wrong name throws, and so
			// does a wrong T in the cast.
			return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		/// <summary>
		/// Opens the search dialog as 検索 does (modeless here), which reads or builds Summary.cache, and searches.
		/// </summary>
		private ScenarioSearchDlg Search(string text1 = "", string low = "", string high = "")
		{
			ScenarioSearchDlg dlg = new ScenarioSearchDlg(this.pm, this.pm.inn, this.pm);
			// Show and not ShowDialog, so the call returns to the test; DoEvents then lets the
			// messages queued by Show run before the text boxes are filled.
			dlg.Show();
			Application.DoEvents();
			Get<TextBox>(dlg, "txtSearch1").Text = text1;
			Get<TextBox>(dlg, "txtLevelLow").Text = low;
			Get<TextBox>(dlg, "txtLevelHigh").Text = high;
			TestInn.Click(dlg, "btnSearch_Click");
			return dlg;
		}

		private static string[] Found(ScenarioSearchDlg dlg, string column = "Scenario")
		{
			// ToTable copies the rows as the view presents them, so the order and any filter on
			// the DataView carry over; values are read by column name.
			return ((DataView)Get<DataGridView>(dlg, "dgv1").DataSource).ToTable().Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
		}

		[Fact]
		public void CacheOfTwoScenariosIsSearchedByNameAndLevelAndWrittenAsCsv()
		{
			MakeScenario(Path.Combine(this.scenarios, "A"), "洞窟探検", 1, 3);
			MakeScenario(Path.Combine(this.scenarios, "B"), "竜の山", 5, 8);
			// Only A's name contains 洞窟, and this first search must leave Summary.cache in the
			// application folder.
			using (ScenarioSearchDlg dlg = this.Search("洞窟"))
			{
				Assert.Equal(new[] { "洞窟探検" }, Found(dlg));
				Assert.True(File.Exists(Path.Combine(FilePath.ApplicationFolder, "Summary.cache")));
			}
			// The range 6-9 overlaps B's 5-8 but not A's 1-3.
			using (ScenarioSearchDlg dlg = this.Search("", "6", "9"))
			{
				Assert.Equal(new[] { "竜の山" }, Found(dlg));
				// The party's average level 4 is outside 5-8.
				Assert.Equal(new[] { "推奨レベル範囲外" }, Found(dlg, "CanPlay"));
				// The CSV holds the current result, so pm.csv gets the single 竜の山 row.
				TestInn.Click(dlg, "btnCSV_Click");
			}
			// Name and level together: 竜の山 is in the levels but not of the name.
			using (ScenarioSearchDlg dlg = this.Search("洞窟", "5", "9"))
			{
				Assert.Empty(Found(dlg));
			}
			// Wildcard and bracket characters are searched for as text.
			using (ScenarioSearchDlg dlg = this.Search("洞*窟["))
			{
				Assert.Empty(Found(dlg));
			}
			string csv = File.ReadAllText(Path.Combine(FilePath.ApplicationFolder, "pm.csv"), Encoding.GetEncoding("Shift_JIS"));
			// Fields in order: name, author, low and high level, summary version 4, the CanPlay
			// text, and the explanation.
			Assert.StartsWith("竜の山,作者,5,8,4,推奨レベル範囲外,竜の山の解説,", csv);
		}

		[Fact]
		public void SelectedScenarioShowsItsTextsAndGivesItsMatesToTheInn()
		{
			MakeScenario(Path.Combine(this.scenarios, "A"), "洞窟探検", 1, 3);
			this.pm.paramOption = true;
			using (ScenarioSearchDlg dlg = this.Search())
			using (DialogAnswerer answerer = new DialogAnswerer())
			{
				// Double-clicking cell (0, 0) opens ScenarioTextDlg modally; the answerer, given
				// no answers, closes it with OK and records its text, which holds 解説.txt's file
				// name and contents.
				TestInn.Call(dlg, "dgv1_CellDoubleClick", dlg, new DataGridViewCellEventArgs(0, 0));
				Assert.StartsWith("ScenarioTextDlg:", answerer.Seen.Single());
				Assert.Contains("解説.txt 洞窟探検の解説", answerer.Seen.Single());
				// The companion from Mate1.wid joins the inn as the last waiting PC; the panel's
				// card count matching Characters shows that pnlPc was redrawn.
				TestInn.Click(dlg, "btnGetMate_Click");
			}
			Assert.Equal("洞窟探検の仲間", this.pm.inn.Characters.Last().CardName);
			Assert.Equal(this.pm.inn.Characters.Count, Get<Panel>(this.pm, "pnlPc").Controls.Count);
		}

		[Fact]
		public void CabScenarioIsExtractedAndIndexedThroughTheArchiver()
		{
			string work = Path.Combine(FilePath.ApplicationFolder, "work");
			MakeScenario(Path.Combine(work, "packed"), "交易都市リューン", 2, 4);
			string cab = Path.Combine(this.scenarios, "packed.cab");
			// gcab, run from the work folder, stores only Summary.wsm and Area1.wid under the
			// relative prefix packed/ inside packed.cab in the Scenario folder; WaitForExit makes
			// sure the file is complete before the search.
			Process gcab = Process.Start(new ProcessStartInfo("gcab", "-c \"" + cab + "\" packed/Summary.wsm packed/Area1.wid")
				{ WorkingDirectory = work, UseShellExecute = false });
			gcab.WaitForExit();
			this.pm.isIncludedCAB = true;
			using (ScenarioSearchDlg dlg = this.Search())
			{
				Assert.Equal(new[] { "交易都市リューン" }, Found(dlg));
				// The Folder column is the quoted cab path, then a separator, then the folder
				// inside the archive.
				Assert.Equal("\"" + cab + "\"" + Path.DirectorySeparatorChar + "packed", Found(dlg, "Folder")[0]);
				// Its card search only says that it can't be read.
				using (DialogAnswerer answerer = new DialogAnswerer())
				{
					// The row must be selected, because btnCard_Click works on the selected
					// scenario.
					Get<DataGridView>(dlg, "dgv1").Rows[0].Selected = true;
					TestInn.Click(dlg, "btnCard_Click");
					Assert.Contains("CABファイルは現在直接扱えません。", answerer.Seen.Last());
				}
			}
			// Once the dialog is disposed, no system temporary folder is left behind.
			Assert.False(Directory.Exists(FilePath.GetSystemTempFolder()));
			// The shortcut refuses a compressed scenario.
			Assert.Contains("CAB圧縮シナリオは対象外", this.Shortcut());
		}

		[Fact]
		public void PostingStartsThePartyOnTheScenarioFromTheSaveArea()
		{
			string folder = Path.Combine(this.scenarios, "A");
			MakeScenario(folder, "洞窟探検", 1, 3);
			Directory.CreateDirectory(Path.Combine(FilePath.ApplicationFolder, "Data", "Table"));
			// A 1×1 Bill.bmp is written into the new Data/Table folder before posting opens its
			// dialogs.
			new System.Drawing.Bitmap(1, 1).Save(Path.Combine(FilePath.ApplicationFolder, "Data", "Table", "Bill.bmp"));
			PartyData party = this.pm.inn.CurrentParty;
			string cancel = null;
			// ScenarioSelectDlg is shown modally, so this timer drives it; once it finds the
			// dialog it stops, reads the cancel button's Text and calls doSelectPage.
			Timer t = new Timer { Interval = 30 };
			t.Tick += delegate
			{
				ScenarioSelectDlg dlg = Application.OpenForms.OfType<ScenarioSelectDlg>().FirstOrDefault(f => f.Visible);
				if (dlg != null)
				{
					t.Stop();
					// At the top of the scenario folder, cancel ends the choice.
					object btn = Get<object>(dlg, "BtnCancel");
					// DeclaredOnly reads the Text property defined on the button's own type, not
					// one inherited from a base class.
					cancel = (string)btn.GetType().GetProperty("Text", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly).GetValue(btn);
					TestInn.Call(dlg, "doSelectPage");
				}
			};
			t.Start();
			// Yes answers the first prompt, and OK answers it and every later one.
			using (new DialogAnswerer(DialogResult.Yes, DialogResult.OK))
			{
				TestInn.Click(this.pm, "btnSenario_Click");
			}
			Assert.Equal("中止", cancel);
			WidArea save = new WidArea();
			save.Read(Path.Combine(folder, "Area9999.wid"));
			// Posting writes Area9999.wid into the scenario folder, and its ChangeArea points at
			// the summary's start area 1.
			Assert.Equal(1u, save.Menus[0].Events[0].Starts[0].Children[0].Data.UInt);

			// Reading the party file again shows what was saved: area 9999, plus step and flag
			// values as "name=value" taken from the initial values 2 and 1; the folder is compared
			// with forward slashes so the separator style doesn't matter.
			ScenarioData playing = new PartyData(party.FileName).PlayingScenarioData;
			Assert.Equal(new object[] { folder, 9999u, "段階=2", "旗=1" },
				new object[] { playing.ScenarioFolder.Replace('\\', '/'), playing.AreaNumber, playing.StepValues[0], playing.FlagValues[0] });
			Assert.Contains("洞窟探検", new InnData("宿").ProgressScenarios.Cast<string>());

			// A party already in a scenario is refused.
			using (DialogAnswerer answerer = new DialogAnswerer())
			{
				TestInn.Click(this.pm, "btnSenario_Click");
				Assert.Contains("シナリオ進行中", answerer.Seen.Single());
			}
		}

		private string Shortcut()
		{
			// Yes and then OK answer the shortcut's prompts; the last recorded text is the message
			// that tells the outcome.
			using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.Yes, DialogResult.OK))
			{
				TestInn.Click(this.pm, "btnIkinari_Click");
				return answerer.Seen.Last();
			}
		}

		/// <summary>
		/// Builds Summary.cache anew from the scenario folder.
		/// </summary>
		private void Cache()
		{
			// Deleting the cache makes the next Search build it again from the Scenario folder;
			// Dispose closes the dialog.
			File.Delete(Path.Combine(FilePath.ApplicationFolder, "Summary.cache"));
			this.Search().Dispose();
		}

		[Fact]
		public void ShortcutArrivesOrRefuses()
		{
			// The destination chosen for the shortcut; each step below removes one cause of
			// refusal: no cache, not in the cache, finished, in progress, folder moved.
			this.pm.selectedMoveTo = PartyMaker.Ikinari.交易都市リューン;
			PartyData party = this.pm.inn.CurrentParty;
			Assert.Contains("シナリオキャッシュがありません", this.Shortcut());
			MakeScenario(Path.Combine(this.scenarios, "A"), "洞窟探検", 1, 3);
			this.Cache();
			Assert.Contains("シナリオキャッシュに 交易都市リューン がありません", this.Shortcut());
			string folder = Path.Combine(this.scenarios, "Ryune");
			MakeScenario(folder, "交易都市リューン", 1, 10);
			this.Cache();
			this.pm.inn.FinishScenarios.Add("交易都市リューン");
			Assert.Contains("すでに終了しています", this.Shortcut());
			this.pm.inn.FinishScenarios.Clear();
			this.pm.inn.ProgressScenarios.Add("交易都市リューン");
			Assert.Contains("他のPTが進行中です", this.Shortcut());
			this.pm.inn.ProgressScenarios.Clear();
			// The folder is moved away and back, so the cache still names it but the path no
			// longer exists.
			Directory.Move(folder, folder + "2");
			Assert.Contains("移動しています", this.Shortcut());
			Directory.Move(folder + "2", folder);
			// None of the refusals may have started the party on a scenario.
			Assert.Null(this.pm.inn.CurrentParty.PlayingScenarioData);

			this.Shortcut();
			ScenarioData playing = new PartyData(party.FileName).PlayingScenarioData;
			// On success the party starts in summary area 1 and not in the save area 9999, and its
			// first flag is メニューの表示=1 rather than the summary's 旗=1.
			Assert.Equal(new object[] { folder, 1u, "メニューの表示=1" }, new object[] { playing.ScenarioFolder, playing.AreaNumber, playing.FlagValues[0] });
			Assert.Contains("交易都市リューン", new InnData("宿").ProgressScenarios.Cast<string>());
		}
	}
}
