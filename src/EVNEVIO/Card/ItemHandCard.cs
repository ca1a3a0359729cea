/*
 * Hand card for a carried item. UpdateImage paints its status onto cardDecoImage: a green level
 * icon, hold and penalty marks, and the remaining use count for recycle items or items with uses
 * left.
 */
using System.Drawing;
using CWIDatas;

namespace EVNEVIO.Card
{
	internal class ItemHandCard : HandCard
	{
		public ItemHandCard(WidCard item)
			: base(手札種類.所持アイテム, item)
		{
		}

		#region 状態に合わせて画像を更新したい

		/// <summary>
		/// アイコンの画像を、引数を元に直す
		/// </summary>
		/// <param name="green"></param>
		public void UpdateImage(int green)
		{
			// green is clamped to 0 to colorLevelGreen - 1 so it can index IconGreen_Bmp without
			// going out of range.
			if (green < 0)
			{
				green = 0;
			}
			else if (green >= colorLevelGreen)
			{
				green = colorLevelGreen - 1;
			}

			// Layers are drawn in order on cardDecoImage, so the marks and the count cover the
			// green icon where they overlap.
			using (Graphics graphicsObj = Graphics.FromImage(cardDecoImage))
			{
				graphicsObj.DrawImage(IconGreen_Bmp[green], IconGreenX, IconGreenY);
				// ホールドカードなら s を乗せる
				if (widData.HoldCard)
				{
					graphicsObj.DrawImage(Deco_Hold, 0, 0);
				}
				// ペナルティカードなら r を乗せる
				if (Util2.IsPenaltyCard(widData))
				{
					graphicsObj.DrawImage(Deco_Penalty, 0, 0);
				}
				// The brush choice also decides whether a count appears at all: yellow for recycle
				// cards whatever the count, white only while uses remain, and nothing otherwise.
				Brush countBrush = null;
				if (Util2.IsRecycleCard(widData))
				{
					countBrush = new SolidBrush(Color.Yellow);
				}
				else if (widData.ItemRemainUseCount > 0)
				{
					countBrush = PartyMaker.WhiteBrush;
				}
				// 所持数を表示する
				if (countBrush != null)
				{
					Font countFont = new Font("ＭＳ Ｐ明朝", 12, FontStyle.Bold);
					StringFormat sf = new StringFormat();
					sf.Alignment = StringAlignment.Near;
					string countString = widData.ItemRemainUseCount.ToString();
					int offsetX = 4;
					int offsetY = 90;
					int fontHeght = countFont.Height;
					int rectWidth = 27;
					// Counts of 100 or more get a wider box, 35 instead of 27 pixels, that starts
					// 2 pixels further left so the digits fit on one line.
					if (widData.ItemRemainUseCount >= 100)
					{
						offsetX = 2;
						rectWidth = 35;
					}
					// Eight black passes at each one-pixel offset, then a final pass in countBrush
					// at the center, give outlined digits that stay readable over any card art.
					Rectangle rect = new Rectangle(offsetX - 1, offsetY - 1, rectWidth, fontHeght);
					graphicsObj.DrawString(countString, countFont, PartyMaker.BlackBrush, rect, sf);
					rect = new Rectangle(offsetX - 1, offsetY, rectWidth, fontHeght);
					graphicsObj.DrawString(countString, countFont, PartyMaker.BlackBrush, rect, sf);
					rect = new Rectangle(offsetX - 1, offsetY + 1, rectWidth, fontHeght);
					graphicsObj.DrawString(countString, countFont, PartyMaker.BlackBrush, rect, sf);
					rect = new Rectangle(offsetX, offsetY - 1, rectWidth, fontHeght);
					graphicsObj.DrawString(countString, countFont, PartyMaker.BlackBrush, rect, sf);
					rect = new Rectangle(offsetX, offsetY + 1, rectWidth, fontHeght);
					graphicsObj.DrawString(countString, countFont, PartyMaker.BlackBrush, rect, sf);
					rect = new Rectangle(offsetX + 1, offsetY - 1, rectWidth, fontHeght);
					graphicsObj.DrawString(countString, countFont, PartyMaker.BlackBrush, rect, sf);
					rect = new Rectangle(offsetX + 1, offsetY, rectWidth, fontHeght);
					graphicsObj.DrawString(countString, countFont, PartyMaker.BlackBrush, rect, sf);
					rect = new Rectangle(offsetX + 1, offsetY + 1, rectWidth, fontHeght);
					graphicsObj.DrawString(countString, countFont, PartyMaker.BlackBrush, rect, sf);
					rect = new Rectangle(offsetX, offsetY, rectWidth, fontHeght);
					graphicsObj.DrawString(countString, countFont, countBrush, rect, sf);
				}
			}
		}

		#endregion
	}
}
