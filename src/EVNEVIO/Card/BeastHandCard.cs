/*
 * Redraws the decoration layer of a summoned-beast card in the hand: a clamped suitability icon,
 * the penalty mark, and a white remaining-use number. The card is registered as the 所有召喚獣 hand
 * kind, and everything drawn comes from the WidCard passed to the constructor. UpdateImage is
 * virtual so a derived card can draw differently, and it paints over the current decoration bitmap
 * without clearing it.
 */
using CWIDatas;
using System.Drawing;

namespace EVNEVIO.Card {
    internal class BeastHandCard : HandCard {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="beast">初期化を行う召喚獣</param>
        public BeastHandCard(WidCard beast)
            : base(手札種類.所有召喚獣, beast) {
        }

        /// <summary>
        /// アイコンと、ペナルティと、使用回数の装飾を更新
        /// </summary>
        public virtual void UpdateImage(int green) {
            // Everything is drawn into cardDecoImage, which HandCard owns; the Graphics object is
            // disposed at the end of the block.
            using (Graphics g = Graphics.FromImage(cardDecoImage)) {
                // Negative green skips the icon; larger values are clamped below colorLevelGreen
                // so the bitmap index stays valid.
                if (green >= 0) {
                    if (green >= HandCard.colorLevelGreen) {
                        green = HandCard.colorLevelGreen - 1;
                    }
                    g.DrawImage(HandCard.IconGreen_Bmp[green], 
                        HandCard.IconGreenX, 
                        HandCard.IconGreenY);
                }

                // The penalty mark is drawn after the icon, so it overlays it.
                if (Util2.IsPenaltyCard(widData)) {
                    g.DrawImage(Deco_Penalty, 0, 0);
                }

                Brush brsh = null;
                // Unlike the bag and battle cards, there is no yellow recycle case; a HutaiBeast
                // beast never shows a number, and otherwise a count of zero shows nothing.
                if (!widData.HutaiBeast && widData.ItemRemainUseCount > 0) {
                    brsh = PartyMaker.WhiteBrush;

                    Font fnt = new Font("ＭＳ Ｐ明朝", 12, FontStyle.Bold);
                    StringFormat fmtStr = new StringFormat();
                    fmtStr.Alignment = StringAlignment.Center;
                    uint useCount = widData.ItemRemainUseCount;
                    string str = useCount.ToString();
                    int offsetX = 2;
                    int offsetY = 90;
                    int width = 27;
                    int heigth = fnt.Height;
                    // Eight black passes at one-pixel offsets around (2, 90), centred in a
                    // 27-pixel box, then the white pass on top, give the number a black outline.
                    Rectangle posiRC = new Rectangle(offsetX-1, offsetY-1, width, heigth);
                    g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                    posiRC = new Rectangle(offsetX-1, offsetY, width, heigth);
                    g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                    posiRC = new Rectangle(offsetX-1, offsetY+1, width, heigth);
                    g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                    posiRC = new Rectangle(offsetX, offsetY-1, width, heigth);
                    g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                    posiRC = new Rectangle(offsetX, offsetY+1, width, heigth);
                    g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                    posiRC = new Rectangle(offsetX+1, offsetY-1, width, heigth);
                    g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                    posiRC = new Rectangle(offsetX+1, offsetY, width, heigth);
                    g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                    posiRC = new Rectangle(offsetX+1, offsetY+1, width, heigth);
                    g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                    posiRC = new Rectangle(offsetX, offsetY, width, heigth);
                    g.DrawString(str, fnt, brsh, posiRC, fmtStr);
                }
            }
        }
    }
}
