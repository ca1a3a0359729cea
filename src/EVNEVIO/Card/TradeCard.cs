/*
 * Builds the special card shown with the mouse when trading characters during party setup. Each
 * destination kind gets a fixed icon and label over the healthy-character background. The kind is
 * kept for callers through the read-only Kind property.
 */
using System.Drawing;
using CWIDatas;
using CWIEngine;

namespace EVNEVIO.Card
{
	/// <summary>
	/// パーティ編成モードで利用する
	/// キャラクターを補充、交換する動作をするとき、マウスに重ねて表示する特殊カード。<para />
	/// 自分を交換対象として差し出すときに表示されるカードと、
	/// マウスがいじっている自分自身に重なり合わせて表示したいカードがある。
	/// </summary>
	class TradeCard : CharacterSizeCard
	{
		protected static Bitmap TradeCardBackgroundImage = CWIEngine.Properties.Resources.Cast_健康;

		private TradeCard.交換対象カード myKind;

		public TradeCard.交換対象カード Kind
		{
			get
			{
				return myKind;
			}
		}

		/// <summary>
		/// 自分を交換対象として差し出すときに表示されるカードと、
		/// マウスがいじっている自分自身に重なり合わせて表示したいカードを生成する
		/// </summary>
		public TradeCard(TradeCard.交換対象カード kind, int x, int y)
		{
			cardtype = カード種.交換対象カード;
			myKind = kind;

			posi = new Rectangle(x, y, CharacterCardWidth, CharacterCardHeight);
			region = new Region(posi);
			cardVisible = true;

			using (Graphics graphicsObj = Graphics.FromImage(cardImage))
			{
				// The background is painted first, so an unknown kind still leaves a card showing
				// only the background after the error message returns early.
				graphicsObj.DrawImage(TradeCardBackgroundImage, 0, 0);

				Bitmap bmp;
				string name;

				switch (myKind)
				{
					case 交換対象カード.金庫:
						bmp = CWIEngine.Properties.Resources.CardMenu_金庫;
						name = "カード置場";
						break;

					case 交換対象カード.荷物袋:
						bmp = CWIEngine.Properties.Resources.CardMenu_荷物袋;
						name = "荷物袋";
						break;

					case 交換対象カード.売却:
						bmp = CWIEngine.Properties.Resources.CardMenu_売却;
						name = "売却";
						break;

					case 交換対象カード.ゴミ箱:
						bmp = CWIEngine.Properties.Resources.CardMenu_ゴミ箱;
						name = "ごみ箱";
						break;

					case 交換対象カード.解散:
						bmp = CWIEngine.Properties.Resources.CardMenu_仲間を外す;
						name = "解散";
						break;

					default:
						PartyMaker.CWIErrorMessage("Unkwon TradeCard Kind");
						return;
				}

				// The icon's top-left pixel is used as its transparency key, so every pixel of
				// that color in the icon disappears.
				bmp.MakeTransparent(bmp.GetPixel(0, 0));
				graphicsObj.DrawImage(bmp, CardGraphicCharacterRect);
				graphicsObj.DrawString(name, CardStringFont, PartyMaker.BlackBrush, CardStringRect);
			}
		}

		/// <summary>
		/// The values run from 0 to 4, and the constructor's switch handles each one.
		/// </summary>
		public enum 交換対象カード
		{
			金庫 = 0,
			荷物袋 = 1,
			売却 = 2,
			ゴミ箱 = 3,
			解散 = 4
		}
	}
}
