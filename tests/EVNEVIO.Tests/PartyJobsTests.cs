/*
 * Runs the main window's party actions: forming a party from the PC picker, breaking a party up,
 * putting every waiting PC into parties, dragging cards between panels, deleting a member, and
 * taking a party out of a scenario. PartyMaker's private handlers and fields are reached by
 * reflection. Each test starts from a new application folder whose inn "宿" holds seven level-1
 * PCs, and the window opens it. Modal prompts are answered by DialogAnswerer, or by a polling
 * timer for the PC picker. Most tests check the window's live inn and then the copy that SavedInn
 * saves and reads back from disk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CWIDatas;
using EVNEVIO.Dialog;
using Xunit;

namespace EVNEVIO.Tests
{
	/// <summary>
	/// The main window's party jobs on a test inn of seven waiting PCs, checked in memory and on disk after 保存.
	/// </summary>
	public class PartyJobsTests : IDisposable
	{
		/// <summary>
		/// The window under test; its inn field is the live inn that every test changes, read
		/// through the Inn property.
		/// </summary>
		private readonly PartyMaker pm;

		public PartyJobsTests()
		{
			// This must run first: it points FilePath at a new temporary folder, so the inn "宿"
			// made below lives there and no test sees another test's files.
			TestInn.NewAppFolder();
			InnData inn = new InnData("宿", true, false);
			Directory.CreateDirectory(inn.Folder);
			inn.CopyFolderToTemp();
			// The PCs are added out of name order, so a test that sorts them shows the sort and
			// not the order in which they were inserted.
			foreach (string name in new[] { "P3", "P1", "P7", "P2", "P5", "P4", "P6" })
			{
				inn.AddCharacterFile(new CharacterData { CardName = name, Level = 1 });
			}
			inn.Save();
			this.pm = new PartyMaker();
			// OpenYado is called directly with an inn read fresh from disk, so the window starts
			// from the saved files without the inn picker.
			TestInn.Call(this.pm, "OpenYado", new InnData("宿"));
		}

		public void Dispose()
		{
			this.pm.Dispose();
		}

		private InnData Inn
		{
			get { return this.pm.inn; }
		}

		/// <summary>
		/// Saves the open inn and reads it back from its folder.
		/// </summary>
		private InnData SavedInn()
		{
			// The save must come first; the new InnData then reads PCs and parties from the
			// folder, so a change made only in memory would fail the checks.
			this.Inn.Save();
			InnData inn = new InnData("宿");
			DirectoryInfo di = inn.CopyFolderToTemp();
			inn.ReadPcs(di);
			inn.ReadParties(di);
			return inn;
		}

		private static string Names(IEnumerable<CharacterData> cds)
		{
			// Joins card names with commas, e.g. "P1,P2", so a whole order is compared as one
			// string.
			return string.Join(",", cds.Select(cd => cd.CardName));
		}

		private Panel Pnl(string name)
		{
			// Reads a private panel field of PartyMaker; a misspelt name gives a null FieldInfo
			// and the call throws.
			return (Panel)typeof(PartyMaker).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.pm);
		}

		/// <summary>
		/// Presses card i of one panel and drops it on card at of another (or on the next free place when at is -1).
		/// </summary>
		private void Drag(string from, int i, string to, int at = -1)
		{
			Panel src = this.Pnl(from), dst = this.Pnl(to);
			// The press lands 5 pixels inside card i, so it hits that card and not its edge.
			Point p = (Point)TestInn.Call(this.pm, "CardLocation", src, i);
			TestInn.Call(this.pm, from + "_MouseDown", src, new MouseEventArgs(MouseButtons.Left, 1, p.X + 5, p.Y + 5, 0));
			// DragEventArgs carries screen coordinates, so the drop point is converted with
			// PointToScreen; pnlRemove gets a fixed point, while at = -1 targets the slot after
			// the last card (an empty party panel gives slot 0).
			Point q = dst.PointToScreen((to == "pnlRemove") ? new Point(5, 5) : (Point)TestInn.Call(this.pm, "CardLocation", dst, at < 0 ? dst.Controls.Count : at) + new Size(5, 5));
			// The dragged data is the source card control itself, wrapped in a DataObject.
			TestInn.Call(this.pm, to + "_DragDrop", dst, new DragEventArgs(new DataObject(src.Controls[i]), 0, q.X, q.Y, DragDropEffects.Move, DragDropEffects.Move));
		}

		[Fact]
		public void NewPartyFromTwoPcs()
		{
			// A 1×1 Book.bmp is written into the new, otherwise empty Data/Table folder before the
			// handler opens the PC dialog.
			Directory.CreateDirectory(Path.Combine(FilePath.ApplicationFolder, "Data", "Table"));
			new Bitmap(1, 1).Save(Path.Combine(FilePath.ApplicationFolder, "Data", "Table", "Book.bmp"));
			// btnNewParty_Click shows PcDialog modally, so a 30 ms WinForms timer, which still
			// ticks on this thread inside the modal loop, finds the visible dialog and drives it;
			// it stops at the first hit so it acts only once.
			Timer t = new Timer { Interval = 30 };
			t.Tick += delegate
			{
				Form dlg = Application.OpenForms.OfType<PcDialog>().FirstOrDefault(f => f.Visible);
				if (dlg != null)
				{
					t.Stop();
					// Two doSelectPage calls and then doCancel leave a party of two members, as
					// asserted below, with five PCs still waiting on disk.
					TestInn.Call(dlg, "doSelectPage");
					TestInn.Call(dlg, "doSelectPage");
					TestInn.Call(dlg, "doCancel");
				}
			};
			t.Start();
			TestInn.Click(this.pm, "btnNewParty_Click");
			Assert.Equal(2, this.Inn.CurrentParty.Characters.Count);
			InnData saved = this.SavedInn();
			Assert.Equal(2, saved.CurrentParty.Characters.Count);
			Assert.Equal(5, saved.Characters.Count);
		}

		[Fact]
		public void DisbandReturnsTheMembersToTheWaitingList()
		{
			// The party is made directly on the inn; breaking it up must return all seven PCs and
			// leave no party on disk.
			this.Inn.CreateParty(this.Inn.Characters.GetRange(0, 2));
			TestInn.Click(this.pm, "btnPartyBreakUp_Click");
			Assert.Null(this.Inn.CurrentParty);
			InnData saved = this.SavedInn();
			Assert.Equal(7, saved.Characters.Count);
			Assert.Empty(saved.Parties);
		}

		[Fact]
		public void AllIntoPartiesInTheChosenOrder()
		{
			((ComboBox)typeof(PartyMaker).GetField("cmbPartyMake", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.pm)).SelectedIndex = (int)PCソート種類.名前降順;
			// The first modal prompt gets Yes and every later one gets No.
			using (new DialogAnswerer(DialogResult.Yes, DialogResult.No))
			{
				TestInn.Click(this.pm, "btnPCtoParty_Click");
			}
			// Sorted by descending name, the seven PCs become one party of six (P7 to P2) and a
			// second party holding only P1.
			Assert.Equal(new[] { "P7,P6,P5,P4,P3,P2", "P1" }, this.Inn.Parties.Select(p => Names(p.Characters)));
			InnData saved = this.SavedInn();
			Assert.Empty(saved.Characters);
			// After reading back, the party strings are sorted before comparing, so the test
			// doesn't depend on the order in which parties are read.
			Assert.Equal(new[] { "P1", "P7,P6,P5,P4,P3,P2" }, saved.Parties.Select(p => Names(p.Characters)).OrderBy(s => s));
		}

		[Fact]
		public void DragFromWaitingPcsMakesAndFillsTheParty()
		{
			// Card 0 of pnlPc is dragged twice: when the first card leaves the waiting panel the
			// next one becomes card 0, so the party gets the first two waiting PCs in order; the
			// first drop makes the party.
			string two = Names(this.Inn.Characters.Take(2));
			this.Drag("pnlPc", 0, "pnlParty");
			this.Drag("pnlPc", 0, "pnlParty");
			Assert.Equal(two, Names(this.Inn.CurrentParty.Characters));
			Assert.Equal(2, this.Pnl("pnlParty").Controls.Count);
			InnData saved = this.SavedInn();
			Assert.Equal(two, Names(saved.CurrentParty.Characters));
			Assert.Equal(5, saved.Characters.Count);
		}

		[Fact]
		public void RemoveDeletesAPartyMember()
		{
			// The name is taken before the drag, because afterwards index 0 refers to another PC.
			string name = this.Inn.Characters[0].CardName;
			this.Drag("pnlPc", 0, "pnlParty");
			// Yes confirms the deletion; dropping the only member on pnlRemove deletes the PC
			// itself, leaving six PCs on disk, no party and no current party.
			using (new DialogAnswerer(DialogResult.Yes))
			{
				this.Drag("pnlParty", 0, "pnlRemove");
			}
			Assert.Null(this.Inn.CurrentParty);
			InnData saved = this.SavedInn();
			Assert.Equal(6, saved.Characters.Count);
			Assert.DoesNotContain(name, Names(saved.Characters));
			Assert.Empty(saved.Parties);
		}

		/// <summary>
		/// Puts a party of two into scenario "S" as PartyMaker.Tools.cs starts one, with 100 at the start and 300 now.
		/// </summary>
		private PartyData PartyInScenario()
		{
			string folder = FilePath.GetScenarioFolder() + "\\S";
			Directory.CreateDirectory(folder);
			new SummaryData { ScenarioName = "S", ScenarioExpression = "", Author = "" }.Write(FilePath.GetSummaryFile(folder));
			this.Inn.CreateParty(this.Inn.Characters.GetRange(0, 2));
			PartyData party = this.Inn.CurrentParty;
			// One coupon with each of the two prefixes and one plain coupon; after the abort only
			// "残る" may remain, as the theory asserts.
			party.Characters[0].SetCoupon("＿１", 0);
			party.Characters[0].SetCoupon("：一時", 0);
			party.Characters[0].SetCoupon("残る", 0);
			// The theory expects btnAbort_Click to keep the current 300 and btnF9_Click to go back
			// to the 100 held at the start.
			party.MoneyAtStart = 100;
			party.Money = 300;
			party.PlayingScenarioData = new ScenarioData { ScenarioFolder = folder, BGMFile = "" };
			// Listing "S" as in progress lets the test check that leaving the scenario clears it.
			this.Inn.ProgressScenarios.Add("S");
			return party;
		}

		[Theory]
		[InlineData("btnAbort_Click", 300u)]
		[InlineData("btnF9_Click", 100u)]
		public void AbortTakesThePartyOutOfItsScenario(string handler, uint money)
		{
			PartyData party = this.PartyInScenario();
			using (new DialogAnswerer(DialogResult.Yes))
			{
				TestInn.Click(this.pm, handler);
			}
			Assert.Equal("残る", string.Join(",", party.Characters[0].Coupons.Select(c => c.Name)));
			InnData saved = this.SavedInn();
			Assert.False(saved.CurrentParty.InScenario);
			Assert.Empty(saved.ProgressScenarios);
			Assert.Equal(money, saved.CurrentParty.Money);
		}

		[Fact]
		public void GuardsLeaveTheInnAsItWas()
		{
			// Every prompt gets OK; the final count of five means each of the five refused actions
			// below showed one dialog and changed nothing.
			using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
			{
				// No current party to disband.
				TestInn.Click(this.pm, "btnPartyBreakUp_Click");
				// No seventh member.
				this.Inn.CreateParty(this.Inn.Characters.GetRange(0, 6));
				// The inn was changed behind the window's back, so DispYado redraws the panels;
				// Drag's card indices must match the current cards.
				TestInn.Call(this.pm, "DispYado");
				this.Drag("pnlPc", 0, "pnlParty");
				Assert.Equal(6, this.Inn.CurrentParty.Characters.Count);
				// A party in a scenario is not re-formed.
				this.Inn.BreakParty();
				PartyData party = this.PartyInScenario();
				TestInn.Call(this.pm, "DispYado");
				this.Drag("pnlPc", 0, "pnlParty");
				this.Drag("pnlParty", 0, "pnlPc");
				TestInn.Click(this.pm, "btnPartyBreakUp_Click");
				Assert.Equal(2, party.Characters.Count);
				// Same, not just Equal: the party object must not have been replaced by a new one.
				Assert.Same(party, this.Inn.CurrentParty);
				Assert.Equal(5, answerer.Seen.Count);
			}
		}
	}
}
