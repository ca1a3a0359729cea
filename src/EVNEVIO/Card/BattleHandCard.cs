/*
 * Builds the decoration layer for a card in the battle hand: a suitability icon, hold and penalty
 * marks, and for items a remaining-use number. The constructor registers the card as the 所持スキル
 * hand kind and leaves battleTarget null until a caller assigns a character. UpdateImage draws in
 * a fixed order, so the number ends up on top of the icon and marks, and it paints onto the
 * existing decoration bitmap without clearing it.
 */
using CWIDatas;
using System.Drawing;

namespace EVNEVIO.Card {
    /// <summary>
    /// 戦闘用の手札カードを管理するクラス
    /// </summary>
    public class BattleHandCard : HandCard
    {
        /// <summary>戦闘対象となるキャラクター</summary>
        public CharacterCard battleTarget;    

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="refCard">初期化する時に参照する WidCard</param>
        public BattleHandCard(WidCard refCard)
            : base(手札種類.所持スキル, refCard) {

            // 戦闘対象は未設定とする
            battleTarget = null;
        }

        /// <summary>
        /// アイコンと、ホールドと、ペナルティと、使用回数の装飾を更新
        /// </summary>
        public void UpdateImage(int green) {
            // green is the suitability level: negative draws no icon, and values from
            // colorLevelGreen up are clamped so the index stays inside IconGreen_Bmp.
            using (Graphics g = Graphics.FromImage(cardDecoImage)) {
                if (green >= 0) {
                    if (green >= HandCard.colorLevelGreen) {
                        green = HandCard.colorLevelGreen - 1;
                    }
                    g.DrawImage(HandCard.IconGreen_Bmp[green],
                        HandCard.IconGreenX,
                        HandCard.IconGreenY);
                }
                // Hold and penalty marks are full-card overlays drawn at (0, 0), after the icon,
                // so they cover it where they overlap.
                if (widData.HoldCard) {
                    g.DrawImage(Deco_Hold, 0, 0);
                }
                if (Util2.IsPenaltyCard(widData)) {
                    g.DrawImage(Deco_Penalty, 0, 0);
                }

                // Only items show a count; unlike the bag card, the number always comes from
                // widData.ItemRemainUseCount, yellow for recycle cards and white when positive, so
                // a non-recycle item with no uses left shows nothing.
                if (widData.WidID == WidIDtype.アイテム) {
                    Brush brsh = null;
                    if (Util2.IsRecycleCard(widData)) {
                        brsh = new SolidBrush(Color.Yellow);
                    } else if (widData.ItemRemainUseCount > 0) {
                        brsh = PartyMaker.WhiteBrush;
                    }

                    if (brsh != null) {
                        Font fnt = new Font("ＭＳ Ｐ明朝", 12, FontStyle.Bold);
                        StringFormat fmtStr = new StringFormat();
                        // Centred in a fixed 27-pixel box starting at x=2, with no widening for
                        // three-digit counts.
                        fmtStr.Alignment = StringAlignment.Center;
                        uint useCount = widData.ItemRemainUseCount;
                        string str = useCount.ToString();
                        int offsetX = 2;
                        int offsetY = 90;
                        int width = 27;
                        int heigth = fnt.Height;
                        // Eight black passes at one-pixel offsets around (2, 90), then one pass in
                        // the fill colour at the centre, outline the number; the fill pass has to
                        // come last.
                        Rectangle posiRC = new Rectangle(offsetX - 1, offsetY - 1, width, heigth);
                        g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                        posiRC = new Rectangle(offsetX - 1, offsetY, width, heigth);
                        g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                        posiRC = new Rectangle(offsetX - 1, offsetY + 1, width, heigth);
                        g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                        posiRC = new Rectangle(offsetX, offsetY - 1, width, heigth);
                        g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                        posiRC = new Rectangle(offsetX, offsetY + 1, width, heigth);
                        g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                        posiRC = new Rectangle(offsetX + 1, offsetY - 1, width, heigth);
                        g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                        posiRC = new Rectangle(offsetX + 1, offsetY, width, heigth);
                        g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                        posiRC = new Rectangle(offsetX + 1, offsetY + 1, width, heigth);
                        g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                        posiRC = new Rectangle(offsetX, offsetY, width, heigth);
                        g.DrawString(str, fnt, brsh, posiRC, fmtStr);
                    }
                }
            }
        }
    }
}
