/*
 * Shows the storage cards, the party bag cards and each character's skill, item and summoned-beast
 * cards as grids of DispCard controls on scrolling panels, and lets the user sort, swap, reorder,
 * move, send and delete them. Each action first changes the InnData model and then updates the
 * panels, so that child control i of a panel always shows entry i of the matching model list. Card
 * positions come only from the child index and a column count: disp_num_x for storage and bag,
 * disp_cnum_x for the character panels, both recomputed on resize. The fields mouseDownPanel,
 * mouseDownIndex and mouseDownPoint are set on a press and then read by the move, drop, wheel and
 * middle-click code. Long operations show a ProgressDlg on a BackgroundWorker thread, in the order
 * StartProgress, WaitProgress, progress updates, EndProgress.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using EVNEVIO.Card;
using CWIDatas;


namespace EVNEVIO.Dialog
{
	// 拡張ハンドウインドウ
	public partial class ExtHandWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds the form without an inn or owner. The wheel handler and the progress dialog are
		/// wired the same way as in the full constructor below.
		/// </summary>
		public ExtHandWindow() : base()
        {
			InitializeComponent();

			// The form-level wheel scrolls whichever panel last received a mouse press
			// (mouseDownPanel). Before any press that field is null, and ScrollPnl does nothing
			// for null.
			this.MouseWheel += new MouseEventHandler(Inn_MouseWheel);

			// progress is a static field, so every window of this class shares it.
			// backgroundWorker1_DoWork replaces it with a fresh dialog each time a progress
			// display starts.
			progress = new ProgressDlg(this);
        }

		public ExtHandWindow(System.Windows.Forms.Form owner, InnData inn) : base()
        {
			InitializeComponent();

			this.MouseWheel += new MouseEventHandler(Inn_MouseWheel);

			progress = new ProgressDlg(this);

			this.inn = inn;
			this.owner = owner;

			// _pm stays null when the owner is not a PartyMaker. The right-click handler for
			// character panels reads _pm.paramOption.
			_pm = owner as PartyMaker;
        }

		private void ExtHandWindow_Load(object sender, EventArgs e)
        {
			// Centers the form on half of the primary screen's right and bottom edges. The
			// Maximized state set below then takes over the visible placement.
			Point center = new Point(Screen.PrimaryScreen.Bounds.Right / 2, Screen.PrimaryScreen.Bounds.Bottom / 2);
			this.Location = new Point(center.X - this.Width / 2, center.Y - this.Height / 2);

			// ソート選択コンボの選択を「アイテム－スキル－召喚獣」に
			cmbOrder.SelectedIndex = 0;

			// ハンドカードウインドウは最大化
			this.WindowState = FormWindowState.Maximized;

			// タブは「置場」
			tabYado.SelectedIndex = 0;

			// Captures all eight pages before SetUpYadoCard removes the pages that the current
			// party does not use.
			foreach (TabPage tp in tabYado.TabPages)
				list.Add(tp);

			// The tab control uses fixed-size headers. The drag code maps a pointer x to a tab
			// with pos.X / TAB_HEADER_WIDTH, so the header width must stay uniform.
			tabYado.ItemSize = new Size(CWData.TAB_HEADER_WIDTH, CWData.TAB_HEADER_HEIGHT);

			// Runs the layout pass once so that disp_num_x, disp_cnum_x, grpWidth and grpHeight
			// are set before Shown places the first cards.
			ExtHandWindow_Resize(sender, e);
        }

		private void ExtHandWindow_Shown(object sender, EventArgs e)
        {
			// The order matters. StartProgress shows the dialog on the worker thread, WaitProgress
			// spins until that dialog is loaded and has a handle, and only then are Message and
			// Value written.
			StartProgress();
			WaitProgress();
			progress.Message = "宿カードを読み込み中です。";
			progress.Maximum = 100;
			progress.Minimum = 0;
			progress.Value = 0;

			// With no party, or a party inside a scenario, the two bulk-move buttons are disabled.
			// Their handlers read inn.CurrentParty.BagCards without a null check.
			if (inn.CurrentParty == null || inn.CurrentParty.InScenario)
			{
				this.btnToPartyBag.Enabled = false;
				this.btnToYadoCard.Enabled = false;
			}
			else
			{
				this.btnToPartyBag.Enabled = true;
				this.btnToYadoCard.Enabled = true;
			}

			// Builds every DispCard and removes the tabs that are not used. Progress ends at 100
			// inside this call.
			SetUpYadoCard();

			progress.Value = 100;
			EndProgress();
        }

		private void ExtHandWindow_ResizeBegin(object sender, EventArgs e)
		{
			// Records the column counts at the start of a drag-resize.
			this.old_num_x = this.disp_num_x;
			this.old_cnum_x = this.disp_cnum_x;
		}

        private void ExtHandWindow_ResizeEnd(object sender, EventArgs e)
        {
			// Below the minimum form size nothing is relaid out, so card positions keep the last
			// valid grid.
			if (Width >= CWData.FORM_MIN_WIDTH && Height >= CWData.FORM_MIN_HEIGHT)
			{
				// Resize runs first, so the group sizes and column counts used below are current.
				// Only the selected tab is regridded here; tabYado_SelectedIndexChanged calls this
				// method again, so other tabs are laid out when they are shown.
				ExtHandWindow_Resize(sender, e);

				TabPage t = tabYado.SelectedTab;
				if (t == tabYadoCard)
                {
					SetLocationPnl(pnlYadoCard);
                }
				else if (t == tabPartyBag)
				{
					SetLocationPnl(pnlPartyBag);
				}
				else if (t == tabCharacter1)
				{
					// The three groups split the page into equal columns with 6-pixel gaps, at x =
					// 6, 12 + w and 18 + 2w. With grpWidth 196 the groups start at 6, 208 and 410,
					// and the last one ends at 606.
					grpSkill1.Bounds = new Rectangle(6, 6, grpWidth, grpHeight);
					grpItem1.Bounds = new Rectangle(12 + grpWidth, 6, grpWidth, grpHeight);
					grpBeast1.Bounds = new Rectangle(18 + grpWidth * 2, 6, grpWidth, grpHeight);

					// Each inner panel is 6 pixels narrower and 18 pixels shorter than its group
					// box, to leave room for the group border and caption.
					pnlSkill1.Size = new Size(grpWidth - 6, grpHeight - 18);
					pnlItem1.Size = new Size(grpWidth - 6, grpHeight - 18);
					pnlBeast1.Size = new Size(grpWidth - 6, grpHeight - 18);

					// After the panel width changes, SetLocationPnl rewraps the cards using the
					// new disp_cnum_x.
					SetLocationPnl(pnlSkill1);
					SetLocationPnl(pnlItem1);
					SetLocationPnl(pnlBeast1);
				}
				else if (t == tabCharacter2)
				{
					grpSkill2.Bounds = new Rectangle(6, 6, grpWidth, grpHeight);
					grpItem2.Bounds = new Rectangle(12 + grpWidth, 6, grpWidth, grpHeight);
					grpBeast2.Bounds = new Rectangle(18 + grpWidth * 2, 6, grpWidth, grpHeight);

					pnlSkill2.Size = new Size(grpWidth - 6, grpHeight - 18);
					pnlItem2.Size = new Size(grpWidth - 6, grpHeight - 18);
					pnlBeast2.Size = new Size(grpWidth - 6, grpHeight - 18);

					SetLocationPnl(pnlSkill2);
					SetLocationPnl(pnlItem2);
					SetLocationPnl(pnlBeast2);
				}
				else if (t == tabCharacter3)
				{
					grpSkill3.Bounds = new Rectangle(6, 6, grpWidth, grpHeight);
					grpItem3.Bounds = new Rectangle(12 + grpWidth, 6, grpWidth, grpHeight);
					grpBeast3.Bounds = new Rectangle(18 + grpWidth * 2, 6, grpWidth, grpHeight);

					pnlSkill3.Size = new Size(grpWidth - 6, grpHeight - 18);
					pnlItem3.Size = new Size(grpWidth - 6, grpHeight - 18);
					pnlBeast3.Size = new Size(grpWidth - 6, grpHeight - 18);

					SetLocationPnl(pnlSkill3);
					SetLocationPnl(pnlItem3);
					SetLocationPnl(pnlBeast3);
				}
				else if (t == tabCharacter4)
				{
					grpSkill4.Bounds = new Rectangle(6, 6, grpWidth, grpHeight);
					grpItem4.Bounds = new Rectangle(12 + grpWidth, 6, grpWidth, grpHeight);
					grpBeast4.Bounds = new Rectangle(18 + grpWidth * 2, 6, grpWidth, grpHeight);

					pnlSkill4.Size = new Size(grpWidth - 6, grpHeight - 18);
					pnlItem4.Size = new Size(grpWidth - 6, grpHeight - 18);
					pnlBeast4.Size = new Size(grpWidth - 6, grpHeight - 18);

					SetLocationPnl(pnlSkill4);
					SetLocationPnl(pnlItem4);
					SetLocationPnl(pnlBeast4);
				}
				else if (t == tabCharacter5)
				{
					grpSkill5.Bounds = new Rectangle(6, 6, grpWidth, grpHeight);
					grpItem5.Bounds = new Rectangle(12 + grpWidth, 6, grpWidth, grpHeight);
					grpBeast5.Bounds = new Rectangle(18 + grpWidth * 2, 6, grpWidth, grpHeight);

					pnlSkill5.Size = new Size(grpWidth - 6, grpHeight - 18);
					pnlItem5.Size = new Size(grpWidth - 6, grpHeight - 18);
					pnlBeast5.Size = new Size(grpWidth - 6, grpHeight - 18);

					SetLocationPnl(pnlSkill5);
					SetLocationPnl(pnlItem5);
					SetLocationPnl(pnlBeast5);
				}
				else if (t == tabCharacter6)
				{
					grpSkill6.Bounds = new Rectangle(6, 6, grpWidth, grpHeight);
					grpItem6.Bounds = new Rectangle(12 + grpWidth, 6, grpWidth, grpHeight);
					grpBeast6.Bounds = new Rectangle(18 + grpWidth * 2, 6, grpWidth, grpHeight);

					pnlSkill6.Size = new Size(grpWidth - 6, grpHeight - 18);
					pnlItem6.Size = new Size(grpWidth - 6, grpHeight - 18);
					pnlBeast6.Size = new Size(grpWidth - 6, grpHeight - 18);

					SetLocationPnl(pnlSkill6);
					SetLocationPnl(pnlItem6);
					SetLocationPnl(pnlBeast6);
				}
			}
        }

		private void ExtHandWindow_Resize(object sender, EventArgs e)
		{
			if (Width >= CWData.FORM_MIN_WIDTH && Height >= CWData.FORM_MIN_HEIGHT)
			{
				// Maximizing or restoring does not raise ResizeBegin or ResizeEnd, so a state
				// change triggers the regrid from here. oldState is updated before the call, so
				// ResizeEnd calling back into this method does not loop.
				if (oldState != this.WindowState)
				{
					oldState = this.WindowState;
					ExtHandWindow_ResizeEnd(sender, e);
				}

				// The tab control keeps a 20-pixel side margin and 68 pixels at the bottom for the
				// button row.
				this.tabYado.Width = Width - 20;
				this.tabYado.Height = Height - 68;

				// The bottom row is anchored 28 pixels above the client bottom. Close is centered,
				// sort sits 85 pixels from the right edge, the order combo sits 174 pixels left of
				// sort, and cmbSend keeps its designer x.
				btnToPartyBag.Location = new Point(7, this.ClientSize.Height - 28);
				btnToYadoCard.Location = new Point(85, this.ClientSize.Height - 28);
				btnClose.Location = new Point((this.ClientSize.Width - btnClose.Width) / 2, this.ClientSize.Height - 28);
				btnSort.Location = new Point(this.ClientSize.Width - 85, this.ClientSize.Height - 28);
				cmbOrder.Location = new Point(this.ClientSize.Width - 85 - 174, this.ClientSize.Height - 26);
				cmbSend.Location = new Point(cmbSend.Location.X, this.ClientSize.Height - 26);

				// All eight pages get the same size, including pages currently removed from the
				// tab control, so each is correct whenever it is shown again.
				Size ts = new Size(this.Width - 28, this.Height - 93);
				tabYadoCard.Size = ts;
				tabPartyBag.Size = ts;
				tabCharacter1.Size = ts;
				tabCharacter2.Size = ts;
				tabCharacter3.Size = ts;
				tabCharacter4.Size = ts;
				tabCharacter5.Size = ts;
				tabCharacter6.Size = ts;

				pnlYadoCard.Width = tabYadoCard.Width - 6;
				pnlYadoCard.Height = tabYadoCard.Height - 6;
				pnlPartyBag.Width = tabPartyBag.Width - 6;
				pnlPartyBag.Height = tabPartyBag.Height - 6;

				// Storage and bag column count is the usable panel width, less 10 pixels for the
				// scroll bar area, divided by the card width. For example, a 606-pixel panel with
				// 80-pixel cards gives (606 - 10) / 80 = 7 columns.
				disp_num_x = (pnlYadoCard.Width - 10) / CWData.HAND_CARD_WIDTH;

				// The page client width less 24 pixels (four 6-pixel gaps) is shared by the three
				// groups. Height loses 6 pixels at the top and 6 at the bottom.
				this.grpWidth = (tabYadoCard.ClientSize.Width - 24) / 3;
				this.grpHeight = (tabYadoCard.ClientSize.Height - 12);

				// Character panels lose 6 pixels for the group inset and 10 for the scroll bar
				// before dividing by the card width. With grpWidth 196 and 80-pixel cards, that
				// gives (196 - 16) / 80 = 2 columns.
				disp_cnum_x = (this.grpWidth - 6 - 10) / CWData.HAND_CARD_WIDTH;

			}
		}

		private void tabYado_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExtHandWindow_ResizeEnd(sender, e);
        }

		/// <summary>
		/// KeyPreview is on, so these keys reach the form even when a panel has focus. Setting
		/// Handled stops them from also moving the tab control's own selection.
		/// </summary>
		private void ExtHandWindow_KeyDown(object sender, KeyEventArgs e)
        {
			if ((e.Modifiers & Keys.Control) == Keys.Control)
			{
				if (e.KeyCode == Keys.Left)
				{
					// Ctrl+Left steps one tab to the left and stops at storage (tab 0).
					if (tabYado.SelectedIndex != 0)
						tabYado.SelectedIndex--;
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Right)
				{
					// Ctrl+Right stops at the last visible tab. Storage is 0, bag is 1 and
					// characters are 2 to characterCount + 1, so with three characters the highest
					// index is 4.
					if (inn.CurrentParty != null && tabYado.SelectedIndex < characterCount + 1)
						tabYado.SelectedIndex++;
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Up)
				{
					// Ctrl+Up and Ctrl+Down scroll 100 pixels, but only on the storage and bag
					// tabs. Character tabs are ignored.
					if (tabYado.SelectedIndex == 0)
					{
						ScrollPnl(pnlYadoCard, -100);
					}
					else if(tabYado.SelectedIndex == 1)
                    {
						 ScrollPnl(pnlPartyBag, -100);
					}
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Down)
				{
					if (tabYado.SelectedIndex == 0)
					{
						ScrollPnl(pnlYadoCard, 100);
					}
					else if(tabYado.SelectedIndex == 1)
                    {
						 ScrollPnl(pnlPartyBag, 100);
					}
					e.Handled = true;
				}
			}
			// PageUp and PageDown are handled with or without Ctrl. They scroll the storage or bag
			// panel by the same 100 pixels.
			if (e.KeyCode == Keys.PageUp)
			{
				if (tabYado.SelectedIndex == 0)
				{
					ScrollPnl(pnlYadoCard, -100);
				}
				else if(tabYado.SelectedIndex == 1)
                {
					ScrollPnl(pnlPartyBag, -100);
				}
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.PageDown)
			{
				if (tabYado.SelectedIndex == 0)
				{
					ScrollPnl(pnlYadoCard, 100);
				}
				else if(tabYado.SelectedIndex == 1)
                {
					 ScrollPnl(pnlPartyBag, 100);
				}
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Home)
			{
				if (tabYado.SelectedIndex == 0)
				{
					// Home scrolls up by the full content height, and ScrollPnl clamps the result
					// to 0. Rows are (n - 1) / columns + 1; with 15 cards and 7 columns that is 3
					// rows.
					ScrollPnl(pnlYadoCard, -CWData.HAND_CARD_HEIGHT * (((pnlYadoCard.Controls.Count - 1)/disp_num_x) + 1));
				}
				else if(tabYado.SelectedIndex == 1)
                {
					ScrollPnl(pnlPartyBag, -CWData.HAND_CARD_HEIGHT * (((pnlPartyBag.Controls.Count - 1)/disp_num_x) + 1));
				}
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.End)
			{
				if (tabYado.SelectedIndex == 0)
				{
					// End scrolls down by the full content height. ScrollPnl clamps it to that
					// same height, which lands at the bottom.
					ScrollPnl(pnlYadoCard, CWData.HAND_CARD_HEIGHT * (((pnlYadoCard.Controls.Count - 1)/disp_num_x) + 1));
				}
				else if(tabYado.SelectedIndex == 1)
                {
					ScrollPnl(pnlPartyBag, CWData.HAND_CARD_HEIGHT * (((pnlPartyBag.Controls.Count - 1)/disp_num_x) + 1));
				}
				e.Handled = true;
			}
		}

		private void btnEnd_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Moves every bag card into storage. c is read before the model move, because afterwards
		/// the bag is empty.
		/// </summary>
		private void btnAllInn_Click(object sender, EventArgs e)
		{
			int c = inn.CurrentParty.BagCards.Count;
			if (c > 0)
			{
				StartProgress();
				WaitProgress();
				progress.Message = "荷物袋の全カードをカード置場に移動中です。";
				progress.Maximum = 100;
				progress.Minimum = 0;
				progress.Value = 0;

				// The model changes first. The loop below assumes the moved cards now occupy the
				// last c entries of BankBoxCards.
				inn.MoveAllCardFromPartyBag();

				// The existing DispCard controls are reused rather than rebuilt. They are copied
				// out, cleared from the bag panel and added to storage in the same order.
				Control[] cs = new Control[pnlPartyBag.Controls.Count];
				pnlPartyBag.Controls.CopyTo(cs, 0);
				pnlPartyBag.Controls.Clear();

				tabPartyBag.Text = "荷物(0)";

				pnlYadoCard.SuspendLayout();
				// AutoScrollPosition reads back negative, so it is negated to get a settable
				// offset. Scrolling to the origin first makes the Location values below absolute
				// content positions, and the old offset is restored afterwards.
				Point oldPnlPos = pnlYadoCard.AutoScrollPosition;
				int x = -oldPnlPos.X, y = -oldPnlPos.Y;
				pnlYadoCard.AutoScrollPosition = new Point(0, 0);
				progress.Value = 50;

				index = 0;
				pnlYadoCard.Controls.AddRange(cs);
				// i is the model index of each moved card, so the grid continues after the cards
				// already in storage. For example, with 10 cards in storage, 4 in the bag and 7
				// columns, i runs from 10 to 13, and cs[0] lands at column 3 of row 1.
				for (int i = inn.BankBoxCards.Count - c; i < inn.BankBoxCards.Count; i++)
				{
					progress.Message = " 荷物袋：" + (index + 1) + "枚目を移動しています。";

					IndexCardData cardData = inn.FindIndexedCardData(inn.BankBoxCards[i]);
					DispCard dc = ((DispCard)cs[index]);
					dc.SetHc(cardData.HandCard);
					// Each reused control is rebound to the model card at its new index and placed
					// on the grid from that index.
					dc.Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x), CWData.HAND_CARD_HEIGHT * (i / disp_num_x));
					index++;
					// The second half of the bar tracks the moved cards. With c = 4, it reads 62,
					// 75, 87 and 100.
					progress.Value = 50 + index * 50 / c;
				}
				pnlYadoCard.AutoScrollPosition = new Point(x, y);
				pnlYadoCard.ResumeLayout();

				// Shows the storage tab, where the cards now are, and forces a repaint before the
				// caption is updated.
				tabYado.SelectedIndex = 0;
				tabYado.Update();

				tabYadoCard.Text = "置場(" + inn.BankBoxCards.Count + ")";

				EndProgress();
			}
		}

		/// <summary>
		/// Mirror of btnAllInn_Click: all storage cards move to the end of the party bag, and the
		/// storage controls are reused in the bag panel.
		/// </summary>
		private void btnAllMove_Click(object sender, EventArgs e)
		{
			int c = inn.BankBoxCards.Count;
			if (c > 0)
			{
				StartProgress();
				WaitProgress();
				progress.Message = "カード置場の全カードを荷物袋に移動中です。";
				progress.Maximum = 100;
				progress.Minimum = 0;
				progress.Value = 0;

				inn.MoveAllCardToPartyBag();

				Control[] cs = new Control[pnlYadoCard.Controls.Count];
				pnlYadoCard.Controls.CopyTo(cs, 0);
				pnlYadoCard.Controls.Clear();

				tabYadoCard.Text = "置場(0)";

				pnlPartyBag.SuspendLayout();
				Point oldPnlPos = pnlPartyBag.AutoScrollPosition;
				int x = -oldPnlPos.X, y = -oldPnlPos.Y;
				pnlPartyBag.AutoScrollPosition = new Point(0, 0);
				progress.Value = 50;

				index = 0;
				pnlPartyBag.Controls.AddRange(cs);
				// Walks the last c bag entries, which hold the moved cards, pairing each with the
				// reused control at cs[index].
				for (int i = inn.CurrentParty.BagCards.Count - c; i < inn.CurrentParty.BagCards.Count; i++)
				{
					progress.Message = "カード置場：" + (index + 1) + "枚目を移動しています。";

					IndexCardData cardData = inn.FindIndexedCardData(inn.CurrentParty.BagCards[i]);
					DispCard dc = ((DispCard)cs[index]);
					dc.SetHc(cardData.HandCard);
					dc.Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x), CWData.HAND_CARD_HEIGHT * (i / disp_num_x));
					index++;
					progress.Value = 50 + index * 50 / c;
				}
				pnlPartyBag.AutoScrollPosition = new Point(x, y);
				pnlPartyBag.ResumeLayout();

				// Shows the bag tab after the move.
				tabYado.SelectedIndex = 1;
				tabYado.Update();

				tabPartyBag.Text = "荷物(" + inn.CurrentParty.BagCards.Count + ")";

				EndProgress();
			}
		}

		private void btnSort_Click(object sender, EventArgs e)
		{
			try
			{
				if (cmbOrder.SelectedIndex < 0 && cmbOrder.SelectedIndex > 5)
				{
					MessageDlg.ShowInfoDialog("ソート種類の選択に誤りがあります。");
					return;
				}

				// The tab index chooses what to sort. 0 is storage, 1 is the bag, and every
				// character tab falls through to the message saying it is not supported.
				int mode = tabYado.SelectedIndex;
				switch (mode)
				{
					case 0:	// カード置場
						{
							int count = inn.BankBoxCards.Count;
							if (count > 0)
							{
								StartProgress();
								WaitProgress();
								progress.Message = "カード置場をソート中です。";
								progress.Maximum = 100;
								progress.Minimum = 0;
								progress.Value = 0;

								// The combo index is cast directly to ソート種類, so the item order in
								// cmbOrder must match that enum's value order.
								inn.SortCards(ソート対象.カード置場, (ソート種類)cmbOrder.SelectedIndex);

								System.GC.Collect(2);

								progress.Value = 50;
								Point oldPnlPos = pnlYadoCard.AutoScrollPosition;
								int x = -oldPnlPos.X, y = -oldPnlPos.Y;
								pnlYadoCard.AutoScrollPosition = new Point(0, 0);

								// Sorting keeps the card count, so no controls are added or
								// removed. Control i is simply rebound to model entry i in the new
								// order, and positions stay as they are.
								for (int i = 0; i < count; i++)
								{
									progress.Message = "カード置場：" + (i + 1) + "枚目を表示しています。";

									IndexCardData indexedCard = inn.FindIndexedCardData(inn.BankBoxCards[i]);
									DispCard dc = ((DispCard)pnlYadoCard.Controls[i]);
									dc.SetHc(indexedCard.HandCard);
									progress.Value = 50 + (i + 1) * 50 / count;
								}
								pnlYadoCard.AutoScrollPosition = new Point(x, y);

								EndProgress();
							}
						}
						break;
					case 1:	// 荷物袋
						{
							if (inn.CurrentParty != null)
							{
								int count = inn.CurrentParty.BagCards.Count;
								if (count > 0)
								{
									StartProgress();
									WaitProgress();
									progress.Message = "荷物袋をソート中です。";
									progress.Maximum = 100;
									progress.Minimum = 0;
									progress.Value = 0;

									// Same flow as the storage branch, applied to the current
									// party's bag.
									inn.SortCards(ソート対象.荷物袋, (ソート種類)cmbOrder.SelectedIndex);

									System.GC.Collect(2);

									progress.Value = 50;
									Point oldPnlPos = pnlPartyBag.AutoScrollPosition;
									int x = -oldPnlPos.X, y = -oldPnlPos.Y;
									pnlPartyBag.AutoScrollPosition = new Point(0, 0);

									for (int i = 0; i < count; i++)
									{
										progress.Message = "荷物袋：" + (i + 1) + "枚目を表示しています。";

										IndexCardData indexedCard = inn.FindIndexedCardData(inn.CurrentParty.BagCards[i]);
										DispCard dc = ((DispCard)pnlPartyBag.Controls[i]);
										dc.SetHc(indexedCard.HandCard);
										progress.Value = 50 + (i + 1) * 50 / count;
									}
									pnlPartyBag.AutoScrollPosition = new Point(x, y);

									EndProgress();
								}
							}
						}
						break;
					default:
						MessageDlg.ShowInfoDialog("キャラクタの所持カードのソートは未対応です。");
						break;
				}

			}
			catch(Exception ex)
			{
				// Any exception in the sort path is reported through the shared error message
				// instead of escaping the click handler.
				PartyMaker.EVNEVIOErrorMessage("システムエラー（ソート）\r\n" + ex.ToString());
			}
		}

		//メインスレッド開始
		private void StartProgress()
		{
			//進行状況表示スレッドを開始
			backgroundWorker1.RunWorkerAsync();
		}

		//プログレスバー表示開始まで待つメソッド
		private void WaitProgress()
		{
			//描画開始待ち
			do
			{
			} while (progress.LoadOn != true || progress.IsHandleCreated != true);
		}

		//進行状況表示終了
		private void EndProgress()
		{
			//表示を終了
			progress.CloseDialog();
			// The progress dialog was modal on another thread. Activate brings this form back to
			// the front after it closes.
			this.Activate();
		}

		/// <summary>
		/// Runs on the worker thread. ShowDialog blocks that thread until CloseDialog ends the
		/// dialog, and WaitProgress on the UI thread polls this new instance through the volatile
		/// static field.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			progress = new ProgressDlg(this);
			progress.ShowDialog();
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Runs once the worker's ShowDialog has returned, so the dialog is no longer shown
			// when it is disposed.
			progress.Dispose();
		}

		private void SetUpYadoCard()
		{
			progress.Message = " カードを読込中です。";
			progress.Value = 0;

			// Refreshes the inn's card data before any card is read.
			inn.ResetWidCard();
			int i_end = inn.WidCards.Count;
			progress.Value = 10;

			// Clears the panel and resets its scroll before adding controls, so each Location
			// below is an absolute grid position.
			pnlYadoCard.Controls.Clear();
			pnlYadoCard.AutoScrollPosition = new Point(0, 0);
			int count = inn.BankBoxCards.Count;

			pnlYadoCard.SuspendLayout();
			index = 0;
			progress.Message = " カード置場を表示中です。";
			// Storage loading uses progress 10 to 40. The loop body only runs when count is above
			// zero, so the division is safe.
			foreach (RenamedCardData rc in inn.BankBoxCards)
			{
				progress.Message = inn.Name + " カード置場：" + (index + 1) + "枚目を表示中です。";
				IndexCardData ico = inn.FindIndexedCardData(rc);
				DispCard disp = new DispCard(ico.HandCard);
				disp.Location = new Point(CWData.HAND_CARD_WIDTH * (index % disp_num_x), CWData.HAND_CARD_HEIGHT * (index / disp_num_x));
				index++;
				pnlYadoCard.Controls.Add(disp);
				progress.Value = 10 + index * 30 / count;
			}

			pnlYadoCard.ResumeLayout();
			tabYadoCard.Text = "置場(" + inn.BankBoxCards.Count + ")";

			// cmbSend items follow the tab order: storage, then bag if there is a party, then each
			// character name, then trash last. Pnl_MouseDown passes the selected index straight to
			// MoveProcessByIndex.
			cmbSend.Items.Add("カード置場");

			// 荷物袋のカードをセット
			if (inn.CurrentParty != null)
			{
				progress.Message = " 荷物袋を表示中です。";
				pnlPartyBag.Controls.Clear();
				pnlPartyBag.AutoScrollPosition = new Point(0, 0);
				pnlPartyBag.SuspendLayout();
				count = inn.CurrentParty.BagCards.Count;
				index = 0;
				foreach (RenamedCardData rc in inn.CurrentParty.BagCards)
				{
					progress.Message = inn.Name + " 荷物袋：" + (index + 1) + "枚目を表示中です。";
					IndexCardData ico = inn.FindIndexedCardData(rc);
					DispCard disp = new DispCard(ico.HandCard);
					disp.Location = new Point(CWData.HAND_CARD_WIDTH * (index % disp_num_x), CWData.HAND_CARD_HEIGHT * (index / disp_num_x));
					index++;
					pnlPartyBag.Controls.Add(disp);
					// The bag uses progress 40 to 70.
					progress.Value = 40 + index * 30 / count;
				}
				pnlPartyBag.ResumeLayout();
				// From here on, count holds the number of characters, not the number of bag cards.
				count = (int)(inn.CurrentParty.Characters.Count);
				tabPartyBag.Text = "荷物(" + inn.CurrentParty.BagCards.Count + ")";

				cmbSend.Items.Add("荷物袋");
			}
			else
				count = 0;

			progress.Value = 70;

			// characterCount limits the keyboard tab stepping, the tab-header drop area and the
			// cmbSend bounds used later.
			characterCount = count;
			switch(count)
			{
				// Any count outside 0 to 6 reports an error and closes the window.
				default:
					PartyMaker.EVNEVIOErrorMessage("カレントパーティーのキャラクタの人数に誤りがあります。（拡張ハンドウインドウ）");
					Close();
					break;

				// No party: only the storage tab stays, and cmbSend holds just storage and trash.
				case 0:
					tabYado.TabPages.Remove(tabPartyBag);
					tabYado.TabPages.Remove(tabCharacter1);
					tabYado.TabPages.Remove(tabCharacter2);
					tabYado.TabPages.Remove(tabCharacter3);
					tabYado.TabPages.Remove(tabCharacter4);
					tabYado.TabPages.Remove(tabCharacter5);
					tabYado.TabPages.Remove(tabCharacter6);
					break;

				#region case 1
				case 1:
					// Textの長さと文字コード数の長さを調べて、それが「12」に収まるように、空白を補う
					string s1 = inn.CurrentParty.Characters[0].CardName;
					// Centers a name in a 12-byte Shift_JIS field. A 4-character full-width name
					// is 8 bytes: PadLeft(2 + 4) adds 2 leading spaces, then PadRight(4 + 4) adds
					// 2 trailing ones. Names of 12 bytes or more are left unpadded by PadLeft.
					int byteCount1 = sjisEnc.GetByteCount(s1);
					int length1 = s1.Length;
					tabCharacter1.Text = s1.PadLeft((12 - byteCount1) / 2 + length1, ' ').PadRight(12 - byteCount1 + length1, ' ');

					tabYado.TabPages.Remove(tabCharacter2);
					tabYado.TabPages.Remove(tabCharacter3);
					tabYado.TabPages.Remove(tabCharacter4);
					tabYado.TabPages.Remove(tabCharacter5);
					tabYado.TabPages.Remove(tabCharacter6);
					break;
				#endregion

				#region case 2
				case 2:
					s1 = inn.CurrentParty.Characters[0].CardName;
					byteCount1 = sjisEnc.GetByteCount(s1);
					length1 = s1.Length;
					tabCharacter1.Text = s1.PadLeft((12 - byteCount1) / 2 + length1, ' ').PadRight(12 - byteCount1 + length1, ' ');

					string s2 = inn.CurrentParty.Characters[1].CardName;
					int byteCount2 = sjisEnc.GetByteCount(s2);
					int length2 = s2.Length;
					tabCharacter2.Text = s2.PadLeft((12 - byteCount2) / 2 + length2, ' ').PadRight(12 - byteCount2 + length2, ' ');

					tabYado.TabPages.Remove(tabCharacter3);
					tabYado.TabPages.Remove(tabCharacter4);
					tabYado.TabPages.Remove(tabCharacter5);
					tabYado.TabPages.Remove(tabCharacter6);
					break;
				#endregion

				#region case 3
				case 3:
					s1 = inn.CurrentParty.Characters[0].CardName;
					byteCount1 = sjisEnc.GetByteCount(s1);
					length1 = s1.Length;
					tabCharacter1.Text = s1.PadLeft((12 - byteCount1) / 2 + length1, ' ').PadRight(12 - byteCount1 + length1, ' ');

					s2 = inn.CurrentParty.Characters[1].CardName;
					byteCount2 = sjisEnc.GetByteCount(s2);
					length2 = s2.Length;
					tabCharacter2.Text = s2.PadLeft((12 - byteCount2) / 2 + length2, ' ').PadRight(12 - byteCount2 + length2, ' ');

					string s3 = inn.CurrentParty.Characters[2].CardName;
					int byteCount3 = sjisEnc.GetByteCount(s3);
					int length3 = s3.Length;
					tabCharacter3.Text = s3.PadLeft((12 - byteCount3) / 2 + length3, ' ').PadRight(12 - byteCount3 + length3, ' ');

					tabYado.TabPages.Remove(tabCharacter4);
					tabYado.TabPages.Remove(tabCharacter5);
					tabYado.TabPages.Remove(tabCharacter6);
					break;
				#endregion

				#region case 4
				case 4:
					s1 = inn.CurrentParty.Characters[0].CardName;
					byteCount1 = sjisEnc.GetByteCount(s1);
					length1 = s1.Length;
					tabCharacter1.Text = s1.PadLeft((12 - byteCount1) / 2 + length1, ' ').PadRight(12 - byteCount1 + length1, ' ');

					s2 = inn.CurrentParty.Characters[1].CardName;
					byteCount2 = sjisEnc.GetByteCount(s2);
					length2 = s2.Length;
					tabCharacter2.Text = s2.PadLeft((12 - byteCount2) / 2 + length2, ' ').PadRight(12 - byteCount2 + length2, ' ');

					s3 = inn.CurrentParty.Characters[2].CardName;
					byteCount3 = sjisEnc.GetByteCount(s3);
					length3 = s3.Length;
					tabCharacter3.Text = s3.PadLeft((12 - byteCount3) / 2 + length3, ' ').PadRight(12 - byteCount3 + length3, ' ');

					string s4 = inn.CurrentParty.Characters[3].CardName;
					int byteCount4 = sjisEnc.GetByteCount(s4);
					int length4 = s4.Length;
					tabCharacter4.Text = s4.PadLeft((12 - byteCount4) / 2 + length4, ' ').PadRight(12 - byteCount4 + length4, ' ');

					tabYado.TabPages.Remove(tabCharacter5);
					tabYado.TabPages.Remove(tabCharacter6);
					break;
				#endregion

				case 5:
					s1 = inn.CurrentParty.Characters[0].CardName;
					byteCount1 = sjisEnc.GetByteCount(s1);
					length1 = s1.Length;
					tabCharacter1.Text = s1.PadLeft((12 - byteCount1) / 2 + length1, ' ').PadRight(12 - byteCount1 + length1, ' ');

					s2 = inn.CurrentParty.Characters[1].CardName;
					byteCount2 = sjisEnc.GetByteCount(s2);
					length2 = s2.Length;
					tabCharacter2.Text = s2.PadLeft((12 - byteCount2) / 2 + length2, ' ').PadRight(12 - byteCount2 + length2, ' ');

					s3 = inn.CurrentParty.Characters[2].CardName;
					byteCount3 = sjisEnc.GetByteCount(s3);
					length3 = s3.Length;
					tabCharacter3.Text = s3.PadLeft((12 - byteCount3) / 2 + length3, ' ').PadRight(12 - byteCount3 + length3, ' ');

					s4 = inn.CurrentParty.Characters[3].CardName;
					byteCount4 = sjisEnc.GetByteCount(s4);
					length4 = s4.Length;
					tabCharacter4.Text = s4.PadLeft((12 - byteCount4) / 2 + length4, ' ').PadRight(12 - byteCount4 + length4, ' ');

					string s5 = inn.CurrentParty.Characters[4].CardName;
					int byteCount5 = sjisEnc.GetByteCount(s5);
					int length5 = s5.Length;
					tabCharacter5.Text = s5.PadLeft((12 - byteCount5) / 2 + length5, ' ').PadRight(12 - byteCount5 + length5, ' ');

					tabYado.TabPages.Remove(tabCharacter6);
					break;

				case 6:
					s1 = inn.CurrentParty.Characters[0].CardName;
					byteCount1 = sjisEnc.GetByteCount(s1);
					length1 = s1.Length;
					tabCharacter1.Text = s1.PadLeft((12 - byteCount1) / 2 + length1, ' ').PadRight(12 - byteCount1 + length1, ' ');

					s2 = inn.CurrentParty.Characters[1].CardName;
					byteCount2 = sjisEnc.GetByteCount(s2);
					length2 = s2.Length;
					tabCharacter2.Text = s2.PadLeft((12 - byteCount2) / 2 + length2, ' ').PadRight(12 - byteCount2 + length2, ' ');

					s3 = inn.CurrentParty.Characters[2].CardName;
					byteCount3 = sjisEnc.GetByteCount(s3);
					length3 = s3.Length;
					tabCharacter3.Text = s3.PadLeft((12 - byteCount3) / 2 + length3, ' ').PadRight(12 - byteCount3 + length3, ' ');

					s4 = inn.CurrentParty.Characters[3].CardName;
					byteCount4 = sjisEnc.GetByteCount(s4);
					length4 = s4.Length;
					tabCharacter4.Text = s4.PadLeft((12 - byteCount4) / 2 + length4, ' ').PadRight(12 - byteCount4 + length4, ' ');

					s5 = inn.CurrentParty.Characters[4].CardName;
					byteCount5 = sjisEnc.GetByteCount(s5);
					length5 = s5.Length;
					tabCharacter5.Text = s5.PadLeft((12 - byteCount5) / 2 + length5, ' ').PadRight(12 - byteCount5 + length5, ' ');

					string s6 = inn.CurrentParty.Characters[5].CardName;
					int byteCount6 = sjisEnc.GetByteCount(s6);
					int length6 = s6.Length;
					tabCharacter6.Text = s6.PadLeft((12 - byteCount6) / 2 + length6, ' ').PadRight(12 - byteCount6 + length6, ' ');
					break;
			}

			// sum is the total card count across all characters, used as the denominator for the
			// last 30 percent of progress. It is only divided inside the card loops, where it is
			// at least 1.
			int sum = 0;
			for (int ii = 0; ii < count; ii++)
			{
				sum += inn.CurrentParty.Characters[ii].Skills.Count;
				sum += inn.CurrentParty.Characters[ii].Items.Count;
				sum += inn.CurrentParty.Characters[ii].Beasts.Count;

				cmbSend.Items.Add(inn.CurrentParty.Characters[ii].CardName);
			}

			// Placeholder controls, replaced by the switch below for each character.
			Panel pnlSkill = new Panel();
			Panel pnlItem = new Panel();
			Panel pnlBeast = new Panel();
			GroupBox grpSkill = new GroupBox();
			GroupBox grpItem = new GroupBox();
			GroupBox grpBeast = new GroupBox();

			index = 0;
			for (int i = 0; i < count; i++)
			{
				// キャラクタごとのパネルとグループボックスを選ぶ
				switch (i)
				{
					case 0:
						pnlSkill = pnlSkill1;
						pnlItem = pnlItem1;
						pnlBeast = pnlBeast1;
						grpSkill = grpSkill1;
						grpItem = grpItem1;
						grpBeast = grpBeast1;
						break;
					case 1:
						pnlSkill = pnlSkill2;
						pnlItem = pnlItem2;
						pnlBeast = pnlBeast2;
						grpSkill = grpSkill2;
						grpItem = grpItem2;
						grpBeast = grpBeast2;
						break;
					case 2:
						pnlSkill = pnlSkill3;
						pnlItem = pnlItem3;
						pnlBeast = pnlBeast3;
						grpSkill = grpSkill3;
						grpItem = grpItem3;
						grpBeast = grpBeast3;
						break;
					case 3:
						pnlSkill = pnlSkill4;
						pnlItem = pnlItem4;
						pnlBeast = pnlBeast4;
						grpSkill = grpSkill4;
						grpItem = grpItem4;
						grpBeast = grpBeast4;
						break;
					case 4:
						pnlSkill = pnlSkill5;
						pnlItem = pnlItem5;
						pnlBeast = pnlBeast5;
						grpSkill = grpSkill5;
						grpItem = grpItem5;
						grpBeast = grpBeast5;
						break;
					case 5:
						pnlSkill = pnlSkill6;
						pnlItem = pnlItem6;
						pnlBeast = pnlBeast6;
						grpSkill = grpSkill6;
						grpItem = grpItem6;
						grpBeast = grpBeast6;
						break;
				}
				// Each character panel is cleared and scrolled to the origin before filling, the
				// same as the storage and bag panels.
				pnlSkill.Controls.Clear();
				pnlSkill.AutoScrollPosition = new Point(0, 0);

				pnlItem.Controls.Clear();
				pnlItem.AutoScrollPosition = new Point(0, 0);

				pnlBeast.Controls.Clear();
				pnlBeast.AutoScrollPosition = new Point(0, 0);

				// The message uses the zero-based loop index.
				progress.Message = " キャラクタ" + i + "　カードを表示中です。";

				pnlSkill.SuspendLayout();
				pnlItem.SuspendLayout();
				pnlBeast.SuspendLayout();
				CharacterData ch = inn.CurrentParty.Characters[i];
				// j, k and l count cards separately in each panel, so each grid starts at cell 0.
				// index counts every character card for the progress bar.
				int j = 0;
				foreach (WidCard wid in ch.Skills)
				{
					progress.Message = inn.Name + " キャラクタカード：" + (index + 1) + "枚目を表示中です。";
					SkillHandCard skillCard = new SkillHandCard(wid);
					// Skill images get a color from the character's body and mind factors, and a
					// second color from the remaining uses measured against the maximum for this
					// character level and card level.
					skillCard.UpdateImage(GameParam.GetCardFacterColor(ch, skillCard.widData.BodyFacter, skillCard.widData.MindFacter), GameParam.GetSkillRemainColor(skillCard.widData.SkillRemainUseCount, GameParam.GetMaxSkillUseCount(ch.Level, skillCard.widData.Level)));

					DispCard disp = new DispCard(skillCard);
					disp.Location = new Point(CWData.HAND_CARD_WIDTH * (j % disp_cnum_x), CWData.HAND_CARD_HEIGHT * (j / disp_cnum_x));
					j++;
					index++;
					pnlSkill.Controls.Add(disp);
					progress.Value = 70 + index * 30 / sum;
				}
				// Group captions show the held count over the character's maximum for that card
				// kind. SetDispCardCount rebuilds them the same way after each change.
				grpSkill.Text = "技能カード " + j + "/" + ch.GetMaxHandCard(手札種類.所持スキル);

				int k = 0;
				foreach (WidCard wid in ch.Items)
				{
					progress.Message = inn.Name + " キャラクタカード：" + (index + 1) + "枚目を表示中です。";

					ItemHandCard itemCard = new ItemHandCard(wid); 
					itemCard.UpdateImage(GameParam.GetCardFacterColor(ch, itemCard.widData.BodyFacter, itemCard.widData.MindFacter));
					DispCard disp = new DispCard(itemCard);

					disp.Location = new Point(CWData.HAND_CARD_WIDTH * (k % disp_cnum_x), CWData.HAND_CARD_HEIGHT * (k / disp_cnum_x));
					k++;
					index++;
					pnlItem.Controls.Add(disp);
					progress.Value = 70 + index * 30 / sum;
				}
				grpItem.Text = "アイテムカード " + k + "/" + ch.GetMaxHandCard(手札種類.所持アイテム);

				int l = 0;
				foreach (WidCard wid in ch.Beasts)
				{
					progress.Message = inn.Name + " キャラクタカード：" + (index + 1) + "枚目を表示中です。";

					BeastHandCard beastCard = new BeastHandCard(wid);
					beastCard.UpdateImage(GameParam.GetCardFacterColor(ch, beastCard.widData.BodyFacter, beastCard.widData.MindFacter));
					DispCard disp = new DispCard(beastCard);
					disp.Location = new Point(CWData.HAND_CARD_WIDTH * (l % disp_cnum_x), CWData.HAND_CARD_HEIGHT * (l / disp_cnum_x));
					l++;
					index++;
					pnlBeast.Controls.Add(disp);
					progress.Value = 70 + index * 30 / sum;
				}
				grpBeast.Text = "召喚獣カード " + l + "/" + ch.GetMaxHandCard(手札種類.所有召喚獣);

				pnlSkill.ResumeLayout();
				pnlItem.ResumeLayout();
				pnlBeast.ResumeLayout();
			}

			// Trash is always the last cmbSend entry. Storage is selected by default.
			cmbSend.Items.Add("ゴミ箱");
			cmbSend.SelectedIndex = 0;

			progress.Value = 100;
		}

		/// <summary>
		/// Rewraps every card in the panel by its child index. Storage and bag use disp_num_x
		/// columns; the character panels use disp_cnum_x. The scroll offset is reset during
		/// placement and restored afterwards.
		/// </summary>
		private void SetLocationPnl(Panel pnl)
		{
			if (pnl != null)
			{
				pnl.SuspendLayout();
				Point oldPnlPos = pnl.AutoScrollPosition;
				int x = -oldPnlPos.X, y = -oldPnlPos.Y;
				pnl.AutoScrollPosition = new Point(0, 0);

				// The shared index field is overwritten here, so callers must not rely on index
				// keeping its value across this call.
				index = 0;
				if(pnl == pnlYadoCard || pnl == pnlPartyBag)
                {
					foreach (Control dc in pnl.Controls)
					{
						dc.Location = new Point(CWData.HAND_CARD_WIDTH * (index % disp_num_x), CWData.HAND_CARD_HEIGHT * (index / disp_num_x));
						index++;
					}
				}
				else
                {
					foreach (Control dc in pnl.Controls)
					{
						dc.Location = new Point(CWData.HAND_CARD_WIDTH * (index % disp_cnum_x), CWData.HAND_CARD_HEIGHT * (index / disp_cnum_x));
						index++;
					}
				}
				
				pnl.AutoScrollPosition = new Point(x, y);
				pnl.ResumeLayout();
			}
		}

		/// <summary>
		/// Scrolls vertically by delta pixels, where a positive value moves down. The target is
		/// clamped to 0 and to the height of all card rows. With 15 cards, 7 columns and 100-pixel
		/// cards, the bound is 300; the panel clamps further to its own scroll range.
		/// </summary>
		private void ScrollPnl(Panel pnl, int delta)
        {
			if (pnl != null)
			{
				Point oldPnlPos = pnl.AutoScrollPosition;
				int x = -oldPnlPos.X, y = -oldPnlPos.Y;

				y += delta;
				if (y < 0)
					y = 0;
				if (pnl == pnlYadoCard || pnl == pnlPartyBag)
				{
					if (y > CWData.HAND_CARD_HEIGHT * ((pnl.Controls.Count - 1) / disp_num_x + 1))
						y = CWData.HAND_CARD_HEIGHT * ((pnl.Controls.Count - 1) / disp_num_x + 1);
				}
				else
				{
					if (y > CWData.HAND_CARD_HEIGHT * ((pnl.Controls.Count - 1) / disp_cnum_x + 1))
						y = CWData.HAND_CARD_HEIGHT * ((pnl.Controls.Count - 1) / disp_cnum_x + 1);
				}
				pnl.AutoScrollPosition = new Point(x, y);
			}
        }

		/// <summary>
		/// Mirrors a cross-panel move that the model has already made. The control at oldIndex
		/// leaves the source panel, later controls shift back one cell, and a new DispCard built
		/// from the last model entry of the target is appended. The model must be updated before
		/// this call, because the target index comes from the model count minus one.
		/// </summary>
		private void DisplayCardMove(InnData inn, Panel oldPanel, Panel newPanel, int oldIndex)
        {
			Point oldScrollPos;
			int oldX_old, oldY_old;
			Point newScrollPos;
			int newX_old, newY_old;

			oldScrollPos = oldPanel.AutoScrollPosition;
			oldX_old = -oldScrollPos.X; oldY_old = -oldScrollPos.Y;
			newScrollPos = newPanel.AutoScrollPosition;
			newX_old = -newScrollPos.X; newY_old = -newScrollPos.Y;

			// Both panels scroll to the origin so that the Locations set below are absolute. The
			// saved offsets are put back at the end.
			oldPanel.AutoScrollPosition = new Point(0, 0);
			newPanel.AutoScrollPosition = new Point(0, 0);

            // When source and target are the same panel, only the scroll reset and restore take
            // place.
            if (oldPanel != newPanel)
            {
                パネル属性 pnlType;
				int j;
                if (oldPanel == pnlPartyBag)
                {
                    // 荷物袋から取り除く
                    pnlPartyBag.Controls.RemoveAt(oldIndex);
                    tabPartyBag.Text = "荷物(" + pnlPartyBag.Controls.Count + ")";
                    // Only controls after the removed one move. With 7 columns, removing index 3
                    // of 10 shifts controls 3 to 8, so the old index-7 card moves from row 1
                    // column 0 to row 0 column 6.
                    for (int i = oldIndex; i < pnlPartyBag.Controls.Count; i++)
                    {
                        pnlPartyBag.Controls[i].Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x), CWData.HAND_CARD_HEIGHT * (i / disp_num_x));
                    }

					// 移動先の末尾に追加
					if (newPanel == pnlYadoCard)
                    {
						// The model has already appended the card, so its last storage entry is
						// the moved card.
						j = inn.BankBoxCards.Count - 1;
						DispCard disp = new DispCard(GetBagHandCard(newPanel, j));
						disp.Location = new Point(CWData.HAND_CARD_WIDTH * (j % disp_num_x), CWData.HAND_CARD_HEIGHT * (j / disp_num_x));
						pnlYadoCard.Controls.Add(disp);
						tabYadoCard.Text = "置場(" + pnlYadoCard.Controls.Count + ")";
					}
					else
                    {
						pnlType = GetPanelTypeNo(newPanel);
						// For a character panel, the target index comes from that character's list
						// for the panel's card kind.
						j = GetCharacterPanelCount(pnlType) - 1;
						DispCard disp = new DispCard(GetCharacterHandCard(pnlType, j));
						disp.Location = new Point(CWData.HAND_CARD_WIDTH * (j % disp_cnum_x), CWData.HAND_CARD_HEIGHT * (j / disp_cnum_x));
						newPanel.Controls.Add(disp);
						SetDispCardCount(pnlType);
					}
				}
                else if (oldPanel == pnlYadoCard)
                {
					// 置場から取り除く
					pnlYadoCard.Controls.RemoveAt(oldIndex);
					tabYadoCard.Text = "置場(" + pnlYadoCard.Controls.Count + ")";
					for (int i = oldIndex; i < pnlYadoCard.Controls.Count; i++)
					{
						pnlYadoCard.Controls[i].Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x), CWData.HAND_CARD_HEIGHT * (i / disp_num_x));
					}

					// 移動先の末尾に追加
					if (newPanel == pnlPartyBag)
					{
						j = inn.CurrentParty.BagCards.Count - 1;
						DispCard disp = new DispCard(GetBagHandCard(newPanel, j));
						disp.Location = new Point(CWData.HAND_CARD_WIDTH * (j % disp_num_x), CWData.HAND_CARD_HEIGHT * (j / disp_num_x));
						pnlPartyBag.Controls.Add(disp);
						tabPartyBag.Text = "荷物(" + pnlPartyBag.Controls.Count + ")";
					}
					else
                    {
						pnlType = GetPanelTypeNo(newPanel);
						j = GetCharacterPanelCount(pnlType) - 1;
						DispCard disp = new DispCard(GetCharacterHandCard(pnlType, j));
						disp.Location = new Point(CWData.HAND_CARD_WIDTH * (j % disp_cnum_x), CWData.HAND_CARD_HEIGHT * (j / disp_cnum_x));
						newPanel.Controls.Add(disp);
						SetDispCardCount(pnlType);
					}
				}
                else
                {
					// キャラクタのパネルから取り除く
					pnlType = GetPanelTypeNo(oldPanel);
					// The caption is rebuilt from the model, which already has one card fewer, so
					// updating it before the control is removed still shows the right count.
					SetDispCardCount(pnlType);
					oldPanel.Controls.RemoveAt(oldIndex);
					for (int i = oldIndex; i < oldPanel.Controls.Count; i++)
					{
						oldPanel.Controls[i].Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_cnum_x), CWData.HAND_CARD_HEIGHT * (i / disp_cnum_x));
					}

					// 移動先の末尾に追加
					if (newPanel == pnlYadoCard)
					{
						j = inn.BankBoxCards.Count - 1;
						DispCard disp = new DispCard(GetBagHandCard(newPanel, j));
						disp.Location = new Point(CWData.HAND_CARD_WIDTH * (j % disp_num_x), CWData.HAND_CARD_HEIGHT * (j / disp_num_x));
						pnlYadoCard.Controls.Add(disp);
						tabYadoCard.Text = "置場(" + pnlYadoCard.Controls.Count + ")";
					}
					else if (newPanel == pnlPartyBag)
					{
						j = inn.CurrentParty.BagCards.Count - 1;
						DispCard disp = new DispCard(GetBagHandCard(newPanel, j));
						disp.Location = new Point(CWData.HAND_CARD_WIDTH * (j % disp_num_x), CWData.HAND_CARD_HEIGHT * (j / disp_num_x));
						pnlPartyBag.Controls.Add(disp);
						tabPartyBag.Text = "荷物(" + pnlPartyBag.Controls.Count + ")";
					}
					else
					{
						pnlType = GetPanelTypeNo(newPanel);
						j = GetCharacterPanelCount(pnlType) - 1;
						DispCard disp = new DispCard(GetCharacterHandCard(pnlType, j));
						disp.Location = new Point(CWData.HAND_CARD_WIDTH * (j % disp_cnum_x), CWData.HAND_CARD_HEIGHT * (j / disp_cnum_x));
						newPanel.Controls.Add(disp);
						SetDispCardCount(pnlType);
					}
				}
            }

			oldPanel.AutoScrollPosition = new Point(oldX_old, oldY_old);
			newPanel.AutoScrollPosition = new Point(newX_old, newY_old);
		}
		
        /// <summary>
        /// Refreshes the display after a reorder inside storage or the bag. Only controls between
        /// the moved card and the insertion slot change, and each is rebound to its model entry in
        /// place. Character panels are left untouched here.
        /// </summary>
        private void DisplayInnerPanelMove(InnData inn, Panel panel, int oldIndex, int insertPos)
        {
			if (panel == pnlPartyBag || panel == pnlYadoCard)
			{
				Point scrollPos = panel.AutoScrollPosition;
				int X = -scrollPos.X, Y = -scrollPos.Y;
				panel.AutoScrollPosition = new Point(0, 0);

				// The range runs from the smaller of insertPos and oldIndex to the larger of
				// insertPos - 1 and oldIndex. For oldIndex 2 and slot 6 that is 2 to 5; for
				// oldIndex 6 and slot 2 it is 2 to 6.
				for (int i = insertPos < oldIndex ? insertPos : oldIndex; i <= (insertPos-1 > oldIndex ? insertPos-1 : oldIndex); i++)
				{
					DispCard disp = ((DispCard)(panel.Controls[i]));
					disp.SetHc(GetBagHandCard(panel, i));
				}
				panel.AutoScrollPosition = new Point(X, Y);
			}
        }

		/// <summary>
		/// A double-click toggles the hold flag on a character's skill or item card. Beast panels
		/// and penalty cards are left alone.
		/// </summary>
		private void SIPnl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
			Panel pnl = (Panel)sender;

			Point scroll = pnl.AutoScrollPosition;
			// AutoScrollPosition is negative when scrolled, so -scroll.X + e.X gives the x within
			// the scrolled content. That value divided by the card width gives the grid column.
			int clickedX = (-scroll.X + e.X) / CWData.HAND_CARD_WIDTH;
			scroll = pnl.AutoScrollPosition;
			int clickedY = (-scroll.Y + e.Y) / CWData.HAND_CARD_HEIGHT;
			index = clickedY * disp_cnum_x + clickedX;

			手札種類 kind;
			// Rejecting clickedX at or beyond the column count stops a click in the right margin
			// from mapping onto the first card of the next row.
			if (clickedX < disp_cnum_x && index < pnl.Controls.Count && e.Button == MouseButtons.Left)
			{
				// The character number and card kind come from the panel name. "pnlItem3" gives
				// character index 2, and Substring(3, 4) gives "Item".
				int droppedCharInit = int.Parse(pnl.Name.Substring(pnl.Name.Length - 1, 1));
				int droppedCharIndex = droppedCharInit - 1;
				string panelType = pnl.Name.Substring(3, pnl.Name.Length - 4);
				if (panelType == "Skill")
				{
					kind = 手札種類.所持スキル;
				}
				else if (panelType == "Item")
				{
					kind = 手札種類.所持アイテム;
				}
				else if (panelType == "Beast")
				{
					// 所有召喚獣はホールドの切り替え対象外
					return;
				}
				else
				{
					PartyMaker.EVNEVIOErrorMessage("ありえない手札種類です。（ダブルクリックイベント）");
					return;
				}

				CharacterData droppedCharacter = inn.CurrentParty.Characters[droppedCharIndex];
				// ペナルティーカードはホールドを切り替えない
				WidCard wc;
				if (kind == 手札種類.所持スキル)
				{
					wc = droppedCharacter.Skills[index];
					if (Util2.IsPenaltyCard(wc))
					{
						return;
					}
					else
                    {
						// The hold flag is flipped on the model card. A new hand card image is
						// then built with the same colors as at load time, and the existing
						// display control is rebound to it.
						wc.HoldCard = !wc.HoldCard;
						SkillHandCard bc = new SkillHandCard(wc);
						bc.UpdateImage(GameParam.GetCardFacterColor(droppedCharacter, bc.widData.BodyFacter, bc.widData.MindFacter), GameParam.GetSkillRemainColor(bc.widData.SkillRemainUseCount, GameParam.GetMaxSkillUseCount(droppedCharacter.Level, bc.widData.Level)));
						((DispCard)(pnl.Controls[index])).SetHc(bc);
					}
				}
				else if (kind == 手札種類.所持アイテム)
				{
					wc = droppedCharacter.Items[index];
					if (Util2.IsPenaltyCard(wc))
					{
						return;
					}
					else
					{
						wc.HoldCard = !wc.HoldCard;
						ItemHandCard bc = new ItemHandCard(wc);
						bc.UpdateImage(GameParam.GetCardFacterColor(droppedCharacter, bc.widData.BodyFacter, bc.widData.MindFacter));
						((DispCard)(pnl.Controls[index])).SetHc(bc);
					}
				}

			}
        }

		/// <summary>
		/// Handles a press on any card panel. Right shows card details, left prepares a drag, and
		/// middle sends the card to the cmbSend destination or deletes it after confirmation.
		/// </summary>
		private void Pnl_MouseDown(object sender, MouseEventArgs e)
		{
			// The press state is reset first. mouseDownPanel is kept even for presses on empty
			// space, so the wheel scrolls this panel afterwards.
			mouseDownIndex = -1;
			mouseDownPanel = (Panel)sender;
			mouseDownPanel.Select();
			mouseDownPoint = Point.Empty;

			Point scroll = mouseDownPanel.AutoScrollPosition;
			int clickedX = (-scroll.X + e.X) / CWData.HAND_CARD_WIDTH;
			scroll = mouseDownPanel.AutoScrollPosition;
			int clickedY = (-scroll.Y + e.Y) / CWData.HAND_CARD_HEIGHT;
            if (mouseDownPanel == this.pnlPartyBag || mouseDownPanel == this.pnlYadoCard)
            {
				// Grid cell to child index. On a 7-column panel, the click at row 2, column 3
				// gives index 17.
				index = clickedY * disp_num_x + clickedX;
			}
            else
            {
				index = clickedY * disp_cnum_x + clickedX;
			}

			if (mouseDownPanel == this.pnlYadoCard || mouseDownPanel == this.pnlPartyBag)
            {
				// A press outside any card only reacts to the right button, which opens the detail
				// view for the whole panel starting at card 0.
				if (clickedX >= disp_num_x || index >= mouseDownPanel.Controls.Count)
                {
					if (e.Button == MouseButtons.Right)
					{
						List<HandCard> cards = new List<HandCard>();
						foreach (DispCard dc in mouseDownPanel.Controls)
                        {
							cards.Add(dc.hc);
                        }
						// The info dialog receives every card shown in the panel plus the start
						// index, so the user can page through the whole panel.
						using (CardInfoDialog cid = new CardInfoDialog(cards, 0))
						{
							cid.ShowDialog();
						}
					}
				}
				else
                {
					if (e.Button == MouseButtons.Right)
					{
						List<HandCard> cards = new List<HandCard>();
						foreach (DispCard dc in mouseDownPanel.Controls)
						{
							cards.Add(dc.hc);
						}
						using (CardInfoDialog cid = new CardInfoDialog(cards, index))
						{

							cid.ShowDialog();
						}
					}
					else if (e.Button == MouseButtons.Left)
					{
						// A left press only records the card and point. Pnl_MouseMove starts the
						// drag once the pointer leaves the drag rectangle.
						mouseDownIndex = index;
						mouseDownPoint = new Point(e.X, e.Y);
					}
					else if (e.Button == MouseButtons.Middle)
					{
						// flg is true when the cmbSend selection is a destination rather than the
						// trailing trash entry. With no party the list is storage then trash, so
						// any index above 0 means trash; with a party, indices 0 to characterCount
						// + 1 are destinations.
						bool flg = true;
						if (characterCount == 0)
						{
							if (cmbSend.SelectedIndex > 0)
							{
								flg = false;
							}
						}
						else
						{
							if (cmbSend.SelectedIndex > characterCount + 1)
							{
								flg = false;
							}
						}

						if (flg)
						{
							// mouseDownIndex must be set before the call, because
							// MoveProcessByIndex reads the source from mouseDownPanel and
							// mouseDownIndex.
							mouseDownIndex = index;
							MoveProcessByIndex(cmbSend.SelectedIndex);
						}
						else
						{
							DialogResult result = MessageDlg.ShowYesNoDialog("カードを削除します。よろしいですか？");
							if (result == DialogResult.Yes)
							{
								Point oldScrollPos = mouseDownPanel.AutoScrollPosition;
								int x = -oldScrollPos.X, y = -oldScrollPos.Y;
								mouseDownPanel.AutoScrollPosition = new Point(0, 0);
								// 置場の荷物の手札を削除
								if (mouseDownPanel == pnlYadoCard)
								{
									// The model entry and the control at the same index are
									// removed together, keeping the two lists aligned. The
									// controls after it are then moved back one cell.
									inn.DeleteRenamedCardData(inn.BankBoxCards, inn.BankBoxCards[index]);
									pnlYadoCard.Controls.RemoveAt(index);

									tabYadoCard.Text = "置場(" + pnlYadoCard.Controls.Count + ")";
									for (int i = index; i < pnlYadoCard.Controls.Count; i++)
									{
										pnlYadoCard.Controls[i].Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x), CWData.HAND_CARD_HEIGHT * (i / disp_num_x));
									}
								}
								else if (mouseDownPanel == pnlPartyBag)
								{
									inn.DeleteRenamedCardData(inn.CurrentParty.BagCards, inn.CurrentParty.BagCards[index]);
									pnlPartyBag.Controls.RemoveAt(index);

									tabPartyBag.Text = "荷物(" + pnlPartyBag.Controls.Count + ")";
									for (int i = index; i < pnlPartyBag.Controls.Count; i++)
									{
										pnlPartyBag.Controls[i].Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x), CWData.HAND_CARD_HEIGHT * (i / disp_num_x));
									}
								}

								mouseDownPanel.AutoScrollPosition = new Point(x, y);

							}
						}
					}
				}
			}
			else
			{
				if (clickedX >= disp_cnum_x || index >= mouseDownPanel.Controls.Count)
				{
					if (e.Button == MouseButtons.Right)
					{
						List<HandCard> cards = new List<HandCard>();
						foreach (DispCard dc in mouseDownPanel.Controls)
						{
							cards.Add(dc.hc);
						}

						パネル属性 pnlType;
						pnlType = GetPanelTypeNo(mouseDownPanel);
						// The character detail dialog needs the owning character, whose index
						// comes from the panel name through GetPanelTypeNo.
						CharacterData tk = inn.CurrentParty.Characters[pnlType.CharaNo];
						using (CardInfoDialog cid = new CardInfoDialog(_pm.paramOption, tk, cards, 0))
						{
							cid.ShowDialog();
						}
					}
				}
				else
				{
					if (e.Button == MouseButtons.Right)
					{
						List<HandCard> cards = new List<HandCard>();
						foreach (DispCard dc in mouseDownPanel.Controls)
						{
							cards.Add(dc.hc);
						}

						パネル属性 pnlType;
						pnlType = GetPanelTypeNo(mouseDownPanel);
						CharacterData tk = inn.CurrentParty.Characters[pnlType.CharaNo];
						using (CardInfoDialog cid = new CardInfoDialog(_pm.paramOption, tk, cards, index))
						{

							cid.ShowDialog();
						}
					}
					else if (e.Button == MouseButtons.Left)
					{
						mouseDownIndex = index;
						mouseDownPoint = new Point(e.X, e.Y);
					}
					else if (e.Button == MouseButtons.Middle)
					{
						bool flg = true;
						if (characterCount == 0)
						{
							if (cmbSend.SelectedIndex > 0)
							{
								flg = false;
							}
						}
						else
						{
							if (cmbSend.SelectedIndex > characterCount + 1)
							{
								flg = false;
							}
						}

						if (flg)
						{
							mouseDownIndex = index;
							MoveProcessByIndex(cmbSend.SelectedIndex);
						}
						else
						{
							DialogResult result = MessageDlg.ShowYesNoDialog("カードを削除します。よろしいですか？");
							if (result == DialogResult.Yes)
							{
								Point oldScrollPos = mouseDownPanel.AutoScrollPosition;
								int x = -oldScrollPos.X, y = -oldScrollPos.Y;
								mouseDownPanel.AutoScrollPosition = new Point(0, 0);

								パネル属性 pnlType;
								pnlType = GetPanelTypeNo(mouseDownPanel);
								CharacterData tk = inn.CurrentParty.Characters[pnlType.CharaNo];
								List<WidCard> cardWids = null;

								// The card kind from the panel name chooses which of the
								// character's lists loses the card.
								switch (pnlType.Tefuda)
								{
									case 手札種類.所持スキル:
										cardWids = tk.Skills;
										break;
									case 手札種類.所持アイテム:
										cardWids = tk.Items;
										break;
									case 手札種類.所有召喚獣:
										cardWids = tk.Beasts;
										break;
									default:
										PartyMaker.EVNEVIOErrorMessage("カードの種類が間違っています。");
										return;
								}

								cardWids.RemoveAt(index);
								// The group caption is refreshed from the model list, which is
								// already shorter.
								SetDispCardCount(pnlType);

								mouseDownPanel.Controls.RemoveAt(index);
								for (int i = index; i < mouseDownPanel.Controls.Count; i++)
								{
									mouseDownPanel.Controls[i].Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_cnum_x), CWData.HAND_CARD_HEIGHT * (i / disp_cnum_x));
								}

								mouseDownPanel.AutoScrollPosition = new Point(x, y);

							}
						}
					}
				}
			}

		}

		private void Pnl_MouseMove(object sender, MouseEventArgs e)
		{
			if (mouseDownPoint != Point.Empty)
			{
				// The drag source panel is taken from the event sender, the panel that has been
				// receiving mouse moves since the press.
				mouseDownPanel = (Panel)sender;
				Rectangle dragRegion = new Rectangle(mouseDownPoint.X - (SystemInformation.DragSize.Width / 2), mouseDownPoint.Y - (SystemInformation.DragSize.Height / 2), SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);
				if (!dragRegion.Contains(e.X, e.Y))
				{
					// A drag starts only once the pointer leaves the system drag rectangle around
					// the press point, so an ordinary click does not start one.
					// mouseDownPoint is cleared first: under Mono DoDragDrop pumps the mouse moves that
					// would start the drag again.
					mouseDownPoint = Point.Empty;
					CardsTakeDrops(true);
					// The dragged data object is the DispCard itself. Every drop handler checks
					// GetDataPresent(typeof(DispCard)) before acting.
					DispCard endCard = ((DispCard)mouseDownPanel.Controls[mouseDownIndex]);
					// DoDragDrop blocks until the drop or cancel finishes, and the drop handlers
					// run inside it. The cards are therefore released as drop targets only after
					// the whole drag has ended.
					endCard.DoDragDrop(endCard, DragDropEffects.All);
					CardsTakeDrops(false);
				}
			}
		}

		/// <summary>
		/// Under Mono a drop reaches only the control under the cursor, so for the time of a drag
		/// the cards and their parts take drops for the panel that holds them, and are let go after it.
		/// </summary>
		private void CardsTakeDrops(bool take)
		{
			// Covers all twenty card panels: storage, bag, and three panels for each of six
			// characters. Cards on hidden tabs are included too.
			foreach (Panel pnl in new Panel[] { pnlYadoCard, pnlPartyBag,
				pnlSkill1, pnlItem1, pnlBeast1, pnlSkill2, pnlItem2, pnlBeast2, pnlSkill3, pnlItem3, pnlBeast3,
				pnlSkill4, pnlItem4, pnlBeast4, pnlSkill5, pnlItem5, pnlBeast5, pnlSkill6, pnlItem6, pnlBeast6 })
			{
				PartyMaker.CardsTakeDrops(pnl, Card_DragEnter, Card_DragDrop, take);
			}
		}

		/// <summary>
		/// The panel that holds a card, or the part of a card, that a drag is over.
		/// </summary>
		private static Panel HoldingPanel(object sender)
		{
			Control c = (Control)sender;
			// A DispCard's parent is its panel. Any other sender is a part inside a card, whose
			// parent's parent is the panel; deeper nesting is not handled.
			return (Panel)(c is DispCard ? c.Parent : c.Parent.Parent);
		}

		private void Card_DragEnter(object sender, DragEventArgs e)
		{
			// Forwards the card-level event as if it had arrived at the panel that holds the card.
			Pnl_DragEnter(HoldingPanel(sender), e);
		}

		private void Card_DragDrop(object sender, DragEventArgs e)
		{
			Pnl_DragDrop(HoldingPanel(sender), e);
		}

		private void Pnl_MouseUp(object sender, MouseEventArgs e)
		{
			// Releasing the button disarms the pending drag, so later mouse moves do not start
			// one.
			mouseDownPoint = Point.Empty;
		}

		private void Inn_MouseWheel(object sender, MouseEventArgs e)
        {
			// Delta is positive when the wheel rolls away from the user, so it is negated to
			// scroll up. One notch of 120 moves 120 pixels.
			ScrollPnl(mouseDownPanel, -e.Delta);
        }

		/// <summary>
		/// The effect is decided when the drag enters the panel, from CanDropPanel's rules. Copy is
		/// the only effect offered.
		/// </summary>
		private void Pnl_DragEnter(object sender, DragEventArgs e)
		{
			Panel panel = (Panel)sender;
			if (e.Data.GetDataPresent(typeof(DispCard)) && CanDropPanel(inn, mouseDownPanel, mouseDownIndex, panel))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void Pnl_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(DispCard)))
			{
				Panel panel = (Panel)sender;

				Point pos = new Point(e.X, e.Y);
				// DragEventArgs carries screen coordinates, so they are converted to panel client
				// coordinates before the grid math.
				pos = panel.PointToClient(pos);
				Point scrollPos = panel.AutoScrollPosition;
				int clickedX = ((scrollPos.X * (-1) + pos.X) / CWData.HAND_CARD_WIDTH);
                if(panel == this.pnlYadoCard || panel == this.pnlPartyBag)
                {
					index = ((scrollPos.Y * (-1) + pos.Y) / CWData.HAND_CARD_HEIGHT) * (disp_num_x) + clickedX;
				}
				else
                {
					index = ((scrollPos.Y * (-1) + pos.Y) / CWData.HAND_CARD_HEIGHT) * (disp_cnum_x) + clickedX;
				}
				// Xnyu is the x offset inside the card cell. A drop within Among_Space of either
				// edge inserts between cards; anywhere else swaps. With 80-pixel cards and a
				// spacing of 10, offsets 0 to 9 insert before, 70 to 79 insert after, and 10 to 69
				// swap.
				int Xnyu = ((scrollPos.X * (-1) + pos.X) % CWData.HAND_CARD_WIDTH);

				int indexOfY;
				パネル属性 nextPanelType;
				パネル属性 prevPanelType;
				手札種類 tefuda;

				if (panel == pnlPartyBag)
				{
                    if (clickedX < disp_num_x && index < pnlPartyBag.Controls.Count)
                    {
                        if (mouseDownPanel == pnlPartyBag)
                        {
                            // 荷物袋 ⇒ 荷物袋　手札変更
                            if (Xnyu < CWData.Among_Space || Xnyu >= CWData.HAND_CARD_WIDTH - CWData.Among_Space)
                            {
                                indexOfY = index;
                                // indexOfY is the insertion slot. Slots equal to the card's own
                                // index or the one right after it leave the order unchanged, so
                                // nothing happens; dropping card 3 on the left edge of card 4
                                // gives slot 4.
                                if (Xnyu >= CWData.HAND_CARD_WIDTH - CWData.Among_Space) indexOfY++;

                                if (indexOfY != mouseDownIndex && indexOfY != mouseDownIndex + 1)
                                {
                                    inn.MovePartyBagCard(mouseDownIndex, (int)indexOfY);
									DisplayInnerPanelMove(inn, panel, mouseDownIndex, (int)indexOfY);
                                }
                            }
                            else
                            {
                                // A swap changes two model entries, so exactly those two controls
                                // are rebound.
                                inn.SwapPartyBagCard(mouseDownIndex, (int)index);
                                ((DispCard)(mouseDownPanel.Controls[mouseDownIndex])).SetHc(GetBagHandCard(mouseDownPanel, mouseDownIndex));
                                ((DispCard)(panel.Controls[(int)index])).SetHc(GetBagHandCard(panel, (int)index));
                            }
                        }
                        else if (mouseDownPanel == pnlYadoCard)
                        {
                            // 置場 ⇒ 荷物袋　手札変更
                            inn.SwapPartyBagCardAndCard((int)index, mouseDownIndex);
							((DispCard)(mouseDownPanel.Controls[mouseDownIndex])).SetHc(GetBagHandCard(mouseDownPanel, mouseDownIndex));
                            ((DispCard)(panel.Controls[(int)index])).SetHc(GetBagHandCard(panel, (int)index));
                        }
                        else
                        {
                            // キャラクタ ⇒ 荷物袋　手札変更
                            nextPanelType = GetPanelTypeNo(mouseDownPanel);
                            // A bag card may only trade places with a character card of the same
                            // kind. The kind is read from the card data and compared with the kind
                            // from the source panel name.
                            tefuda = GetCardType(panel, (int)index);
                            if (tefuda == nextPanelType.Tefuda)
                            {
                                if (!inn.SwapCharacterCardAndPartyBagCard(nextPanelType.CharaNo, nextPanelType.Tefuda, mouseDownIndex, (int)index))
                                {
                                    MessageDlg.ShowInfoDialog("交換時エラー");
                                    return;
                                }
                                ((DispCard)(mouseDownPanel.Controls[mouseDownIndex])).SetHc(GetCharacterHandCard(nextPanelType, mouseDownIndex));
                                ((DispCard)(panel.Controls[(int)index])).SetHc(GetBagHandCard(panel, (int)index));
                            }
                            else
                            {
                                MessageDlg.ShowInfoDialog("手札種類が違うので移動できません。");
								return;
                            }
                        }
                    }
                    else
                    {
                        // カードの無い位置へのドロップ
                        if (mouseDownPanel == pnlPartyBag)
                        {
                            // 荷物袋 ⇒ 荷物袋　何もしない
                            return;
                        }
                        else if (mouseDownPanel == pnlYadoCard)
                        {
                            // 置場 ⇒ 荷物袋　末尾に置く
                            inn.SwapPartyBagCardAndCard(-1, mouseDownIndex);
                        }
                        else
                        {
                            // キャラクタ ⇒ 荷物袋　末尾に置く
                            prevPanelType = GetPanelTypeNo(mouseDownPanel);
                            if (!inn.SwapCharacterCardAndPartyBagCard(prevPanelType.CharaNo, prevPanelType.Tefuda, mouseDownIndex, -1))
                            {
                                MessageDlg.ShowInfoDialog("最大枚数を超えて所持できません。");
								return;
							}
						}
						// Appends to a panel change membership, so the display is updated through
						// DisplayCardMove rather than by rebinding controls.
						DisplayCardMove(inn, mouseDownPanel, panel, mouseDownIndex);
					}
				}
				else if (panel == pnlYadoCard)
				{
                    if (clickedX < disp_num_x && index < pnlYadoCard.Controls.Count)
                    {
                        if (mouseDownPanel == pnlYadoCard)
                        {
                            // 置場 ⇒ 置場　手札変更
                            if (Xnyu < CWData.Among_Space || Xnyu >= CWData.HAND_CARD_WIDTH - CWData.Among_Space)
                            {
                                indexOfY = index;
                                if (Xnyu >= CWData.HAND_CARD_WIDTH - CWData.Among_Space) indexOfY++;
                                if (indexOfY != mouseDownIndex && indexOfY != mouseDownIndex + 1)
                                {
                                    inn.MoveCard(mouseDownIndex, (int)indexOfY);
									DisplayInnerPanelMove(inn, panel, mouseDownIndex, (int)indexOfY);
								}
                            }
                            else
                            {
                                inn.SwapCard(mouseDownIndex, (int)index);
								((DispCard)(mouseDownPanel.Controls[mouseDownIndex])).SetHc(GetBagHandCard(mouseDownPanel, mouseDownIndex));
                                ((DispCard)(panel.Controls[(int)index])).SetHc(GetBagHandCard(panel, (int)index));
                            }
                        }
                        else if (mouseDownPanel == pnlPartyBag)
                        {
                            // 荷物袋 ⇒ 置場　手札変更
                            inn.SwapPartyBagCardAndCard(mouseDownIndex, (int)index);
							((DispCard)(mouseDownPanel.Controls[mouseDownIndex])).SetHc(GetBagHandCard(mouseDownPanel, mouseDownIndex));
                            ((DispCard)(panel.Controls[(int)index])).SetHc(GetBagHandCard(panel, (int)index));
                        }
                        else
                        {
                            // キャラクタ ⇒ 置場　手札変更
                            nextPanelType = GetPanelTypeNo(mouseDownPanel);
                            tefuda = GetCardType(panel, (int)index);
                            if (tefuda == nextPanelType.Tefuda)
                            {
                                if (!inn.SwapCharacterCardAndCard(nextPanelType.CharaNo, nextPanelType.Tefuda, mouseDownIndex, (int)index))
                                {
                                    MessageDlg.ShowInfoDialog("交換時エラー");
                                    return;
                                }
                                ((DispCard)(mouseDownPanel.Controls[mouseDownIndex])).SetHc(GetCharacterHandCard(nextPanelType, mouseDownIndex));
                                ((DispCard)(panel.Controls[(int)index])).SetHc(GetBagHandCard(panel, (int)index));
                            }
                            else
                            {
                                MessageDlg.ShowInfoDialog("手札種類が違うので移動できません。");
								return;
                            }
                        }

                    }
                    else
                    {
                        // カードの無い位置へのドロップ
                        if (mouseDownPanel == pnlYadoCard)
                        {
                            // 置場 ⇒ 置場　何もしない
                            return;
                        }
                        else if (mouseDownPanel == pnlPartyBag)
                        {
                            // 荷物袋 ⇒ 置場　末尾に置く
                            inn.SwapPartyBagCardAndCard(mouseDownIndex, -1);
                        }
                        else
                        {
                            // キャラクタ ⇒ 置場　末尾に置く
                            prevPanelType = GetPanelTypeNo(mouseDownPanel);
                            if (!inn.SwapCharacterCardAndCard(prevPanelType.CharaNo, prevPanelType.Tefuda, mouseDownIndex, -1))
                            {
                                MessageDlg.ShowInfoDialog("最大枚数を超えて所持できません。");
								return;
							}
						}
						DisplayCardMove(inn, mouseDownPanel, panel, mouseDownIndex);
					}
				}
				else
				{
					if (mouseDownPanel == panel)
					{
						if (clickedX < disp_cnum_x && index < panel.Controls.Count)
						{
							if (Xnyu < CWData.Among_Space || Xnyu >= CWData.HAND_CARD_WIDTH - CWData.Among_Space)
							{
								// キャラクタ内　手札の挿入移動
								prevPanelType = GetPanelTypeNo(mouseDownPanel);

								// insertPos starts as a slot between cards: index for the left
								// edge, index + 1 for the right edge.
								int insertPos = 0;

								if (Xnyu < CWData.Among_Space)
									insertPos = index;
								else
									insertPos = index + 1;

								// 挿入位置が元の位置と変わらなければ何もしない
								if (insertPos == mouseDownIndex || insertPos == mouseDownIndex + 1)
									return;

								// The slot is converted to an index after the moved card is taken
								// out, and then encoded as -(insertPos + 2), since -1 stands for
								// append. Moving card 1 to slot 4 passes -(3 + 2) = -5.
								if (insertPos > mouseDownIndex)
									insertPos--;
								inn.SwapCharacterCard(prevPanelType.CharaNo, prevPanelType.CharaNo, prevPanelType.Tefuda, mouseDownIndex, (-(insertPos + 2)));

								// The slot is restored so the rebind range matches
								// DisplayInnerPanelMove. For card 1 moved to slot 4, controls 1 to
								// 3 are rebound.
								if (insertPos > mouseDownIndex)
									insertPos++;

								int begin = insertPos < mouseDownIndex ? insertPos : mouseDownIndex;
								int end = insertPos - 1 > mouseDownIndex ? insertPos - 1 : mouseDownIndex;

								for (int i = begin; i <= end; i++)
								{
									((DispCard)(panel.Controls[i])).SetHc(GetCharacterHandCard(prevPanelType, i));
								}
							}
							else
							{
								// キャラクタ ⇒ キャラクタ　手札変更
								prevPanelType = GetPanelTypeNo(mouseDownPanel);
								inn.SwapCharacterCard(prevPanelType.CharaNo, prevPanelType.CharaNo, prevPanelType.Tefuda, mouseDownIndex, (int)index);

								((DispCard)(mouseDownPanel.Controls[mouseDownIndex])).SetHc(GetCharacterHandCard(prevPanelType, mouseDownIndex));
								((DispCard)(panel.Controls[(int)index])).SetHc(GetCharacterHandCard(prevPanelType, (int)index));
							}
						}
					}
                    else
                    {
						// マウスダウンイベントが発生したパネルと、マウスアップしたパネルが違う場合。
						パネル属性 newPanelType = new パネル属性();
						// In this branch oldPanelType describes the drop target panel, and
						// newPanelType is filled from the source panel.
						パネル属性 oldPanelType = GetPanelTypeNo(panel);

						if (clickedX < disp_cnum_x && index < panel.Controls.Count)
						{
							if (mouseDownPanel == pnlYadoCard)
							{
								// 置場 ⇒ キャラクタ　手札を交換
								tefuda = GetCardType(mouseDownPanel, mouseDownIndex);

								if (oldPanelType.Tefuda == tefuda)
								{
									// As called here, SwapCharacterCardAndCard takes the
									// character, the card kind, the character list index and then
									// the storage index.
									if(!inn.SwapCharacterCardAndCard(oldPanelType.CharaNo, oldPanelType.Tefuda, (int)index, mouseDownIndex))
                                    {
										MessageDlg.ShowInfoDialog("交換時エラー");
										return;
                                    }
									((DispCard)(mouseDownPanel.Controls[mouseDownIndex])).SetHc(GetBagHandCard(mouseDownPanel, mouseDownIndex));
									((DispCard)(panel.Controls[(int)index])).SetHc(GetCharacterHandCard(oldPanelType, (int)index));
								}
								else
								{
									MessageDlg.ShowInfoDialog("手札種類が違うので移動できません。");
									return;
								}
							}
							else if (mouseDownPanel == pnlPartyBag)
							{
								// ※荷物袋 ⇒ キャラクタ　手札を交換
								tefuda = GetCardType(mouseDownPanel, mouseDownIndex);

								if (oldPanelType.Tefuda == tefuda)
								{
									if(!inn.SwapCharacterCardAndPartyBagCard(oldPanelType.CharaNo, oldPanelType.Tefuda, (int)index, mouseDownIndex))
                                    {
										MessageDlg.ShowInfoDialog("交換時エラー");
										return;
                                    }
									((DispCard)(mouseDownPanel.Controls[mouseDownIndex])).SetHc(GetBagHandCard(mouseDownPanel, mouseDownIndex));
									((DispCard)(panel.Controls[(int)index])).SetHc(GetCharacterHandCard(oldPanelType, (int)index));
								}
								else
								{
									MessageDlg.ShowInfoDialog("手札種類が違うので移動できません。");
									return;
								}
							}
							else
							{
								// キャラクタ ⇒ キャラクタ　手札を交換
								newPanelType = GetPanelTypeNo(mouseDownPanel);

								if (oldPanelType.Tefuda == newPanelType.Tefuda)
								{
									// SwapCharacterCard takes the source character, the target
									// character, the card kind, the source index and the target
									// index. Both characters must share the kind, as checked just
									// above.
									inn.SwapCharacterCard(newPanelType.CharaNo, oldPanelType.CharaNo, oldPanelType.Tefuda, mouseDownIndex, (int)index);

									((DispCard)(mouseDownPanel.Controls[mouseDownIndex])).SetHc(GetCharacterHandCard(newPanelType, mouseDownIndex));
									((DispCard)(panel.Controls[(int)index])).SetHc(GetCharacterHandCard(oldPanelType, (int)index));
								}
								else
								{
									MessageDlg.ShowInfoDialog("手札種類が違うので移動できません。");
									return;
								}

							}
						}
						else
						{

						    if (mouseDownPanel == pnlYadoCard)
						    {
								// 置場 ⇒ キャラクタ　末尾に置く
								tefuda = GetCardType(mouseDownPanel, mouseDownIndex);

								if (oldPanelType.Tefuda == tefuda)
								{
									// -1 as the character index appends the storage card to that
									// character. A false return means the character is already at
									// its maximum.
									if(!inn.SwapCharacterCardAndCard(oldPanelType.CharaNo, oldPanelType.Tefuda, -1, (int)mouseDownIndex))
                                    {
										MessageDlg.ShowInfoDialog("最大枚数を超えて所持できません。");
										return;
									}
								}
								else
								{
									MessageDlg.ShowInfoDialog("手札種類が違うので移動できません。");
									return;
								}
						    }
						    else if (mouseDownPanel == pnlPartyBag)
						    {
								// ※荷物袋 ⇒ キャラクタ　末尾に置く
								tefuda = GetCardType(mouseDownPanel, mouseDownIndex);

								if (oldPanelType.Tefuda == tefuda)
								{
									if(!inn.SwapCharacterCardAndPartyBagCard(oldPanelType.CharaNo, oldPanelType.Tefuda, -1, (int)mouseDownIndex))
                                    {
										MessageDlg.ShowInfoDialog("最大枚数を超えて所持できません。");
										return;
                                    }
								}
								else
								{
									MessageDlg.ShowInfoDialog("手札種類が違うので移動できません。");
									return;
								}
						    }
						    else
						    {
								// キャラクタ ⇒ キャラクタ　末尾に置く
								newPanelType = GetPanelTypeNo(mouseDownPanel);

								if (oldPanelType.Tefuda == newPanelType.Tefuda)
								{
									if(!inn.SwapCharacterCard(newPanelType.CharaNo, oldPanelType.CharaNo, oldPanelType.Tefuda, mouseDownIndex, -1))
                                    {
										MessageDlg.ShowInfoDialog("最大枚数を超えて所持できません。");
										return;
                                    }
								}
								else
								{
									MessageDlg.ShowInfoDialog("手札種類が違うので移動できません。");
									return;
								}
						    }
						}

						// 表示を更新
						DisplayCardMove(inn, mouseDownPanel, panel, mouseDownIndex);
					}
				}
			}
		}

		private void Pnl_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			// 右ボタンが押されたらドラッグをキャンセル
			if ((e.KeyState & 2) == 2)
			{
				// Bit 2 of KeyState is the right mouse button, so pressing it during a drag
				// cancels the drag.
				e.Action = DragAction.Cancel;
			}
		}

		private void tabYado_DragEnter(object sender, DragEventArgs e)
        {
			Point pos = tabYado.PointToClient(new Point(e.X, e.Y));
			// A drop on a tab header is accepted only within the visible tabs, storage plus bag
			// plus one per character, and only when a party exists.
			// This also runs on DragOver, because a drag can enter the tab control below its
			// headers and then move up onto one.
			if (e.Data.GetDataPresent(typeof(DispCard)) && pos.Y < CWData.TAB_HEADER_HEIGHT && pos.X < (CWData.TAB_HEADER_WIDTH) * (characterCount + 2) && inn.CurrentParty != null)
			{
				// Selecting the tab under the pointer switches pages during the drag, so the user
				// can continue to a panel on that page.
				index = pos.X / CWData.TAB_HEADER_WIDTH;
				tabYado.SelectedIndex = (int)index;
				tabYado.Update();

                // In a scenario nothing may leave storage, and the storage header (tab 0) accepts
                // nothing. Other headers still take cards.
                if (this.inn.CurrentParty.InScenario)
                {
                    if (mouseDownPanel == this.pnlYadoCard)
                    {
						e.Effect = DragDropEffects.None;
					}
                    else
                    {
						if (pos.X < CWData.TAB_HEADER_WIDTH)
							e.Effect = DragDropEffects.None;
						else
							e.Effect = DragDropEffects.Copy;
					}
                }
                else
                {
					e.Effect = DragDropEffects.Copy;
				}
			}
			else
				e.Effect = DragDropEffects.None;
        }

		private void tabYado_DragDrop(object sender, DragEventArgs e)
        {
			if (e.Data.GetDataPresent(typeof(DispCard)))
			{
				Point pos = new Point(e.X, e.Y);
				pos = tabYado.PointToClient(pos);
				// indexOfX is the header under the drop, using the same tab numbering as cmbSend.
				int indexOfX = pos.X / CWData.TAB_HEADER_WIDTH;

				// タブのヘッダーがある範囲内のときだけ移動
				if (pos.Y / CWData.TAB_HEADER_HEIGHT != 0 || indexOfX >= (characterCount + 2))
				{
					return;
				}

				MoveProcessByIndex(indexOfX);
			}

		}

		private void MoveProcessByIndex(int indexOfX)
		{
			// Tab 0 is storage, tab 1 is the bag, and each tab after that is a character (index -
			// 2). The same numbers are used by the cmbSend order. While the party is in a scenario,
			// storage is neither source nor destination.
			if (inn.CurrentParty != null && inn.CurrentParty.InScenario && (indexOfX == 0 || mouseDownPanel == pnlYadoCard))
			{
				return;
			}
			if (indexOfX == 0)
			{
                if (mouseDownPanel == pnlYadoCard)
                {
					return;
                }
                else if (mouseDownPanel == pnlPartyBag)
                {
					// The card from the bag is appended to the end of storage.
					inn.SwapPartyBagCardAndCard(mouseDownIndex, -1);
				}
                else
                {
					パネル属性 oldPanelType = GetPanelTypeNo(mouseDownPanel);
					// The character card is appended to storage. A false return is reported as
					// going over the maximum count.
					if (!inn.SwapCharacterCardAndCard(oldPanelType.CharaNo, oldPanelType.Tefuda, mouseDownIndex, -1))
					{
						MessageDlg.ShowInfoDialog("最大枚数を超えて所持できません。");
						return;
					}
				}

				DisplayCardMove(inn, mouseDownPanel, pnlYadoCard, mouseDownIndex);
			}
			else if (indexOfX == 1)
			{
				if (mouseDownPanel == pnlYadoCard)
				{
					// The storage card is appended to the end of the bag.
					inn.SwapPartyBagCardAndCard(-1, mouseDownIndex);
				}
				else if (mouseDownPanel == pnlPartyBag)
				{
					return;
				}
				else
				{
					パネル属性 oldPanelType;
					oldPanelType = GetPanelTypeNo(mouseDownPanel);
					if(!inn.SwapCharacterCardAndPartyBagCard(oldPanelType.CharaNo, oldPanelType.Tefuda, mouseDownIndex, -1))
                    {
						MessageDlg.ShowInfoDialog("最大枚数を超えて所持できません。");
						return;
                    }
				}

				DisplayCardMove(inn, mouseDownPanel, pnlPartyBag, mouseDownIndex);
			}
			else
			{
                パネル属性 newPanelType = new パネル属性();
				// Character tabs start at 2, so tab 4 is character index 2, the third character.
				int droppedCharIndex = indexOfX - 2;

				if (mouseDownPanel == pnlYadoCard)
				{
					// A storage or bag card carries its own kind, which picks the target character
					// list and the matching panel.
					CardIndexData.Kind kind = inn.FindIndexedCardData(inn.BankBoxCards[mouseDownIndex]).CardData.CardKind;
					newPanelType.Tefuda = ChangeKindType(kind);
					newPanelType.CharaNo = 0;
					if(!inn.SwapCharacterCardAndCard(droppedCharIndex, newPanelType.Tefuda, -1, mouseDownIndex))
                    {
						MessageDlg.ShowInfoDialog("最大枚数を超えて所持できません。");
						return;
                    }
				}
				else if (mouseDownPanel == pnlPartyBag)
				{
					CardIndexData.Kind kind = inn.FindIndexedCardData(inn.CurrentParty.BagCards[mouseDownIndex]).CardData.CardKind;
					newPanelType.Tefuda = ChangeKindType(kind);
					newPanelType.CharaNo = 0;
					if(!inn.SwapCharacterCardAndPartyBagCard(droppedCharIndex, newPanelType.Tefuda, -1, (int)mouseDownIndex))
                    {
						MessageDlg.ShowInfoDialog("最大枚数を超えて所持できません。");
						return;
                    }
				}
				else
				{
					newPanelType = GetPanelTypeNo(mouseDownPanel);
					// Sending a card to the character that already holds it does nothing.
					if (newPanelType.CharaNo == droppedCharIndex)
						return;

					if(!inn.SwapCharacterCard(newPanelType.CharaNo, droppedCharIndex, newPanelType.Tefuda, mouseDownIndex, -1))
					{
						MessageDlg.ShowInfoDialog("最大枚数を超えて所持できません。");
						return;
					}
				}

				// The target panel comes from the character index and card kind. DisplayCardMove
				// then shows the appended card there.
				Panel targetPanel = FindPanelFromTypeIndex(droppedCharIndex, newPanelType.Tefuda);
				DisplayCardMove(inn, mouseDownPanel, targetPanel, mouseDownIndex);
			}
		}

		private void tabYado_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			// 右ボタンが押されたらドラッグをキャンセル
			if ((e.KeyState & 2) == 2)
			{
				e.Action = DragAction.Cancel;
			}
		}

		private int GetCharacterPanelCount(Panel pnl)
        {
			パネル属性 pnlType;
			pnlType = GetPanelTypeNo(pnl);
			return GetCharacterPanelCount(pnlType);
        }
		/// <summary>
		/// Returns the model count of the list that matches the panel's card kind. An unknown kind
		/// reports an error and returns 0.
		/// </summary>
		private int GetCharacterPanelCount(パネル属性 pnlType)
        {
			CharacterData cha = inn.CurrentParty.Characters[pnlType.CharaNo];
			if(pnlType.Tefuda == 手札種類.所持スキル)
            {
				return cha.Skills.Count;
            }
			else if(pnlType.Tefuda == 手札種類.所持アイテム)
            {
				return cha.Items.Count;
            }
			else if (pnlType.Tefuda == 手札種類.所有召喚獣)
			{
				return cha.Beasts.Count;
			}
			else
            {
                PartyMaker.EVNEVIOErrorMessage("ありえない手札種類です。ExtHandWindow：GetCharacterPanelCount");
				return 0;
            }
		}

		// ドロップ先のパネルにドロップできるかを判定する
		private bool CanDropPanel(InnData inn, Panel oldPnl, int oldIndex, Panel newPnl)
        {
			// 進行中か休憩中は置場にドロップできないように
			if (inn.CurrentParty != null && inn.CurrentParty.InScenario)
            {
                // While the party is in a scenario, storage can be neither the source nor the
                // target of a drop.
                if (oldPnl == pnlYadoCard || newPnl == pnlYadoCard)
                {
					return false;
                }
            }

			手札種類 tefuda;
			// A storage or bag card's kind comes from its card data; a character panel's kind
			// comes from the panel name.
			if (oldPnl == pnlYadoCard || oldPnl == pnlPartyBag)
			{
				tefuda = GetCardType(oldPnl, oldIndex);
			}
			else
			{
				パネル属性 oldPanelType = GetPanelTypeNo(oldPnl);
				tefuda = oldPanelType.Tefuda;
			}
			// Dropping onto the source panel is always allowed, because it only reorders or swaps
			// within one list.
			if(oldPnl == newPnl)
            {
				return true;
            }

			// Storage and the bag accept any kind. A character panel accepts only cards of its own
			// kind.
			if(newPnl == pnlYadoCard || newPnl == pnlPartyBag)
            {
				return true;
            }
			else
            {
				パネル属性 newPanelType = GetPanelTypeNo(newPnl);
				if(tefuda == newPanelType.Tefuda)
                {
					return true;
                }
            }

			return false;
		}

		private HandCard GetCharacterHandCard(パネル属性 pnlType, int index)
        {
			// Builds a new hand card from the character's model entry with the same factor and
			// skill-use colors as SetUpYadoCard, so a rebound control matches a freshly loaded
			// one.
			CharacterData ch = inn.CurrentParty.Characters[pnlType.CharaNo];
			HandCard tmp;
			if (pnlType.Tefuda == 手札種類.所持スキル)
			{
				tmp = new SkillHandCard(ch.Skills[index]);
				SkillHandCard cs = (SkillHandCard)tmp;
				cs.UpdateImage(GameParam.GetCardFacterColor(ch, cs.widData.BodyFacter, cs.widData.MindFacter), GameParam.GetSkillRemainColor(cs.widData.SkillRemainUseCount, GameParam.GetMaxSkillUseCount(ch.Level, cs.widData.Level)));
			}
			else if (pnlType.Tefuda == 手札種類.所持アイテム)
			{
				tmp = new ItemHandCard(ch.Items[index]);
				ItemHandCard ib = (ItemHandCard)tmp;
				ib.UpdateImage(GameParam.GetCardFacterColor(ch, ib.widData.BodyFacter, ib.widData.MindFacter));
			}
			else if (pnlType.Tefuda == 手札種類.所有召喚獣)
			{
				tmp = new BeastHandCard(ch.Beasts[index]);
				BeastHandCard bb = (BeastHandCard)tmp;
				bb.UpdateImage(GameParam.GetCardFacterColor(ch, bb.widData.BodyFacter, bb.widData.MindFacter));
			}
			else
            {
                PartyMaker.EVNEVIOErrorMessage("ありえない手札種類です。GetCharacterHandCard");
				return null;
            }
			return tmp;
		}
		private HandCard GetBagHandCard(Panel pnl, int index)
		{
			if (pnl == pnlPartyBag)
            {
				// Storage and bag controls show the HandCard of the indexed card data for that
				// model entry. Any other panel reports an error and returns null.
				return inn.FindIndexedCardData(inn.CurrentParty.BagCards[index]).HandCard;
            }
			else if (pnl == pnlYadoCard)
			{
				return inn.FindIndexedCardData(inn.BankBoxCards[index]).HandCard;
			}
			else
			{
				PartyMaker.EVNEVIOErrorMessage("ありえないパネル種類です。");
				return null;
			}
		}

		private Panel FindPanelFromTypeIndex(int droppedCharIndex, 手札種類 tefuda)
		{
			Panel pnl;

			// Maps character index 0 to 5 and card kind to one of the eighteen character panels.
			// Anything outside those ranges reports an error and returns null.
			switch (droppedCharIndex)
			{
				case 0:
					switch (tefuda)
					{
						case 手札種類.所持スキル:
							pnl = pnlSkill1;
							break;
						case 手札種類.所持アイテム:
							pnl = pnlItem1;
							break;
						case 手札種類.所有召喚獣:
							pnl = pnlBeast1;
							break;
						default:
                            PartyMaker.EVNEVIOErrorMessage("ありえない手札種類です。FindPanelFromTypeIndex");
							return null;
					}
					break;
				case 1:
					switch (tefuda)
					{
						case 手札種類.所持スキル:
							pnl = pnlSkill2;
							break;
						case 手札種類.所持アイテム:
							pnl = pnlItem2;
							break;
						case 手札種類.所有召喚獣:
							pnl = pnlBeast2;
							break;
						default:
                            PartyMaker.EVNEVIOErrorMessage("ありえない手札種類です。FindPanelFromTypeIndex");
							return null;
					}
					break;
				case 2:
					switch (tefuda)
					{
						case 手札種類.所持スキル:
							pnl = pnlSkill3;
							break;
						case 手札種類.所持アイテム:
							pnl = pnlItem3;
							break;
						case 手札種類.所有召喚獣:
							pnl = pnlBeast3;
							break;
						default:
                            PartyMaker.EVNEVIOErrorMessage("ありえない手札種類です。FindPanelFromTypeIndex");
							return null;
					}
					break;
				case 3:
					switch (tefuda)
					{
						case 手札種類.所持スキル:
							pnl = pnlSkill4;
							break;
						case 手札種類.所持アイテム:
							pnl = pnlItem4;
							break;
						case 手札種類.所有召喚獣:
							pnl = pnlBeast4;
							break;
						default:
                            PartyMaker.EVNEVIOErrorMessage("ありえない手札種類です。FindPanelFromTypeIndex");
							return null;
					}
					break;
				case 4:
					switch (tefuda)
					{
						case 手札種類.所持スキル:
							pnl = pnlSkill5;
							break;
						case 手札種類.所持アイテム:
							pnl = pnlItem5;
							break;
						case 手札種類.所有召喚獣:
							pnl = pnlBeast5;
							break;
						default:
                            PartyMaker.EVNEVIOErrorMessage("ありえない手札種類です。FindPanelFromTypeIndex");
							return null;
					}
					break;
				case 5:
					switch (tefuda)
					{
						case 手札種類.所持スキル:
							pnl = pnlSkill6;
							break;
						case 手札種類.所持アイテム:
							pnl = pnlItem6;
							break;
						case 手札種類.所有召喚獣:
							pnl = pnlBeast6;
							break;
						default:
                            PartyMaker.EVNEVIOErrorMessage("ありえない手札種類です。FindPanelFromTypeIndex");
							return null;
					}
					break;
				default:
                    PartyMaker.EVNEVIOErrorMessage("ありえないキャラクタ人数です。FindPanelFromTypeIndex");
					return null;
			}
			return pnl;
		}

		private 手札種類 ChangeKindType(CardIndexData.Kind kind)
        {
			手札種類 tefuda;
			// Converts a card data kind to the hand list kind. An unknown kind reports an error
			// and falls back to skill.
			switch (kind)
			{
				case CardIndexData.Kind.skill:
					tefuda = 手札種類.所持スキル;
					break;
				case CardIndexData.Kind.item:
					tefuda = 手札種類.所持アイテム;
					break;
				case CardIndexData.Kind.beast:
					tefuda = 手札種類.所有召喚獣;
					break;
				default:
                    PartyMaker.EVNEVIOErrorMessage("ありえない手札種類です。ChangeKindType");
					return 手札種類.所持スキル;
			}
			return tefuda;
		}

		private 手札種類 GetCardType(Panel pnl, int index)
        {
			// Works only for storage and the bag, reading the kind of the model card at that
			// index. For any other panel it reports an error and returns skill.
			if (pnl == pnlPartyBag)
			{
				return ChangeKindType(inn.FindIndexedCardData(inn.CurrentParty.BagCards[index]).CardData.CardKind);
			}
			else if (pnl == pnlYadoCard)
			{
				return ChangeKindType(inn.FindIndexedCardData(inn.BankBoxCards[index]).CardData.CardKind);
			}
			else
			{
				PartyMaker.EVNEVIOErrorMessage("ありえないパネルです。GetCardType");
				return 手札種類.所持スキル;
			}
        }

		private パネル属性 GetPanelTypeNo(Panel pnl)
        {
			パネル属性 pnlType = new パネル属性();
			string xnam = pnl.Name;
			// Callers pass character panels only. "pnlBeast3" gives CharaNo 2 and Substring(3, 5)
			// = "Beast"; the storage and bag names do not end in a digit, so int.Parse would throw
			// for them.
			string charRange = xnam.Substring(xnam.Length - 1, 1);
			pnlType.CharaNo = int.Parse(charRange) - 1;
			string panelType = xnam.Substring(3, xnam.Length - 4);
			if (panelType == "Skill")
			{
				pnlType.Tefuda = 手札種類.所持スキル;
			}
			else if (panelType == "Item")
			{
				pnlType.Tefuda = 手札種類.所持アイテム;
			}
			else if (panelType == "Beast")
			{
				pnlType.Tefuda = 手札種類.所有召喚獣;
			}
			else
			{
				PartyMaker.EVNEVIOErrorMessage("ありえない手札種類です。GetPanelTypeNo");
				return null;
			}
			return pnlType;
		}

		private void SetDispCardCount(パネル属性 pnlType)
        {
			GroupBox targetGrp = new GroupBox();
			string grpTxt = "";
			int cardCount = 0;
			CharacterData ch = inn.CurrentParty.Characters[pnlType.CharaNo];
			// Picks the group box for the character and kind, and reads the current count from the
			// model list.
			switch (pnlType.CharaNo)
			{
				case 0:
					if (pnlType.Tefuda == 手札種類.所持スキル)
					{
						targetGrp = grpSkill1;
						grpTxt = "技能カード ";
						cardCount = ch.Skills.Count;
					}
					else if (pnlType.Tefuda == 手札種類.所持アイテム)
					{
						targetGrp = grpItem1;
						grpTxt = "アイテムカード ";
						cardCount = ch.Items.Count;
					}
					else if (pnlType.Tefuda == 手札種類.所有召喚獣)
					{
						targetGrp = grpBeast1;
						grpTxt = "召喚獣カード ";
						cardCount = ch.Beasts.Count;
					}
					break;
				case 1:
					if (pnlType.Tefuda == 手札種類.所持スキル)
					{
						targetGrp = grpSkill2;
						grpTxt = "技能カード ";
						cardCount = ch.Skills.Count;
					}
					else if (pnlType.Tefuda == 手札種類.所持アイテム)
					{
						targetGrp = grpItem2;
						grpTxt = "アイテムカード ";
						cardCount = ch.Items.Count;
					}
					else if (pnlType.Tefuda == 手札種類.所有召喚獣)
					{
						targetGrp = grpBeast2;
						grpTxt = "召喚獣カード ";
						cardCount = ch.Beasts.Count;
					}
					break;
				case 2:
					if (pnlType.Tefuda == 手札種類.所持スキル)
					{
						targetGrp = grpSkill3;
						grpTxt = "技能カード ";
						cardCount = ch.Skills.Count;
					}
					else if (pnlType.Tefuda == 手札種類.所持アイテム)
					{
						targetGrp = grpItem3;
						grpTxt = "アイテムカード ";
						cardCount = ch.Items.Count;
					}
					else if (pnlType.Tefuda == 手札種類.所有召喚獣)
					{
						targetGrp = grpBeast3;
						grpTxt = "召喚獣カード ";
						cardCount = ch.Beasts.Count;
					}
					break;
				case 3:
					if (pnlType.Tefuda == 手札種類.所持スキル)
					{
						targetGrp = grpSkill4;
						grpTxt = "技能カード ";
						cardCount = ch.Skills.Count;
					}
					else if (pnlType.Tefuda == 手札種類.所持アイテム)
					{
						targetGrp = grpItem4;
						grpTxt = "アイテムカード ";
						cardCount = ch.Items.Count;
					}
					else if (pnlType.Tefuda == 手札種類.所有召喚獣)
					{
						targetGrp = grpBeast4;
						grpTxt = "召喚獣カード ";
						cardCount = ch.Beasts.Count;
					}
					break;
				case 4:
					if (pnlType.Tefuda == 手札種類.所持スキル)
					{
						targetGrp = grpSkill5;
						grpTxt = "技能カード ";
						cardCount = ch.Skills.Count;
					}
					else if (pnlType.Tefuda == 手札種類.所持アイテム)
					{
						targetGrp = grpItem5;
						grpTxt = "アイテムカード ";
						cardCount = ch.Items.Count;
					}
					else if (pnlType.Tefuda == 手札種類.所有召喚獣)
					{
						targetGrp = grpBeast5;
						grpTxt = "召喚獣カード ";
						cardCount = ch.Beasts.Count;
					}
					break;
				case 5:
					if (pnlType.Tefuda == 手札種類.所持スキル)
					{
						targetGrp = grpSkill6;
						grpTxt = "技能カード ";
						cardCount = ch.Skills.Count;
					}
					else if (pnlType.Tefuda == 手札種類.所持アイテム)
					{
						targetGrp = grpItem6;
						grpTxt = "アイテムカード ";
						cardCount = ch.Items.Count;
					}
					else if (pnlType.Tefuda == 手札種類.所有召喚獣)
					{
						targetGrp = grpBeast6;
						grpTxt = "召喚獣カード ";
						cardCount = ch.Beasts.Count;
					}
					break;
			}
			// The caption is the kind label, the count, and the maximum for that kind, in the same
			// form as at load time.
			targetGrp.Text = grpTxt + cardCount + "/" + ch.GetMaxHandCard(pnlType.Tefuda);
		}

		private void pnl_DragLeave(object sender, EventArgs e)
        {
			// The cursor position is taken in tab control coordinates. A drag leaving a panel into
			// the top three header heights selects the tab under the pointer, so the user can
			// switch pages without dropping.
			Point pos = tabYado.PointToClient(Cursor.Position);
			int indexOfX = pos.X / CWData.TAB_HEADER_WIDTH;
			if (pos.Y / CWData.TAB_HEADER_HEIGHT <= 2)
			{
				tabYado.SelectedIndex = indexOfX;
				tabYado.Update();
			}
        }
	}
}
