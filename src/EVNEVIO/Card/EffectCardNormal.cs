/*
 * Builds display-only normal-size cards from a ready bitmap, so that effect images can be laid out
 * like cards. makeTempBitmap prepares such a bitmap by stacking a decoration over a base card
 * image.
 */
using System.Drawing;
using CWIEngine;
using CWIDatas;

namespace EVNEVIO.Card
{
	/// <summary>
	/// エフェクトを並べられるように作ったカードクラス
	/// </summary>
	class EffectCardNormal : NormalSizeCard
	{
		/// <summary>
		/// エフェクトを並べられるように作ったカードクラス
		/// </summary>
		/// <param name="image">描画したい画像</param>
		public EffectCardNormal(int x, int y, Bitmap image)
			: base()
		{
			this.cardVisible = true;

			// posi and region are set directly here, so the card is placed without calling
			// ResetPosition.
			posi = new Rectangle(x, y, NormalCardWidth, NormalCardHeight);
			region = new Region(posi);

			using (Graphics graphicsObj = Graphics.FromImage(cardImage))
			{
				if (image != null)
				{
					graphicsObj.DrawImage(image, 0, 0);
				}
			}
		}

		/// <summary>
		/// 通常カードを拡大/縮小させて、エフェクトを並べられるように作ったカードクラス
		/// </summary>
		/// <param name="scale">元の大きさで 100%</param>
		public EffectCardNormal(int x, int y, Bitmap image, uint scale)
			: base()
		{
			this.cardVisible = true;

			// Scale is a percentage applied to the position rectangle, multiplying before dividing
			// to keep precision: scale 150 on a width of 80 gives 120.
			posi = new Rectangle(x, y, NormalCardWidth * (int)scale / 100, NormalCardHeight * (int)scale / 100);
			region = new Region(posi);

			using (Graphics graphicsObj = Graphics.FromImage(cardImage))
			{
				if (image != null)
				{
					graphicsObj.DrawImage(image, 0, 0);
				}
			}
		}

		// **************************************************

		public static readonly int UseCardOffsetX = 7, UseCardOffsetY = 10;

		// **************************************************

		/// <summary>
		/// エフェクト用の一時ビットマップを生成
		/// </summary>
		public static Bitmap makeTempBitmap(Bitmap baseBmp, Bitmap deco)
		{
			// Returns a new bitmap that the caller owns; deco is drawn after baseBmp, so it lands
			// on top.
			Bitmap tempBmp = new Bitmap(
					BaseCard.NormalCardWidth,
					BaseCard.NormalCardHeight);

			using (Graphics graphicsObj = Graphics.FromImage(tempBmp))
			{
				// 成功エフェクトの p/m マークを付けて描画するカードを用意
				graphicsObj.DrawImage(baseBmp, 0, 0);
				graphicsObj.DrawImage(deco, 0, 0);
			}
			return tempBmp;
		}
	}
}
