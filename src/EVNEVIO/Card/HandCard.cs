/*
 * Builds the face images of hand cards and adventurer cards. A static constructor loads two
 * five-entry icon sets and the card decorations and makes their backgrounds transparent. The
 * HandCard constructor paints onto the card image the background chosen by the card kind, then the
 * rarity marks, the card picture and the name. PcCard records its position and region and hands
 * drawing to MakeImage.
 */
using System.Drawing;
using CWIDatas;
using CWIEngine.Properties;

namespace EVNEVIO.Card
{
	public class HandCard : NormalSizeCard
	{
		protected static readonly Bitmap SkillBackgroundImage = Resources.Back_スキル;

		protected static readonly Bitmap ItemBackgroundImage = Resources.Back_アイテム;

		protected static readonly Bitmap BeastBackgroundImage = Resources.Back_召喚獣;

		protected static readonly Bitmap HutaiBackgroundImage = Resources.Back_付帯能力;

		protected static readonly Bitmap ActionBackgroundImage = Resources.Back_アクション;

		/// <summary>
		/// The array lengths below read these counts, so both must stay declared above the arrays.
		/// Static initializers run in order, and a later declaration would still read 0 and give
		/// empty arrays.
		/// </summary>
		protected static int colorLevelGreen = 5;

		protected static int colorLevelRed = 5;

		/// <summary>
		/// Filled in the static constructor with Icon_適正_1 to Icon_適正_5 at indexes 0 to 4.
		/// </summary>
		public static readonly Bitmap[] IconGreen_Bmp = new Bitmap[colorLevelGreen];

		/// <summary>
		/// Index n holds Icon_残数n, for n from 0 to 4.
		/// </summary>
		protected static readonly Bitmap[] IconRed_Bmp = new Bitmap[colorLevelRed];

		protected static readonly Bitmap Deco_Hold = Resources.CardDeco_Hold;

		protected static readonly Bitmap Deco_Penalty = Resources.CardDeco_Penalty;

		protected static readonly int IconGreenX = 60;

		protected static readonly int IconGreenY = 90;

		protected static readonly int IconRedX = 60;

		protected static readonly int IconRedY = 74;

		protected static readonly Bitmap Deco_Rare = Resources.CardDeco_Rare;

		protected static readonly Bitmap Deco_Premier = Resources.CardDeco_Premier;

		protected static readonly Font CountFont = new Font("Terminal", 9f);

		public 手札種類 type;

		public WidCard widData;

		protected Bitmap cardDecoImage;

		public Bitmap CardDecoImage
		{
			get
			{
				return cardDecoImage;
			}
		}

		/// <summary>
		/// Each icon uses its top-left pixel as the transparent key and is skipped when the
		/// resource is null. The hold and penalty decorations key on the pixel at (20, 20), and the
		/// rarity decorations key on white, with no null check.
		/// </summary>
		static HandCard()
		{
			IconGreen_Bmp[0] = Resources.Icon_適正_1;
			if (IconGreen_Bmp[0] != null)
			{
				IconGreen_Bmp[0].MakeTransparent(IconGreen_Bmp[0].GetPixel(0, 0));
			}
			IconGreen_Bmp[1] = Resources.Icon_適正_2;
			if (IconGreen_Bmp[1] != null)
			{
				IconGreen_Bmp[1].MakeTransparent(IconGreen_Bmp[1].GetPixel(0, 0));
			}
			IconGreen_Bmp[2] = Resources.Icon_適正_3;
			if (IconGreen_Bmp[2] != null)
			{
				IconGreen_Bmp[2].MakeTransparent(IconGreen_Bmp[2].GetPixel(0, 0));
			}
			IconGreen_Bmp[3] = Resources.Icon_適正_4;
			if (IconGreen_Bmp[3] != null)
			{
				IconGreen_Bmp[3].MakeTransparent(IconGreen_Bmp[3].GetPixel(0, 0));
			}
			IconGreen_Bmp[4] = Resources.Icon_適正_5;
			if (IconGreen_Bmp[4] != null)
			{
				IconGreen_Bmp[4].MakeTransparent(IconGreen_Bmp[4].GetPixel(0, 0));
			}
			IconRed_Bmp[0] = Resources.Icon_残数0;
			if (IconRed_Bmp[0] != null)
			{
				IconRed_Bmp[0].MakeTransparent(IconRed_Bmp[0].GetPixel(0, 0));
			}
			IconRed_Bmp[1] = Resources.Icon_残数1;
			if (IconRed_Bmp[1] != null)
			{
				IconRed_Bmp[1].MakeTransparent(IconRed_Bmp[1].GetPixel(0, 0));
			}
			IconRed_Bmp[2] = Resources.Icon_残数2;
			if (IconRed_Bmp[2] != null)
			{
				IconRed_Bmp[2].MakeTransparent(IconRed_Bmp[2].GetPixel(0, 0));
			}
			IconRed_Bmp[3] = Resources.Icon_残数3;
			if (IconRed_Bmp[3] != null)
			{
				IconRed_Bmp[3].MakeTransparent(IconRed_Bmp[3].GetPixel(0, 0));
			}
			IconRed_Bmp[4] = Resources.Icon_残数4;
			if (IconRed_Bmp[4] != null)
			{
				IconRed_Bmp[4].MakeTransparent(IconRed_Bmp[4].GetPixel(0, 0));
			}
			Deco_Hold.MakeTransparent(Deco_Hold.GetPixel(20, 20));
			Deco_Penalty.MakeTransparent(Deco_Penalty.GetPixel(20, 20));
			Deco_Rare.MakeTransparent(Color.White);
			Deco_Premier.MakeTransparent(Color.White);
		}

		public HandCard(手札種類 ptype, WidCard wc)
		{
			type = ptype;
			cardtype = カード種.手札カード;
			widData = wc;
			region = null;
			// A blank bitmap the size of a normal card; the drawing below goes to cardImage, not
			// to this bitmap.
			cardDecoImage = new Bitmap(NormalCardWidth, NormalCardHeight);
			using (Graphics graphics = Graphics.FromImage(cardImage))
			{
				// Summons with HutaiBeast get the 付帯能力 background instead of the 召喚獣 one. An
				// unknown kind reports an error and leaves the background undrawn, while the rest
				// of the face is still drawn.
				switch (widData.WidID)
				{
				case WidIDtype.アイテム:
					graphics.DrawImage(ItemBackgroundImage, 0, 0);
					break;
				case WidIDtype.スキル:
					graphics.DrawImage(SkillBackgroundImage, 0, 0);
					break;
				case WidIDtype.召喚獣:
					if (widData.HutaiBeast)
					{
						graphics.DrawImage(HutaiBackgroundImage, 0, 0);
					}
					else
					{
						graphics.DrawImage(BeastBackgroundImage, 0, 0);
					}
					break;
				case WidIDtype.アクション:
					graphics.DrawImage(ActionBackgroundImage, 0, 0);
					break;
				default:
					PartyMaker.CWIErrorMessage("アイテムだかスキルだか何だかわかりません！");
					break;
				}
				// Marks go at the top-right and bottom-left with a 5-pixel margin. For an
				// 80-pixel-wide card and a 16-pixel mark, the top copy starts at x = 80 - 16 - 5 =
				// 59.
				if (widData.Rarity == 希少度.レア)
				{
					graphics.DrawImage(Deco_Rare, cardImage.Width - Deco_Rare.Width - 5, 5);
					graphics.DrawImage(Deco_Rare, 5, cardImage.Height - Deco_Rare.Height - 5);
				}
				if (widData.Rarity == 希少度.プレミア)
				{
					graphics.DrawImage(Deco_Premier, cardImage.Width - Deco_Premier.Width - 5, 5);
					graphics.DrawImage(Deco_Premier, 5, cardImage.Height - Deco_Premier.Height - 5);
				}
				// Errors while drawing the picture are swallowed, so the name below is still
				// painted.
				if (!widData.Image.empty)
				{
					try
					{
						graphics.DrawImage(widData.Image.bitmap, CardGraphicRect);
					}
					catch
					{
					}
				}
				graphics.DrawString(widData.CardName, CardStringFont, PartyMaker.BlackBrush, CardStringRect);
			}
		}
	}

	public class PcCard : CharacterCard
	{
		public PcCard(CharacterData ch, int x, int y)
		{
			cardtype = カード種.冒険者;
			charaData = ch;
			// The region covers the same rectangle as posi, placed at the given x and y.
			posi = new Rectangle(x, y, CharacterCardWidth, CharacterCardHeight);
			region = new Region(posi);
			cardVisible = true;
			RedrawCharacter();
		}

		/// <summary>
		/// Every redraw rebuilds the whole image through MakeImage(true).
		/// </summary>
		public override void RedrawCharacter()
		{
			MakeImage(true);
		}
	}
}
