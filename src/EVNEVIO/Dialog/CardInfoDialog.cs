/*
 * A paging dialog that draws one card at a time: the card at twice its normal size, then its name,
 * some info lines, an optional aptitude line and its description. There are three ways in: plain
 * hand cards; hand cards with an owner, whose aptitude is shown and optionally its numbers; or
 * scenario cards, which are wrapped as hand cards by card type and also show how many the inn
 * holds. Every constructor ends in SetUp, which builds the form, hides selection, sets count and
 * index, and prepares the data. ShowPage redraws the current card into ViewBitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CWIDatas;
using EVNEVIO.Card;

namespace EVNEVIO.Dialog
{
	/// <summary>
	/// カードを大きく表示し、一覧をページ送りで見るダイアログ
	/// </summary>
	public partial class CardInfoDialog : SelectableForm
	{
		private List<HandCard> cards;
		/// <summary>適性を表示する所持者。null なら適性は表示しない</summary>
		private CharacterData owner;
		/// <summary>
		/// When true and an owner is set, the aptitude line also shows both factors and the owner's
		/// power value.
		/// </summary>
		private bool paramOption;
		/// <summary>シナリオのカードを見るときの宿。宿での所持数を表示する</summary>
		private InnData inn;

		/// <summary>
		/// 閉じたときに表示していたカードの位置
		/// </summary>
		public int SelectedIndex
		{
			get { return this.index; }
		}

		public CardInfoDialog(List<HandCard> cards, int index)
		{
			this.SetUp(cards, index);
		}

		public CardInfoDialog(bool paramOption, CharacterData owner, List<HandCard> cards, int index)
		{
			this.paramOption = paramOption;
			this.owner = owner;
			this.SetUp(cards, index);
		}

		public CardInfoDialog(InnData inn, List<WidCard> cards, int index)
		{
			this.inn = inn;
			List<HandCard> hands = new List<HandCard>();
			foreach (WidCard card in cards)
			{
				// スキル becomes SKILL and 召喚獣 becomes BEAST; every other ID becomes ITEM.
				switch (card.WidID)
				{
					case WidIDtype.スキル:
						hands.Add(new HandCard(手札種類.SKILL, card));
						break;
					case WidIDtype.召喚獣:
						hands.Add(new HandCard(手札種類.BEAST, card));
						break;
					default:
						hands.Add(new HandCard(手札種類.ITEM, card));
						break;
				}
			}
			this.SetUp(hands, index);
		}

		private void SetUp(List<HandCard> cards, int index)
		{
			// Each constructor reaches here once, so InitializeComponent runs exactly once per
			// dialog.
			InitializeComponent();
			this.cards = cards;

			this.BtnSelect.Visible = false;
			this.BtnCancel.Text = "閉じる";
			this.tablist.Add(this.BtnCancel);

			this.SetUpPosition();
			this.count = cards.Count;
			// index is stored as given, with no check against count.
			this.index = index;
			this.SetUpData();
		}

		/// <summary>
		/// 表示中のカードを選んで閉じる
		/// </summary>
		protected override void doSelectPage()
		{
			// On a modal dialog, setting DialogResult is enough to close it.
			this.DialogResult = DialogResult.OK;
		}

		protected override void ShowPage()
		{
			using (Graphics g = Graphics.FromImage(this.ViewBitmap))
			{
				g.Clear(this.ViewPanel.BackColor);
				if (this.count > 0)
				{
					HandCard card = this.cards[this.index];
					WidCard wc = card.widData;
					// 元の2倍の大きさで描く
					Rectangle big = new Rectangle(10, 10, BaseCard.NormalCardWidth * 2, BaseCard.NormalCardHeight * 2);
					g.DrawImage(card.CardImage, big);
					// The decoration is drawn over the card in the same rectangle.
					g.DrawImage(card.CardDecoImage, big);

					using (Font font = new Font("ＭＳ 明朝", 9, FontStyle.Bold))
					{
						float x = big.Right + 12;
						float y = 10;
						g.DrawString(wc.CardName, font, SolidBlack, x, y);
						y += 20;
						foreach (string line in this.GetInfoLines(card))
						{
							g.DrawString(line, font, SolidBlack, x, y);
							y += 15;
						}
						if (this.owner != null)
						{
							// grade is used as an index into IconGreen_Bmp, so it has to fall
							// within that array.
							int grade = GameParam.GetCardFacterColor(this.owner, wc.BodyFacter, wc.MindFacter);
							g.DrawString("適性：", font, SolidBlack, x, y);
							g.DrawImage(HandCard.IconGreen_Bmp[grade], x + 40, y - 2);
							if (this.paramOption)
							{
								g.DrawString(wc.BodyFacter + "・" + wc.MindFacter + " "
									+ Util3.GetCharacterPower(this.owner, wc.BodyFacter, wc.MindFacter, 0),
									font, SolidBlack, x + 64, y);
							}
							y += 20;
						}
						y += 5;
						// The description wraps inside whatever is left: from the current y to 5
						// px above the panel's bottom, and up to 10 px short of its right edge.
						RectangleF rect = new RectangleF(x, y, this.ViewPanel.Width - x - 10, this.ViewPanel.Height - y - 5);
						g.DrawString(wc.Expression, font, SolidBlack, rect);
					}
				}
			}
			// The position is shown counting from 1; for example, index 2 of 5 cards gives (3/5).
			this.Text = "カード情報 (" + (this.index + 1) + "/" + this.count + ")";
			this.ViewPanel.Invalidate();
		}

		/// <summary>
		/// 名前と解説のあいだに並べる情報
		/// </summary>
		private List<string> GetInfoLines(HandCard card)
		{
			WidCard wc = card.widData;
			List<string> lines = new List<string>();
			switch (wc.WidID)
			{
				case WidIDtype.スキル:
					lines.Add("種類：" + CWData.SKILL);
					lines.Add("レベル：" + wc.Level);
					// 所持者がいればそのレベルでの最大使用回数も出す
					lines.Add("使用回数：" + wc.SkillRemainUseCount + (this.owner == null ? ""
						: "/" + GameParam.GetMaxSkillUseCount(this.owner.Level, wc.Level)));
					break;
				case WidIDtype.アイテム:
				case WidIDtype.召喚獣:
					lines.Add("種類：" + (wc.WidID == WidIDtype.アイテム ? CWData.ITEM : CWData.BEAST));
					// Items always show a use count; beasts show one only when HutaiBeast is
					// false.
					if (wc.WidID == WidIDtype.アイテム || !wc.HutaiBeast)
					{
						// 荷物袋のカードは一枚ごとの使用回数を持つ
						BagHandCard bag = card as BagHandCard;
						// A bag card that is not a recycle card shows its own
						// bagCardData.UseCount; every other card shows ItemRemainUseCount.
						lines.Add("使用回数：" + (bag != null && !Util2.IsRecycleCard(wc) ? bag.bagCardData.UseCount : wc.ItemRemainUseCount));
					}
					break;
			}
			if (wc.Rarity != 希少度.通常)
				lines.Add("希少度：" + wc.Rarity);
			if (!string.IsNullOrEmpty(wc.ScenarioName))
				lines.Add("シナリオ：" + wc.ScenarioName);
			if (!string.IsNullOrEmpty(wc.AuthorName))
				lines.Add("作者：" + wc.AuthorName);
			// The inn count is looked up by both card name and description.
			if (this.inn != null)
				lines.Add("宿の所持数：" + this.inn.GetCardCount(wc.CardName, wc.Expression));
			return lines;
		}

		private void CardInfoDialog_Shown(object sender, EventArgs e)
		{
			// Draws the current page once the dialog first appears on screen.
			this.ShowPage();
		}
	}
}
