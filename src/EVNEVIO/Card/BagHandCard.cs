/*
 * Draws the usage-count and penalty decorations for a card held in the bag onto the decoration
 * image inherited from HandCard. The constructor pairs the WidCard with a RenamedCardData, whose
 * UseCount supplies the number when the card is not a recycle card. UpdateImage draws into the
 * existing decoration bitmap without clearing it first.
 */
using CWIDatas;
using System.Drawing;

namespace EVNEVIO.Card {
    public class BagHandCard : HandCard	{
        /// <summary>
        /// Kept alongside widData; only its UseCount is read here, as the fallback count in
        /// UpdateImage.
        /// </summary>
        public RenamedCardData bagCardData;

        public BagHandCard(WidCard wid, RenamedCardData renamedCard) :
            base(手札種類.荷物袋, wid) {
            bagCardData = renamedCard;
        }

        /// <summary>
        /// ペナルティと使用回数の装飾を更新
        /// </summary>
        public void UpdateImage() {
            using (Graphics g = Graphics.FromImage(cardDecoImage)) {
                if (Util2.IsPenaltyCard(widData)) {
                    g.DrawImage(Deco_Penalty, 0, 0);
                }

                uint useCount = 0;

                // Only items and summoned beasts get a number; any other WidID gets the penalty
                // mark at most.
                if (widData.WidID == WidIDtype.アイテム || widData.WidID == WidIDtype.召喚獣) {
                    Brush brsh = null;
                    string str = null;
                    // Recycle cards show the remaining uses from widData in yellow, but a summoned
                    // beast counts as recycle here only when HutaiBeast is set; otherwise a
                    // positive bag UseCount is shown in white, and a count of zero shows nothing.
                    if (Util2.IsRecycleCard(widData) && (widData.WidID != WidIDtype.召喚獣 || widData.HutaiBeast)) {
                        brsh = new SolidBrush(Color.Yellow);
                        useCount = widData.ItemRemainUseCount;
                        str = useCount.ToString();
                    } else if (bagCardData.UseCount > 0) {
                        brsh = PartyMaker.WhiteBrush;
                        useCount = bagCardData.UseCount;
                        str = useCount.ToString();
                    }

                    if (brsh != null) {
                        Font fnt = new Font("ＭＳ Ｐ明朝", 12, FontStyle.Bold);
                        StringFormat fmtStr = new StringFormat();
                        int offsetX = 4;
                        int offsetY = 90;
                        int width = 27;
                        int heigth = fnt.Height;
                        fmtStr.Alignment = StringAlignment.Near;
                        // Three-digit counts get a wider box shifted 2 pixels left so the longer
                        // text fits, e.g. 100 uses a 35-pixel box from x=2 instead of 27 pixels
                        // from x=4.
                        if (useCount >= 100) {
                            offsetX = 2;
                            width = 35;
                        }
                        // Drawing the text in black at the eight one-pixel neighbours of (offsetX,
                        // offsetY) and then in the fill colour at the centre gives the number a
                        // black outline; the fill pass must come last.
                        Rectangle posiRC = new Rectangle(offsetX-1, offsetY-1, width, heigth);
                        g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                        posiRC = new Rectangle(offsetX - 1, offsetY, width, heigth);
                        g.DrawString(str, fnt, PartyMaker.BlackBrush, posiRC, fmtStr);
                        posiRC = new Rectangle(offsetX - 1, offsetY+1, width, heigth);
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
}
