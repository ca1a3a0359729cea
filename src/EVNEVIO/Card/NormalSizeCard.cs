/*
 * Sets up the smaller card size. The bitmap, position rectangle and hit region use NormalCardWidth
 * and NormalCardHeight, and the cursor mark sits 30 pixels in from the right and bottom edges.
 */
using System.Drawing;
using CWIEngine;

namespace EVNEVIO.Card
{
	/// <summary>
	/// スケールが小さいカードクラス
	/// </summary>
	public class NormalSizeCard : BaseCard
	{
		/// <summary>
		/// スケールが小さいカードクラス
		/// </summary>
		public NormalSizeCard() :
			base()
		{
			cursolOffsetX = CursolOffsetX;
			cursolOffsetY = CursolOffsetY;
			cardImage = new Bitmap(NormalCardWidth, NormalCardHeight);
		}

		// **************************************************

		/// <summary>
		/// カードの位置座標を更新
		/// </summary>
		public override void ResetPosition(int newX, int newY)
		{
			// The region is rebuilt together with posi, so hit testing follows the move.
			posi = new Rectangle(newX, newY, NormalCardWidth, NormalCardHeight);
			region = new Region(posi);
		}

		private static readonly int CursolOffsetX = NormalCardWidth - 30;
		private static readonly int CursolOffsetY = NormalCardHeight - 30;
	}
}
