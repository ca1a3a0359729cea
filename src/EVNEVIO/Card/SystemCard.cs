/*
 * Draws system menu cards. The constructor stores the kind, places the card at x, y with normal
 * card size and paints it. MakeImage layers onto the card image the menu background, an icon
 * chosen by the kind, and the kind's label.
 */
using CWIDatas;
using CWIEngine.Properties;
using System.Drawing;

namespace EVNEVIO.Card
{
	public class SystemCard : NormalSizeCard
	{
		protected static Bitmap MenuBackgroundImage = Resources.Back_メニュー;

		protected システムカード systemKind;

		/// <summary>
		/// システムカードの種類を表す
		/// </summary>
		public システムカード SystemKind
		{
			get
			{
				return systemKind;
			}
		}

		public SystemCard(システムカード kind, int x, int y)
		{
			cardtype = カード種.システムメニュー;
			systemKind = kind;
			posi = new Rectangle(x, y, NormalCardWidth, NormalCardHeight);
			region = new Region(posi);
			cardVisible = true;
			// Runs last because it reads systemKind, which is set above.
			MakeImage();
		}

		public void MakeImage()
		{
			using (Graphics graphics = Graphics.FromImage(cardImage))
			{
				graphics.DrawImage(MenuBackgroundImage, 0, 0);
				Bitmap image;
				string text;
				// Each kind maps to one icon and one label. 終了 and 宿を出る share the キャンセル icon, and
				// パーティ情報 uses Card_一般男. Any other value returns with only the background drawn.
				switch (systemKind)
				{
				case システムカード.スタート:
					image = Resources.CardMenu_看板;
					text = "スタート";
					break;
				case システムカード.終了:
					image = Resources.CardMenu_キャンセル;
					text = "終了";
					break;
				case システムカード.宿帳を開く:
					image = Resources.CardMenu_登録する;
					text = "宿帳を開く";
					break;
				case システムカード.アルバム:
					image = Resources.CardMenu_宿帳を見る;
					text = "アルバム";
					break;
				case システムカード.冒険の再開:
					image = Resources.CardMenu_冒険の再開;
					text = "冒険の再開";
					break;
				case システムカード.カード置き場:
					image = Resources.CardMenu_金庫;
					text = "カード置き場";
					break;
				case システムカード.セーブ:
					image = Resources.CardMenu_セーブ;
					text = "セーブ";
					break;
				case システムカード.宿を出る:
					image = Resources.CardMenu_キャンセル;
					text = "宿を出る";
					break;
				case システムカード.仲間を外す:
					image = Resources.CardMenu_仲間を外す;
					text = "仲間を外す";
					break;
				case システムカード.貼り紙を見る:
					image = Resources.CardMenu_貼り紙を見る;
					text = "貼り紙を見る";
					break;
				case システムカード.荷物袋:
					image = Resources.CardMenu_荷物袋;
					text = "荷物袋";
					break;
				case システムカード.パーティ情報:
					image = Resources.Card_一般男;
					text = "パーティ情報";
					break;
				case システムカード.冒険の中断:
					image = Resources.CardMenu_冒険の中断;
					text = "冒険の中断";
					break;
				case システムカード.情報を見る:
					image = Resources.CardMenu_情報を見る;
					text = "情報を見る";
					break;
				default:
					return;
				}
				// The icon's top-left pixel is made transparent so the menu background shows
				// around it; the label then goes into the card's string area.
				image.MakeTransparent(image.GetPixel(0, 0));
				graphics.DrawImage(image, CardGraphicRect);
				graphics.DrawString(text, CardStringFont, PartyMaker.BlackBrush, CardStringRect);
			}
		}
	}
}
