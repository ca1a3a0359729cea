/*
 * Shows an inn's characters one page at a time on a book-style background, either as a picker over
 * every character in the inn or as a viewer of the inn's current party. Both main constructors run
 * InnToCharas, which decides the mode, shows and labels the buttons, fills tablist, and copies the
 * characters into the working list datas that paging, drawing and the button handlers all index
 * through the base class's index and count. ShowPage redraws ViewBitmap from the current
 * character's coupons and stats. In picker mode, each select moves a character from datas into
 * selectedDatas until six are chosen or none remain, and the caller reads the picks, or a pending
 * inn move, from the public properties after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using EVNEVIO.Button;

using CWIDatas;

namespace EVNEVIO.Dialog
{
    public partial class PcDialog : SelectableForm
    {
        /// <summary>
        /// Drawn under the history list when a character has more than the twelve entries that fit.
        /// </summary>
        const string TO_BE_CONTINUED = "・・・";
        
        /// <summary>
        /// Party size limit; reaching it ends picking with DialogResult.OK.
        /// </summary>
        readonly int MaxMemberCount = 6;
        bool isSelectable = false;
        /// <summary>
        /// Working copy of the characters being paged. Picking removes entries from it, so its
        /// positions drift away from the inn's own character order.
        /// </summary>
        private List<CharacterData> datas = new List<CharacterData>();
        public List<CharacterData> SelectedDatas
        {
            get { return this.selectedDatas; }
        }
        private List<CharacterData> selectedDatas = new List<CharacterData>();
        private CharacterData data;
        public List<int> SelectedIndexes
        {
            get { return this.selectedIndexes; }
        }
        /// <summary>
        /// Positions in the inn's character list, not in datas, taken from inn.GetCharacterIndex at
        /// pick time, in the same order as selectedDatas.
        /// </summary>
        private List<int> selectedIndexes = new List<int>();
        private InnData inn;
        private string selectYadoNameForMove = string.Empty;
        public string SelectYadoName
        {
            get { return this.selectYadoNameForMove; }
        }

        public CharacterData SelectMoveCharacter
        {
            get { return this.selectMoveCharacter; }
        }
        private CharacterData selectMoveCharacter;

        public int SelectedIndex
        {
            get { return this.selectedIndex; }
        }
        /// <summary>
        /// Stays -1 unless an inn move is confirmed, when it takes the datas position of the moving
        /// character.
        /// </summary>
        private int selectedIndex = -1;
        Form owner;
        private PartyMaker _pm;

        public PcDialog()
        {
            InitializeComponent();
        }

        public PcDialog(Form owner, InnData inn, bool isSelectable)
        {
            this.owner = owner;
            // Both constructors read paramOption through this cast, so the owner must be a
            // PartyMaker.
            this._pm = owner as PartyMaker;
            this.InnToCharas(inn, isSelectable);
            // Assigned after InnToCharas has already run SetUpData, so the starting page only
            // takes effect when ShowPage runs from the Shown handler.
            this.index = 0;
        }

        public PcDialog(Form owner, InnData inn, int index, bool isSelectable)
        {
            this.owner = owner;
            this._pm = owner as PartyMaker;
            this.InnToCharas(inn, isSelectable);
            this.index = index;
        }

        /// <summary>
        /// Runs InitializeComponent itself, so the two main constructors must not call it again.
        /// The order of tablist.Add calls below gives the keyboard order of the buttons. Picker
        /// mode pages over inn.Characters. Viewer mode pages over inn.CurrentParty.Characters, so
        /// it needs a current party.
        /// </summary>
        private void InnToCharas(InnData inn, bool isSelectable)
        {
            InitializeComponent();
            this.inn = inn;
            this.isSelectable = isSelectable;

            this.BtnSelect.Visible = isSelectable;
            this.BtnInfo.Visible = true;
            this.BtnInnMove.Visible = false;
            this.BtnEdit.Visible = true;
            this.BtnAttr.Visible = true;

            this.BtnAttr.Text = "適性";
            this.BtnAttr.Width = 53;
            this.BtnAttr.Height = 23;
            this.BtnInfo.Text = "詳細";
            this.BtnInfo.Width = 53;
            this.BtnInfo.Height = 23;

            // The level-limit button exists only in viewer mode, and even there only when
            // paramOption is on.
            this.BtnDoping.Visible = !isSelectable;

            if (isSelectable)
            {
                this.BtnSelect.Text = "編成";
                this.BtnSelect.Width = 53;
                this.tablist.Add(this.BtnSelect);

                this.BtnEdit.Text = "編集";
                this.BtnEdit.Width = 53;
                this.BtnEdit.Height = 23;
                this.tablist.Add(this.BtnEdit);
                // The attribute button is kept only with the parameter option. Otherwise it is
                // hidden and left out of tablist.
                if (this._pm.paramOption)
                {
                    this.tablist.Add(this.BtnAttr);
                }
                else
                {
                    this.BtnAttr.Visible = false;
                }
                this.tablist.Add(this.BtnInfo);
                // count is set before datas is filled, so it matches datas only because every
                // character is copied.
                this.count = inn.Characters.Count;
                foreach (var item in inn.Characters)
                {
                    this.datas.Add(item);
                }
            }
            else
            {
                if (_pm.paramOption)
                {
                    this.BtnDoping.Text = "解除";
                    this.BtnDoping.Width = 53;
                    this.BtnDoping.Height = 23;
                    this.tablist.Add(this.BtnDoping);
                }
                else
                {
                    this.BtnDoping.Visible = false;
                }
                // Editing is withheld while the party is inside a scenario, so the edit button is
                // hidden and skipped in tablist.
                if (this.inn.CurrentParty != null && this.inn.CurrentParty.InScenario)
                {
                    this.BtnEdit.Visible = false;
                }
                else
                {
                    this.BtnEdit.Text = "編集";
                    this.BtnEdit.Width = 53;
                    this.BtnEdit.Height = 23;
                    this.tablist.Add(this.BtnEdit);
                }
                if (_pm.paramOption)
                {
                    this.tablist.Add(this.BtnAttr);
                }
                else
                {
                    this.BtnAttr.Visible = false;
                }
                this.tablist.Add(this.BtnInfo);
                this.count = inn.CurrentParty.Characters.Count;
                foreach (var item in inn.CurrentParty.Characters)
                {
                    this.datas.Add(item);
                }
            }
            // The cancel button is added to tablist last in both modes.
            this.BtnCancel.Text = "閉じる";
            this.tablist.Add(this.BtnCancel);

            // Layout and data setup run only after tablist is final, because SetUpPosition places
            // the buttons it holds.
            this.SetUpPosition();
            this.SetUpData();
        }

        protected override void SetUpData()
        {
            base.SetUpData();
        }

        protected override void doCancel()
        {
            // Closing after at least one pick reports OK, so partial selections are still handed
            // back to the caller.
            if (this.selectedDatas.Count > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }

        /// <summary>
        /// Select does nothing in viewer mode. In picker mode, the move button is taken out of the
        /// layout when it is showing, then the current character is picked.
        /// </summary>
        protected override void doSelectPage()
        {
            if (this.isSelectable)
            {
                if (this.BtnInnMove.Visible)
                {
                    this.BtnInnMove.Visible = false;
                    this.tablist.Remove(this.BtnInnMove);
                    this.SetUpPosition();
                }
                this.SetSelectData();
            }
        }

        /// <summary>
        /// Moves datas[index] into the selection. With eight characters and index 7, a pick leaves
        /// count 7, and index is pulled back to 6 so it still names a valid page.
        /// </summary>
        protected void SetSelectData()
        {
            var data = datas[this.index];
            this.selectedDatas.Add(data);
            this.selectedIndexes.Add(this.inn.GetCharacterIndex(data));
            datas.RemoveAt(this.index);
            this.count = datas.Count;

            //６人選択しているかすべて選択していたら終了
            if (this.selectedDatas.Count.Equals(MaxMemberCount)
                || this.count.Equals(0))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

            if (this.index >= this.count)
            {
                this.index = this.count - 1;
            }
            this.ShowPage();
        }

        protected override void ShowPage()
        {
            // Every call repaints the whole page into ViewBitmap, starting from the background
            // image.
            using (Graphics g = System.Drawing.Graphics.FromImage(this.ViewBitmap))
            {
                // The background file is read in full and decoded from the in-memory copy on every
                // page change.
                using (Bitmap bmp = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(EVNEVIO.FilePath.GetBookFile()))))
                {
                    g.DrawImage(bmp, this.ViewPanel.ClientRectangle);
                }

                // With no characters left, only the background is drawn.
                if (this.count > 0)
                {
                    data = datas[this.index];
                    using (Font f = new Font("ＭＳ 明朝", 9, FontStyle.Bold))
                    {
                        string male = "";
                        string age = "";
                        string ep = "0";
                        string type = string.Empty;
                        string gene = string.Empty;
                        int times = 0;
                        
                        List<string> memories = new List<string>();

                        // Coupon names containing neither ＿ nor ＠ are treated as history entries.
                        // The rest are compared with the CWData constants, and if several coupons
                        // match the same field, the last one wins. EP stays "0" when there is no
                        // EP coupon.
                        foreach (var item in data.Coupons)
                        {
                            string s = item.Name;
                            if (!Regex.IsMatch(s, "(＿|＠)"))
                            {
                                memories.Add(s);
                                continue;
                            }

                            if (s.Equals(CWData.STR_MALE)) { male = "Male"; }
                            if (s.Equals(CWData.STR_FEMALE)) { male = "Female"; }
                            if (s.Equals(CWData.STR_CHILD)) { age = "Child"; }
                            if (s.Equals(CWData.STR_YOUNG)) { age = "Young"; }
                            if (s.Equals(CWData.STR_ADULT)) { age = "Adult"; }
                            if (s.Equals(CWData.STR_OLD)) { age = "Old"; }

                            if (s.Equals(CWData.TYPE_NORMAL)) { type = CWData.DISP_NORMAL; }
                            if (s.Equals(CWData.TYPE_ALLMIGHTY)) { type = CWData.DISP_ALLMIGHTY; }
                            if (s.Equals(CWData.TYPE_RESOURCEFUL)) { type = CWData.DISP_RESOURCEFUL; }
                            if (s.Equals(CWData.TYPE_BRAVE)) { type = CWData.DISP_BRAVE; }
                            if (s.Equals(CWData.TYPE_DARING)) { type = CWData.DISP_DARING; }
                            if (s.Equals(CWData.TYPE_TACTIC)) { type = CWData.DISP_TACTIC; }
                            if (s.Equals(CWData.TYPE_BRILLIANT)) { type = CWData.DISP_BRILLIANT; }
                            if (s.Equals(CWData.TYPE_MATCHLESS)) { type = CWData.DISP_MATCHLESS; }
                            if (s.Equals(CWData.TYPE_GENIUS)) { type = CWData.DISP_GENIUS; }
                            if (s.Equals(CWData.TYPE_ORDINARY)) { type = CWData.DISP_ORDINARY; }
                            if (s.Equals(CWData.TYPE_HERO)) { type = CWData.DISP_HERO; }
                            if (s.Equals(CWData.TYPE_GOD)) { type = CWData.DISP_GOD; }

                            if (s.Equals(CWData.STR_EP)) { ep = item.Point.ToString(); }
                            // Only coupons that passed the ＿/＠ test reach this check. GENE_HEADER
                            // is used as a regex pattern, and Trim removes any of its characters
                            // from both ends of the name, not the header as one unit.
                            if (Regex.IsMatch(s, CWData.GENE_HEADER + ".*"))
                            {
                                gene = item.Name.Trim(CWData.GENE_HEADER.ToCharArray());
                                times = item.Point;
                            }
                        }

                        // Heading y when the history list is drawn instead. The parameter layout
                        // resets it to 25.
                        int y = 30;
                        if (this._pm.paramOption)
                        {
                            y = 25;
                            g.DrawString("パラメータ", f, SelectableForm.SolidBlack, 300f, (float)y);
                            // The left column lists fifteen values at x 240 in 15-pixel steps,
                            // from y 40 down to y 250.
                            y += 15;
                            g.DrawString("器用度  : " + data.Dex.ToString(), f, SolidBlack, 240f, (float)y);
                            y += 15;
                            g.DrawString("敏捷性  : " + data.Agl.ToString(), f, SelectableForm.SolidBlack, 240f, (float)y);
                            y += 15;
                            g.DrawString("知力    : " + data.Int.ToString(), f, SelectableForm.SolidBlack, 240f, (float)y);
                            y += 15;
                            g.DrawString("筋力    : " + data.Str.ToString(), f, SelectableForm.SolidBlack, 240f, (float)y);
                            y += 15;
                            g.DrawString("生命力  : " + data.Vit.ToString(), f, SelectableForm.SolidBlack, 240f, (float)y);
                            y += 15;
                            g.DrawString("精神力  : " + data.Min.ToString(), f, SelectableForm.SolidBlack, 240f, (float)y);
                            y += 15;
                            g.DrawString("回避修正: " + data.AvoidBonus.ToString(), f, SelectableForm.SolidBlack, 240f, (float)y);
                            y += 15;
                            g.DrawString("抵抗修正: " + data.ResistBonus.ToString(), f, SelectableForm.SolidBlack, 240f, (float)y);
                            y += 15;
                            g.DrawString("防御修正: " + data.ArmorBonus.ToString(), f, SelectableForm.SolidBlack, 240f, (float)y);
                            y += 15;
                            g.DrawString("好戦性  : " + data.Aggressive.ToString(), f, SelectableForm.SolidBlack, 240f, (float)y);
                            y += 15;
                            g.DrawString("社交性  : " + data.Cheerful.ToString(), f, SelectableForm.SolidBlack, 240f, (float)y);
                            y += 15;
                            g.DrawString("勇猛性  : " + data.Brave.ToString(), f, SelectableForm.SolidBlack, 240f, (float)y);
                            y += 15;
                            g.DrawString("慎重性  : " + data.Cautious.ToString(), f, SelectableForm.SolidBlack, 240f, (float)y);
                            y += 15;
                            g.DrawString("狡猾性  : " + data.Trickish.ToString(), f, SelectableForm.SolidBlack, 240f, (float)y);


                            // The right column starts again at y 40 and lists ten T/F flags at x
                            // 330, ending at y 175. GENE then sits 30 lower at 205, with TIMES at
                            // 220.
                            y = 40;
                            g.DrawString("武器無効: " + BoolString(data.ResistPhysical), f, SelectableForm.SolidBlack, 330f, (float)y);
                            y += 15;
                            g.DrawString("魔法無効: " + BoolString(data.ResistMagic), f, SelectableForm.SolidBlack, 330f, (float)y);
                            y += 15;
                            g.DrawString("肉体無し: " + BoolString(data.ResistBody), f, SelectableForm.SolidBlack, 330f, (float)y);
                            y += 15;
                            g.DrawString("精神無し: " + BoolString(data.ResistMind), f, SelectableForm.SolidBlack, 330f, (float)y);
                            y += 15;
                            g.DrawString("不浄存在: " + BoolString(data.WeakUnholy), f, SelectableForm.SolidBlack, 330f, (float)y);
                            y += 15;
                            g.DrawString("魔法生物: " + BoolString(data.WeakMagiclife), f, SelectableForm.SolidBlack, 330f, (float)y);
                            y += 15;
                            g.DrawString("炎耐性　: " + BoolString(data.ResistHot), f, SelectableForm.SolidBlack, 330f, (float)y);
                            y += 15;
                            g.DrawString("冷気耐性: " + BoolString(data.ResistCold), f, SelectableForm.SolidBlack, 330f, (float)y);
                            y += 15;
                            g.DrawString("炎弱点　: " + BoolString(data.WeakHot), f, SelectableForm.SolidBlack, 330f, (float)y);
                            y += 15;
                            g.DrawString("冷気弱点: " + BoolString(data.WeakCold), f, SelectableForm.SolidBlack, 330f, (float)y);

                            y += 30;
                            g.DrawString("GENE   : " + gene, f, SelectableForm.SolidBlack, 330f, (float)y);
                            y += 15;
                            g.DrawString("TIMES  : " + times.ToString(), f, SelectableForm.SolidBlack, 330f, (float)y);

                            // Age, sex, EP and type go in a left block at x 43 so the level box at
                            // x 130 has room beside them.
                            g.DrawString("Age", f, SelectableForm.SolidBlack, 43f, 199f);
                            g.DrawString(age, f, SelectableForm.SolidBlack, 69f, 199f);
                            g.DrawString("Sex", f, SelectableForm.SolidBlack, 43f, 214f);
                            g.DrawString(male, f, SelectableForm.SolidBlack, 69f, 214f);
                            g.DrawString("EP ", f, SelectableForm.SolidBlack, 43f, 229f);
                            g.DrawString(ep, f, SelectableForm.SolidBlack, 69f, 229f);
                            g.DrawString(type, f, SelectableForm.SolidBlack, 43f, 244f);

                            // Max level, experience and next come from Util1.GetLevelInfo. Max HP
                            // is read directly from the character.
                            var lv = EVNEVIO.Util1.GetLevelInfo(data);
                            g.DrawString("MaxLV", f, SelectableForm.SolidBlack, 130f, 199f);
                            g.DrawString(lv.MaxLv.ToString(), f, SelectableForm.SolidBlack, 170f, 199f);
                            g.DrawString("MaxHP", f, SelectableForm.SolidBlack, 130f, 214f);
                            g.DrawString(data.MaxHitPoint.ToString(), f, SelectableForm.SolidBlack, 170f, 214f);
                            g.DrawString("Exp", f, SelectableForm.SolidBlack, 130f, 229f);
                            g.DrawString(lv.Exp.ToString(), f, SelectableForm.SolidBlack, 170f, 229f);
                            g.DrawString("Next", f, SelectableForm.SolidBlack, 130f, 244f);
                            g.DrawString(lv.Next.ToString(), f, SelectableForm.SolidBlack, 170f, 244f);

                        }
                        else
                        {
                            // Lists at most twelve history entries from y 45 to y 210. With
                            // fifteen entries, twelve are drawn and the continuation mark lands at
                            // y 225.
                            g.DrawString("History", f, SelectableForm.SolidBlack, 320f, (float)y);
                            y += 15;
                            for (int i = 0; (i < memories.Count && i < 12); i++)
                            {
                                g.DrawString(memories[i], f, SelectableForm.SolidBlack, 270f, (float)y);
                                y += 15;
                            }
                            if (memories.Count > 12)
                            {
                                g.DrawString(TO_BE_CONTINUED, f, SelectableForm.SolidBlack, 270f, (float)y);
                            }

                            // Without the level box, the age, sex, EP and type block moves right
                            // to x 104.
                            g.DrawString("Age", f, SelectableForm.SolidBlack, 104f, 199f);
                            g.DrawString(age, f, SelectableForm.SolidBlack, 130f, 199f);
                            g.DrawString("Sex", f, SelectableForm.SolidBlack, 104f, 214f);
                            g.DrawString(male, f, SelectableForm.SolidBlack, 130f, 214f);
                            g.DrawString("EP", f, SelectableForm.SolidBlack, 104f, 229f);
                            g.DrawString(ep, f, SelectableForm.SolidBlack, 130f, 229f);
                            g.DrawString(type, f, SelectableForm.SolidBlack, 104f, 244f);
                        }

                        g.DrawString("Level", f, SelectableForm.SolidBlack, 43f, 35f);
                        g.DrawString("Adventurer", f, SelectableForm.SolidBlack, 121f, 35f);

                        using (StringFormat sf = new StringFormat())
                        {
                            sf.Alignment = StringAlignment.Center;
                            // The page counter is centred across the whole client width at y 254.
                            // For example, the third of eight characters shows "3 / 8".
                            Rectangle rect = new Rectangle(0, 254, ClientSize.Width, f.Height);
                            g.DrawString((this.index + 1).ToString() + " / " + this.count.ToString(),
                                f,
                                SelectableForm.SolidBlack,
                                rect,
                                sf);
                        }
                    }

                    using (Font f = new Font("ＭＳ 明朝", 16, FontStyle.Bold))
                    {
                        g.DrawString(data.Level.ToString() + " ", f, SelectableForm.SolidBlack, 80f, 30f);
                    }
                    using (Font f = new Font("ＭＳ 明朝", 16, FontStyle.Bold))
                    {
                        // Shifts the name 7 pixels right for each character it is shorter than
                        // five. A 3-character name starts at x 84 and a 7-character name at x 56.
                        g.DrawString(data.CardName, f, SelectableForm.SolidBlack, 70f + (5 - data.CardName.Length) * 7, 60f);
                    }
                    // The portrait is drawn only when both the image and its bitmap exist.
                    if (data.Image != null && data.Image.bitmap != null)
                    {
                        g.DrawImage(data.Image.bitmap, 93, 91);
                        g.DrawImage(data.Image.bitmap,
                                    new Rectangle(93, 91, CWData.Bitmap_Width, CWData.Bitmap_Height),
                                    new Rectangle(0, 0, CWData.Bitmap_Width, CWData.Bitmap_Height),
                                    GraphicsUnit.Pixel);
                    }
                }
            }
            // Repaints the panel so the updated ViewBitmap becomes visible.
            this.ViewPanel.Invalidate();
        }

        /// <summary>
        /// Single letters keep the flag column narrow: T for true, F for false.
        /// </summary>
        private string BoolString(bool state)
        {
            if (state)
            {
                return "T";
            }
            else
            {
                return "F";
            }
        }

        private void PcDialog_Shown(object sender, EventArgs e)
        {
            // Puts the mouse pointer at the middle of the dialog's bottom edge, then draws the
            // first page, since nothing has been drawn before this point.
            Cursor.Position = new Point(Location.X + this.Width / 2, Location.Y + this.Height);
            this.ShowPage();
        }

        private void BtnInfo_Click(object sender, EventArgs e)
        {
            // The detail dialog pages through the same datas list. The page it ends on becomes
            // this dialog's page, and the redraw shows it.
            using (var dlg = new PcDetailDlg(_pm, inn, datas, index))
            {
                dlg.ShowDialog();
                this.index = dlg.SelectedIndex;
            }
            this.ShowPage();
        }

        private void BtnAttr_Click(object sender, EventArgs e)
        {
            // Opens on the current character only. Nothing is redrawn afterwards.
            using (var dlg = new ExpressionDlg(this, datas[index]))
            {
                dlg.ShowDialog();
            }
        }

        private void BtnInnMove_Click(object sender, EventArgs e)
        {
            // Only offered in picker mode and only after the user agrees that the inn will be
            // saved when the move ends.
            if (this.isSelectable
                && this.inn != null
                && DialogResult.Yes == MessageDlg.ShowYesNoDialog("移動を終了した時に宿を保存しますが、\r\nよろしいですか？"))
            {
                using (YadoSelectDlg dlg = new YadoSelectDlg(this, inn.Name))
                {
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        this.selectYadoNameForMove = dlg.SelectedYado.Name;
                        this.selectMoveCharacter = datas[index];
                        this.selectedIndex = this.index;
                        // Closes with Cancel, so the caller must check SelectYadoName,
                        // SelectMoveCharacter and SelectedIndex to tell a move request apart from
                        // a plain close.
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                    }
                }
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (this.isSelectable
                && this.inn != null)
            {
                MessageDlg.ShowYesNoDialog("を削除します。よろしいですか？");
            }
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            // Viewer mode edits the party member at index and asks the owner to refresh that party
            // slot.
            if (!this.isSelectable)
            {
                using (var dlg = new EditDialog(this.inn.CurrentParty.Characters[index], isSelectable))
                {
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        ((PartyMaker)this.owner).PinPointChangeParty(index);
                        this.ShowPage();
                    }
                }
            }
            else
            {
                // Picker mode writes the edited character back through the inn. It then looks up
                // the character's inn position, because earlier picks can make index differ from
                // it, and asks the owner to refresh that entry.
                using (var dlg = new EditDialog(datas[index], isSelectable))
                {
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        this.inn.AddCharacterFile(this.datas[index]);
                        var pm = (PartyMaker)this.owner;
                        var i = this.inn.GetCharacterIndex(this.datas[index]);
                        pm.PinPointChangeCharacter(i);
                        this.ShowPage();
                    }
                }
            }
        }

        private void BtnDoping_Click(object sender, EventArgs e)
        {
            // Viewer mode only, after confirmation. This sets the level-max coupon of the party
            // member at index to 999. The page is not redrawn.
            if (!this.isSelectable
                && DialogResult.Yes == MessageDlg.ShowYesNoDialog("選択中のPCのレベル制限解除します。\r\n通常使用しないでください。\r\nよろしいですか？"))
            {
                this.inn.CurrentParty.Characters[index].SetCoupon(CWIDatas.CWData.STR_LEVEL_MAX, 999);
            }
        }
    }
}
