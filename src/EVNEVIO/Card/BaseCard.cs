/*
 * Holds the fixed card sizes, layout rectangles, font, brush and selection-pointer bitmap that all
 * cards share, plus each card's position, visible region and display flags. The static constructor
 * fills every static field once, before any card is built, and the instance constructor starts
 * each card visible, not focused, not reversed, not under the cursor and not enlarged. The
 * properties only store and return these fields, so changing a flag redraws nothing by itself;
 * virtual members let derived cards change reversal, enlarged placement and repositioning.
 */
using System.Drawing;

namespace EVNEVIO.Card {
    /// <summary>
    /// カードを構成する基本クラス
    /// </summary>
    public class BaseCard
	{
        public static readonly int NormalCardWidth;
        public static readonly int NormalCardHeight;
        public static readonly Rectangle NormalCardRect;
        public static readonly Rectangle NormalCardInsideRect;
        /// <summary>
        /// Both inside rectangles inset the card by one pixel on every side, e.g. 80×110 becomes
        /// (1, 1, 78, 108) for normal cards and 95×130 becomes (1, 1, 93, 128) for character cards.
        /// </summary>
        public static readonly Rectangle CharacterCardInsideRect;

        public static readonly int CharacterCardWidth;
        public static readonly int CharacterCardHeight;

        /// <summary>
        /// The picture area is 74×94 on both card kinds; on a normal card it sits 3 pixels from the
        /// left and 13 from the top, on a character card at (11, 19).
        /// </summary>
        public static readonly Rectangle CardGraphicRect;
        public static readonly Rectangle CardGraphicCharacterRect;
        public static readonly Rectangle CardStringRect;

        public static readonly Font CardStringFont;
        public static readonly Brush CardStringBrush;

        public static readonly Bitmap CardSelectCursol;
        /// <summary>選択したカードのオフセットX</summary>
        public int cursolOffsetX;
        /// <summary>選択したカードのオフセットY</summary>
        public int cursolOffsetY;  

        protected カード種 cardtype;

        protected Bitmap cardImage;
        protected Rectangle posi;
        protected Region region;

        protected bool cardVisible;

        protected bool cardFocus;

        protected bool cardReverse;

        protected bool cardCursoled;

        protected bool cardBig;
        static BaseCard() {
            NormalCardWidth = 80;
            NormalCardHeight = 110;
            CharacterCardWidth = 95;
            CharacterCardHeight = 130;

            NormalCardRect = new Rectangle(0, 0, NormalCardWidth, NormalCardHeight);
            NormalCardInsideRect = new Rectangle(1, 1, NormalCardWidth-2, NormalCardHeight-2);
            CharacterCardInsideRect = new Rectangle(1, 1, CharacterCardWidth - 2, CharacterCardHeight - 2);

            CardGraphicRect = new Rectangle(3, 13, 74, 94);
            CardGraphicCharacterRect = new Rectangle(11, 19, 74, 94);
            CardStringRect = new Rectangle(3, 5, 72, 12);

            CardStringFont = PartyMaker.CWDefaultFont;
            CardStringBrush = PartyMaker.BlackBrush;
            // The pixel at (0, 0) decides the transparent colour, so every pixel of that colour in
            // the pointer bitmap becomes transparent.
            CardSelectCursol = CWIEngine.Properties.Resources.SelectFinger;
            CardSelectCursol.MakeTransparent(CardSelectCursol.GetPixel(0,0));
        }

        /// <summary>
        /// Applies the same one-pixel inset as the inside rectangles to any rectangle: (10, 20, 80,
        /// 110) gives (11, 21, 78, 108); a width or height below 2 gives a negative size.
        /// </summary>
        public static Rectangle GetInsideRect(Rectangle rect) {
            return new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);
        }

        public BaseCard() {
            cardVisible = true;
            cardFocus = false;
            cardReverse = false;
            cardCursoled = false;
            cardBig = false;
        }
        /// <summary>
        /// カードの種類を取得
        /// </summary>
        public カード種 CardType {
            get { return cardtype; }
        }

        /// <summary>
        /// イメージを取得
        /// </summary>
        public Bitmap CardImage {
            // Returns the card's own bitmap rather than a copy, so drawing on it changes the card.
            get { return cardImage; }
        }

        /// <summary>
        /// 位置情報を取得、設定
        /// </summary>
        public Rectangle DefaultPosition {
            get { return posi; ; }
            set { posi = value; }
        }

        /// <summary>
        /// カードが見えている部分を取得、設定
        /// </summary>
        public Region RegionVisible {
            get { return region; }
            set { region = value; }
        }
        
        /// <summary>
        /// カードを表示しているかを取得、設定
        /// </summary>
        public bool Visible {
            get { return cardVisible; }
            set { cardVisible = value; }
        }

        /// <summary>
        /// カードが選択されたかを取得、設定
        /// </summary>
        public bool Focus {
            get { return cardFocus; }
            set { cardFocus = value; }
        }

        /// <summary>
        /// カードが裏返しであるかを取得、設定
        /// </summary>
        public virtual bool Reverse {
            get { return cardReverse; }
            set { cardReverse = value; }
        }

        /// <summary>
        /// カードにカーソルが当たっているかを取得、設定
        /// </summary>
        public bool Cursoled {
            get { return cardCursoled; }
            set { cardCursoled = value; }
        }

        /// <summary>
        /// カードが大きく表示されているかを取得、設定
        /// </summary>
        public bool BigCard {
            get { return cardBig; }
            set { cardBig = value; }
        }

        /// <summary>
        /// 拡大時のカードの場所を求める
        /// </summary>
        /// <returns></returns>
        public virtual Rectangle getBigsizeRect() {
            // Without an override, the enlarged card occupies its normal position.
            return posi;
        }

        public virtual void ResetPosition(int newX, int newY) {
        }
    }

}
