/*
 * A fixed-size card control that paints either a character card or a hand card. Each setter
 * renders into an off-screen bitmap, and the picture box's Paint handler draws that bitmap. SetCd
 * draws an outline and a centred crop of the character's portrait, then fills the name, level,
 * sex, age and type labels by matching the character's coupon names against known constants. SetHc
 * hides the text labels, layers the card face and its decoration image, and shrinks the control to
 * the hand-card size. Either setter may be called again; each builds a new ViewBitmap and
 * invalidates the picture box so it repaints.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CWIDatas;
using EVNEVIO;

namespace EVNEVIO
{
    public partial class DispCard : UserControl
    {
        //HandCard hcを表示するときの大きさ
        Size HC_SIZE = new Size(80, 110);
        /// <summary>
        /// Size of the bitmap SetHc draws into; it matches HC_SIZE, which the control and picture
        /// box are resized to.
        /// </summary>
        private const int HAND_CARD_WIDTH = 80;
        private const int HAND_CARD_HEIGHT = 110;

        /// <summary>
        /// Off-screen image shared by both setters and the Paint handler. It stays null until a
        /// setter runs, so Paint draws nothing before then.
        /// </summary>
        private Image ViewBitmap = null;

        /// <summary>
        /// Only the setter for that kind assigns its field; the other field keeps whatever it held
        /// before.
        /// </summary>
        public CharacterData cd;
        public EVNEVIO.Card.HandCard hc;
        
        public DispCard()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        public DispCard(CharacterData cd)
        {
            InitializeComponent();
            SetCd(cd);
        }

        public void SetCd(CharacterData cd)
        {
            this.cd = cd;
            //
            //Bitmapを設定してあるなら、Dispose
            //
            if (pictureBox1.Image != null)
            {
                //ハンドルを開放
                pictureBox1.Image.Dispose();
            }
            //
            //Bitmapを読み込み直す
            //
            pictureBox1.Image = null;
            // Sized from the picture box at call time. After SetHc has shrunk the box to 80x110, a
            // later SetCd draws at that smaller size.
            ViewBitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);

            // The using block disposes the Graphics once drawing ends; ViewBitmap itself lives on
            // for Paint.
            using (Graphics g = Graphics.FromImage(ViewBitmap))
            {
                //背景
                g.DrawRectangle(new Pen(Color.Orange), new Rectangle(0, 0, pictureBox1.Width - 1, pictureBox1.Height - 1));

                //画像部分
                if (cd.Image.bitmap != null)
                {
                    // The source rectangle is a Bitmap_Width by Bitmap_Height window centred on
                    // the portrait. With a 100-pixel-wide portrait and a 60-pixel window, the crop
                    // starts at x = 50 - 30 = 20. It is placed at (5, 2) inside the card.
                    g.DrawImage(cd.Image.bitmap,
                        new Rectangle(5, 2, CWData.Bitmap_Width, CWData.Bitmap_Height),
                        new Rectangle(((cd.Image.bitmap.Width) / 2 - (CWData.Bitmap_Width / 2)),
                            ((cd.Image.bitmap.Height) / 2 - (CWData.Bitmap_Height / 2)),
                            CWData.Bitmap_Width, CWData.Bitmap_Height),
                            GraphicsUnit.Pixel);
                }
            }
            // Forces a repaint so Paint picks up the newly built ViewBitmap.
            pictureBox1.Invalidate();
            //名前
            lblName.Text = cd.CardName;
            //
            //サマリ表示用各種対象切り出し
            //
            lblLevel.Text = cd.Level.ToString();
            // These start empty, so a character with no matching coupon ends up with blank age,
            // type and sex labels.
            string Sex = "";
            string Age = "";
            string Type = "";

            //センシティブな項目を避けて詰める
            List<string> list = new List<string>();
            foreach (CouponData cp in cd.Coupons)
            {
                string cpName = cp.Name;
                // Only names containing a full-width ＿ or ＠ are compared with the fixed coupon
                // constants. If several coupons match one category, the last one in coupon order
                // wins.
                if (!(Regex.IsMatch(cpName, "(＿|＠)"))) //＠　＿　付き
                {
                    //センシティブじゃない
                    list.Add(cpName);
                }
                else
                {
                    if (cpName.Equals(CWData.STR_MALE)) { Sex = "♂"; }
                    if (cpName.Equals(CWData.STR_FEMALE)) { Sex = "♀"; }
                    if (cpName.Equals(CWData.STR_CHILD)) { Age = "子供"; }
                    if (cpName.Equals(CWData.STR_YOUNG)) { Age = "若者"; }
                    if (cpName.Equals(CWData.STR_ADULT)) { Age = "大人"; }
                    if (cpName.Equals(CWData.STR_OLD)) { Age = "老人"; }
                    if (cpName.Equals(CWData.TYPE_NORMAL)) { Type = CWData.DISP_NORMAL; }
                    if (cpName.Equals(CWData.TYPE_ALLMIGHTY)) { Type = CWData.DISP_ALLMIGHTY; }
                    if (cpName.Equals(CWData.TYPE_RESOURCEFUL)) { Type = CWData.DISP_RESOURCEFUL; }
                    if (cpName.Equals(CWData.TYPE_BRAVE)) { Type = CWData.DISP_BRAVE; }
                    if (cpName.Equals(CWData.TYPE_DARING)) { Type = CWData.DISP_DARING; }
                    if (cpName.Equals(CWData.TYPE_TACTIC)) { Type = CWData.DISP_TACTIC; }
                    if (cpName.Equals(CWData.TYPE_BRILLIANT)) { Type = CWData.DISP_BRILLIANT; }
                    if (cpName.Equals(CWData.TYPE_MATCHLESS)) { Type = CWData.DISP_MATCHLESS; }
                    if (cpName.Equals(CWData.TYPE_GENIUS)) { Type = CWData.DISP_GENIUS; }
                    if (cpName.Equals(CWData.TYPE_ORDINARY)) { Type = CWData.DISP_ORDINARY; }
                    if (cpName.Equals(CWData.TYPE_HERO)) { Type = CWData.DISP_HERO; }
                    if (cpName.Equals(CWData.TYPE_GOD)) { Type = CWData.DISP_GOD; }
                    if (cpName.Equals(CWData.STR_EP))
                    {
                        //ｲﾝﾃﾞｨｰｽﾞ本体の表示はこんな感じ
                        //ﾌﾟﾚｲﾔｰｶｰﾄﾞ以外はｲﾝﾃﾞｨｰｽﾞが0なのでいちいち出さなくていいっぽ
                        cp.Point.ToString();
                    }
                }
            }
            // The designer leaves lblAge and lblSex hidden, so their text is set even though only
            // name, level and type show by default.
            lblAge.Text = Age;
            lblType.Text = Type;
            lblSex.Text = Sex;
        }

        public DispCard(EVNEVIO.Card.HandCard hc)
        {
            InitializeComponent();
            this.SetHc(hc);
        }

        public void SetHc(EVNEVIO.Card.HandCard hc)
        {
            // Only the hc field changes here; cd and the label texts from any earlier SetCd stay
            // as they were.
            this.hc = hc;
            //
            //Infoは無用の長物なので消しておきます。
            //
            lblName.Visible = false;
            // SetCd never makes the labels visible again, so after SetHc the control stays
            // label-free even if SetCd runs later.
            lblType.Visible = false;
            lblAge.Visible = false;
            lblSex.Visible = false;
            //
            //Bitmapを設定してあるなら、Dispose
            //
            if (pictureBox1.Image != null)
            {
                //ハンドルを開放
                pictureBox1.Image.Dispose();
            }
            //
            //Bitmapを読み込み直す
            //
            pictureBox1.Image = null;
            // Uses the fixed hand-card size rather than the picture box size, because the box is
            // resized to HC_SIZE only after drawing.
            ViewBitmap = new Bitmap(HAND_CARD_WIDTH, HAND_CARD_HEIGHT);

            using (Graphics g = Graphics.FromImage(ViewBitmap))
            {
                //画像部分
                if (hc.CardImage != null)
                {
                    // Both images are drawn at their own size from the top-left. The decoration is
                    // drawn second, so it sits on top of the card face.
                    g.DrawImage(hc.CardImage, 0, 0);
                }
                //ナンバリングなど
                if (hc.CardDecoImage != null)
                {
                    g.DrawImage(hc.CardDecoImage, 0, 0);
                }
            }
            //
            //大きさの設定
            //
            this.Size = HC_SIZE;
            // The control and the picture box shrink together from the designer's 84x124 to
            // 80x110.
            pictureBox1.Size = HC_SIZE;

            pictureBox1.Invalidate();
        }

        void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // Draws at pictureBox1.Location, which the designer sets to (0, 0), so the bitmap
            // lands at the box's own origin.
            if (ViewBitmap != null)
            {
                //添付された画像ハンドラを利用するので良い子のみんなは検査してね
                e.Graphics.DrawImage(ViewBitmap, pictureBox1.Location);
            }
        }
    }
}
