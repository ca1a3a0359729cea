/*
 * Hand card for an owned skill. UpdateImage draws a green and a red level icon, plus hold and
 * penalty marks, onto cardDecoImage.
 */
using System.Drawing;
using CWIDatas;

namespace EVNEVIO.Card
{
	internal class SkillHandCard : HandCard
	{
		public SkillHandCard(WidCard skill)
			: base(手札種類.所持スキル, skill)
		{
		}

		#region 状態に合わせて画像を更新したい

		/// <summary>
		/// アイコンの画像を、引数を元に直す
		/// </summary>
		public void UpdateImage(int green, int red)
		{
			// Both levels are clamped into their icon arrays' ranges, so out-of-range input shows
			// the lowest or highest icon and never indexes past either end.
			if (green < 0)
			{
				green = 0;
			}
			else if (green >= colorLevelGreen)
			{
				green = colorLevelGreen - 1;
			}

			if (red < 0)
			{
				red = 0;
			}
			else if (red >= colorLevelRed)
			{
				red = colorLevelRed - 1;
			}

			using (Graphics graphicsObj = Graphics.FromImage(cardDecoImage))
			{
				graphicsObj.DrawImage(IconGreen_Bmp[green], IconGreenX, IconGreenY);
				graphicsObj.DrawImage(IconRed_Bmp[red], IconRedX, IconRedY);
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
			}
		}

		#endregion
	}
}
