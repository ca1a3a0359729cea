/*
 * A dialog that shows a list of paths as thumbnails and returns the position of the one chosen.
 * Paths are either plain image files or card files, whose image and card name are read instead.
 * Optionally a character's current image is added after all the paths. An entry that cannot be
 * read is still listed, with a blank thumbnail, and its index is recorded, so list positions
 * always match PathList positions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CWIDatas;

namespace EVNEVIO.Dialog
{
	/// <summary>
	/// 画像を縮小表示して一つを選ぶダイアログ
	/// </summary>
	public partial class BmpSelectDlg : Form
	{
		/// <summary>最後に「現在の画像」を並べるキャラクタ。null なら並べない</summary>
		private CharacterData cd;
		/// <summary>true なら PathList はカードファイル(.wid)で、カードの画像を並べる</summary>
		private bool cardFiles;
		/// <summary>
		/// If the dialog is cancelled this keeps its starting value: 0, or the preselected current
		/// image.
		/// </summary>
		private int selectedIndex = 0;
		private List<int> exceptIndexList = new List<int>();

		public BmpSelectDlg(List<string> bmpPaths)
		{
			InitializeComponent();
			this.PathList = bmpPaths;
			this.ShowBitmaps();
		}

		/// <summary>
		/// PathList の後ろに cd の現在の画像を並べる。その位置(bmpPaths.Count)が初めの選択になる
		/// </summary>
		public BmpSelectDlg(List<string> bmpPaths, CharacterData cd)
		{
			InitializeComponent();
			this.cd = cd;
			this.PathList = bmpPaths;
			this.ShowBitmaps();
			// Must follow ShowBitmaps, which adds the current image after every path; with 3
			// paths, that image is item 3.
			this.selectedIndex = bmpPaths.Count;
			this.lvBitmaps.Items[this.selectedIndex].Selected = true;
		}

		public BmpSelectDlg(List<string> paths, bool cardFiles)
		{
			InitializeComponent();
			this.cardFiles = cardFiles;
			this.PathList = paths;
			this.ShowBitmaps();
		}

		/// <summary>
		/// 決定した画像の位置。PathList.Count は「現在の画像」を指す
		/// </summary>
		public int SelectedIndex
		{
			get { return this.selectedIndex; }
		}

		public List<string> PathList { get; set; }

		/// <summary>
		/// 画像のない(読めない)項目の位置
		/// </summary>
		public List<int> ExceptIndexList
		{
			get { return this.exceptIndexList; }
		}

		/// <summary>
		/// PathList の画像を並べ直す
		/// </summary>
		public void ShowBitmaps()
		{
			this.lvBitmaps.BeginUpdate();
			// The items, images and exception list are cleared together, so calling this again
			// leaves no stale thumbnails or indices.
			this.lvBitmaps.Items.Clear();
			this.imgBitmaps.Images.Clear();
			this.exceptIndexList.Clear();
			for (int i = 0; i < this.PathList.Count; i++)
			{
				string path = this.PathList[i];
				Bitmap bmp = null;
				string label = Path.GetFileNameWithoutExtension(path);
				try
				{
					if (this.cardFiles)
					{
						// カードは名前と、置かれているフォルダ名を添える
						WidInfo info = new WidInfo(path);
						bmp = info.Image.bitmap;
						label = info.CardName + "\n" + Path.GetFileName(Path.GetDirectoryName(path));
					}
					else
					{
						// Image.FromFile は MONO_IOMAP が効かないので読み込みはストリームから
						bmp = new ImageData(new Bitmap(new MemoryStream(File.ReadAllBytes(path)))).bitmap;
					}
				}
				catch (Exception)
				{
					bmp = null;
				}
				if (bmp == null)
				{
					// Only PathList positions are recorded here; the appended current image never
					// is.
					this.exceptIndexList.Add(i);
				}
				this.AddItem(bmp, label);
			}
			if (this.cd != null)
			{
				this.AddItem(this.cd.Image.bitmap, "現在の画像");
			}
			this.lvBitmaps.EndUpdate();
		}

		/// <summary>
		/// 画像がなければ空白の画像で並べる
		/// </summary>
		private void AddItem(Bitmap bmp, string label)
		{
			if (bmp == null)
			{
				bmp = new Bitmap(CWData.Bitmap_Width, CWData.Bitmap_Height);
			}
			this.imgBitmaps.Images.Add(bmp);
			// Each item points at the image just added, so item i always shows image i.
			this.lvBitmaps.Items.Add(label, this.imgBitmaps.Images.Count - 1);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// A double-click also lands here; with nothing selected the dialog stays open.
			if (this.lvBitmaps.SelectedIndices.Count == 0)
			{
				return;
			}
			this.selectedIndex = this.lvBitmaps.SelectedIndices[0];
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnEnd_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
