/*
 * Shows the details of one character in a paged dialog. A header shows the character's picture,
 * level, EP, card name, age and sex, with sex, age and EP read from the character's coupons. Below
 * it, six toggle buttons choose a scrollable list: description, history, edit, skills, items or
 * summons. The paging methods move a wrapping index over the character list and then re-click the
 * current toggle, whose handler records the category and calls ShowPage to rebuild both panels.
 * Clicking a card row or the empty panel builds hand cards for that category and opens
 * CardInfoDialog on them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EVNEVIO.Card;
using CWIDatas;
using CWIEngine.Properties;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Linq;

namespace EVNEVIO.Dialog
{
    /// <summary>
    /// Window that pages through a list of CharacterData; index and count decide which entry
    /// ShowPage renders.
    /// </summary>
    public class PcDetailDlg : SelectableForm
    {
        /// <summary>
        /// Read-only view of the page index, so a caller can read which character is showing.
        /// </summary>
        public int SelectedIndex
        {
            get { return this.index; }
        }

        /// <summary>
        /// Characters being paged; index selects the one ShowPage draws. The single-character
        /// constructor wraps its argument in a one-item list so both constructors share the same
        /// paging code.
        /// </summary>
        private List<CharacterData> datas = null;
        /// <summary>
        /// Card name and toggle name of the last rendered page; radioButton_Click compares both to
        /// skip a redraw when neither has changed.
        /// </summary>
        private string oldCardName = string.Empty;
        private string oldButton = string.Empty;
        /// <summary>
        /// Character drawn by the most recent ShowPage call.
        /// </summary>
        private CharacterData data = null;
        /// <summary>
        /// Category of the active toggle; ShowPage and GetHandsCards both switch on it, and
        /// selectButtonClick uses it to re-click the matching button after paging.
        /// </summary>
        private CharacterDataType pushedButton;
        private Brush SolidWhite = new SolidBrush(Color.White);
        private PartyMaker _pm;
        /// <summary>
        /// Labels of the current list in row order, so a row number computed from the cursor
        /// position indexes straight into it.
        /// </summary>
        private List<Label> list = new List<Label>();
        private InnData inn = null;
        /// <summary>
        /// Row under the mouse, set by label_MouseEnter and passed to CardInfoDialog as the
        /// starting card; reset to 0 on mouse leave and on each redraw.
        /// </summary>
        private int listIndex = 0;
        /// <summary>
        /// Hand cards rebuilt on every card click from the character shown at that moment, which is
        /// also stored in cd.
        /// </summary>
        private List<HandCard> hands = new List<HandCard>();
        private CharacterData cd = null;

        private IContainer components = null;
        protected Panel PushPanel;
        private RadioButton radioButton1;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton6;
        private RadioButton radioButton5;
        private Panel DetailPanel;
        public Label LblTitle;
        private Panel DetailSize;

        /// <summary>
        /// Shows a single character: count is fixed at 1, so previous and next always land back on
        /// index 0 and first and last return at once.
        /// </summary>
        public PcDetailDlg(PartyMaker pm, CharacterData data)
        {
            InitializeComponent();
            _pm = pm;

            // Wheel events arriving at the form are forwarded to DetailPanel's scroll position
            // through ScrollPnl.
            this.MouseWheel += new MouseEventHandler(Pnl_MouseWheel);

            this.BtnCancel.Text = "閉じる";
            this.tablist.Add(this.BtnCancel);

            this.SetUpPosition();
            this.count = 1;
            this.index = 0;
            this.datas = new List<CharacterData>();
            this.datas.Add(data);
            this.SetUpData();
        }

        /// <summary>
        /// Pages through the caller's list starting at index. The list is kept by reference, and
        /// index must lie in 0..datas.Count-1 because ShowPage indexes it directly.
        /// </summary>
        public PcDetailDlg(
            PartyMaker pm, 
            InnData inn, 
            List<CharacterData> datas, 
            int index
        ) {
            InitializeComponent();
            _pm = pm;

            this.MouseWheel += new MouseEventHandler(Pnl_MouseWheel);

            this.BtnCancel.Text = "閉じる";
            this.tablist.Add(this.BtnCancel);

            this.SetUpPosition();
            this.datas = datas;
            this.count = datas.Count;
            this.index = index;
            this.SetUpData();
            this.inn = inn;
        }

        /// <summary>
        /// Order matters here: the title and detail area are placed from ViewPanel's height before
        /// ViewPanel is cut to 98 pixels, and PushPanel takes SystemPanel's old Top before
        /// SystemPanel is pushed down.
        /// </summary>
        protected override void SetUpPosition()
        {
            base.SetUpPosition();

            // 詳細パネル
            this.Height = this.Height + this.PushPanel.Height + 1;
            // The title sits 99 pixels below ViewPanel's top. DetailSize starts 120 pixels below
            // it and takes ViewPanel's current height minus 121.
            this.LblTitle.Top = this.ViewPanel.Top + 99;
            this.LblTitle.Left = this.ViewPanel.Left + 1;
            this.LblTitle.Width = this.ViewPanel.Width - 2;
            this.DetailSize.Top = this.ViewPanel.Top + 120;
            this.DetailSize.Left = this.ViewPanel.Left + 1;
            this.DetailSize.Width = this.ViewPanel.Width - 2;
            this.DetailSize.Height = this.ViewPanel.Height - 121;

            // The header area is shrunk only after the title and detail offsets have been computed
            // from its previous height; moving this step earlier would change DetailSize's height.
            this.ViewPanel.Height = 98;

            // DetailPanel is docked to fill DetailSize; its origin and width are matched here.
            this.DetailPanel.Top = 0;
            this.DetailPanel.Left = 0;
            this.DetailPanel.Width = this.DetailSize.Width;

            // セレクトパネル
            this.PushPanel.Top = this.SystemPanel.Top;
            this.PushPanel.Width = this.SystemPanel.Width;
            this.PushPanel.Visible = true;

            // SystemPanel moves down by the toggle row's height plus a 1-pixel gap, matching the
            // height added to the form, so the toggle row takes SystemPanel's former slot.
            this.SystemPanel.Top = this.SystemPanel.Top + this.PushPanel.Height + 1;

            this.Invalidate();
        }

        /// <summary>
        /// Adds nothing to the base setup; the page contents are built in ShowPage.
        /// </summary>
        protected override void SetUpData()
        {
            base.SetUpData();
        }

        /// <summary>
        /// Steps back with wrap-around: with count 3, index 0 goes to 2 and index 2 goes to 1. When
        /// count is 0 it returns before touching index.
        /// </summary>
        protected override void doPrevPage()
        {
            if (this.count == 0) return;

            if (this.index == 0)
                this.index = this.count - 1;
            else
                this.index = this.index - 1;

            // Paging only moves index. Re-clicking the active toggle is what redraws the page:
            // radioButton_Click sees a new card name and calls ShowPage. If pushedButton matches
            // none of the six categories, nothing is redrawn.
            this.selectButtonClick();
        }

        /// <summary>
        /// Steps forward with wrap-around: with count 3, index 2 goes to 0.
        /// </summary>
        protected override void doNextPage()
        {
            if (this.count == 0) return;

            this.index = this.index + 1;

            if (this.index == this.count)
                this.index = 0;

            this.selectButtonClick();
        }

        /// <summary>
        /// ■ 1ページ目にジャンプ
        /// </summary>
        protected override void doFirstPage()
        {
            // Acts as a toggle: on the first page it jumps to the last one instead, so with count
            // 4 repeated presses alternate between 0 and 3. A single-page list returns early.
            if (this.count <= 1) return;

            if (this.index == 0)
                this.index = this.count - 1;
            else
                this.index = 0;

            this.selectButtonClick();
        }

        /// <summary>
        /// ■ 最終ページにジャンプ
        /// </summary>
        protected override void doLastPage()
        {
            // Mirror of doFirstPage: already on the last page it jumps to 0, otherwise to count-1.
            if (this.count <= 1) return;

            if (this.index == this.count - 1)
                this.index = 0;
            else
                this.index = this.count - 1;

            this.selectButtonClick();
        }

        /// <summary>
        /// PerformClick raises Click on the button for the current category, so radioButton_Click
        /// runs its normal path, including the page sound and the skip check.
        /// </summary>
        private void selectButtonClick()
        {
            switch (this.pushedButton)
            {
                default:
                    return;
                case CharacterDataType.Expression:
                    this.radioButton1.PerformClick();
                    return;
                case CharacterDataType.Coupon:
                    this.radioButton2.PerformClick();
                    return;
                case CharacterDataType.Edit:
                    this.radioButton3.PerformClick();
                    return;
                case CharacterDataType.Skill:
                    this.radioButton4.PerformClick();
                    return;
                case CharacterDataType.Item:
                    this.radioButton5.PerformClick();
                    return;
                case CharacterDataType.Beast:
                    this.radioButton6.PerformClick();
                    return;
            }
        }

        protected override void ShowPage()
        {
            // A new header bitmap the size of ViewPanel is created on every call, and the portrait
            // and header text are drawn into it.
            this.ViewBitmap = new Bitmap(this.ViewPanel.Width, this.ViewPanel.Height);
            using (Graphics grp = Graphics.FromImage(this.ViewBitmap))
            {
                this.data = this.datas[this.index];

                // Header defaults: sex and age stay blank and EP shows "0" when the matching
                // coupons are absent.
                string stSexualInny = string.Empty;
                string stAge = string.Empty;
                string ep = "0";

                List<CouponData> coup = new List<CouponData>();

                // Coupons whose names contain "＿" or "＠" are not listed; they are only checked
                // against the fixed sex, age and EP names. All other coupons go to the history
                // list.
                foreach (CouponData cp in this.data.Coupons)
                {
                    string CoupName = cp.Name;

                    if (!Regex.IsMatch(CoupName, "(＿|＠)"))
                    {
                        coup.Add(cp);
                        continue;
                    }

                    // Each comparison runs on its own, so if several sex or age coupons exist, the
                    // last one in Coupons wins.
                    if (CoupName.Equals(CWData.STR_MALE))
                        stSexualInny = "♂";

                    if (CoupName.Equals(CWData.STR_FEMALE))
                        stSexualInny = "♀";

                    if (CoupName.Equals(CWData.STR_CHILD))
                        stAge = "子供";

                    if (CoupName.Equals(CWData.STR_YOUNG))
                        stAge = "若者";

                    if (CoupName.Equals(CWData.STR_ADULT))
                        stAge = "大人";

                    if (CoupName.Equals(CWData.STR_OLD))
                        stAge = "老人";

                    if (CoupName.Equals(CWData.STR_EP))
                    {
                        // The EP value comes from the EP coupon's Point.
                        int point = cp.Point;
                        ep = point.ToString();
                    }
                }

                // History rows are shown in the reverse of the order stored in Coupons.
                coup.Reverse();

                // The portrait is centered horizontally, 4 pixels from the top, in a
                // Bitmap_Width×Bitmap_Height box. Without paramOption the top-left region of the
                // source is copied. With paramOption the copied region is centered horizontally
                // and aligned to the source's bottom edge: a source two widths wide and three
                // heights tall gives a source X of Bitmap_Width/2 and a Y of 2·Bitmap_Height.
                if (!this.data.Image.empty)
                {
                    if (!this._pm.paramOption)
                        grp.DrawImage(this.data.Image.bitmap,
                            new Rectangle(this.ViewPanel.ClientSize.Width / 2 - CWData.Bitmap_Width / 2,
                                4, CWData.Bitmap_Width, CWData.Bitmap_Height),
                            new Rectangle(0, 0, CWData.Bitmap_Width, CWData.Bitmap_Height),
                            GraphicsUnit.Pixel);
                    else
                    {
                        grp.DrawImage(this.data.Image.bitmap,
                            new Rectangle(this.ViewPanel.ClientSize.Width / 2 - CWData.Bitmap_Width / 2, 4,
                                CWData.Bitmap_Width, CWData.Bitmap_Height),
                            new Rectangle(this.data.Image.bitmap.Width / 2 - CWData.Bitmap_Width / 2,
                                this.data.Image.bitmap.Height - CWData.Bitmap_Height, CWData.Bitmap_Width, CWData.Bitmap_Height),
                            GraphicsUnit.Pixel);
                    }
                }

                // The logo bytes are read fully into a MemoryStream, so the image decodes from
                // memory rather than from the file on disk. The top-left pixel's color then
                // becomes transparent before the image is used as DetailPanel's background.
                Image objImage = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(FilePath.GetLogoFile())));
                Bitmap bmp = objImage as Bitmap;
                bmp.MakeTransparent(bmp.GetPixel(0, 0));
                this.DetailPanel.BackgroundImage = objImage;
                // Old list controls are removed and disposed before the switch below adds the new
                // ones.
                this.ClearDetailControls();

                // The header background uses the same top-left color keying and is drawn at
                // (30,20) onto a new bitmap the size of ViewPanel.
                Bitmap bmp3 = Resources.Bitmap_198;
                bmp3.MakeTransparent(bmp3.GetPixel(0, 0));
                this.ViewPanel.BackgroundImage = new Bitmap(this.ViewPanel.Width, this.ViewPanel.Height);
                Graphics.FromImage(this.ViewPanel.BackgroundImage).DrawImage(bmp3, 30, 20);

                using (Font font = new Font("ＭＳ 明朝", 9, FontStyle.Bold))
                {
                    Rectangle r = new Rectangle();
                    StringFormat f = new StringFormat();

                    // Level shows as "Level：N" at the cap and "Level：N/max" below it, so level 3
                    // with a cap of 10 gives "Level：3/10".
                    uint max_level = Util1.GetMaxLevel(this.data);

                    if (this.data.Level == max_level)
                        grp.DrawString("Level：" + this.data.Level.ToString(), font, SolidBlack, 4, 4);
                    else
                        grp.DrawString("Level：" + this.data.Level.ToString() + "/" + max_level.ToString(), font, SolidBlack, 4, 4);

                    grp.DrawString("EP：" + ep, font, SolidBlack, 4, 85);

                    // Right-aligned text box: X = panel width − 100 with a width of 96 leaves a
                    // 4-pixel right margin, matching the 4-pixel left margin of the level and EP
                    // text.
                    f.Alignment = StringAlignment.Far;
                    r.X = this.ViewPanel.ClientSize.Width - 100;
                    r.Y = 4;
                    r.Width = 96;
                    r.Height = 15;
                    grp.DrawString(this.data.CardName, font, SolidBlack, r, f);
                    r.Y = 85;
                    grp.DrawString(stAge + " " + stSexualInny, font, SolidBlack, r, f);

                    // Per-page list state is reset here: scroll to the top, a new label list and
                    // hover row 0, so row numbers from label_MouseEnter refer to this page's
                    // labels.
                    int top = 0;
                    this.oldCardName = this.data.CardName;
                    this.DetailPanel.AutoScrollPosition = new Point(0, 0);
                    this.list = new List<Label>();
                    this.listIndex = 0;

                    switch (this.pushedButton)
                    {
                        default:
                            break;
                        case CharacterDataType.Expression:
                            this.LblTitle.Text = "解説";
                            this.oldButton = "radioButton1";
                            top = 4;

                            foreach (string s in this.data.Expression.Replace("\r\n", "\n").Split('\n'))
                            {
                                Label label = new Label();
                                label.Left = 12;
                                label.Top = top;
                                label.TextAlign = ContentAlignment.MiddleLeft;
                                label.BackColor = Color.Transparent;
                                label.ForeColor = Color.White;
                                label.AutoSize = true;
                                // Each label gets its own Font; ClearDetailControls disposes that
                                // font together with the label on the next redraw.
                                label.Font = new Font("ＭＳ 明朝", 9, FontStyle.Bold);
                                if (s.Trim(' ', '　', '\t') == "TEXT")
                                    label.Text = string.Empty;
                                else
                                    label.Text = s;
                                top = top + 15;
                                this.list.Add(label);
                            }
                            this.DetailPanel.Controls.AddRange(this.list.ToArray());
                            break;
                        case CharacterDataType.Coupon:
                            this.LblTitle.Text = "経歴";
                            this.oldButton = "radioButton2";
                            top = 10;

                            // History rows: each row has an icon at X 5 and the coupon name at X
                            // 25, 15 pixels apart starting at Y 10. The icon depends on Point: 2
                            // or more, exactly 1, exactly 0, and negative each map to a different
                            // resource bitmap.
                            List<PictureBox> pics = new List<PictureBox>();
                            foreach (CouponData data in coup)
                            {
                                Bitmap bmp4;

                                if (data.Point >= 2)
                                    bmp4 = Resources.Bitmap_147;
                                else if (data.Point == 1)
                                    bmp4 = Resources.Bitmap_146;
                                else if (data.Point == 0)
                                    bmp4 = Resources.Bitmap_141;
                                else
                                    bmp4 = Resources.Bitmap_140;

                                bmp4.MakeTransparent(bmp4.GetPixel(0, 0));

                                PictureBox picture = new PictureBox();
                                picture.Image = bmp4;
                                picture.Top = top;
                                picture.Left = 5;
                                picture.Size = new Size(15, 15);
                                pics.Add(picture);
                                Label label = new Label();
                                label.Left = 25;
                                label.Top = top;
                                label.TextAlign = ContentAlignment.MiddleLeft;
                                label.BackColor = Color.Transparent;
                                label.ForeColor = Color.White;
                                label.AutoSize = true;
                                label.Font = new Font("ＭＳ 明朝", 9, FontStyle.Bold);
                                label.Text = data.Name;
                                top = top + 15;
                                this.list.Add(label);
                            }
                            // Only the labels are kept in list; the icons are added to the panel
                            // alongside them, so ScrollPnl's control count includes both.
                            this.DetailPanel.Controls.AddRange(pics.ToArray());
                            this.DetailPanel.Controls.AddRange(this.list.ToArray());
                            break;
                        // The edit category only sets the title; the list stays empty.
                        case CharacterDataType.Edit:
                            this.LblTitle.Text = "編集";
                            this.oldButton = "radioButton3";
                            break;
                        // Skill, item and summon rows share one layout: labels at X 35 and Y 10 +
                        // 15·i, with hover and click handlers. label_MouseEnter relies on this
                        // 10-pixel start and 15-pixel step to turn the cursor's Y into a row
                        // number.
                        case CharacterDataType.Skill:
                            this.LblTitle.Text = "技能カード";
                            this.oldButton = "radioButton4";
                            top = 10;

                            foreach (WidCard sk in this.data.Skills)
                            {
                                Label label = new Label();
                                label.Left = 35;
                                label.Top = top;
                                label.TextAlign = ContentAlignment.MiddleLeft;
                                label.BackColor = Color.Transparent;
                                label.ForeColor = Color.White;
                                label.AutoSize = true;
                                label.Font = new Font("ＭＳ 明朝", 9, FontStyle.Bold);
                                label.Text = sk.CardName;
                                label.Enabled = true;
                                label.MouseEnter += new EventHandler(this.label_MouseEnter);
                                label.MouseLeave += new EventHandler(this.label_MouseLeave);
                                label.MouseDown += new MouseEventHandler(this.label_MouseDown);
                                this.list.Add(label);
                                top = top + 15;
                            }
                            this.DetailPanel.Controls.AddRange(this.list.ToArray());
                            break;
                        case CharacterDataType.Item:
                            this.LblTitle.Text = "アイテムカード";
                            this.oldButton = "radioButton5";
                            top = 10;

                            foreach (WidCard it in this.data.Items)
                            {
                                Label label = new Label();
                                label.Left = 35;
                                label.Top = top;
                                label.TextAlign = ContentAlignment.MiddleLeft;
                                label.BackColor = Color.Transparent;
                                label.ForeColor = Color.White;
                                label.AutoSize = true;
                                label.Font = new Font("ＭＳ 明朝", 9, FontStyle.Bold);
                                label.Text = it.CardName;
                                label.Enabled = true;
                                label.MouseEnter += new EventHandler(this.label_MouseEnter);
                                label.MouseLeave += new EventHandler(this.label_MouseLeave);
                                label.MouseDown += new MouseEventHandler(this.label_MouseDown);
                                this.list.Add(label);
                                top = top + 15;
                            }
                            this.DetailPanel.Controls.AddRange(this.list.ToArray());
                            break;
                        case CharacterDataType.Beast:
                            this.LblTitle.Text = "召喚獣カード";
                            this.oldButton = "radioButton6";
                            top = 10;

                            foreach (WidCard be in this.data.Beasts)
                            {
                                Label label = new Label();
                                label.Left = 35;
                                label.Top = top;
                                label.TextAlign = ContentAlignment.MiddleLeft;
                                label.BackColor = Color.Transparent;
                                label.ForeColor = Color.White;
                                label.AutoSize = true;
                                label.Font = new Font("ＭＳ 明朝", 9, FontStyle.Bold);
                                label.Text = be.CardName;
                                label.Enabled = true;
                                label.MouseEnter += new EventHandler(this.label_MouseEnter);
                                label.MouseLeave += new EventHandler(this.label_MouseLeave);
                                label.MouseDown += new MouseEventHandler(this.label_MouseDown);
                                this.list.Add(label);
                                top = top + 15;
                            }
                            this.DetailPanel.Controls.AddRange(list.ToArray());
                            break;
                    }
                }
            }
            // Both panels are invalidated so the new header bitmap and list get painted.
            this.ViewPanel.Invalidate();
            this.DetailPanel.Invalidate();
        }

        /// <summary>
        /// Controls are copied out before Clear so each one can still be disposed afterwards. A
        /// label's Font is read before Dispose and freed afterwards unless it is the panel's own
        /// font object, because ShowPage gives every label a new Font.
        /// </summary>
        private void ClearDetailControls()
        {
            Control[] old = new Control[this.DetailPanel.Controls.Count];
            this.DetailPanel.Controls.CopyTo(old, 0);
            this.DetailPanel.Controls.Clear();
            foreach (Control c in old)
            {
                Font font = c.Font;
                c.Dispose();
                if (c is Label && !ReferenceEquals(font, this.DetailPanel.Font))
                    font.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds hand cards from the character currently shown and opens CardInfoDialog at the
        /// hovered row. It returns without a dialog for categories that have no cards or when the
        /// character has none. The dialog is modal and disposed when closed.
        /// </summary>
        private void label_MouseDown(object sender, MouseEventArgs e)
        {
            this.cd = this.datas[this.index];
            this.hands = new List<HandCard>();
            if (!this.GetHandsCards(this.cd, this.hands)
                || this.hands.Count == 0)
                return;

            using(var dlg = new CardInfoDialog(this._pm.paramOption, this.cd, this.hands, this.listIndex))
                dlg.ShowDialog();
        }

        /// <summary>
        /// Sets the highlighted row back to white and resets the hover row to 0.
        /// </summary>
        private void label_MouseLeave(object sender, EventArgs e)
        {
            this.list[this.listIndex].ForeColor = Color.White;
            this.listIndex = 0;
        }

        /// <summary>
        /// Turns the cursor's Y into a row number: (scroll offset + Y − 10) / 15. With the panel
        /// scrolled 30 pixels and the cursor at Y 40, (30 + 40 − 10) / 15 = 4, the fifth row.
        /// Results outside the list leave listIndex unchanged.
        /// </summary>
        private void label_MouseEnter(object sender, EventArgs e)
        {
            Point p = this.DetailPanel.PointToClient(Cursor.Position);
            Point sp = this.DetailPanel.AutoScrollPosition;
            int pos = (-sp.Y + p.Y - 10) / 15;
            if (pos >= 0 && pos < this.list.Count)
            {
                this.listIndex = pos;
                this.list[this.listIndex].ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// The first render happens once the form is shown.
        /// </summary>
        private void PcDetailDlg_Shown(object sender, EventArgs e)
        {
            this.ShowPage();
        }

        /// <summary>
        /// Shared Click handler for all six toggles, told apart by control Name, so a renamed
        /// button no longer sets pushedButton. Clicks on an unchecked button are ignored. A click
        /// is also skipped, page sound included, when both the button and the card name match the
        /// last render.
        /// </summary>
        private void radioButton_Click(object sender, EventArgs e)
        {
            RadioButton rbutton = sender as RadioButton;
            if (rbutton == null)
                return;
            if (!rbutton.Checked)
                return;

            if (this.oldButton == rbutton.Name
                && this.oldCardName == this.datas[this.index].CardName)
                return;

            MultiMedia.SoundWavFile(FilePath.GetWavePage());

            switch (rbutton.Name) {
                case "radioButton1":
                    this.pushedButton = CharacterDataType.Expression;
                    break;
                case "radioButton2":
                    this.pushedButton = CharacterDataType.Coupon;
                    break;
                case "radioButton3":
                    this.pushedButton = CharacterDataType.Edit;
                    break;
                case "radioButton4":
                    this.pushedButton = CharacterDataType.Skill;
                    break;
                case "radioButton5":
                    this.pushedButton = CharacterDataType.Item;
                    break;
                case "radioButton6":
                    this.pushedButton = CharacterDataType.Beast;
                    break;
            }

            this.ShowPage();
        }

        /// <summary>
        /// Clicking empty panel space opens the same card viewer as a row click, but always
        /// starting at the first card.
        /// </summary>
        private void DetailPanel_Click(object sender, EventArgs e)
        {
            this.cd = this.datas[this.index];
            this.hands = new List<HandCard>();
            if (!this.GetHandsCards(this.cd, this.hands)
                || this.hands.Count == 0)
                return;

            using (var dlg = new CardInfoDialog(this._pm.paramOption, this.cd, hands, 0))
                dlg.ShowDialog();
        }

        /// <summary>
        /// Adds one hand card per card of the active category and returns true. For description,
        /// history, edit or any other category it returns false and leaves hands untouched. Each
        /// card's image is recolored from the character and the card's BodyFacter and MindFacter.
        /// Skill cards also show remaining uses against a maximum computed from the character's
        /// level and the card's level.
        /// </summary>
        private bool GetHandsCards(CharacterData cd, List<HandCard> hands)
        {
            switch (this.pushedButton) {
                case CharacterDataType.Skill:
                    SkillHandCard skill = null;
                    foreach (WidCard card in cd.Skills)
                    {
                        skill = new SkillHandCard(card);
                        skill.UpdateImage(GameParam.GetCardFacterColor(cd, skill.widData.BodyFacter, skill.widData.MindFacter),
                            GameParam.GetSkillRemainColor(skill.widData.SkillRemainUseCount, GameParam.GetMaxSkillUseCount(cd.Level, skill.widData.Level)));
                        hands.Add(skill);
                    }
                    return true;
                case CharacterDataType.Item:
                    ItemHandCard item = null;
                    foreach (WidCard card in cd.Items)
                    {
                        item = new ItemHandCard(card);
                        item.UpdateImage(GameParam.GetCardFacterColor(cd, item.widData.BodyFacter, item.widData.MindFacter));
                        hands.Add(item);
                    }
                    return true;
                case CharacterDataType.Beast:
                    BeastHandCard beast = null;
                    foreach (WidCard card in cd.Beasts)
                    {
                        beast = new BeastHandCard(card);
                        beast.UpdateImage(GameParam.GetCardFacterColor(cd, beast.widData.BodyFacter, beast.widData.MindFacter));
                        hands.Add(beast);
                    }
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Ctrl+Left and Ctrl+Right page backward and forward; other keys and unmodified arrows are
        /// ignored.
        /// </summary>
        private void PcDetailDlg_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Modifiers & Keys.Control) == Keys.Control)
            {
                if (e.KeyCode == Keys.Left)
                    this.doPrevPage();
                else if (e.KeyCode == Keys.Right)
                    this.doNextPage();
            }
        }

        /// <summary>
        /// The wheel delta is negated: rolling up gives a positive Delta and so scrolls toward the
        /// top.
        /// </summary>
        private void Pnl_MouseWheel(object sender, MouseEventArgs e)
        {
            this.ScrollPnl(-e.Delta);
        }
        
        /// <summary>
        /// AutoScrollPosition reads back negative offsets but is set with positive ones, hence the
        /// sign flips. Y is clamped to 0..10 + 15·controls: 6 labels give a cap of 100, while 6
        /// history coupons give 12 controls and a cap of 190. X is kept as it was.
        /// </summary>
        private void ScrollPnl(int delta)
        {
            int x = -this.DetailPanel.AutoScrollPosition.X;
            int y = -this.DetailPanel.AutoScrollPosition.Y + delta;
            if (y < 0) y = 0;

            if (y > 10 + 15 * this.DetailPanel.Controls.Count)
                y = 10 + 15 * this.DetailPanel.Controls.Count;

            this.DetailPanel.AutoScrollPosition = new Point(x, y);
        }

        /// <summary>
        /// Disposes the designer-created components, then runs the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the six toggles are radio buttons drawn as push buttons, all wired to
        /// radioButton_Click. DetailPanel auto-scrolls, fills DetailSize and opens the card viewer
        /// on click. The Shown and KeyDown handlers drive the first render and Ctrl+arrow paging.
        /// SetUpPosition later moves most of these positions.
        /// </summary>
        private void InitializeComponent()
        {
            this.PushPanel = new Panel();
            this.radioButton6 = new RadioButton();
            this.radioButton5 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.DetailPanel = new Panel();
            this.LblTitle = new Label();
            this.DetailSize = new Panel();
            this.SystemPanel.SuspendLayout();
            ((ISupportInitialize)(this.BtnSelect)).BeginInit();
            ((ISupportInitialize)(this.BtnCancel)).BeginInit();
            ((ISupportInitialize)(this.BtnNext)).BeginInit();
            ((ISupportInitialize)(this.BtnPrev)).BeginInit();
            ((ISupportInitialize)(this.BtnLast)).BeginInit();
            ((ISupportInitialize)(this.BtnFirst)).BeginInit();
            this.CoverPanel.SuspendLayout();
            this.PushPanel.SuspendLayout();
            this.DetailSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // ViewPanel
            // 
            this.ViewPanel.Location = new Point(0, -2);
            this.ViewPanel.Size = new Size(286, 108);
            // 
            // SystemPanel
            // 
            this.SystemPanel.Location = new Point(1, 319);
            this.SystemPanel.Size = new Size(282, 28);
            // 
            // BtnSelect
            // 
            this.BtnSelect.Visible = false;
            // 
            // BtnNext
            // 
            this.BtnNext.Location = new Point(221, 0);
            // 
            // BtnPrev
            // 
            this.BtnPrev.Location = new Point(32, 0);
            // 
            // BtnLast
            // 
            this.BtnLast.Location = new Point(249, 0);
            // 
            // BtnFirst
            // 
            this.BtnFirst.Location = new Point(1, 0);
            // 
            // CoverPanel
            // 
            this.CoverPanel.Size = new Size(127, 28);
            // 
            // PushPanel
            // 
            this.PushPanel.BackColor = SystemColors.Control;
            this.PushPanel.Controls.Add(this.radioButton6);
            this.PushPanel.Controls.Add(this.radioButton5);
            this.PushPanel.Controls.Add(this.radioButton4);
            this.PushPanel.Controls.Add(this.radioButton3);
            this.PushPanel.Controls.Add(this.radioButton2);
            this.PushPanel.Controls.Add(this.radioButton1);
            this.PushPanel.Location = new Point(1, 290);
            this.PushPanel.Name = "PushPanel";
            this.PushPanel.Size = new Size(282, 24);
            this.PushPanel.TabIndex = 6;
            // 
            // radioButton6
            // 
            this.radioButton6.Appearance = Appearance.Button;
            this.radioButton6.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.radioButton6.Location = new Point(233, 1);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new Size(45, 20);
            this.radioButton6.TabIndex = 12;
            this.radioButton6.TabStop = true;
            this.radioButton6.Text = "召喚";
            this.radioButton6.TextAlign = ContentAlignment.MiddleCenter;
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.Click += new EventHandler(this.radioButton_Click);
            // 
            // radioButton5
            // 
            this.radioButton5.Appearance = Appearance.Button;
            this.radioButton5.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.radioButton5.Location = new Point(187, 1);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new Size(45, 20);
            this.radioButton5.TabIndex = 11;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "ｱｲﾃﾑ";
            this.radioButton5.TextAlign = ContentAlignment.MiddleCenter;
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.Click += new EventHandler(this.radioButton_Click);
            // 
            // radioButton4
            // 
            this.radioButton4.Appearance = Appearance.Button;
            this.radioButton4.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.radioButton4.Location = new Point(141, 1);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(45, 20);
            this.radioButton4.TabIndex = 10;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "技能";
            this.radioButton4.TextAlign = ContentAlignment.MiddleCenter;
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Click += new EventHandler(this.radioButton_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.Appearance = Appearance.Button;
            this.radioButton3.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.radioButton3.Location = new Point(95, 1);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(45, 20);
            this.radioButton3.TabIndex = 9;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "編集";
            this.radioButton3.TextAlign = ContentAlignment.MiddleCenter;
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new EventHandler(this.radioButton_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.Appearance = Appearance.Button;
            this.radioButton2.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.radioButton2.Location = new Point(49, 1);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(45, 20);
            this.radioButton2.TabIndex = 8;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "経歴";
            this.radioButton2.TextAlign = ContentAlignment.MiddleCenter;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new EventHandler(this.radioButton_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.Appearance = Appearance.Button;
            this.radioButton1.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.radioButton1.Location = new Point(3, 1);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(45, 20);
            this.radioButton1.TabIndex = 7;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "解説";
            this.radioButton1.TextAlign = ContentAlignment.MiddleCenter;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new EventHandler(this.radioButton_Click);
            // 
            // DetailPanel
            // 
            this.DetailPanel.AutoScroll = true;
            this.DetailPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DetailPanel.BackColor = Color.Navy;
            this.DetailPanel.Dock = DockStyle.Fill;
            this.DetailPanel.Location = new Point(0, 0);
            this.DetailPanel.Margin = new Padding(0);
            this.DetailPanel.Name = "DetailPanel";
            this.DetailPanel.Size = new Size(284, 119);
            this.DetailPanel.TabIndex = 0;
            this.DetailPanel.Click += new EventHandler(this.DetailPanel_Click);
            // 
            // LblTitle
            // 
            this.LblTitle.BackColor = Color.Navy;
            this.LblTitle.BorderStyle = BorderStyle.Fixed3D;
            this.LblTitle.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LblTitle.ForeColor = Color.White;
            this.LblTitle.ImageAlign = ContentAlignment.MiddleLeft;
            this.LblTitle.Location = new Point(1, 109);
            this.LblTitle.Name = "LblTitle";
            this.LblTitle.Size = new Size(285, 20);
            this.LblTitle.TabIndex = 9;
            this.LblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // DetailSize
            // 
            this.DetailSize.Controls.Add(this.DetailPanel);
            this.DetailSize.Location = new Point(2, 129);
            this.DetailSize.Margin = new Padding(0);
            this.DetailSize.Name = "DetailSize";
            this.DetailSize.Size = new Size(284, 119);
            this.DetailSize.TabIndex = 10;
            // 
            // PcDetailDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(283, 352);
            this.Controls.Add(this.LblTitle);
            this.Controls.Add(this.DetailSize);
            this.Controls.Add(this.PushPanel);
            this.Name = "PcDetailDlg";
            this.Text = "キャラクター情報";
            this.Shown += new EventHandler(this.PcDetailDlg_Shown);
            this.KeyDown += new KeyEventHandler(this.PcDetailDlg_KeyDown);
            this.Controls.SetChildIndex(this.SystemPanel, 0);
            this.Controls.SetChildIndex(this.ViewPanel, 0);
            this.Controls.SetChildIndex(this.PushPanel, 0);
            this.Controls.SetChildIndex(this.DetailSize, 0);
            this.Controls.SetChildIndex(this.LblTitle, 0);
            this.SystemPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.BtnSelect)).EndInit();
            ((ISupportInitialize)(this.BtnCancel)).EndInit();
            ((ISupportInitialize)(this.BtnNext)).EndInit();
            ((ISupportInitialize)(this.BtnPrev)).EndInit();
            ((ISupportInitialize)(this.BtnLast)).EndInit();
            ((ISupportInitialize)(this.BtnFirst)).EndInit();
            this.CoverPanel.ResumeLayout(false);
            this.PushPanel.ResumeLayout(false);
            this.DetailSize.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
