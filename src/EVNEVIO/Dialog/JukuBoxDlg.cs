/*
 * Lists music files by name and full path in a grid, where the user can filter, play or stop them,
 * export the list to CSV and copy a MIDI file into Data\Midi. The full list lives in the DataTable
 * dt, which is saved as XML with its schema in Music.cache in the application folder. When the
 * dialog is shown, dt is read from that cache, or rebuilt from Data\Midi if the cache is missing;
 * the reload button rescans the scenario folder and Data\Midi. DispDt binds a filtered view of a
 * copy of dt to the grid. During each scan a ProgressDlg runs modally on a BackgroundWorker
 * thread, and the scanning code waits for it to load before updating it.
 */
#pragma warning restore 1591

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace EVNEVIO.Dialog
{
	public partial class JukuBoxDlg : Form
    {
        /// <summary>
        /// Owner window, used to centre this dialog and to read its soundMute flag; only the
        /// two-argument constructor sets it.
        /// </summary>
        private PartyMaker _pm;
		/// <summary>
		/// Shared by the UI thread and the worker thread and replaced on every DoWork, so it is
		/// volatile and each read sees the current dialog.
		/// </summary>
		private static volatile ProgressDlg progress=null;
        /// <summary>
        /// Full unfiltered list, with column 0 as file name and column 1 as full path; the grid,
        /// CSV export and copy code rely on these positions.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Lets column widths be set only on the first DispDt, so widths the user changes later are
        /// kept.
        /// </summary>
        private bool widthFirst=false;
        /// <summary>
        /// Parallel to Captions: index i gives the internal name and the displayed header of the
        /// same column.
        /// </summary>
        private string[] ColumnNames = new string[] { "Filename", "FullPath" };
        private string[] Captions = new string[] { "ファイル名", "フルパス" };
        private InnData inn;

        /// <summary>
        /// ジュークボックスのインスタンス
        /// </summary>
        public JukuBoxDlg()
        {
            InitializeComponent();
        }

        public JukuBoxDlg(PartyMaker pm, InnData inn)
        {
            InitializeComponent();
            this._pm = pm;
            this.StartPosition = FormStartPosition.Manual;
            // Centres the dialog over the owner; for example, with owner Left 100 and Width 800
            // and a dialog 400 wide, Left is 100 + 400/2 = 300.
            this.Left = this._pm.Left + (this._pm.Width - this.Width) / 2;
            this.Top = this._pm.Top + (this._pm.Height - this.Height) / 2;

            this.inn = inn;
			// Placeholder instance only; backgroundWorker1_DoWork replaces it before any progress
			// is shown.
			progress=new ProgressDlg(this);
        }

		private void JukuBoxDlg_Load(object sender, EventArgs e)
		{
			MultiMedia.SoundStop();
			// Item order must match ColumnNames, because DispDt maps index 0 to Filename and any
			// other index to FullPath.
			cmbSearch1.Items.Add("ファイル名");
			cmbSearch1.Items.Add("フルパス");
			cmbSearch1.SelectedIndex = 0;
		}

        private void JukuBoxDlg_Shown(object sender, EventArgs e)
        {
            // Uses the saved list if there is one, otherwise builds one from Data\Midi, and then
            // displays it.
            if (File.Exists(FilePath.ApplicationFolder + "\\Music.cache"))
            { ReadCache(); }
            else
            { MakeInitCache(); }
            DispDt();
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCache_Click(object sender, EventArgs e)
        {
            MakeCache();
            DispDt();
        }

        /// <summary>
        /// Loads the first table of the cached DataSet; malformed XML is replaced by a fresh scan
        /// that rewrites the cache.
        /// </summary>
        private void ReadCache()
        {
            var bf = new FileStream(FilePath.ApplicationFolder + "\\Music.cache", FileMode.Open, FileAccess.Read);
            var ds = new DataSet();
            try
            {
                ds.ReadXml(bf, XmlReadMode.ReadSchema);
            }
            catch (XmlException)
            {
                bf.Dispose();
                MakeInitCache();
                return;
            }
            this.dt = ds.Tables[0];
            bf.Dispose();
        }

        /// <summary>
        /// Rebuilds dt from Data\Midi only, then saves it. Progress runs 0–90 for the scan and
        /// reaches 100 after saving.
        /// </summary>
        private void MakeInitCache()
        {
            this.PrepareNewDt();

			// StartProgress must come before WaitProgress, and both before any property is set,
			// because the worker replaces progress with the dialog that is actually displayed.
			StartProgress();
			WaitProgress();
			progress.Message = "初期ファイルとしてData\\Midiを読み込み中です。";
			progress.Maximum = 100;
			progress.Minimum = 0;
			progress.Value = 0;

			try
			{
                DirectoryInfo di = new DirectoryInfo(FilePath.GetDataMidiFolder());
                // The *.mid* pattern catches .mid, .midi and any extension that starts with .mid,
                // in all subfolders.
                FileInfo[] fis = di.GetFiles("*.mid*", System.IO.SearchOption.AllDirectories);
                int k = 0;
				foreach (FileInfo fi in fis)
                {
                    DataRow adr = dt.NewRow();
                    adr[0] = fi.Name;
                    adr[1] = fi.FullName;
                    dt.Rows.Add(adr);
					// Integer division after the increment: with 45 files, the 15th gives 90*15/45
					// = 30. An empty folder skips the loop, so nothing is divided by zero.
					progress.Value= 90 * ++k / fis.Length;
				}

				progress.Value=90;
				progress.Message = "Music.cacheファイルに保存します。";

                DataSet ds = new DataSet();
                // A DataTable can belong to only one DataSet, so this depends on dt being the new
                // table from PrepareNewDt and not the one ReadCache took from its own DataSet.
                ds.Tables.Add(this.dt);
                // FileMode.Create overwrites any existing cache.
                FileStream fs = new FileStream(FilePath.ApplicationFolder + "\\Music.cache", FileMode.Create, FileAccess.Write);
                ds.WriteXml(fs, XmlWriteMode.WriteSchema);
                fs.Close();
                fs.Dispose();

				progress.Value = 100;
			}
			finally
			{
				EndProgress();
			}
		}

        /// <summary>
        /// Rebuilds dt from three scans and saves it to the cache: scenario MIDI files (progress
        /// 0–60), scenario MP3 files (60–80), then Data\Midi MIDI files (80–90).
        /// </summary>
        private void MakeCache()
        {
            this.PrepareNewDt();

			StartProgress();
			WaitProgress();
			progress.Message = "シナリオフォルダ(midi)\r\nを読み込み中です。";
			progress.Maximum = 100;
			progress.Minimum= 0;
			progress.Value = 0;

			try
			{
				DirectoryInfo di = new DirectoryInfo(FilePath.GetSystemScenarioFolder());

				FileInfo[] fis = di.GetFiles("*.mid*", System.IO.SearchOption.AllDirectories);
                int k = 0;
				foreach (FileInfo fi in fis)
                {
                    DataRow adr = dt.NewRow();
                    adr[0] = fi.Name;
                    adr[1] = fi.FullName;
                    dt.Rows.Add(adr);
					k = k + 1;
					progress.Value = 60 * k / fis.Length;
				}
				progress.Value = 60;
				progress.Message = "シナリオフォルダ(mp3)\r\nを読み込み中です。";

				fis = di.GetFiles("*.mp3", System.IO.SearchOption.AllDirectories);
                k = 0;
				foreach (FileInfo fi in fis)
				{
                    DataRow adr = dt.NewRow();
                    adr[0] = fi.Name;
                    adr[1] = fi.FullName;
                    dt.Rows.Add(adr);
					k = k + 1;
					// Multiplication and division bind first: with 10 MP3 files, the 5th gives 60
					// + 20*5/10 = 70.
					progress.Value = 60+20 * k / fis.Length;
				}

				progress.Value = 80;
				progress.Message = "Data\\Midiを読み込み中です。";

				di = new DirectoryInfo(FilePath.GetDataMidiFolder());

				fis = di.GetFiles("*.mid*", System.IO.SearchOption.AllDirectories);
                k = 0;
				foreach (FileInfo fi in fis)
                {
                    DataRow adr = dt.NewRow();
                    adr[0] = fi.Name;
                    adr[1] = fi.FullName;
                    dt.Rows.Add(adr);
					k = k + 1;
					progress.Value = 80+10 * k / fis.Length;
				}

				progress.Value = 90;
				progress.Message = "Music.cacheファイルに保存します。";

                DataSet ds = new DataSet();
                ds.Tables.Add(this.dt);
                FileStream fs = new FileStream(FilePath.ApplicationFolder + "\\Music.cache", FileMode.Create, FileAccess.Write);
                ds.WriteXml(fs, XmlWriteMode.WriteSchema);
                fs.Close();
                fs.Dispose();

				progress.Value = 100;
			}
			finally
			{
				EndProgress();
			}
		}

        /// <summary>
        /// Replaces dt with an empty table of string columns that default to empty. CaseSensitive
        /// makes the LIKE filter in DispDt case-sensitive.
        /// </summary>
        private void PrepareNewDt()
        {
            dt = new DataTable();
            dt.CaseSensitive = true;
            for (int i = 0; i < ColumnNames.Length; i++)
            {
                DataColumn dc = new DataColumn();
                dc.ColumnName = ColumnNames[i];
                dc.Caption = Captions[i];
                dc.DataType = typeof(string);
                dc.DefaultValue = string.Empty;
                dt.Columns.Add(dc);
            }
        }

        /// <summary>
        /// Escapes text for a DataView LIKE literal: the wildcards * and % and the brackets are
        /// wrapped in brackets, and a single quote is doubled so it stays inside the quoted string.
        /// For example, a%b's becomes a[%]b''s.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private void DispDt()
        {
            // Binds the grid to a copy so the view and its filter never touch dt itself.
            DataTable dtTemp = this.dt.Copy();
            var count1 = dtTemp.Rows.Count;
            DataView view = new DataView(dtTemp);

            string fld = string.Empty;
            if (cmbSearch1.SelectedIndex == 0) {
                fld = ColumnNames[0];
            } else {
                fld = ColumnNames[1];
            }

            // Empty search text clears the filter; otherwise a row matches if the chosen column
            // contains the text anywhere.
            string pre = txtSearch1.Text.Equals(string.Empty) ? string.Empty : fld + " LIKE '%" + EscapeLikeValue(txtSearch1.Text) + "%'";
            view.RowFilter = pre;

            var count2 = view.Count;

            dgv1.DataSource = view;
            // Shows matches over total, e.g. 3/120.
            lblCount.Text = count2.ToString() + "/" + count1.ToString();

            if (!this.widthFirst)
            {
                dgv1.Columns[ColumnNames[0]].Width = 200;
                dgv1.Columns[ColumnNames[1]].Width = 480;
                this.widthFirst = true;
            }

            // After each bind the grid headers are set to the Japanese captions, position by
            // position.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                dgv1.Columns[i].HeaderText = dt.Columns[i].Caption;
            }

            this.Activate();
        }

        private void JukuBoxDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Relayout applies only when the form is at least its minimum size. Bottom-row controls
        /// sit 28 px above the client bottom. With a client width of 398, CSV lands at x =
        /// 398-12-53 = 333 and the copy button at 333-92 = 241, matching the designer layout.
        /// </summary>
        private void JukuBoxDlg_Resize(object sender, EventArgs e)
        {
            if (this.Width >= this.MinimumSize.Width)
            {
                if (this.Height >= this.MinimumSize.Height)
                {
                    this.dgv1.Width = this.Width - 30;
                    this.dgv1.Height = this.Height - 100;
                    this.btnCSV.Location = new Point(this.ClientSize.Width - 12 - 53, this.ClientSize.Height - 28);
                    this.btnCopyMidi.Location = new Point(this.ClientSize.Width - 12 - 53 -92, this.ClientSize.Height - 28);
                    this.lblCount.Location = new Point(this.lblCount.Location.X, this.ClientSize.Height - 28);
                    this.btnEnd.Location = new Point((this.ClientSize.Width - this.btnEnd.Width) / 2, this.ClientSize.Height - 28);
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys scroll the grid 15 rows at a time from anywhere in the
        /// dialog. Nothing happens when the filtered view is empty.
        /// </summary>
        private void JukuBoxDlg_KeyDown(object sender, KeyEventArgs e)
        {
            var count = ((DataView)dgv1.DataSource).Count;
            if (count == 0)
            {
                return;
            }

            if (e.KeyCode == Keys.PageUp)
            {
                // Clamps at the top: from row 40 PageUp gives 25, but from row 10 it goes to 0.
                if (0 < this.dgv1.FirstDisplayedScrollingRowIndex - 15)
                {
                    this.dgv1.FirstDisplayedScrollingRowIndex -= 15;
                }
                else
                {
                    this.dgv1.FirstDisplayedScrollingRowIndex = 0;
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.PageDown)
            {
                // Clamps at the bottom: with 100 rows and first row 90, 99 > 105 fails, so the
                // grid scrolls to row 99.
                if (count - 1 > this.dgv1.FirstDisplayedScrollingRowIndex + 15)
                {
                    this.dgv1.FirstDisplayedScrollingRowIndex += 15;
                }
                else
                {
                    this.dgv1.FirstDisplayedScrollingRowIndex = count - 1;
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Home)
            {
                this.dgv1.FirstDisplayedScrollingRowIndex = 0;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.End)
            {
                this.dgv1.FirstDisplayedScrollingRowIndex = count - 1;
                e.Handled = true;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DispDt();
        }

        /// <summary>
        /// Exports all of dt, not the filtered view, to pm_midi.csv in Shift_JIS. The file is
        /// overwritten, has no header row, and each line ends with CRLF.
        /// </summary>
        private void btnCSV_Click(object sender, EventArgs e)
        {
            //書き込むファイルを開く
            string path = FilePath.ApplicationFolder + "\\pm_midi.csv";
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            System.IO.StreamWriter sw = new System.IO.StreamWriter(path, false, enc);

            int colCount = dt.Columns.Count;
            int lastColIndex = colCount - 1;
            //1行ごとの読み込み
            foreach (DataRow dr in dt.Rows)
            {
                //１行ごとの列の処理
                for (int i = 0; i < colCount; i++)
                {
                    //まず""で囲む必要があるか調べて、囲む必要があるなら""で囲む
                    //列に"か,か\r\n ,がある場合"で囲む
                    string field = dr[i].ToString();
                    // Fields with quotes, commas or line breaks, or with leading or trailing
                    // blanks, are quoted with inner quotes doubled, e.g. a,"b" becomes "a,""b""".
                    if (field.IndexOf('"') > -1 ||
                        field.IndexOf(',') > -1 ||
                        field.IndexOf('\r') > -1 ||
                        field.IndexOf('\n') > -1 ||
                        field.StartsWith(" ") ||
                        field.StartsWith("\t") ||
                        field.EndsWith(" ") ||
                        field.EndsWith("\t"))
                    {
                        if (field.IndexOf('"') > -1)
                        {
                            //"を""とします
                            field = field.Replace("\"", "\"\"");
                        }
                        //"で囲む
                        field = "\"" + field + "\"";
                    }
                    //フィールドを書き込む
                    sw.Write(field);
                    //カンマを書き込む
                    if (lastColIndex > i)
                    {
                        sw.Write(',');
                    }
                }
                //改行する
                sw.Write("\r\n");
            }

            //閉じる
            sw.Close();
            sw.Dispose();
		}

		private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex is -1 for the header row, which is ignored.
			if (e.RowIndex < 0 || e.RowIndex > dgv1.Rows.Count-1)
			{
				return;
			}
			// Plays the full-path cell, using the owner's mute setting.
			MultiMedia.PlayMusicFile((string)dgv1.Rows[e.RowIndex].Cells[1].Value,_pm.soundMute);
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			MultiMedia.SoundStop();
		}

		private void btnCopyMidi_Click(object sender, EventArgs e)
		{
			// Works on the first selected row only. MP3 files and names already present in
			// Data\Midi are refused before the user is asked to confirm.
			if (dgv1.SelectedRows.Count == 0)
			{
				MessageDlg.ShowInfoDialog("選択されていません。");
				return;
			}
			string filename = dgv1.SelectedRows[0].Cells[0].Value.ToString();
			string filepath = dgv1.SelectedRows[0].Cells[1].Value.ToString();

			string filepath2 = FilePath.GetDataMidiFolder() + "\\" + filename;

			if (filename.EndsWith(".mp3"))
			{
				MessageDlg.ShowInfoDialog(filename + "\nはData\\Midiへの移動対象外です。");
				return;
			}
			if (File.Exists(filepath2))
			{
				MessageDlg.ShowInfoDialog(filename + "\nはData\\Midiに存在します。");
				return;
			}
			DialogResult dr = MessageDlg.ShowYesNoDialog(filepath + "\nをData\\Midiにコピーします。よろしいですか？");
			if (dr == DialogResult.Yes)
			{
				File.Copy(filepath, filepath2);
			}

		}
		/// <summary>
		/// Waits until any earlier worker has finished, since RunWorkerAsync throws while the
		/// worker is busy. DoWork does not check cancellation, so the wait ends only when the
		/// earlier dialog closes.
		/// </summary>
		private void StartProgress()
		{
			backgroundWorker1.CancelAsync();
			while (backgroundWorker1.IsBusy)
			{
				Thread.Sleep(1);
			}
			backgroundWorker1.RunWorkerAsync();
		}
		/// <summary>
		/// Spins until the newly created dialog has loaded and has a handle, so later property
		/// writes reach the visible instance.
		/// </summary>
		private void WaitProgress()
		{
			do
			{
			} while (progress.LoadOn==false || progress.IsHandleCreated==false);
		}
		/// <summary>
		/// Closing the dialog ends ShowDialog on the worker thread, which lets DoWork return and
		/// RunWorkerCompleted dispose the dialog.
		/// </summary>
		private void EndProgress()
		{
			progress.CloseDialog();
			this.Activate();
		}

		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// Creates the dialog on the worker thread and blocks in its modal loop until
			// EndProgress closes it.
			progress = new ProgressDlg(this);
			progress.ShowDialog();
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			progress.Dispose();
		}
	}
}
