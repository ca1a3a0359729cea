/*
 * Fixes a card to the character-card size. The bitmap, the position rectangle that ResetPosition
 * rebuilds, and the cursor offset all derive from CharacterCardWidth and CharacterCardHeight.
 */
using System.Drawing;
using CWIEngine;

namespace EVNEVIO.Card
{
	public class CharacterSizeCard : BaseCard
	{
		public CharacterSizeCard()
			:
			base()
		{
			cursolOffsetX = CursolOffsetX;
			cursolOffsetY = CursolOffsetY;
			cardImage = new Bitmap(CharacterCardWidth, CharacterCardHeight);
		}

		// **************************************************

		public override void ResetPosition(int newX, int newY)
		{
			// The region is rebuilt from posi on every move, so hit testing matches the drawn
			// rectangle.
			posi = new Rectangle(newX, newY, CharacterCardWidth, CharacterCardHeight);
			region = new Region(posi);
		}

		/// <summary>
		/// The cursor mark sits 30 pixels in from the right and bottom edges.
		/// </summary>
		private static readonly int CursolOffsetX = CharacterCardWidth - 30;
		private static readonly int CursolOffsetY = CharacterCardHeight - 30;

		// **************************************************

		/// <summary>
		/// カードのビッグサイズ化
		/// </summary>
		public override Rectangle getBigsizeRect()
		{
			// Grows the rectangle by 3 pixels on each side and 6 above and below, keeping it
			// centered: a W by H card becomes W + 6 by H + 12.
			return new Rectangle(
				posi.X - BigCardStrideX,
				posi.Y - BigCardStrideY,
				posi.Width + BigCardStrideX * 2,
				posi.Height + BigCardStrideY * 2);
		}

		/// <summary>
		/// カードビッグサイズ化時の横幅
		/// </summary>
		private static readonly int BigCardStrideX = 3;
		/// <summary>
		/// カードビッグサイズ化時の縦幅
		/// </summary>
		private static readonly int BigCardStrideY = 6;
	}
}
