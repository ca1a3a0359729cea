/*
 * Builds a paged browser of scenario folders. When the dialog is shown it lists the sub-folders of
 * the system scenario folder as entries. It then draws one entry at a time onto the inherited view
 * bitmap. ShowPage fills each entry when it is drawn, with either a parsed summary (a scenario
 * page) or an empty StringCollection marker (a folder page). Selecting a scenario closes the
 * dialog, selecting a folder descends into it, and cancelling from a nested level climbs back. The
 * inherited index and count must stay in step with datas, because ShowPage and both handlers read
 * datas[index] directly.
 */
using CWIDatas;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;

namespace EVNEVIO.Dialog
{
    /// <summary>
    /// シナリオ選択ダイアログ。
    /// </summary>
    public class ScenarioSelectDlg : SelectableForm
    {
        /// <summary>
        /// Current page list; the Shown handler, doSelectPage and doCancel each replace it whole,
        /// and ShowPage only fills fields of the entry at index.
        /// </summary>
        private ScenarioSelectData[] datas;
        /// <summary>
        /// Set only by doSelectPage, to an entry whose summary loaded, just before DialogResult
        /// becomes OK; it stays null otherwise.
        /// </summary>
        public ScenarioSelectData selectedData;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// シナリオ選択ダイアログを宣言します。
        /// </summary>
        public ScenarioSelectDlg()
        {
            InitializeComponent();
            SetUpPosition();
        }

        private void ScenarioSelectDlg_Shown(object sender, EventArgs e)
        {
            // index serves first as the fill cursor for datas and is reset to 0 afterwards; the
            // directory is enumerated once to size the array and again to fill it.
            index = 0;
            count = 0;
            foreach (string path in System.IO.Directory.GetDirectories(FilePath.GetSystemScenarioFolder())) count++;
            // With no scenario folders nothing is drawn and the select button is disabled, so it
            // cannot be pressed while datas is still null.
            if (count == 0)
            {
                BtnSelect.Enabled = false;
                return;
            }
            datas = new ScenarioSelectData[count];
            foreach (string path in System.IO.Directory.GetDirectories(FilePath.GetSystemScenarioFolder()))
            {
                ScenarioSelectData data = new ScenarioSelectData();
                data.folder = path;
                datas[index++] = data;
            }
            index = 0;
            ShowPage();
        }

        /// <summary>
        /// Re-reads the current entry from disk on every call, so a page always reflects the files
        /// as they are now, not when the list was built.
        /// </summary>
        protected override void ShowPage()
        {
            // Also covers an empty page list, where count is 0.
            if (count == 0) return;
            if (!System.IO.Directory.Exists(datas[index].folder))
            {
                datas[index].summary = null;
                datas[index].contents = null;
                datas[index].summaryReadError = false;
            }
            if (System.IO.File.Exists(FilePath.GetSummaryFile(datas[index].folder)))
            {
                SummaryData data = new SummaryData();
                try
                {
                    // summary is assigned only after Read returns, so a partly read SummaryData
                    // never reaches the entry; a throw instead leaves both fields null and sets
                    // summaryReadError, and neither drawing branch below then runs.
                    data.Read(FilePath.GetSummaryFile(datas[index].folder));
                    datas[index].summary = data;
                    datas[index].contents = null;
                }
                catch
                {
                    datas[index].summary = null;
                    datas[index].contents = null;
                    datas[index].summaryReadError = true;
                }
            }
            else
            {
                datas[index].summary = null;
                // The empty collection only marks a folder page for doSelectPage and the drawing
                // branch below; nothing is added to it here.
                datas[index].contents = new StringCollection();
            }
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(this.ViewBitmap))
            {
                // The background is decoded from an in-memory copy of the file and stretched to
                // the panel's client rectangle, then disposed at once.
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(FilePath.GetBillFile())));
                g.DrawImage(bitmap, this.ViewPanel.ClientRectangle);
                bitmap.Dispose();
                if (datas[index].summary != null)
                {
                    this.BtnSelect.Text = "決定";
                    // The cancel label depends on the same CheckScenaFolder test that doCancel
                    // uses to choose between closing and climbing to the parent.
                    this.BtnCancel.Text = FilePath.CheckScenaFolder(datas[this.index].folder) == true ? "中止" : "戻る";
                    System.Drawing.StringFormat df = new System.Drawing.StringFormat();
                    df.Alignment = System.Drawing.StringAlignment.Center;
                    System.Drawing.Font fnt = new System.Drawing.Font("ＭＳ Ｐ明朝", 18, System.Drawing.FontStyle.Bold);
                    g.DrawString(datas[index].summary.ScenarioName, fnt, SolidBlack,
                                    new System.Drawing.Rectangle(0, 36, this.ClientSize.Width, fnt.Height), df);
                    fnt.Dispose();
                    if (!datas[index].summary.Image.empty)
                        g.DrawImage(datas[index].summary.Image.bitmap, 163, 70);
                    fnt = new System.Drawing.Font("ＭＳ Ｐ明朝", 11, System.Drawing.FontStyle.Bold);
                    g.DrawString(datas[index].summary.ScenarioExpression, fnt, SolidBlack, 66, 181);
                    fnt.Dispose();
                    fnt = new System.Drawing.Font("ＭＳ Ｐ明朝", 9, System.Drawing.FontStyle.Bold);
                    // Page counter is one-based, e.g. index 0 in a list of 5 shows "1/5", centred
                    // near the bottom at y 360.
                    g.DrawString((index + 1).ToString() + "/" + count.ToString(), fnt, SolidBlack,
                                    new System.Drawing.Rectangle(0, 360, this.ClientSize.Width, fnt.Height), df);
                    fnt.Dispose();
                    // The level line needs both bounds non-zero; equal bounds print one value,
                    // e.g. 3 and 3 gives "3", while 2 and 5 gives "2 ～ 5".
                    if (datas[index].summary.LevelLow != 0 && datas[index].summary.LevelHigh != 0)
                    {
                        fnt = new System.Drawing.Font("ＭＳ Ｐゴシック", 11, System.Drawing.FontStyle.Italic);
                        g.DrawString(
                            datas[index].summary.LevelLow == datas[index].summary.LevelHigh ?
                            "対象レベル : " + datas[index].summary.LevelLow.ToString() : "対象レベル : " +
                            datas[index].summary.LevelLow.ToString() + " ～ " + datas[index].summary.LevelHigh.ToString(), fnt, SolidBlue,
                            new System.Drawing.Rectangle(0, 20, this.ClientSize.Width, fnt.Height), df);
                        fnt.Dispose();
                    }
                    df.Dispose();
                }
                else if (datas[index].contents != null)
                {
                    this.BtnSelect.Text = "見る";
                    this.BtnCancel.Text = FilePath.CheckScenaFolder(datas[this.index].folder) == true ? "中止" : "戻る";
                    System.Drawing.StringFormat df = new System.Drawing.StringFormat();
                    df.Alignment = System.Drawing.StringAlignment.Center;
                    System.Drawing.Font fnt = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 20);
                    // Folder pages show the folder's own name in place of a scenario name.
                    g.DrawString(FilePath.FileNameFromPath(datas[index].folder), fnt, SolidBlack,
                            new System.Drawing.Rectangle(0, 36, this.ClientSize.Width, fnt.Height), df);
                    fnt.Dispose();
                    fnt = new System.Drawing.Font("ＭＳ Ｐ明朝", 9, System.Drawing.FontStyle.Bold);
                    g.DrawString((index + 1).ToString() + "/" + count.ToString(), fnt, SolidBlack,
                                    new System.Drawing.Rectangle(0, 360, this.ClientSize.Width, fnt.Height), df);
                    fnt.Dispose();
                    df.Dispose();
                }
            }
            // Requests a repaint of the view panel so the freshly drawn bitmap appears.
            this.ViewPanel.Invalidate();
        }

        /// <summary>
        /// Choosing a scenario closes the dialog with OK and hands its entry to selectedData.
        /// Choosing a plain folder that has sub-folders replaces the page list with them and starts
        /// again at the first page.
        /// </summary>
        protected override void doSelectPage()
        {
            // Relies on ShowPage having filled this entry; an entry never drawn has both fields
            // null and nothing happens.
            if (datas[index].summary != null)
            {
                this.selectedData = datas[index];
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
            if (datas[index].contents != null)
            {
                System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(this.datas[index].folder);
                List<ScenarioSelectData> datalist = new List<ScenarioSelectData>();
                foreach (System.IO.DirectoryInfo d in dirInfo.GetDirectories())
                {
                    ScenarioSelectData data = new ScenarioSelectData();
                    data.folder = d.FullName;
                    datalist.Add(data);
                }
                // A folder with no sub-folders leaves the current list and page unchanged.
                if (datalist.Count == 0) return;
                // datas, count and index change together so ShowPage starts the new list at its
                // first entry.
                datas = datalist.ToArray();
                count = datas.Length;
                index = 0;
                ShowPage();
                return;
            }
        }

        /// <summary>
        /// At the top scenario level this falls back to the base cancel. Otherwise the list is
        /// rebuilt from the parent of the folder being browsed, which lists that folder and its
        /// siblings.
        /// </summary>
        protected override void doCancel()
        {
            if (FilePath.CheckScenaFolder(datas[this.index].folder))
            {
                base.doCancel();
                return;
            }
            // Example: while browsing root\A the entries look like root\A\x; one GetDirectoryName
            // gives root\A, the second gives root, whose sub-folders include A and its siblings.
            string path = Path.GetDirectoryName(Path.GetDirectoryName(datas[this.index].folder));
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(path);
            List<ScenarioSelectData> datalist = new List<ScenarioSelectData>();
            foreach (System.IO.DirectoryInfo d in dirInfo.GetDirectories())
            {
                ScenarioSelectData data = new ScenarioSelectData();
                data.folder = d.FullName;
                datalist.Add(data);
            }
            datas = datalist.ToArray();
            count = datas.Length;
            index = 0;
            ShowPage();
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナ生成コード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SystemPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnPrev)).BeginInit();
            this.SuspendLayout();
            // 
            // ScenarioSelectDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 423);
            this.ControlBox = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScenarioSelectDlg";
            this.Text = "ScenarioSelectDlg";
            this.Shown += new System.EventHandler(this.ScenarioSelectDlg_Shown);
            this.SystemPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BtnNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnPrev)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// One page entry: the folder path, plus summary for a scenario page or contents for a folder
    /// page, both set by ShowPage.
    /// </summary>
    public class ScenarioSelectData
    {
        public string folder;
        public SummaryData summary;
        public StringCollection contents;
        /// <summary>
        /// True only when a summary file exists but reading it threw.
        /// </summary>
        public bool summaryReadError;
    }
}
