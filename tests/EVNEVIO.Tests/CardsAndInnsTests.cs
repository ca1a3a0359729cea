using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CWIDatas;
using EVNEVIO.Dialog;
using Xunit;

namespace EVNEVIO.Tests
{
	/// <summary>
	/// The main window's card and inn jobs between two test inns: 宿A (open, three cards, PCs P1 P2 P3) and 宿B (one card, PC Q1).
	/// </summary>
	public class CardsAndInnsTests : IDisposable
	{
		private readonly PartyMaker pm;

		public CardsAndInnsTests()
		{
			TestInn.NewAppFolder();
			MakeInn("宿A", new[] { "P1", "P2", "P3" }, Card(WidIDtype.アイテム, "薬草"), Card(WidIDtype.スキル, "火球"), Card(WidIDtype.召喚獣, "妖精"));
			MakeInn("宿B", new[] { "Q1" }, Card(WidIDtype.アイテム, "聖水"));
			this.pm = new PartyMaker();
			TestInn.Call(this.pm, "OpenYado", new InnData("宿A"));
		}

		public void Dispose()
		{
			this.pm.Dispose();
		}

		private static WidCard Card(WidIDtype kind, string name)
		{
			return new WidCard(kind) { CardName = name, Expression = name + "の解説" };
		}

		private static void MakeInn(string name, string[] pcs, params WidCard[] cards)
		{
			InnData inn = new InnData(name, true, false);
			Directory.CreateDirectory(inn.Folder);
			inn.CopyFolderToTemp();
			foreach (string pc in pcs)
			{
				CharacterData cd = new CharacterData { CardName = pc, Level = 1 };
				cd.SetCoupon(pc == "P2" ? "＿勇者" : "＿凡人", 1);
				inn.AddCharacterFile(cd);
			}
			foreach (WidCard card in cards)
			{
				inn.AddRenamedCardData(inn.BankBoxCards, card, 1);
			}
			inn.Save();
		}

		/// <summary>
		/// Reads an inn back from its folder.
		/// </summary>
		private static InnData Saved(string name)
		{
			InnData inn = new InnData(name);
			DirectoryInfo di = inn.CopyFolderToTemp();
			inn.ReadPcs(di);
			inn.ReadParties(di);
			return inn;
		}

		private static string Names(InnData inn, IEnumerable<RenamedCardData> cards)
		{
			return string.Join(",", cards.Select(c => inn.FindIndexedCardData(c).WidData.CardName).OrderBy(s => s));
		}

		private static T Get<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Clicks a main window button as its Click event does.
		/// </summary>
		private void Press(string button)
		{
			TestInn.Call(TestInn.Field(this.pm, button), "OnClick", EventArgs.Empty);
		}

		/// <summary>
		/// Clicks a main window button; while its dialogs are open, picks the first inn in YadoSelectDlg, answers
		/// MessageDlg with OK, and runs act (if any) on the dialog T before closing it. The messages shown must be those given.
		/// </summary>
		private void Run<T>(string button, Action<T> act, params string[] messages) where T : Form
		{
			List<string> seen = new List<string>();
			Exception error = null;
			bool acted = act == null;
			// Two timers: the one that acts stops first, so the other still answers the dialogs opened from act.
			using (Timer answer = new Timer { Interval = 30 })
			using (Timer acting = new Timer { Interval = 30 })
			{
				answer.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.DialogResult == DialogResult.None).ToList())
					{
						if (f is MessageDlg)
						{
							seen.Add(Get<Label>(f, "lblMessage").Text);
							f.DialogResult = DialogResult.OK;
						}
						else if (f is YadoSelectDlg)
						{
							TestInn.Click(f, "btnOK_Click");
						}
					}
				};
				acting.Tick += delegate
				{
					T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
					if (f != null)
					{
						acting.Stop();
						acted = true;
						try
						{
							act(f);
						}
						catch (Exception e)
						{
							error = e;
						}
						f.Close();
					}
				};
				answer.Start();
				if (act != null)
				{
					acting.Start();
				}
				this.Press(button);
			}
			if (error != null)
			{
				throw error;
			}
			Assert.True(acted, typeof(T).Name + " was not shown");
			Assert.Equal(messages, seen);
		}

		/// <summary>
		/// Drags with the pointer itself (xdotool on the test's display), two pixels a step through the points of the path,
		/// while the window's messages run, so that the drag takes the path of a user's drag under Mono.
		/// </summary>
		private static void DragThePointer(params Point[] path)
		{
			List<string> args = new List<string> { "mousemove", path[0].X + " " + path[0].Y, "sleep 0.2 mousedown 1 sleep 0.2" };
			for (int k = 1; k < path.Length; k++)
			{
				int steps = Math.Max(Math.Abs(path[k].X - path[k - 1].X), Math.Abs(path[k].Y - path[k - 1].Y)) / 2;
				for (int i = 1; i <= steps; i++)
				{
					args.Add("mousemove " + (path[k - 1].X + (path[k].X - path[k - 1].X) * i / steps) + " " + (path[k - 1].Y + (path[k].Y - path[k - 1].Y) * i / steps) + " sleep 0.01");
				}
			}
			args.Add("sleep 0.2 mouseup 1");
			// The program's own filter that hands a card's mouse messages to its panel (Program.Main adds it under Mono).
			IMessageFilter filter = (IMessageFilter)Activator.CreateInstance(typeof(PartyMaker).Assembly.GetType("EVNEVIO.DisabledChildMouseFilter"), true);
			Application.AddMessageFilter(filter);
			bool moved = false, ended = false;
			new System.Threading.Thread(() =>
			{
				Process.Start("xdotool", string.Join(" ", args)).WaitForExit();
				moved = true;
				// A drag that a second DoDragDrop left open waits for a release: one more ends it, so the test fails and does not hang.
				System.Threading.Thread.Sleep(3000);
				if (!ended)
				{
					Process.Start("xdotool", "mousedown 1 mouseup 1").WaitForExit();
				}
			}) { IsBackground = true }.Start();
			bool done = TestInn.PumpUntil(() => moved);
			ended = true;
			Application.RemoveMessageFilter(filter);
			Assert.True(done);
		}

		/// <summary>
		/// The middle of card i of a panel, on the screen.
		/// </summary>
		private static Point CardOnScreen(Panel pnl, int i)
		{
			Control card = pnl.Controls[i];
			return card.PointToScreen(new Point(card.Width / 2, card.Height / 2));
		}

		[Fact]
		public void ItemWindowMovesStorageCardsToTheBagAndACharacterAndNothingWithoutASelection()
		{
			// With no party the window shows the storage alone and moves nothing.
			this.Run<SimpleHandWindow>("btnItem", w =>
			{
				Assert.Equal(3, Get<DataGridView>(w, "dgvCard1").Rows.Count);
				Assert.False(Get<System.Windows.Forms.Button>(w, "btn1to2").Enabled);
			});
			this.pm.inn.CreateParty(this.pm.inn.Characters.GetRange(0, 1));
			this.Run<SimpleHandWindow>("btnItem", w =>
			{
				DataGridView storage = Get<DataGridView>(w, "dgvCard1");
				ComboBox send = Get<ComboBox>(w, "cmbSend");
				storage.ClearSelection();
				TestInn.Click(w, "btn1to2_Click");
				Assert.Equal(3, this.pm.inn.BankBoxCards.Count);
				storage.Rows[0].Selected = true;
				TestInn.Click(w, "btn1to2_Click");
				send.SelectedIndex = 1;
				storage.Rows[0].Selected = true;
				TestInn.Click(w, "btn1to2_Click");
			});
			this.AssertOneCardEachInStorageBagAndP1();
		}

		[Fact]
		public void ExtendedHandWindowSendsStorageCardsToTheBagAndACharacterByMiddleClick()
		{
			this.pm.inn.CreateParty(this.pm.inn.Characters.GetRange(0, 1));
			this.Run<ExtHandWindow>("btnExtend2", w =>
			{
				foreach (int to in new[] { 1, 2 })
				{
					Get<ComboBox>(w, "cmbSend").SelectedIndex = to;
					TestInn.Call(w, "Pnl_MouseDown", Get<Panel>(w, "pnlYadoCard"), new MouseEventArgs(MouseButtons.Middle, 1, 5, 5, 0));
				}
			});
			this.AssertOneCardEachInStorageBagAndP1();
		}

		private void AssertOneCardEachInStorageBagAndP1()
		{
			this.pm.inn.Save();
			InnData saved = Saved("宿A");
			Assert.Single(saved.BankBoxCards);
			Assert.Single(saved.CurrentParty.BagCards);
			CharacterData p1 = saved.CurrentParty.Characters[0];
			Assert.Single(p1.Skills.Concat(p1.Items).Concat(p1.Beasts));
		}

		[Fact]
		public void ExtendedHandWindowDragsAStorageCardOntoAnotherAndOntoTheBagTabHeader()
		{
			this.pm.inn.CreateParty(this.pm.inn.Characters.GetRange(0, 1));
			string second = Names(this.pm.inn, this.pm.inn.BankBoxCards.Skip(1).Take(1));
			this.Run<ExtHandWindow>("btnExtend2", w =>
			{
				Panel storage = Get<Panel>(w, "pnlYadoCard");
				TabControl tabs = Get<TabControl>(w, "tabYado");
				// The second card dropped on the first trade places; the first then goes up over the gap below the headers onto 荷物.
				DragThePointer(CardOnScreen(storage, 1), CardOnScreen(storage, 0));
				Point card = CardOnScreen(storage, 0);
				DragThePointer(card, new Point(card.X, tabs.PointToScreen(Point.Empty).Y + tabs.ItemSize.Height + 40), tabs.PointToScreen(new Point(tabs.ItemSize.Width * 3 / 2, tabs.ItemSize.Height / 2)));
			});
			Assert.Equal(second, Names(this.pm.inn, this.pm.inn.CurrentParty.BagCards));
			Assert.Equal(2, this.pm.inn.BankBoxCards.Count);
		}

		[Fact]
		public void CardMovesToTheOtherInnAndBothAreSaved()
		{
			this.Run<MoveCardDlg>("btnCard", d =>
			{
				TestInn.Call(d, "PnlYadoCard_MouseDown", d, new MouseEventArgs(MouseButtons.Middle, 1, 5, 5, 0));
			});
			InnData a = Saved("宿A"), b = Saved("宿B");
			Assert.Equal(2, a.BankBoxCards.Count);
			Assert.Equal(2, b.BankBoxCards.Count);
			Assert.Equal("火球,聖水,薬草,妖精".Split(',').OrderBy(s => s), (Names(a, a.BankBoxCards) + "," + Names(b, b.BankBoxCards)).Split(',').OrderBy(s => s));
		}

		[Fact]
		public void CardDraggedOntoACardOfTheOtherInnTradesPlacesWithIt()
		{
			this.Run<MoveCardDlg>("btnCard", d =>
			{
				DragThePointer(CardOnScreen(Get<Panel>(d, "pnlYadoCard"), 1), CardOnScreen(Get<Panel>(d, "pnlOtherInn"), 0));
			});
			InnData a = Saved("宿A"), b = Saved("宿B");
			Assert.Equal(new[] { "薬草", "聖水", "妖精" }, a.BankBoxCards.Select(c => a.FindIndexedCardData(c).WidData.CardName));
			Assert.Equal("火球", Names(b, b.BankBoxCards));
		}

		[Fact]
		public void PcMovesToTheOtherInnAndTheWaitingCardsComeBack()
		{
			Panel pnlPc = Get<Panel>(this.pm, "pnlPc");
			string moved = this.pm.inn.Characters[0].CardName;
			this.Run<MovePCDlg>("btnMove", d =>
			{
				Panel other = Get<Panel>(d, "pnlOtherInn");
				TestInn.Call(d, "PnlYadoPC_MouseDown", d, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				Point drop = other.PointToScreen(new Point(5, CWData.DispCard_Height * 20));
				TestInn.Call(d, "PnlOtherInn_DragDrop", other, new DragEventArgs(new DataObject(Get<Panel>(d, "pnlYadoPC").Controls[0]), 0, drop.X, drop.Y, DragDropEffects.Copy, DragDropEffects.Copy));
			});
			Assert.Equal(2, pnlPc.Controls.Count);
			Assert.DoesNotContain(moved, Saved("宿A").Characters.Select(c => c.CardName));
			Assert.Equal(new[] { "Q1", moved }.OrderBy(s => s), Saved("宿B").Characters.Select(c => c.CardName).OrderBy(s => s));
		}

		[Fact]
		public void PartyMovesToTheOtherInn()
		{
			this.pm.inn.CreateParty(this.pm.inn.Characters.GetRange(0, 2));
			// Two of one item with different uses left travel in the bag, each with its own count.
			foreach (uint uses in new uint[] { 2, 5 })
			{
				WidCard item = Card(WidIDtype.アイテム, "薬草");
				item.ItemRemainUseCount = uses;
				this.pm.inn.AddRenamedCardData(this.pm.inn.CurrentParty.BagCards, item, 1);
			}
			this.Run<Form>("btnPartyMove", null);
			Assert.Null(this.pm.inn.CurrentParty);
			InnData a = Saved("宿A"), b = Saved("宿B");
			Assert.Single(a.Characters);
			Assert.Empty(a.Parties);
			Assert.Equal(2, b.CurrentParty.Characters.Count);
			Assert.Equal(new uint[] { 2, 5 }, b.CurrentParty.BagCards.Select(c => c.UseCount).OrderBy(u => u));
		}

		[Fact]
		public void ShelfAndBackLeaveTheStorageAsItWas()
		{
			string before = Names(this.pm.inn, this.pm.inn.BankBoxCards);
			this.Press("btnMakeShelf");
			Assert.Empty(this.pm.inn.BankBoxCards);
			Assert.Equal("棚", this.pm.inn.Parties.Single().PartyName);
			this.Press("btnItemFromShelf");
			Assert.Empty(this.pm.inn.Parties);
			this.pm.inn.Save();
			InnData saved = Saved("宿A");
			Assert.Equal(before, Names(saved, saved.BankBoxCards));
			Assert.Equal(3, saved.Characters.Count);
		}

		[Fact]
		public void SettingsDialogCreatesAnInnThatYadoSelectDlgFindsButNotOneWithAForbiddenName()
		{
			this.Run<YadoExtendDlg>("btnExtend", d =>
			{
				Get<TextBox>(d, "txtYadoName").Text = "宿?";
				TestInn.Click(d, "btnNewYado_Click");
				Get<TextBox>(d, "txtYadoName").Text = "宿C";
				TestInn.Click(d, "btnNewYado_Click");
			}, "禁則文字が含まれています。", "宿を作成しました。");
			using (YadoSelectDlg dlg = new YadoSelectDlg(this.pm, this.pm.inn.Name))
			{
				Assert.Equal(new[] { "宿B", "宿C" }, Get<ListBox>(dlg, "lstYado").Items.Cast<string>());
			}
		}

		[Fact]
		public void InnTextSearchFindsACoupon()
		{
			this.Run<TextSearchDlg>("btnInnString", d =>
			{
				Get<TextBox>(d, "txtSearch1").Text = "勇者";
				TestInn.Click(d, "btnSearch_Click");
				Assert.Equal("1/3", Get<Label>(d, "lblCount").Text);
			});
		}
	}
}
