using System;
using System.Collections.Generic;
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
		/// Reads an inn back from its folder (the open inn is saved first).
		/// </summary>
		private InnData Saved(string name)
		{
			if (name == this.pm.inn.Name)
			{
				this.pm.inn.Save();
			}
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
		/// Clicks a main window button; while its dialogs are open, picks the first inn in YadoSelectDlg, answers
		/// MessageDlg with OK, and runs act (if any) on the dialog T before closing it. Returns the messages shown.
		/// </summary>
		private List<string> Run<T>(string handler, Action<T> act) where T : Form
		{
			List<string> seen = new List<string>();
			bool acted = act == null;
			Exception error = null;
			using (Timer t = new Timer { Interval = 30 })
			{
				t.Tick += delegate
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
						else if (f is T && !acted)
						{
							acted = true;
							try
							{
								act((T)f);
							}
							catch (Exception e)
							{
								error = e;
							}
							f.Close();
						}
					}
				};
				t.Start();
				TestInn.Click(this.pm, handler);
			}
			if (error != null)
			{
				throw error;
			}
			return seen;
		}

		[Fact]
		public void ItemWindowMovesStorageCardsToTheBagAndACharacterAndNothingWithoutASelection()
		{
			this.pm.inn.CreateParty(this.pm.inn.Characters.GetRange(0, 1));
			this.Run<SimpleHandWindow>("btnItem_Click", w =>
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
			InnData saved = this.Saved("宿A");
			Assert.Single(saved.BankBoxCards);
			Assert.Single(saved.CurrentParty.BagCards);
			CharacterData p1 = saved.CurrentParty.Characters[0];
			Assert.Single(p1.Skills.Concat(p1.Items).Concat(p1.Beasts));
		}

		[Fact]
		public void CardMovesToTheOtherInnAndBothAreSaved()
		{
			List<string> seen = this.Run<MoveCardDlg>("btnCard_Click", d =>
			{
				TestInn.Call(d, "PnlYadoCard_MouseDown", d, new MouseEventArgs(MouseButtons.Middle, 1, 5, 5, 0));
			});
			Assert.Empty(seen);
			InnData a = this.Saved("宿A"), b = this.Saved("宿B");
			Assert.Equal(2, a.BankBoxCards.Count);
			Assert.Equal(2, b.BankBoxCards.Count);
			Assert.Equal("火球,聖水,薬草,妖精".Split(',').OrderBy(s => s), (Names(a, a.BankBoxCards) + "," + Names(b, b.BankBoxCards)).Split(',').OrderBy(s => s));
		}

		[Fact]
		public void PcMovesToTheOtherInnAndTheWaitingCardsComeBack()
		{
			Panel pnlPc = Get<Panel>(this.pm, "pnlPc");
			string moved = this.pm.inn.Characters[0].CardName;
			this.Run<MovePCDlg>("btnMove_Click", d =>
			{
				Panel other = Get<Panel>(d, "pnlOtherInn");
				TestInn.Call(d, "PnlYadoPC_MouseDown", d, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				Point drop = other.PointToScreen(new Point(5, CWData.DispCard_Height * 20));
				TestInn.Call(d, "PnlOtherInn_DragDrop", other, new DragEventArgs(new DataObject(Get<Panel>(d, "pnlYadoPC").Controls[0]), 0, drop.X, drop.Y, DragDropEffects.Copy, DragDropEffects.Copy));
			});
			Assert.Equal(2, pnlPc.Controls.Count);
			Assert.DoesNotContain(moved, this.Saved("宿A").Characters.Select(c => c.CardName));
			Assert.Equal(new[] { "Q1", moved }.OrderBy(s => s), this.Saved("宿B").Characters.Select(c => c.CardName).OrderBy(s => s));
		}

		[Fact]
		public void PartyMovesToTheOtherInn()
		{
			this.pm.inn.CreateParty(this.pm.inn.Characters.GetRange(0, 2));
			Assert.Empty(this.Run<Form>("btnPartyMove_Click", null));
			Assert.Null(this.pm.inn.CurrentParty);
			InnData a = this.Saved("宿A"), b = this.Saved("宿B");
			Assert.Single(a.Characters);
			Assert.Empty(a.Parties);
			Assert.Equal(2, b.CurrentParty.Characters.Count);
		}

		[Fact]
		public void ShelfAndBackLeaveTheStorageAsItWas()
		{
			string before = Names(this.pm.inn, this.pm.inn.BankBoxCards);
			TestInn.Click(this.pm, "btnMakeShelf_Click");
			Assert.Empty(this.pm.inn.BankBoxCards);
			Assert.Equal("棚", this.pm.inn.Parties.Single().PartyName);
			TestInn.Click(this.pm, "btnItemFromShelf_Click");
			Assert.Empty(this.pm.inn.Parties);
			InnData saved = this.Saved("宿A");
			Assert.Equal(before, Names(saved, saved.BankBoxCards));
			Assert.Equal(3, saved.Characters.Count);
		}

		[Fact]
		public void SettingsDialogCreatesAnInnThatYadoSelectDlgFindsButNotOneWithAForbiddenName()
		{
			List<string> seen = this.Run<YadoExtendDlg>("btnExtend_Click", d =>
			{
				Get<TextBox>(d, "txtYadoName").Text = "宿?";
				TestInn.Click(d, "btnNewYado_Click");
				Get<TextBox>(d, "txtYadoName").Text = "宿C";
				TestInn.Click(d, "btnNewYado_Click");
			});
			Assert.Equal(new[] { "禁則文字が含まれています。", "宿を作成しました。" }, seen);
			using (YadoSelectDlg dlg = new YadoSelectDlg(this.pm, this.pm.inn.Name))
			{
				Assert.Equal(new[] { "宿B", "宿C" }, Get<ListBox>(dlg, "lstYado").Items.Cast<string>());
			}
		}

		[Fact]
		public void InnTextSearchFindsACoupon()
		{
			this.Run<TextSearchDlg>("btnInnString_Click", d =>
			{
				Get<TextBox>(d, "txtSearch1").Text = "勇者";
				TestInn.Click(d, "btnSearch_Click");
				Assert.Equal("1/3", Get<Label>(d, "lblCount").Text);
			});
		}
	}
}
