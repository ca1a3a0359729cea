/*
 * Lets the user edit a character's name, comment and portrait on a drawn registration card.
 * SetUpData loads candidate face images from the folder chosen by the character's sex and age and
 * fills the text boxes. ShowPage redraws the card and the portrait whenever the selection changes,
 * and doSelectPage writes the edits back into the CharacterData and closes with OK. The arrow
 * buttons and the picture-click dialog all move one shared index, bmpIndex, and a value equal to
 * the list count means the existing image is kept.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using CWIDatas;

namespace EVNEVIO.Dialog
{
    public partial class EditDialog : SelectableForm
    {
        public EditDialog()
        {
            InitializeComponent();
        }
        public EditDialog(CharacterData cd, bool isSelectable)
        {
            this.InnToCharas(cd, isSelectable);
        }

        /// <summary>
        /// Fields are assigned before SetUpData runs because it reads data, and the buttons join
        /// tablist in select-then-cancel order.
        /// </summary>
        private void InnToCharas(CharacterData cd, bool isSelectable)
        {
            InitializeComponent();
            this.data = cd;
            this.isSelectable = isSelectable;

            this.BtnSelect.Visible = true;
            this.BtnSelect.Text = "決定";
            this.tablist.Add(this.BtnSelect);

            this.BtnCancel.Visible = true;
            this.BtnCancel.Text = "中止";
            this.tablist.Add(this.BtnCancel);

            this.SetUpPosition();
            this.SetUpData();
        }

        protected override void SetUpData()
        {
            string path = FilePath.GetDataFaceFolder(this.data.GetSex(), this.data.GetAge());
            this.FeatureBmpList = new List<string>();
            this.FeatureBmpList.AddRange(Directory.GetFiles(path, FilePath.MaskBitmap));
            this.FeatureBmpList.AddRange(Directory.GetFiles(path, FilePath.MaskPng));
            this.FeatureBmpList.AddRange(Directory.GetFiles(path, FilePath.MaskGif));

            // Starts on the position equal to Count, so the character's current image stays
            // selected until the user picks a file.
            this.bmpIndex = this.FeatureBmpList.Count;

            this.txtName.Text = data.CardName;
            string exp = data.Expression;
            // Stored comments carry a "TEXT\r\n" header that is stripped for editing, so
            // "TEXT\r\nHello" shows as "Hello"; doSelectPage adds the header back.
            if (data.Expression.StartsWith("TEXT\r\n"))
            {
                exp = data.Expression.Substring("TEXT\r\n".Length, data.Expression.Length - "TEXT\r\n".Length);
            }
            this.txtExp.Text = exp;
            this.count = 0;

            base.SetUpData();
        }

        protected override void doSelectPage()
        {
            data.CardName = this.txtName.Text;
            // The header is always prepended, so a comment loaded without it gains one on save.
            data.Expression = "TEXT\r\n" + this.txtExp.Text;

            // Only a real list position replaces the image, and the Count position leaves
            // data.Image as it was. The file is read fully into memory first so the Bitmap holds
            // no handle on it.
            if (bmpIndex != this.FeatureBmpList.Count)
            {
                data.Image = new ImageData(new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(this.FeatureBmpList[bmpIndex]))));
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void ShowPage()
        {
            // Draws onto ViewBitmap, and the ViewPanel is invalidated at the end so the new card
            // is painted.
            using (Graphics g = Graphics.FromImage(this.ViewBitmap))
            {
                using (Bitmap frame = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(FilePath.GetBillFile()))))
                {
                    g.DrawImage(frame, this.ViewPanel.ClientRectangle);
                }

                using (Font strFont = new Font("ＭＳ 明朝", 9, System.Drawing.FontStyle.Bold))
                {
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.Alignment = StringAlignment.Center;
                        Rectangle rect = new Rectangle(10, 20, this.ClientSize.Width, strFont.Height);
                        g.DrawString("Resident Resistration", strFont, SelectableForm.SolidBlack, rect, sf);

                        rect = new Rectangle(10, 40, this.ClientSize.Width, strFont.Height);
                        g.DrawString("Name", strFont, SelectableForm.SolidBlack, rect, sf);

                        rect = new Rectangle(10, 80, this.ClientSize.Width, strFont.Height);
                        g.DrawString("Image", strFont, SelectableForm.SolidBlack, rect, sf);

                        rect = new Rectangle(10, 200, this.ClientSize.Width, strFont.Height);
                        g.DrawString("Comment", strFont, SelectableForm.SolidBlack, rect, sf);
                    }
                }
                if (data.Image != null && data.Image.bitmap != null)
                {
                    if (bmpIndex == this.FeatureBmpList.Count)
                    {
                        this.picCharacter.Image = data.Image.bitmap;
                    }
                    else
                    {
                        Bitmap bmp = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(this.FeatureBmpList[bmpIndex])));
                        // The colour of the top-left pixel is treated as background and made
                        // transparent.
                        bmp.MakeTransparent(bmp.GetPixel(0, 0));
                        this.picCharacter.Image = bmp;
                    }

                }
            }
            this.ViewPanel.Invalidate();
        }

        private void EditDialog_Shown(object sender, EventArgs e)
        {
            // Places the mouse pointer at the horizontal centre of the dialog's bottom edge.
            Cursor.Position = new Point(this.Location.X + (this.Width / 2), this.Location.Y + this.Height);
            this.ShowPage();
        }

        private void btnCharacterLeft_Click(object sender, EventArgs e)
        {
            // Indices run from 0 to Count inclusive, so with three files, stepping left from 0
            // wraps to 3, the keep-current position.
            this.bmpIndex--;
            if (this.bmpIndex < 0)
            {
                this.bmpIndex = this.FeatureBmpList.Count;
            }
            this.ShowPage();
        }

        private void btnCharacterRight_Click(object sender, EventArgs e)
        {
            this.bmpIndex++;
            // Stepping right past Count, for example from 3 with three files, wraps to the first
            // file at 0.
            if (this.bmpIndex > this.FeatureBmpList.Count)
            {
                this.bmpIndex = 0;
            }
            this.ShowPage();
        }

        private void picCharacter_Click(object sender, EventArgs e)
        {
            using (BmpSelectDlg dlg = new BmpSelectDlg(this.FeatureBmpList, this.data))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    // The chosen index is taken from the dialog as it is and then drawn.
                    this.bmpIndex = dlg.SelectedIndex;
                    this.ShowPage();
                }
            }
        }

    }
}
