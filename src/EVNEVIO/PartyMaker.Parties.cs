/*
 * Handles the party side of the inn window: choosing, cycling, creating and dissolving parties,
 * leaving a scenario, and moving character cards by drag and drop. Cards move between the
 * waiting-PC panel, the party panel and the removal panel. A left press on a card records its
 * panel, index and point, and once the pointer leaves the system drag rectangle the card is
 * dragged. The target panel's drop handler then reads those recorded values to decide between
 * swapping, appending, moving or deleting. Each change goes through inn, then redraws the whole
 * view with DispYado or only the touched cards.
 */
namespace EVNEVIO
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using CWIDatas;
	using EVNEVIO.Dialog;

	public partial class PartyMaker : Form
	{
		// ドラッグ元のパネルとカードの番号、押した位置（Point.Empty はドラッグ待ちなし）
		private Panel mouseDownPanel;
		/// <summary>
		/// Index of the pressed card in mouseDownPanel, or -1 if the press hit no card; the drop
		/// handlers read it after the drag ends.
		/// </summary>
		private int mouseDownIndex = -1;
		/// <summary>
		/// Set only by a left press on a card and cleared by mouse-up or when the drag begins, so
		/// one press starts at most one drag.
		/// </summary>
		private Point mouseDownPoint = Point.Empty;

		/// <summary>
		/// パーティー選択：TeamSelectDlg が元のパーティーを保存して CurrentParty を替える。
		/// </summary>
		private void btnPartySelect_Click(object sender, EventArgs e)
		{
			using (TeamSelectDlg dlg = new TeamSelectDlg(this.inn))
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					this.DispYado();
				}
			}
		}

		private void btnPartyLeft_Click(object sender, EventArgs e)
		{
			this.ChangeParty(-1);
		}

		private void btnPartyRight_Click(object sender, EventArgs e)
		{
			this.ChangeParty(1);
		}

		/// <summary>
		/// 前後のパーティーに替える。今のパーティーは保存しておく。
		/// </summary>
		private void ChangeParty(int step)
		{
			int count = this.inn.Parties.Count;
			if (count == 0)
			{
				MessageDlg.ShowInfoDialog("パーティーはありません。");
				return;
			}
			// With no current party the start index lies just outside the list: for 3 parties a
			// step of 1 gives (-1+1+3)%3 = 0, the first, and -1 gives (3-1+3)%3 = 2, the last.
			int index = (step > 0) ? -1 : count;
			if (this.inn.CurrentParty != null)
			{
				index = this.inn.GetPartyIndex(this.inn.CurrentParty);
				this.inn.SaveCurrentParty();
			}
			// Adding count keeps the sum non-negative before the modulo, so stepping left from
			// index 0 of 3 wraps to (0-1+3)%3 = 2.
			this.inn.CurrentParty = this.inn.Parties[(index + step + count) % count];
			// The file of the party that just became current is deleted; ChangeParty and NewParty
			// both call SaveCurrentParty before replacing a current party.
			this.inn.DeletePartyFile(this.inn.CurrentParty);
			this.DispYado();
		}

		/// <summary>
		/// 新規P：待機PCから6人まで選んで新しいパーティーにする。
		/// </summary>
		private void btnNewParty_Click(object sender, EventArgs e)
		{
			using (PcDialog dlg = new PcDialog(this, this.inn, true))
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					this.NewParty(dlg.SelectedDatas);
				}
			}
		}

		private void NewParty(List<CharacterData> list)
		{
			if (this.inn.CurrentParty != null)
			{
				this.inn.SaveCurrentParty();
			}
			this.inn.CreateParty(list);
			this.DispYado();
		}

		/// <summary>
		/// 冒険中のパーティーは編成を変えない。変えられないときは知らせて true を返す。
		/// </summary>
		private bool PartyInScenario()
		{
			if (this.inn.CurrentParty != null && this.inn.CurrentParty.InScenario)
			{
				MessageDlg.ShowInfoDialog("冒険中のパーティーは編成できません。");
				return true;
			}
			return false;
		}

		private void btnPartyBreakUp_Click(object sender, EventArgs e)
		{
			if (this.inn.CurrentParty == null)
			{
				MessageDlg.ShowInfoDialog("パーティーが選ばれていません。");
				return;
			}
			if (!this.PartyInScenario())
			{
				this.inn.BreakParty();
				this.DispYado();
			}
		}

		/// <summary>
		/// 全解散：今のパーティー以外を解散する。
		/// </summary>
		private void btnAllBreakUp_Click(object sender, EventArgs e)
		{
			if (DialogResult.Yes == MessageDlg.ShowYesNoDialog("選択中以外の全てのパーティーを解散します。\r\nよろしいですか？"))
			{
				// The answer to the second question decides whether the PCs' hand cards go back to
				// the inn storage.
				this.inn.BreakAllParty(DialogResult.Yes == MessageDlg.ShowYesNoDialog("PCの手札カードを宿の倉庫に戻しますか？"));
				this.DispYado();
			}
		}

		/// <summary>
		/// 一括P：待機PCを cmbPartyMake の順に並べ、6人ずつのパーティーにする。
		/// </summary>
		private void btnPCtoParty_Click(object sender, EventArgs e)
		{
			if (this.inn.Characters.Count == 0)
			{
				MessageDlg.ShowInfoDialog("待機PCはいません。");
				return;
			}
			// The combo holds the enum names in Enum.GetNames order, so its index is cast straight
			// to the sort kind; sorting first sets the order in which PCs are grouped.
			this.PCSort((PCソート種類)this.cmbPartyMake.SelectedIndex);
			this.inn.CreatePartyFromAllPC(DialogResult.Yes == MessageDlg.ShowYesNoDialog("宿の倉庫のカードをPCに持たせますか？"));
			this.DispYado();
		}

		private void btnPartyMoney_Click(object sender, EventArgs e)
		{
			if (this.inn.CurrentParty == null)
			{
				MessageDlg.ShowInfoDialog("パーティーが選ばれていません。");
				return;
			}
			using (PartyDataDlg dlg = new PartyDataDlg(this.inn, this.paramOption))
			{
				dlg.ShowDialog();
			}
			this.DispYado();
		}

		private void btnAbort_Click(object sender, EventArgs e)
		{
			this.AbortScenario(false);
		}

		private void btnF9_Click(object sender, EventArgs e)
		{
			this.AbortScenario(true);
		}

		/// <summary>
		/// 今のパーティーをシナリオから出す。toStart ならシナリオ開始時の状態に戻す。
		/// </summary>
		private void AbortScenario(bool toStart)
		{
			PartyData party = this.inn.CurrentParty;
			if (party == null || !party.InScenario)
			{
				MessageDlg.ShowInfoDialog("冒険中のパーティーが選ばれていません。");
				return;
			}
			if (DialogResult.Yes != MessageDlg.ShowYesNoDialog(party.PartyName + (toStart ? " をシナリオ開始時の状態に戻します。" : " の冒険を中断します。") + "\r\nよろしいですか？"))
			{
				return;
			}
			if (party.Summary != null)
			{
				// The progress record keyed by the scenario name is dropped from the inn.
				this.inn.ProgressScenarios.Remove(party.Summary.ScenarioName);
			}
			if (toStart)
			{
				party.Money = party.MoneyAtStart;
				// Vanished members rejoin before the loop so they get the same cleanup; only this
				// reset path also returns tilde coupons.
				party.Characters.AddRange(party.VanishCharacters);
				party.VanishCharacters.Clear();
			}
			foreach (CharacterData cd in party.Characters)
			{
				if (toStart)
				{
					cd.ReturnTildeCoupons();
				}
				cd.DeleteTempCoupons();
				cd.DeleteNumberCoupons();
				cd.DeleteNonFixHandCards();
				cd.RefleshAll();
			}
			party.PlayingScenarioData = null;
			this.DispYado();
		}

		/// <summary>
		/// パネル上の点（クライアント座標）にあるカードの番号。カードがなければ -1。
		/// </summary>
		private int CardIndexAt(Panel pnl, Point pnt)
		{
			int num_x = this.Columns(pnl);
			// AutoScrollPosition is zero or negative when scrolled, so subtracting it turns the
			// client point into content coordinates before dividing by the card size.
			int x = (pnt.X - pnl.AutoScrollPosition.X) / CWData.DispCard_Width;
			// Row times columns plus column: with 7 columns, a point in the third column of the
			// second row gives x = 2 and index 1 * 7 + 2 = 9.
			int index = (pnt.Y - pnl.AutoScrollPosition.Y) / CWData.DispCard_Height * num_x + x;
			// A point right of the last column or past the last card, such as an empty slot in the
			// final row, gives -1.
			return (x < num_x && index < pnl.Controls.Count) ? index : -1;
		}

		/// <summary>
		/// 左ボタンでドラッグの用意、右ボタンでそのPCの PcDialog（待機PCなら編成もできる）。
		/// </summary>
		private void CardMouseDown(Panel pnl, MouseEventArgs e)
		{
			Point pnt = e.Location;
			this.mouseDownPanel = pnl;
			this.mouseDownIndex = this.CardIndexAt(pnl, pnt);
			if (this.mouseDownIndex < 0)
			{
				return;
			}
			if (e.Button == MouseButtons.Left)
			{
				this.mouseDownPoint = pnt;
			}
			else if (e.Button == MouseButtons.Right)
			{
				// The last argument tells the dialog whether the card is a waiting PC; PCs
				// selected in it become a new party.
				using (PcDialog dlg = new PcDialog(this, this.inn, this.mouseDownIndex, pnl == this.pnlPc))
				{
					if (dlg.ShowDialog() == DialogResult.OK && dlg.SelectedDatas.Count > 0)
					{
						this.NewParty(dlg.SelectedDatas);
					}
				}
			}
		}

		/// <summary>
		/// ドラッグ範囲を出たらパネルをドラッグ元にしてカードを運ぶ。
		/// </summary>
		private void CardMouseMove(Panel pnl, MouseEventArgs e)
		{
			if (this.mouseDownPoint != Point.Empty)
			{
				Size size = SystemInformation.DragSize;
				// A DragSize rectangle centred on the press point; movement inside it counts as a
				// click, not a drag.
				Rectangle rect = new Rectangle(this.mouseDownPoint.X - size.Width / 2, this.mouseDownPoint.Y - size.Height / 2, size.Width, size.Height);
				if (!rect.Contains(e.Location))
				{
					// Disarmed before the blocking DoDragDrop, so moves during and after this drag
					// start no second one.
					this.mouseDownPoint = Point.Empty;
					// Cards of both panels take drops only while the drag lasts; DoDragDrop
					// returns after the drop or cancel, and the next two calls release them.
					CardsTakeDrops(this.pnlPc, this.pnlPc_DragEnter, this.pnlPc_DragDrop, true);
					CardsTakeDrops(this.pnlParty, this.pnlPc_DragEnter, this.pnlParty_DragDrop, true);
					pnl.DoDragDrop(pnl.Controls[this.mouseDownIndex], DragDropEffects.Move);
					CardsTakeDrops(this.pnlPc, this.pnlPc_DragEnter, this.pnlPc_DragDrop, false);
					CardsTakeDrops(this.pnlParty, this.pnlPc_DragEnter, this.pnlParty_DragDrop, false);
				}
			}
		}

		/// <summary>
		/// Under Mono a drop reaches only the control under the cursor, so for the time of a drag (take) the cards and their parts take drops for their panel,
		/// and after it they are let go, because the cards pass between windows.
		/// </summary>
		internal static void CardsTakeDrops(Panel pnl, DragEventHandler enter, DragEventHandler drop, bool take)
		{
			foreach (Control card in pnl.Controls)
			{
				foreach (Control c in new Control[] { card }.Concat(card.Controls.Cast<Control>()))
				{
					// Removing before adding keeps handlers from stacking when this runs more than
					// once; with take false it only detaches, and AllowDrop stays true.
					c.DragEnter -= enter;
					c.DragDrop -= drop;
					if (take)
					{
						c.AllowDrop = true;
						c.DragEnter += enter;
						c.DragDrop += drop;
					}
				}
			}
		}

		private void pnlPc_MouseDown(object sender, MouseEventArgs e)
		{
			this.CardMouseDown(this.pnlPc, e);
		}

		private void pnlParty_MouseDown(object sender, MouseEventArgs e)
		{
			this.CardMouseDown(this.pnlParty, e);
		}

		private void pnlPc_MouseMove(object sender, MouseEventArgs e)
		{
			this.CardMouseMove(this.pnlPc, e);
		}

		private void pnlParty_MouseMove(object sender, MouseEventArgs e)
		{
			this.CardMouseMove(this.pnlParty, e);
		}

		private void pnlPc_MouseUp(object sender, MouseEventArgs e)
		{
			this.mouseDownPoint = Point.Empty;
		}

		private void pnlParty_MouseUp(object sender, MouseEventArgs e)
		{
			this.mouseDownPoint = Point.Empty;
		}

		private void pnlPc_DragEnter(object sender, DragEventArgs e)
		{
			// Only a DispCard payload is accepted, as a move; any other data shows the no-drop
			// effect.
			e.Effect = e.Data.GetDataPresent(typeof(DispCard)) ? DragDropEffects.Move : DragDropEffects.None;
		}

		private void pnlParty_DragEnter(object sender, DragEventArgs e)
		{
			this.pnlPc_DragEnter(sender, e);
		}

		private void pnlRemove_DragEnter(object sender, DragEventArgs e)
		{
			this.pnlPc_DragEnter(sender, e);
		}

		// カードを運んでいる間は手のカーソル。
		private void pnlPc_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			e.UseDefaultCursors = false;
			Cursor.Current = (e.Effect == DragDropEffects.None) ? Cursors.No : Cursors.Hand;
		}

		private void pnlParty_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			this.pnlPc_GiveFeedback(sender, e);
		}

		private void pnlPc_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			// Bit 2 of KeyState is the right mouse button, so pressing it during a drag cancels
			// the drag.
			if ((e.KeyState & 2) == 2)
			{
				e.Action = DragAction.Cancel;
			}
		}

		private void pnlParty_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			this.pnlPc_QueryContinueDrag(sender, e);
		}

		/// <summary>
		/// 待機PCへのドロップ：待機PC内の入れ替え、パーティーのPCとの入れ替え、空き場所ならパーティーから外す。
		/// </summary>
		private void pnlPc_DragDrop(object sender, DragEventArgs e)
		{
			// e.X and e.Y are screen coordinates, converted to the panel's client space before the
			// card lookup.
			int index = this.CardIndexAt(this.pnlPc, this.pnlPc.PointToClient(new Point(e.X, e.Y)));
			if (this.mouseDownPanel == this.pnlParty)
			{
				if (this.PartyInScenario())
				{
					return;
				}
				// With index -1, a drop on an empty spot, the party PC leaves the party; otherwise
				// the two PCs trade places.
				this.inn.SwapPartyPCAndPC(this.mouseDownIndex, index);
				if (index >= 0)
				{
					// A swap leaves both panels with the same card counts, so only the two
					// affected cards are redrawn.
					this.PinPointChangeParty(this.mouseDownIndex);
					this.PinPointChangeCharacter(index);
					return;
				}
				// 最後の一人が抜けたパーティーは解散する
				if (this.inn.CurrentParty.Characters.Count == 0)
				{
					this.inn.BreakParty();
				}
				this.DispYado();
			}
			else if (this.mouseDownPanel == this.pnlPc && index >= 0 && index != this.mouseDownIndex)
			{
				this.inn.SwapCharacter(this.mouseDownIndex, index);
				this.PinPointChangeCharacter(this.mouseDownIndex);
				this.PinPointChangeCharacter(index);
			}
		}

		/// <summary>
		/// パーティーへのドロップ：待機PCを加える（6人まで、パーティーがなければ作る）か入れ替える。パーティー内なら並べ替える。
		/// </summary>
		private void pnlParty_DragDrop(object sender, DragEventArgs e)
		{
			if (this.PartyInScenario())
			{
				return;
			}
			int index = this.CardIndexAt(this.pnlParty, this.pnlParty.PointToClient(new Point(e.X, e.Y)));
			if (this.mouseDownPanel == this.pnlPc)
			{
				if (this.inn.CurrentParty == null)
				{
					// With no party yet, the dragged PC founds a new one by itself, wherever it
					// was dropped.
					this.NewParty(new List<CharacterData> { this.inn.Characters[this.mouseDownIndex] });
				}
				else if (index >= 0)
				{
					// Dropped on a party card: the party index comes first and the waiting index
					// second, as in pnlPc_DragDrop.
					this.inn.SwapPartyPCAndPC(index, this.mouseDownIndex);
					this.PinPointChangeParty(index);
					this.PinPointChangeCharacter(this.mouseDownIndex);
				}
				else if (this.inn.CurrentParty.Characters.Count >= 6)
				{
					MessageDlg.ShowInfoDialog("パーティーは6人までです。");
				}
				else
				{
					// A party index of -1 appends the waiting PC; the count check above keeps the
					// party at six or fewer.
					this.inn.SwapPartyPCAndPC(-1, this.mouseDownIndex);
					this.DispYado();
				}
			}
			else if (this.mouseDownPanel == this.pnlParty && index != this.mouseDownIndex)
			{
				// カードの上なら入れ替え、空き場所なら最後尾へ
				if (index >= 0)
				{
					this.inn.SwapPartyCharacter(this.mouseDownIndex, index);
				}
				else
				{
					// Moving to Characters.Count places the member after the current last one.
					this.inn.MovePartyCharacter(this.mouseDownIndex, this.inn.CurrentParty.Characters.Count);
				}
				this.DispYado();
			}
		}

		/// <summary>
		/// 離脱へのドロップ：確認してPCを削除する。パーティーのPCは先にパーティーから外す。
		/// </summary>
		private void pnlRemove_DragDrop(object sender, DragEventArgs e)
		{
			bool fromParty = this.mouseDownPanel == this.pnlParty;
			if (fromParty && this.PartyInScenario())
			{
				return;
			}
			// The character is taken before any change, so it can be found again by reference
			// after the party list shifts.
			CharacterData cd = fromParty ? this.inn.CurrentParty.Characters[this.mouseDownIndex] : this.inn.Characters[this.mouseDownIndex];
			if (DialogResult.Yes != MessageDlg.ShowYesNoDialog(cd.CardName + " を削除します。\r\nよろしいですか？"))
			{
				return;
			}
			if (fromParty)
			{
				// Takes the PC out of the party first; GetCharacterIndex then finds it among the
				// waiting PCs for DeleteCharacter.
				this.inn.SwapPartyPCAndPC(this.mouseDownIndex, -1);
				if (this.inn.CurrentParty.Characters.Count == 0)
				{
					this.inn.BreakParty();
				}
			}
			this.inn.DeleteCharacter(this.inn.GetCharacterIndex(cd));
			this.DispYado();
		}
	}
}
