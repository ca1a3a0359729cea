/*
 * Lists scenarios from a cached table of scenario summaries, builds that cache by scanning the
 * scenario folder for .wsm files and, when enabled, .cab archives, and saves it as Summary.cache
 * XML. DispDt works on a copy of the cached table, marks each row's play status against the
 * current party, then applies the text and level filters through a DataView bound to the grid. The
 * row buttons pass the selected row's Folder cell to an editor, card search or mate import, or
 * return it as SelectedFolder. The card replacement feature builds a second table plus the
 * parallel matchList, cached in Replace.cache and Replace2.cache. Long scans show a ProgressDlg
 * run modally on a BackgroundWorker thread: start it with StartProgress and WaitProgress before
 * setting progress properties, and close it with EndProgress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace EVNEVIO.Dialog
{
	using Button = System.Windows.Forms.Button;
	/// <summary>
	/// Modal dialog whose grid is bound to a filtered DataView over a copy of ScenarioCacheDt;
	/// DialogResult becomes OK only after a valid double-click in ScenarioSelect mode.
	/// </summary>
	public class ScenarioSearchDlg : Form
	{
		/// <summary>
		/// When true, a double-click picks a scenario and closes the dialog with OK; when false it
		/// opens ScenarioTextDlg on the row's folder.
		/// </summary>
		public bool ScenarioSelect;
		private Form _owner;
		private PartyMaker _pm;
		/// <summary>
		/// Shared by every instance and replaced by backgroundWorker1_DoWork on each StartProgress,
		/// so the instance made in the constructor is replaced at the first scan.
		/// </summary>
		private static volatile ProgressDlg progress;
		/// <summary>
		/// One row per scenario summary, with columns in ColumnNames order; ReadCache and
		/// PrepareNewDt replace the whole table, and the grid shows a copy of it.
		/// </summary>
		public DataTable ScenarioCacheDt;
		/// <summary>
		/// These four texts are the same strings that DispDt writes into the CanPlay column and
		/// dgv1_CellDoubleClick compares against, both of which use them as literals.
		/// </summary>
		private const string FINISH = "シナリオ終了済";
		private const string PROGRESSION = "シナリオ進行中";
		private const string LACK_OF_COUPONS = "クーポン不足";
		private const string OUT_OF_RANGE = "推奨レベル範囲外";
		/// <summary>
		/// Set once the first DispDt has applied the fixed column widths, so later searches skip
		/// that step.
		/// </summary>
		private bool widthFirst;
		private InnData inn;
		/// <summary>
		/// One list of scenario card paths per CardData row, in row order; PrepareNewDt2 builds or
		/// restores it and it is handed to TextSearchDlg together with the data set.
		/// </summary>
		private List<List<string>> matchList;
		private ToolTip toolTip1;
		private IContainer components;
		private Button btnEnd;
		private TextBox txtSearch1;
		private DataGridView dgv1;
		private Button btnCache;
		private BackgroundWorker backgroundWorker1;
		private TextBox txtSearch2;
		private Button btnSearch;
		private Label label2;
		private TextBox txtLevelLow;
		private TextBox txtLevelHigh;
		private Label label3;
		private Label lblCount;
		private Button btnCSV;
		private Label lblAverage;
		private ComboBox cmbSearch1;
		private ComboBox cmbSearch2;
		private Button btnCard;
		private Button btnEditor;
		private Button btnRyuneChange;
		private Button btnGetMate;
		public string SelectedFolder = "";
		/// <summary>
		/// Code addresses these columns by index as well as by name: 2-4 are the int levels and
		/// version, 5 the play status, 7 the folder (or the quoted archive path plus a subfolder),
		/// and 9-13 up to five required coupons.
		/// </summary>
		private string[] ColumnNames = new string[] { "Scenario", "Author", "Low", "High", "Version", "CanPlay", "Expression", "Folder", "LastWrite", "Coupon1", "Coupon2", "Coupon3", "Coupon4", "Coupon5" };
		/// <summary>
		/// Parallel to ColumnNames; each caption becomes a column Caption and then a grid header.
		/// </summary>
		private string[] Captions = new string[] { "シナリオ名", "作者名", "Low", "High", "Ver", "プレイ可能？", "解説", "フォルダ", "更新日時", "必要クーポン１", "必要クーポン２", "必要クーポン３", "必要クーポン４", "必要クーポン５" };
		/// <summary>
		/// CardData columns by index: 1 is the int match count, 2 the bool held-at-inn flag, 4 the
		/// source card path and 5 the matching card file name at the inn.
		/// </summary>
		private string[] CardColumnNames = new string[] { "CardName", "Match", "Hand", "Expression", "BasePath", "InnFullName" };
		private string[] CardCaptions = new string[] { "対象カード名", "マッチ", "所持", "解説", "元ファイルパス", "宿でのファイル名" };

		public ScenarioSearchDlg()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Centres the dialog on its owner by hand: with owner Left 100 and Width 800 and this
		/// Width 640, Left becomes 100 + 160/2 = 180. Load then maximises the window. MakeCache
		/// casts the owner to PartyMaker, so the owner must be one.
		/// </summary>
		public ScenarioSearchDlg(Form owner, InnData inn, PartyMaker pm)
		{
			this.InitializeComponent();
			this._owner = owner;
			this.StartPosition = FormStartPosition.Manual;
			this.Left = this._owner.Left + (this._owner.Width - this.Width) / 2;
			this.Top = this._owner.Top + (this._owner.Height - this.Height) / 2;
			this.inn = inn;
			this._pm = pm;
			ScenarioSearchDlg.progress = new ProgressDlg(this);
		}

		/// <summary>
		/// The item order in both combo boxes must match the switch cases in DispDt: index 0 is
		/// name, 1 author, 2 expression and any other index folder. The tooltip container is
		/// created here rather than in InitializeComponent, and Dispose releases it.
		/// </summary>
		private void ScenarioSearchDlg_Load(object sender, EventArgs e)
		{
			base.WindowState = FormWindowState.Maximized;
			this.cmbSearch1.Items.Add("シナリオ名");
			this.cmbSearch1.Items.Add("作者名");
			this.cmbSearch1.Items.Add("解説");
			this.cmbSearch1.Items.Add("フォルダ");
			this.cmbSearch1.SelectedIndex = 0;
			this.cmbSearch2.Items.Add("シナリオ名");
			this.cmbSearch2.Items.Add("作者名");
			this.cmbSearch2.Items.Add("解説");
			this.cmbSearch2.Items.Add("フォルダ");
			this.cmbSearch2.SelectedIndex = 1;
			this.txtSearch1.Select();
			// The mate-import button is offered only when the PartyMaker option flag is set.
			if (!this._pm.paramOption)
			{
				this.btnGetMate.Visible = false;
			}
			this.components = new Container();
			this.toolTip1 = new ToolTip(this.components);
			this.toolTip1.UseFading = true;
			this.toolTip1.InitialDelay = 100;
			this.toolTip1.ShowAlways = false;
			this.toolTip1.Active = true;
			this.toolTip1.SetToolTip(this.btnSearch, "シナリオキャッシュからシナリオを検索します。");
			this.toolTip1.SetToolTip(this.btnCache, "シナリオキャッシュを作成します。");
			this.toolTip1.SetToolTip(this.btnGetMate, "シナリオのキャストをＰＣとして取り込みます。");
			this.toolTip1.SetToolTip(this.btnEditor, "シナリオをcwxeditorかWirthBuilderで開きます。");
			this.toolTip1.SetToolTip(this.btnCard, "シナリオ内のCardを一覧表示します。");
			this.toolTip1.SetToolTip(this.btnRyuneChange, "リューンカードの画像をリューン互換のカードの画像と置き換えます。\r\n宿単位で効果があります。");
			this.toolTip1.SetToolTip(this.btnCSV, "現在表示中の内容をpm.csvに書き出します。");
		}

		/// <summary>
		/// Runs after the window appears, so a slow cache rebuild happens with the dialog visible.
		/// A cache that fails to parse comes back as a table with no columns, so 0 differs from the
		/// 14 ColumnNames and the cache is rebuilt; a cache with a different column count is
		/// rebuilt the same way.
		/// </summary>
		private void ScenarioSearchDlg_Shown(object sender, EventArgs e)
		{
			if (File.Exists(FilePath.ApplicationFolder + "\\Summary.cache"))
			{
				this.ReadCache();
				if (this.ScenarioCacheDt.Columns.Count != this.ColumnNames.Length)
				{
					this.MakeCache();
				}
			}
			else
			{
				this.MakeCache();
			}
			this.DispDt();
		}

		private void btnEnd_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		private void btnCache_Click(object sender, EventArgs e)
		{
			this.MakeCache();
			this.DispDt();
		}

		/// <summary>
		/// ReadXml with ReadSchema takes the column types from the schema that MakeCache writes, so
		/// Low, High and Version come back as int. Any read or parse failure leaves an empty table,
		/// which ScenarioSearchDlg_Shown treats as a cache to rebuild.
		/// </summary>
		public void ReadCache()
		{
			FileStream fileStream = new FileStream(FilePath.ApplicationFolder + "\\Summary.cache", FileMode.Open, FileAccess.Read);
			try
			{
				DataSet dataSet = new DataSet();
				dataSet.ReadXml(ScenarioSearchDlg.CreateCacheReader(fileStream), XmlReadMode.ReadSchema);
				this.ScenarioCacheDt = dataSet.Tables[0];
			}
			catch (Exception)
			{
				this.ScenarioCacheDt = new DataTable();
			}
			fileStream.Dispose();
		}

		/// <summary>
		/// With DTD processing prohibited, a cache that contains a DTD throws and ReadCache falls
		/// back to an empty table. Turning CheckCharacters off lets characters outside XML's
		/// allowed set be read back as the writer emitted them.
		/// </summary>
		private static XmlReader CreateCacheReader(Stream stream)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			settings.CheckCharacters = false;
			return XmlReader.Create(stream, settings);
		}

		/// <summary>
		/// Entitize writes newlines in values as character references, so multi-line expressions
		/// come back unchanged. Turning CheckCharacters off keeps characters that XML disallows in
		/// scenario text from throwing during the write.
		/// </summary>
		private static XmlWriter CreateCacheWriter(Stream stream)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.NewLineHandling = NewLineHandling.Entitize;
			settings.CheckCharacters = false;
			return XmlWriter.Create(stream, settings);
		}

		/// <summary>
		/// Rebuilds ScenarioCacheDt from disk and writes it to Summary.cache. The order matters:
		/// PrepareNewDt runs first so rows get typed columns, then StartProgress and WaitProgress
		/// run before any progress property is set. Summaries that fail to read are skipped without
		/// a message. If no .wsm or .cab file is found, nothing is saved and the fresh empty table
		/// stays in place.
		/// </summary>
		private void MakeCache()
		{
			this.PrepareNewDt();
			this.StartProgress();
			this.WaitProgress();
			ScenarioSearchDlg.progress.Message = "シナリオフォルダ構造を読み込み中です。";
			ScenarioSearchDlg.progress.Maximum = 100;
			ScenarioSearchDlg.progress.Minimum = 0;
			ScenarioSearchDlg.progress.Value = 0;
			DirectoryInfo scenarioFolder = new DirectoryInfo(FilePath.GetSystemScenarioFolder());
			FileInfo[] files = scenarioFolder.GetFiles("*.wsm", SearchOption.AllDirectories);
			FileInfo[] cabFiles = new FileInfo[0];
			bool useCab = true;
			// CAB scanning needs the owner's option to be on, cab32.dll to be found on the search
			// path and CabGetVersion to be callable; any failure turns scanning off for this run
			// only.
			if (!((PartyMaker)this._owner).isIncludedCAB)
			{
				useCab = false;
			}
			else
			{
				IntPtr filePart;
				if (PartyMaker.SearchPath(null, "cab32.dll", null, 0U, null, out filePart) == 0U)
				{
					MessageDlg.ShowInfoDialog("CAB32.DLLが見つかりませんので、\r\n圧縮ファイルはカウントしません。");
					useCab = false;
				}
				else
				{
					try
					{
						PartyMaker.CabGetVersion();
					}
					catch
					{
						MessageDlg.ShowInfoDialog("CAB32.DLLがインストールされていませんので、\r\n圧縮ファイルはカウントしません。");
						useCab = false;
					}
				}
			}
			ScenarioSearchDlg.progress.Value = 20;
			ScenarioSearchDlg.progress.Message = "CAB圧縮シナリオ配置を読み込み中です。";
			if (useCab)
			{
				cabFiles = scenarioFolder.GetFiles("*.cab", SearchOption.AllDirectories);
			}
			// total drives only the progress bar; it is zero only when neither search found a
			// file.
			int total = files.Length + cabFiles.Length;
			if (total != 0)
			{
				int done = 0;
				CWIDatas.SummaryData simpleSummaryData = null;
				ScenarioSearchDlg.progress.Message = "シナリオサマリを読み込み中です。";
				ScenarioSearchDlg.progress.Value = 30;
				foreach (FileInfo fileInfo in files)
				{
					// Multiplying before dividing keeps integer precision: with 200 files, after
					// 50 the bar shows 30 + 3000/200 = 45, and it rises toward 90.
					ScenarioSearchDlg.progress.Value = 30 + 60 * done / total;
					try
					{
						simpleSummaryData = new CWIDatas.SummaryData();
						simpleSummaryData.Read(fileInfo.FullName);
						DataRow dataRow = this.ScenarioCacheDt.NewRow();
						dataRow[this.ColumnNames[0]] = simpleSummaryData.ScenarioName;
						dataRow[this.ColumnNames[1]] = simpleSummaryData.Author;
						dataRow[this.ColumnNames[2]] = Convert.ToInt32(simpleSummaryData.LevelLow);
						dataRow[this.ColumnNames[3]] = Convert.ToInt32(simpleSummaryData.LevelHigh);
						dataRow[this.ColumnNames[4]] = Convert.ToInt32(simpleSummaryData.Version);
						dataRow[this.ColumnNames[6]] = simpleSummaryData.ScenarioExpression;
						// Plain scenarios store their directory here, and this value is what the
						// select, editor, card and mate actions receive.
						dataRow[this.ColumnNames[7]] = Path.GetDirectoryName(fileInfo.FullName);
						dataRow[this.ColumnNames[8]] = fileInfo.LastWriteTime.ToString();
						// Only the first five required coupons fit in Coupon1-Coupon5; any extra
						// ones are dropped, and unused columns keep the empty default.
						for (int j = 0; j < simpleSummaryData.NeedCoupons.Count; j++)
						{
							if (j >= 5)
							{
								break;
							}
							dataRow[this.ColumnNames[9 + j]] = simpleSummaryData.NeedCoupons[j];
						}
						this.ScenarioCacheDt.Rows.Add(dataRow);
					}
					catch (Exception)
					{
					}
					done++;
				}
				if (useCab)
				{
					DirectoryInfo tempFolder = new DirectoryInfo(FilePath.GetSystemTempFolder());
					foreach (FileInfo cabFile in cabFiles)
					{
						ScenarioSearchDlg.progress.Value = 30 + 60 * done / total;
						// A running library only triggers an error message; the archive is still
						// processed.
						if (PartyMaker.CabGetRunning())
						{
							PartyMaker.CWIErrorMessage("CAB32.DLLが現在動作中です。");
						}
						// Archives that the library does not accept are counted and skipped.
						if (!PartyMaker.CabCheckArchive(cabFile.FullName, 0))
						{
							done++;
						}
						else
						{
							// The archive path is kept in quotes because it is both a command
							// argument and the prefix of the Folder value, where a leading quote
							// marks a compressed scenario.
							string archive = "\"" + cabFile.FullName + "\"";
							string extractTo = "\"" + FilePath.GetSystemTempFolder() + "\\\"";
							StringBuilder stringBuilder = new StringBuilder(65536);
							FilePath.CreateFolder(FilePath.GetSystemTempFolder());
							// The command extracts every file of the archive into the temp folder;
							// a non-zero return skips the archive.
							if (PartyMaker.Cab(IntPtr.Zero, string.Format("-x -i {0} {1} *", archive, extractTo), stringBuilder, (uint)stringBuilder.Capacity) != 0)
							{
								done++;
							}
							else
							{
								// Refresh makes the DirectoryInfo see the files that were just
								// extracted.
								tempFolder.Refresh();
								// All archives extract into the same temp folder, which CreateFolder
								// clears before each extraction, so each scan reads only the
								// summaries of the current archive.
								foreach (FileInfo extractedSummary in tempFolder.GetFiles("*.wsm", SearchOption.AllDirectories))
								{
									try
									{
										simpleSummaryData = new CWIDatas.SummaryData();
										simpleSummaryData.Read(extractedSummary.FullName);
										DataRow dataRow = this.ScenarioCacheDt.NewRow();
										dataRow[this.ColumnNames[0]] = simpleSummaryData.ScenarioName;
										dataRow[this.ColumnNames[1]] = simpleSummaryData.Author;
										dataRow[this.ColumnNames[2]] = Convert.ToInt32(simpleSummaryData.LevelLow);
										dataRow[this.ColumnNames[3]] = Convert.ToInt32(simpleSummaryData.LevelHigh);
										dataRow[this.ColumnNames[4]] = Convert.ToInt32(simpleSummaryData.Version);
										dataRow[this.ColumnNames[6]] = simpleSummaryData.ScenarioExpression;
										// Folder becomes the quoted archive path followed by the
										// summary's folder relative to the temp folder: for
										// temp\sub\Summary.wsm it is the quoted "X.cab" followed
										// by \sub.
										dataRow[this.ColumnNames[7]] = archive + Path.GetDirectoryName(extractedSummary.FullName.Replace(tempFolder.FullName, ""));
										dataRow[this.ColumnNames[8]] = extractedSummary.LastWriteTime.ToString();
										for (int k = 0; k < simpleSummaryData.NeedCoupons.Count; k++)
										{
											if (k >= 5)
											{
												break;
											}
											dataRow[this.ColumnNames[9 + k]] = simpleSummaryData.NeedCoupons[k];
										}
										this.ScenarioCacheDt.Rows.Add(dataRow);
									}
									catch (Exception)
									{
									}
									done++;
								}
							}
						}
					}
				}
				// The temp folder is removed after all archives are read, whether or not CAB
				// scanning ran.
				FilePath.DeleteFolder(FilePath.GetSystemTempFolder());
				ScenarioSearchDlg.progress.Value = 90;
				ScenarioSearchDlg.progress.Message = "Summary.cacheファイルに保存します。";
				DataSet dataSet = new DataSet();
				// The table from PrepareNewDt belongs to no DataSet yet, so it can be added here;
				// writing the schema with it lets ReadCache restore the column types.
				dataSet.Tables.Add(this.ScenarioCacheDt);
				FileStream fileStream = new FileStream(FilePath.ApplicationFolder + "\\Summary.cache", FileMode.Create, FileAccess.Write);
				XmlWriter xmlWriter = ScenarioSearchDlg.CreateCacheWriter(fileStream);
				dataSet.WriteXml(xmlWriter, XmlWriteMode.WriteSchema);
				xmlWriter.Close();
				fileStream.Close();
				fileStream.Dispose();
				ScenarioSearchDlg.progress.Value = 100;
				this.EndProgress();
				return;
			}
			// Reached only when no scenario file was found; Summary.cache is left as it was.
			this.EndProgress();
			MessageDlg.ShowInfoDialog("シナリオがありません。");
		}

		/// <summary>
		/// High defaults to 999, Low and Version to 0, and every other column to an empty string;
		/// DispDt relies on empty coupon columns to find the end of the coupon list.
		/// </summary>
		private void PrepareNewDt()
		{
			this.ScenarioCacheDt = new DataTable();
			this.ScenarioCacheDt.CaseSensitive = true;
			for (int i = 0; i < this.ColumnNames.Length; i++)
			{
				DataColumn dataColumn = new DataColumn();
				dataColumn.ColumnName = this.ColumnNames[i];
				dataColumn.Caption = this.Captions[i];
				if (i <= 4 && i >= 2)
				{
					if (i == 3)
					{
						dataColumn.DataType = typeof(int);
						dataColumn.DefaultValue = 999;
					}
					else
					{
						dataColumn.DataType = typeof(int);
						dataColumn.DefaultValue = 0;
					}
				}
				else
				{
					dataColumn.DataType = typeof(string);
					dataColumn.DefaultValue = string.Empty;
				}
				this.ScenarioCacheDt.Columns.Add(dataColumn);
			}
		}

		private void DispDt()
		{
			// Statuses are written to a copy, so ScenarioCacheDt and Summary.cache keep an empty
			// CanPlay column and each call recomputes the status for the current party.
			DataTable dataTable = this.ScenarioCacheDt.Copy();
			int count = dataTable.Rows.Count;
			if (this.inn != null && this.inn.CurrentParty != null)
			{
				// The coupons of all party members are pooled, so a requirement counts as met if
				// any member holds it. For the average, levels 3, 4 and 4 give 11 / 3, which the
				// #.## format shows as 3.67.
				uint levelSum = 0U;
				List<string> coupons = new List<string>();
				foreach (CharacterData characterData in this.inn.CurrentParty.Characters)
				{
					levelSum += characterData.Level;
					foreach (CWIDatas.CouponData couponData in characterData.Coupons)
					{
						coupons.Add(couponData.Name);
					}
				}
				double averageLevel = (double)levelSum / this.inn.CurrentParty.Characters.Count;
				this.lblAverage.Text = "平均レベル：" + averageLevel.ToString("#.##");
				bool finished = false;
				bool inProgress = false;
				bool hasCoupons = true;
				foreach (DataRow dataRow in dataTable.Rows)
				{
					// The order of the checks sets precedence: finished beats in progress, which
					// beats missing coupons, which beats the level range. A row that passes every
					// check keeps an empty status. Matching is by scenario name only.
					finished = false;
					foreach (string finishedName in this.inn.FinishScenarios)
					{
						if (finishedName.Equals(dataRow[this.ColumnNames[0]]))
						{
							finished = true;
							break;
						}
					}
					if (finished)
					{
						dataRow[this.ColumnNames[5]] = "シナリオ終了済";
					}
					else
					{
						inProgress = false;
						foreach (string progressName in this.inn.ProgressScenarios)
						{
							if (progressName.Equals(dataRow[this.ColumnNames[0]]))
							{
								inProgress = true;
								break;
							}
						}
						if (inProgress)
						{
							dataRow[this.ColumnNames[5]] = "シナリオ進行中";
						}
						else
						{
							// i ends at the number of leading non-empty coupon columns: Coupon1 A,
							// Coupon2 B and Coupon3 empty give 2, and then both A and B must be in
							// the party's pool.
							int i;
							for (i = 0; i < 5; i++)
							{
								if (dataRow["Coupon" + (i + 1).ToString()].Equals(string.Empty))
								{
									break;
								}
							}
							hasCoupons = true;
							for (int j = 0; j < i; j++)
							{
								if (!coupons.Contains(dataRow["Coupon" + (j + 1).ToString()].ToString()))
								{
									hasCoupons = false;
									break;
								}
							}
							// Rows whose Low and High are both 0 are not range-checked. For the
							// others, the average must lie within [Low, High]: with an average of
							// 3.67, a 1-3 scenario gets the OUT_OF_RANGE text because 3 < 3.67.
							if (!hasCoupons)
							{
								dataRow[this.ColumnNames[5]] = "クーポン不足";
							}
							else if (!dataRow[this.ColumnNames[2]].Equals(0) || !dataRow[this.ColumnNames[3]].Equals(0))
							{
								int low = int.Parse(dataRow[this.ColumnNames[2]].ToString());
								int high = int.Parse(dataRow[this.ColumnNames[3]].ToString());
								if (high < averageLevel || low > averageLevel)
								{
									dataRow[this.ColumnNames[5]] = "推奨レベル範囲外";
								}
							}
						}
					}
				}
			}
			else
			{
				// Without a current party no status is computed, and every CanPlay cell stays
				// empty.
				this.lblAverage.Text = "平均レベル：";
			}
			DataView defaultView = new DataView(dataTable);
			string column1 = string.Empty;
			// Maps the combo index to a column: index 2 searches Expression (column 6) and any
			// index above 2 searches Folder (column 7).
			switch (this.cmbSearch1.SelectedIndex)
			{
			case 0:
				column1 = this.ColumnNames[0];
				break;
			case 1:
				column1 = this.ColumnNames[1];
				break;
			case 2:
				column1 = this.ColumnNames[6];
				break;
			default:
				column1 = this.ColumnNames[7];
				break;
			}
			string searchText = this.txtSearch1.Text;
			// A single quote ends the search without rebinding, so the grid keeps its previous
			// result.
			if (searchText.IndexOf("'") > -1)
			{
				MessageDlg.ShowInfoDialog("'抜きで検索してください。");
				this.txtSearch1.Focus();
				return;
			}
			// An empty box adds no condition; otherwise the column must contain the text anywhere.
			string filter1 = searchText.Equals(string.Empty) ? string.Empty : (column1 + " LIKE '%" + TextSearchDlg.EscapeLikeValue(searchText) + "%'");
			string column2 = string.Empty;
			switch (this.cmbSearch2.SelectedIndex)
			{
			case 0:
				column2 = this.ColumnNames[0];
				break;
			case 1:
				column2 = this.ColumnNames[1];
				break;
			case 2:
				column2 = this.ColumnNames[6];
				break;
			default:
				column2 = this.ColumnNames[7];
				break;
			}
			searchText = this.txtSearch2.Text;
			if (searchText.IndexOf("'") > -1)
			{
				MessageDlg.ShowInfoDialog("'抜きで検索してください。");
				this.cmbSearch2.Focus();
				return;
			}
			string filter2 = searchText.Equals(string.Empty) ? string.Empty : (column2 + " LIKE '%" + TextSearchDlg.EscapeLikeValue(searchText) + "%'");
			string levelFilter = string.Empty;
			int levelLow = 0;
			int levelHigh = 0;
			// Empty or non-numeric text means no bound on that side; KeyPress already limits
			// typing to digits.
			bool hasLow = int.TryParse(this.txtLevelLow.Text, out levelLow);
			bool hasHigh = int.TryParse(this.txtLevelHigh.Text, out levelHigh);
			if (hasLow)
			{
				if (hasHigh)
				{
					if (levelLow > levelHigh)
					{
						// An inverted range gives a condition that no row satisfies, so the grid
						// shows nothing.
						levelFilter = "1 = 2";
					}
					else
					{
						// Keeps scenarios whose range overlaps [low, high]: Low inside, High
						// inside, or the range covering it. With 3-5, a 1-4 scenario matches by
						// High and a 1-9 one by the third clause. The whole is bracketed so that
						// the AND joining it to the name filters binds to all three clauses.
						levelFilter = string.Concat(new string[]
						{
							"(( Low >= ",
							levelLow.ToString(),
							" AND Low <= ",
							levelHigh.ToString(),
							") OR ( High >= ",
							levelLow.ToString(),
							" AND High <= ",
							levelHigh.ToString(),
							") OR ( Low < ",
							levelLow.ToString(),
							" AND High > ",
							levelHigh.ToString(),
							"))"
						});
					}
				}
				else
				{
					// With only a lower bound, any scenario whose High reaches it is kept, so 5
					// keeps a 3-6 scenario; with only an upper bound, Low must not exceed it.
					levelFilter = "High >= " + levelLow.ToString();
				}
			}
			else if (hasHigh)
			{
				levelFilter = "Low <= " + levelHigh.ToString();
			}
			// The conditions are joined with AND in order, skipping empty ones; with all three
			// empty the view shows every row.
			defaultView.RowFilter = string.Empty;
			defaultView.RowFilter = this.StringConcateAnd(defaultView.RowFilter, filter1);
			defaultView.RowFilter = this.StringConcateAnd(defaultView.RowFilter, filter2);
			defaultView.RowFilter = this.StringConcateAnd(defaultView.RowFilter, levelFilter);
			// The label shows visible rows over the total, for example 12/340.
			int shown = defaultView.Count;
			this.dgv1.DataSource = defaultView;
			this.lblCount.Text = shown.ToString() + "/" + count.ToString();
			// Widths are applied once per dialog, while the header captions are set from the
			// table's Captions on every call.
			if (!this.widthFirst)
			{
				this.dgv1.Columns[this.ColumnNames[0]].Width = 140;
				this.dgv1.Columns[this.ColumnNames[1]].Width = 90;
				this.dgv1.Columns[this.ColumnNames[2]].Width = 40;
				this.dgv1.Columns[this.ColumnNames[3]].Width = 40;
				this.dgv1.Columns[this.ColumnNames[4]].Width = 40;
				this.dgv1.Columns[this.ColumnNames[5]].Width = 120;
				this.dgv1.Columns[this.ColumnNames[6]].Width = 400;
				this.dgv1.Columns[this.ColumnNames[7]].Width = 600;
				this.dgv1.Columns[this.ColumnNames[8]].Width = 120;
				this.widthFirst = true;
			}
			for (int k = 0; k < this.ScenarioCacheDt.Columns.Count; k++)
			{
				this.dgv1.Columns[k].HeaderText = this.ScenarioCacheDt.Columns[k].Caption;
			}
			base.Activate();
		}

		/// <summary>
		/// Joins two filter fragments with AND and drops empty ones: ("A", "") gives "A", and ("",
		/// "B") gives "B".
		/// </summary>
		private string StringConcateAnd(string baseStr, string addStr)
		{
			if (!baseStr.Equals(string.Empty))
			{
				if (!addStr.Equals(string.Empty))
				{
					return baseStr + " AND " + addStr;
				}
				return baseStr;
			}
			else
			{
				if (!addStr.Equals(string.Empty))
				{
					return addStr;
				}
				return baseStr;
			}
		}

		private void ScenarioSearchDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Below the minimum form size nothing is laid out again. The five right-hand buttons sit
		/// 55 apart from the right edge: with a client width of 632, CSV is at 577 and the mate
		/// button at 357. Close is centred.
		/// </summary>
		private void ScenarioSearchDlg_Resize(object sender, EventArgs e)
		{
			if (base.Width < CWIDatas.CWData.FORM_MIN_WIDTH)
			{
				return;
			}
			if (base.Height < CWIDatas.CWData.FORM_MIN_HEIGHT)
			{
				return;
			}
			this.dgv1.Width = base.Width - 30;
			this.dgv1.Height = base.Height - 100;
			this.btnGetMate.Location = new Point(base.ClientSize.Width - 25 - 250, base.ClientSize.Height - 28);
			this.btnEditor.Location = new Point(base.ClientSize.Width - 20 - 200, base.ClientSize.Height - 28);
			this.btnCard.Location = new Point(base.ClientSize.Width - 15 - 150, base.ClientSize.Height - 28);
			this.btnRyuneChange.Location = new Point(base.ClientSize.Width - 10 - 100, base.ClientSize.Height - 28);
			this.btnCSV.Location = new Point(base.ClientSize.Width - 5 - 50, base.ClientSize.Height - 28);
			this.btnEnd.Location = new Point((base.ClientSize.Width - this.btnEnd.Width) / 2, base.ClientSize.Height - 28);
			this.lblAverage.Location = new Point(this.lblAverage.Location.X, base.ClientSize.Height - 28);
			this.lblCount.Location = new Point(this.lblCount.Location.X, base.ClientSize.Height - 28);
		}

		/// <summary>
		/// Builds or restores the CardData table and matchList for the replacement dialog. The
		/// cache is used only if the user agrees, both Replace.cache and Replace2.cache read, and
		/// the table exists; otherwise the full scan runs and both files are rewritten.
		/// </summary>
		private DataSet PrepareNewDt2()
		{
			int scanned = 0;
			DataSet dataSet = new DataSet();
			DataTable dataTable = null;
			this.StartProgress();
			this.WaitProgress();
			ScenarioSearchDlg.progress.Maximum = 100;
			ScenarioSearchDlg.progress.Minimum = 0;
			ScenarioSearchDlg.progress.Value = 0;
			DataSet cachedSet = null;
			if (File.Exists(FilePath.ApplicationFolder + "\\Replace.cache") && MessageDlg.ShowYesNoDialog("すでにReplace.cacheがあります。\r\nこれを使いますか？") == DialogResult.Yes)
			{
				FileStream fileStream = new FileStream(FilePath.ApplicationFolder + "\\Replace.cache", FileMode.Open, FileAccess.Read);
				try
				{
					cachedSet = new DataSet();
					cachedSet.ReadXml(ScenarioSearchDlg.CreateCacheReader(fileStream), XmlReadMode.ReadSchema);
					fileStream.Dispose();
					fileStream = new FileStream(FilePath.ApplicationFolder + "\\Replace2.cache", FileMode.Open, FileAccess.Read);
					XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<List<string>>));
					List<List<string>> cachedMatches = (List<List<string>>)xmlSerializer.Deserialize(ScenarioSearchDlg.CreateCacheReader(fileStream));
					dataTable = cachedSet.Tables["CardData"];
					if (dataTable == null)
					{
						cachedSet = null;
					}
					else
					{
						this.matchList = cachedMatches;
					}
				}
				catch (Exception)
				{
					cachedSet = null;
				}
				fileStream.Dispose();
			}
			// Only the held flag and the inn file name are refreshed, from the inn's current .wid
			// files, because the inn's cards can change between runs; match counts and matchList
			// come from the cache unchanged.
			if (cachedSet != null)
			{
				ScenarioSearchDlg.progress.Value = 10;
				string widPattern = "*.wid";
				DirectoryInfo innTemp = new DirectoryInfo(this.inn.TempFolder);
				FileInfo[] files = innTemp.GetFiles(widPattern);
				foreach (DataRow dataRow in dataTable.Rows)
				{
					dataRow[2] = false;
					dataRow[5] = "";
				}
				foreach (FileInfo innCard in files)
				{
					CWIDatas.WidInfo compareWidCard = new CWIDatas.WidInfo(innCard.FullName);
					foreach (DataRow row in dataTable.Rows)
					{
						if (compareWidCard.CardName.Equals(row[0]) && compareWidCard.Expression.Equals(row[3]))
						{
							row[2] = true;
							row[5] = innCard.Name;
							break;
						}
					}
				}
				ScenarioSearchDlg.progress.Value = 100;
				this.EndProgress();
				return cachedSet;
			}
			ScenarioSearchDlg.progress.Message = "データテーブルを用意しています。";
			dataTable = new DataTable("CardData");
			dataTable.CaseSensitive = true;
			for (int i = 0; i < this.CardColumnNames.Length; i++)
			{
				DataColumn dataColumn = new DataColumn();
				if (i == 1)
				{
					dataColumn.DataType = typeof(int);
					dataColumn.DefaultValue = 0;
				}
				else if (i == 2)
				{
					dataColumn.DataType = typeof(bool);
					dataColumn.DefaultValue = false;
				}
				else
				{
					dataColumn.DataType = typeof(string);
					dataColumn.DefaultValue = string.Empty;
				}
				dataColumn.ColumnName = this.CardColumnNames[i];
				dataColumn.Caption = this.CardCaptions[i];
				dataTable.Columns.Add(dataColumn);
			}
			dataSet.Tables.Add(dataTable);
			ScenarioSearchDlg.progress.Value = 5;
			ScenarioSearchDlg.progress.Message = "交易都市リューンなど\r\n対象のシナリオをチェックします。";
			bool hasTradeCity = false;
			bool hasSmithy = false;
			int tradeCityRow = -1;
			int smithyRow = -1;
			// Looks up the two source scenarios by exact name in the cache; the first row with
			// each name wins, and both must be present.
			for (int j = 0; j < this.ScenarioCacheDt.Rows.Count; j++)
			{
				if (hasTradeCity && hasSmithy)
				{
					break;
				}
				if (!hasTradeCity && this.ScenarioCacheDt.Rows[j][0].Equals("交易都市リューン"))
				{
					hasTradeCity = true;
					tradeCityRow = j;
				}
				if (!hasSmithy && this.ScenarioCacheDt.Rows[j][0].Equals("リューンの鍛冶屋"))
				{
					hasSmithy = true;
					smithyRow = j;
				}
			}
			if (!hasTradeCity || !hasSmithy)
			{
				MessageDlg.ShowInfoDialog("シナリオキャッシュの中に\r\n置換対象のシナリオがありません。");
				ScenarioSearchDlg.progress.Value = 100;
				this.EndProgress();
				// The returned set holds an empty CardData table, and matchList keeps whatever it
				// held before.
				return dataSet;
			}
			DataRow cardRow = null;
			ScenarioSearchDlg.progress.Value = 10;
			ScenarioSearchDlg.progress.Message = "宿にリューンカードを持っているかチェックしています。";
			string cardPattern = "*.wid";
			// The source folder comes from the cached Folder column of that scenario's row.
			DirectoryInfo tradeCityFolder = new DirectoryInfo(this.ScenarioCacheDt.Rows[tradeCityRow][7].ToString());
			DirectoryInfo innFolder = new DirectoryInfo(this.inn.TempFolder);
			FileInfo[] innCards = innFolder.GetFiles(cardPattern);
			CWIDatas.WidInfo sourceCard = null;
			CWIDatas.WidInfo otherCard = null;
			foreach (FileInfo sourceFile in tradeCityFolder.GetFiles(cardPattern))
			{
				// Only card files whose names start with the Skill, Beast or Item prefix are taken
				// from the source scenario.
				if (sourceFile.Name.Substring(0, 5).StartsWith("Skill") || sourceFile.Name.Substring(0, 5).StartsWith("Beast") || sourceFile.Name.Substring(0, 4).StartsWith("Item"))
				{
					cardRow = dataTable.NewRow();
					sourceCard = new CWIDatas.WidInfo(sourceFile.FullName);
					cardRow[0] = sourceCard.CardName;
					cardRow[1] = 0;
					cardRow[3] = sourceCard.Expression;
					cardRow[4] = sourceFile.FullName;
					// A card counts as held when an inn card has the same name and expression; the
					// first such file's name is recorded.
					foreach (FileInfo innCardFile in innCards)
					{
						otherCard = new CWIDatas.WidInfo(innCardFile.FullName);
						if (sourceCard.CardName == otherCard.CardName && sourceCard.Expression == otherCard.Expression)
						{
							cardRow[2] = true;
							cardRow[5] = innCardFile.Name;
							break;
						}
					}
					dataTable.Rows.Add(cardRow);
				}
			}
			ScenarioSearchDlg.progress.Value = 15;
			ScenarioSearchDlg.progress.Message = "宿に鉱石を持っているかチェックしています。";
			DirectoryInfo smithyFolder = new DirectoryInfo(this.ScenarioCacheDt.Rows[smithyRow][7].ToString());
			// From the second scenario, only these five item files are added as rows.
			List<string> oreFiles = new List<string>();
			oreFiles.Add("Item98.wid");
			oreFiles.Add("Item99.wid");
			oreFiles.Add("Item100.wid");
			oreFiles.Add("Item101.wid");
			oreFiles.Add("Item102.wid");
			foreach (FileInfo oreFile in smithyFolder.GetFiles("Item*.wid"))
			{
				if (oreFiles.Contains(oreFile.Name))
				{
					cardRow = dataTable.NewRow();
					sourceCard = new CWIDatas.WidInfo(oreFile.FullName);
					cardRow[0] = sourceCard.CardName;
					cardRow[1] = 0;
					cardRow[3] = sourceCard.Expression;
					cardRow[4] = oreFile.FullName;
					foreach (FileInfo innCardFile in innCards)
					{
						otherCard = new CWIDatas.WidInfo(innCardFile.FullName);
						if (sourceCard.CardName == otherCard.CardName && sourceCard.Expression == otherCard.Expression)
						{
							cardRow[2] = true;
							cardRow[5] = innCardFile.Name;
							break;
						}
					}
					dataTable.Rows.Add(cardRow);
				}
			}
			// One empty path list per row, so matchList[i] belongs to dataTable.Rows[i].
			this.matchList = new List<List<string>>();
			foreach (object row in dataTable.Rows)
			{
				this.matchList.Add(new List<string>());
			}
			ScenarioSearchDlg.progress.Value = 20;
			ScenarioSearchDlg.progress.Message = "シナリオ内に同カード名・\r\n同解説のカードがあるかチェックします。";
			DirectoryInfo scenarioFolder = new DirectoryInfo(FilePath.GetSystemScenarioFolder());
			FileInfo[] scenarioCards = scenarioFolder.GetFiles(cardPattern, SearchOption.AllDirectories);
			ScenarioSearchDlg.progress.Value = 25;
			ScenarioSearchDlg.progress.Message = "シナリオ内に同カード名・\r\n同解説のカードがあるかチェックします。\r\nかなり時間が掛かります。";
			int cardCount = scenarioCards.Length;
			if (cardCount > 0)
			{
				int rowIndex = 0;
				scanned = 0;
				foreach (FileInfo scenarioCardFile in scenarioCards)
				{
					if (scenarioCardFile.Name.Substring(0, 5).StartsWith("Skill") || scenarioCardFile.Name.Substring(0, 5).StartsWith("Beast") || scenarioCardFile.Name.Substring(0, 4).StartsWith("Item"))
					{
						try
						{
							otherCard = new CWIDatas.WidInfo(scenarioCardFile.FullName);
						}
						catch (Exception)
						{
							scanned++;
							// Unreadable files still advance progress; 25 + 65*scanned/cardCount runs
							// from 25 to 90.
							ScenarioSearchDlg.progress.Value = 25 + 65 * scanned / cardCount;
							continue;
						}
						if (otherCard.CardName == "" && otherCard.Expression == "")
						{
							scanned++;
							ScenarioSearchDlg.progress.Value = 25 + 65 * scanned / cardCount;
							continue;
						}
						// Each scenario card is matched to at most one row, the first with the
						// same name and expression; its path is added to that row's list and Match
						// goes up by one. Cards with an empty name and empty expression were
						// skipped above.
						rowIndex = 0;
						foreach (object rowObject in dataTable.Rows)
						{
							cardRow = (DataRow)rowObject;
							if (otherCard.CardName.Equals(cardRow[0]) && otherCard.Expression.Equals(cardRow[3]))
							{
								this.matchList[rowIndex].Add(scenarioCardFile.FullName);
								int matchCount = (int)cardRow[1];
								matchCount++;
								cardRow[1] = matchCount;
								break;
							}
							rowIndex++;
						}
					}
					// Every file advances the count, whether or not it has a matching prefix: with
					// 1000 files, after 500 the bar shows 25 + 32500/1000 = 57.
					scanned++;
					ScenarioSearchDlg.progress.Value = 25 + 65 * scanned / cardCount;
				}
			}
			ScenarioSearchDlg.progress.Value = 90;
			ScenarioSearchDlg.progress.Message = "Replace.cacheファイルに保存します。";
			// Replace.cache holds the data set with its schema, and Replace2.cache holds the path
			// lists; the restore branch reads both and falls back to a full scan if either fails.
			FileStream cacheFile = new FileStream(FilePath.ApplicationFolder + "\\Replace.cache", FileMode.Create, FileAccess.Write);
			XmlWriter xmlWriter = ScenarioSearchDlg.CreateCacheWriter(cacheFile);
			dataSet.WriteXml(xmlWriter, XmlWriteMode.WriteSchema);
			xmlWriter.Close();
			cacheFile.Close();
			cacheFile.Dispose();
			cacheFile = new FileStream(FilePath.ApplicationFolder + "\\Replace2.cache", FileMode.Create, FileAccess.Write);
			XmlWriter matchListWriter = ScenarioSearchDlg.CreateCacheWriter(cacheFile);
			XmlSerializer matchListSerializer = new XmlSerializer(typeof(List<List<string>>));
			matchListSerializer.Serialize(matchListWriter, this.matchList);
			matchListWriter.Close();
			cacheFile.Close();
			cacheFile.Dispose();
			ScenarioSearchDlg.progress.Value = 100;
			this.EndProgress();
			return dataSet;
		}

		/// <summary>
		/// KeyPreview sends keys here before the grid. Page Up and Page Down move the first shown
		/// row by 15 and are clamped: from 10, Page Up goes to 0, and with 100 rows, Page Down from
		/// 90 goes to 99. Handled stops the grid from moving again.
		/// </summary>
		private void ScenarioSearchDlg_KeyDown(object sender, KeyEventArgs e)
		{
			int count = ((DataView)this.dgv1.DataSource).Count;
			if (count == 0)
			{
				return;
			}
			if (e.KeyCode == Keys.Prior)
			{
				if (this.dgv1.FirstDisplayedScrollingRowIndex - 15 > 0)
				{
					this.dgv1.FirstDisplayedScrollingRowIndex -= 15;
				}
				else
				{
					this.dgv1.FirstDisplayedScrollingRowIndex = 0;
				}
				e.Handled = true;
				return;
			}
			if (e.KeyCode == Keys.Next)
			{
				if (count - 1 > this.dgv1.FirstDisplayedScrollingRowIndex + 15)
				{
					this.dgv1.FirstDisplayedScrollingRowIndex += 15;
				}
				else
				{
					this.dgv1.FirstDisplayedScrollingRowIndex = count - 1;
				}
				e.Handled = true;
				return;
			}
			if (e.KeyCode == Keys.Home)
			{
				this.dgv1.FirstDisplayedScrollingRowIndex = 0;
				e.Handled = true;
				return;
			}
			if (e.KeyCode == Keys.End)
			{
				this.dgv1.FirstDisplayedScrollingRowIndex = count - 1;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Only digits and backspace can be typed, and with MaxLength 2 the level boxes take 0-99.
		/// </summary>
		private void txtLevel_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			this.DispDt();
		}

		/// <summary>
		/// Overwrites pm.csv in Shift_JIS with the rows of the current filtered view, including
		/// CanPlay, and writes no header line; each row ends in CRLF.
		/// </summary>
		private void btnCSV_Click(object sender, EventArgs e)
		{
			string csvPath = FilePath.ApplicationFolder + "\\pm.csv";
			Encoding encoding = Encoding.GetEncoding("Shift_JIS");
			StreamWriter streamWriter = new StreamWriter(csvPath, false, encoding);
			int count = this.ScenarioCacheDt.Columns.Count;
			int lastColumn = count - 1;
			foreach (DataRow dataRow in ((DataView)this.dgv1.DataSource).ToTable().Rows)
			{
				for (int i = 0; i < count; i++)
				{
					string field = dataRow[i].ToString();
					// Fields with quotes, commas, line breaks or leading or trailing spaces or
					// tabs are quoted, with inner quotes doubled: say "hi" becomes "say ""hi""".
					if (field.IndexOf('"') > -1 || field.IndexOf(',') > -1 || field.IndexOf('\r') > -1 || field.IndexOf('\n') > -1 || field.StartsWith(" ") || field.StartsWith("\t") || field.EndsWith(" ") || field.EndsWith("\t"))
					{
						if (field.IndexOf('"') > -1)
						{
							field = field.Replace("\"", "\"\"");
						}
						field = "\"" + field + "\"";
					}
					streamWriter.Write(field);
					if (lastColumn > i)
					{
						streamWriter.Write(',');
					}
				}
				streamWriter.Write("\r\n");
			}
			streamWriter.Close();
			streamWriter.Dispose();
		}

		/// <summary>
		/// A click on the header gives row index -1 and is ignored.
		/// </summary>
		private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex > this.dgv1.Rows.Count - 1)
			{
				return;
			}
			DataGridViewCellCollection cells = this.dgv1.Rows[e.RowIndex].Cells;
			if (this.ScenarioSelect)
			{
				// Rows marked finished, in progress or short of coupons are refused; an
				// out-of-range row can still be chosen.
				string status = cells[5].Value.ToString();
				if ("シナリオ終了済".Equals(status))
				{
					MessageBox.Show("このシナリオは終了済です。");
					return;
				}
				if ("シナリオ進行中".Equals(status))
				{
					MessageBox.Show("このシナリオは他のパーティーが進行中です。");
					return;
				}
				if ("クーポン不足".Equals(status))
				{
					MessageBox.Show("このシナリオはクーポン不足のためいきなり起動できません。");
					return;
				}
				// Version is read from the cell as an int, since the cache schema types it that
				// way.
				if ((int)cells[4].Value != 4)
				{
					MessageBox.Show("すみませんがこの機能は現在Version４限定となっております。");
					return;
				}
				string folder = cells[7].Value.ToString();
				// A leading quote marks a scenario found inside an archive.
				if (folder.StartsWith("\""))
				{
					MessageDlg.ShowInfoDialog("この機能は圧縮シナリオは対象外です。");
					return;
				}
				if (!Directory.Exists(folder))
				{
					MessageDlg.ShowInfoDialog(folder + " は移動しています。");
					return;
				}
				this.SelectedFolder = folder;
				this.DialogResult = DialogResult.OK;
				base.Close();
				return;
			}
			else
			{
				// Outside select mode, the row's folder is opened in ScenarioTextDlg.
				using (ScenarioTextDlg scenarioTextDlg = new ScenarioTextDlg(this, cells[7].Value.ToString()))
				{
					scenarioTextDlg.ShowDialog();
				}
				return;
			}
		}

		/// <summary>
		/// Uses the first selected row. cwxeditor is preferred and gets the quoted folder, or for
		/// an archive row the archive path taken from between the first pair of quotes.
		/// WirthBuilder gets folder\Summary.wsm and is refused for archives. Both programs must sit
		/// in the application folder.
		/// </summary>
		private void btnCwxEditor_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.dgv1.SelectedRows.Count > 0)
				{
					string cwxEditor = FilePath.ApplicationFolder + "\\cwxeditor.exe";
					string wirthBuilder = FilePath.ApplicationFolder + "\\WirthBuilder.exe";
					string folder = this.dgv1.SelectedRows[0].Cells[7].Value.ToString();
					bool compressed = false;
					if (folder.StartsWith("\""))
					{
						folder = folder.Split(new char[] { '"' })[1];
						compressed = true;
					}
					string arguments = "";
					if (!string.IsNullOrEmpty(folder) && File.Exists(cwxEditor))
					{
						arguments = "\"" + folder + "\"";
						System.Diagnostics.Process.Start(cwxEditor, arguments);
					}
					else if (!string.IsNullOrEmpty(folder) && File.Exists(wirthBuilder))
					{
						if (compressed)
						{
							MessageDlg.ShowInfoDialog("WirthBuilderは\r\nCab圧縮ファイルを開けません。");
							return;
						}
						arguments = folder + "\\Summary.wsm";
						System.Diagnostics.Process.Start(wirthBuilder, arguments);
					}
					else
					{
						MessageDlg.ShowInfoDialog("cwxeditorかWirthBuilderが\r\nエンジンと同じフォルダにありません。");
					}
				}
			}
			catch (Exception ex)
			{
				PartyMaker.CWIErrorMessage("cwxeditorの呼出でエラー（シナリオ簡易検索）" + ex.Message);
			}
		}

		/// <summary>
		/// New characters are found by comparing the inn's character count before and after
		/// GetMates: a count of 10 that becomes 12 passes 2 to ModifyLastSomePC.
		/// </summary>
		private void btnGetMate_Click(object sender, EventArgs e)
		{
			if (this.dgv1.SelectedRows.Count > 0)
			{
				int count = this.inn.Characters.Count;
				string scenarioName = this.dgv1.SelectedRows[0].Cells[0].Value.ToString();
				this.inn.GetMates(this.dgv1.SelectedRows[0].Cells[7].Value.ToString());
				int countAfter = this.inn.Characters.Count;
				if (countAfter - count > 0)
				{
					this._pm.ModifyLastSomePC(countAfter - count);
					MessageDlg.ShowInfoDialog(scenarioName + "のMatePCを待機PCに追加しました。");
					return;
				}
				MessageDlg.ShowInfoDialog(scenarioName + "にはMatePCはいません。");
			}
		}

		private void btnCard_Click(object sender, EventArgs e)
		{
			if (this.dgv1.SelectedRows.Count > 0)
			{
				using (TextSearchDlg textSearchDlg = new TextSearchDlg(this, this.inn, this.dgv1.SelectedRows[0].Cells[7].Value.ToString()))
				{
					textSearchDlg.ShowDialog();
				}
			}
		}

		/// <summary>
		/// PrepareNewDt2 must run first because it sets matchList, which is passed along with the
		/// data set. On an exception, the progress dialog is closed if its worker is still running.
		/// </summary>
		private void btnRyuneChange_Click(object sender, EventArgs e)
		{
			try
			{
				DataSet dataSet = this.PrepareNewDt2();
				using (TextSearchDlg textSearchDlg = new TextSearchDlg(this, this.inn, dataSet, this.matchList))
				{
					textSearchDlg.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				if (this.backgroundWorker1.IsBusy)
				{
					this.EndProgress();
				}
				PartyMaker.CWIErrorMessage("カード置換の呼出でエラー\r\n（シナリオ簡易検索）" + ex.Message);
			}
		}

		/// <summary>
		/// Waits for any earlier progress worker to finish before starting a new one, since one
		/// BackgroundWorker cannot run twice at once.
		/// </summary>
		private void StartProgress()
		{
			this.backgroundWorker1.CancelAsync();
			while (this.backgroundWorker1.IsBusy)
			{
				System.Threading.Thread.Sleep(1);
			}
			this.backgroundWorker1.RunWorkerAsync();
		}

		/// <summary>
		/// Spins until the new ProgressDlg reports LoadOn and has a window handle, so the caller's
		/// next Message and Value settings go to a dialog that is already loaded.
		/// </summary>
		private void WaitProgress()
		{
			do
			{
			}
			while (!ScenarioSearchDlg.progress.LoadOn || !ScenarioSearchDlg.progress.IsHandleCreated);
		}

		/// <summary>
		/// Once CloseDialog closes the dialog, ShowDialog in DoWork returns and the worker
		/// completes; this form then takes focus back.
		/// </summary>
		private void EndProgress()
		{
			ScenarioSearchDlg.progress.CloseDialog();
			base.Activate();
		}

		/// <summary>
		/// The progress dialog is created and shown modally on the worker thread, so it runs its
		/// own message loop while the UI thread does the scan.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			ScenarioSearchDlg.progress = new ProgressDlg(this);
			ScenarioSearchDlg.progress.ShowDialog();
		}

		/// <summary>
		/// Disposes the dialog after its modal loop has ended.
		/// </summary>
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ScenarioSearchDlg.progress.Dispose();
		}

		/// <summary>
		/// components is created in Load, so the tooltip it holds is disposed here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: Enter triggers btnSearch (DispDt) and Escape triggers btnEnd.
		/// KeyPreview routes keys to ScenarioSearchDlg_KeyDown, both level boxes share
		/// txtLevel_KeyPress, and the minimum size is 640 by 480.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ScenarioSearchDlg));
			this.btnEnd = new Button();
			this.txtSearch1 = new TextBox();
			this.dgv1 = new DataGridView();
			this.btnCache = new Button();
			this.backgroundWorker1 = new BackgroundWorker();
			this.txtSearch2 = new TextBox();
			this.btnSearch = new Button();
			this.label2 = new Label();
			this.txtLevelLow = new TextBox();
			this.txtLevelHigh = new TextBox();
			this.label3 = new Label();
			this.lblCount = new Label();
			this.btnCSV = new Button();
			this.lblAverage = new Label();
			this.cmbSearch1 = new ComboBox();
			this.cmbSearch2 = new ComboBox();
			this.btnCard = new Button();
			this.btnEditor = new Button();
			this.btnRyuneChange = new Button();
			this.btnGetMate = new Button();
			((ISupportInitialize)this.dgv1).BeginInit();
			this.SuspendLayout();
			this.btnEnd.BackColor = Color.Silver;
			this.btnEnd.DialogResult = DialogResult.Cancel;
			this.btnEnd.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.btnEnd.Location = new Point(285, 426);
			this.btnEnd.Name = "btnEnd";
			this.btnEnd.Size = new Size(50, 23);
			this.btnEnd.TabIndex = 17;
			this.btnEnd.Text = "閉じる";
			this.btnEnd.UseVisualStyleBackColor = false;
			this.btnEnd.Click += new EventHandler(this.btnEnd_Click);
			this.txtSearch1.Location = new Point(99, 6);
			this.txtSearch1.Name = "txtSearch1";
			this.txtSearch1.Size = new Size(100, 19);
			this.txtSearch1.TabIndex = 1;
			this.dgv1.AllowUserToAddRows = false;
			this.dgv1.AllowUserToDeleteRows = false;
			this.dgv1.AllowUserToResizeRows = false;
			this.dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv1.Location = new Point(10, 33);
			this.dgv1.Name = "dgv1";
			this.dgv1.ReadOnly = true;
			this.dgv1.RowHeadersVisible = false;
			this.dgv1.RowTemplate.Height = 21;
			this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgv1.Size = new Size(610, 380);
			this.dgv1.TabIndex = 7;
			this.dgv1.TabStop = false;
			this.dgv1.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
			this.btnCache.BackColor = Color.Silver;
			this.btnCache.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.btnCache.Location = new Point(569, 4);
			this.btnCache.Name = "btnCache";
			this.btnCache.Size = new Size(53, 23);
			this.btnCache.TabIndex = 6;
			this.btnCache.Text = "再作成";
			this.btnCache.UseVisualStyleBackColor = false;
			this.btnCache.Click += new EventHandler(this.btnCache_Click);
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			this.txtSearch2.Location = new Point(294, 6);
			this.txtSearch2.Name = "txtSearch2";
			this.txtSearch2.Size = new Size(100, 19);
			this.txtSearch2.TabIndex = 2;
			this.btnSearch.BackColor = Color.Silver;
			this.btnSearch.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.btnSearch.Location = new Point(510, 4);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new Size(53, 23);
			this.btnSearch.TabIndex = 5;
			this.btnSearch.Text = "検索";
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
			this.label2.AutoSize = true;
			this.label2.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label2.ForeColor = SystemColors.WindowText;
			this.label2.Location = new Point(402, 9);
			this.label2.Name = "label2";
			this.label2.Size = new Size(19, 12);
			this.label2.TabIndex = 69;
			this.label2.Text = "LV";
			this.txtLevelLow.Location = new Point(427, 6);
			this.txtLevelLow.MaxLength = 2;
			this.txtLevelLow.Name = "txtLevelLow";
			this.txtLevelLow.Size = new Size(19, 19);
			this.txtLevelLow.TabIndex = 3;
			this.txtLevelLow.KeyPress += new KeyPressEventHandler(this.txtLevel_KeyPress);
			this.txtLevelHigh.Location = new Point(475, 6);
			this.txtLevelHigh.MaxLength = 2;
			this.txtLevelHigh.Name = "txtLevelHigh";
			this.txtLevelHigh.Size = new Size(19, 19);
			this.txtLevelHigh.TabIndex = 4;
			this.txtLevelHigh.KeyPress += new KeyPressEventHandler(this.txtLevel_KeyPress);
			this.label3.AutoSize = true;
			this.label3.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.label3.ForeColor = SystemColors.WindowText;
			this.label3.Location = new Point(452, 9);
			this.label3.Name = "label3";
			this.label3.Size = new Size(17, 12);
			this.label3.TabIndex = 72;
			this.label3.Text = "～";
			this.lblCount.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblCount.ForeColor = SystemColors.WindowText;
			this.lblCount.Location = new Point(12, 431);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new Size(83, 12);
			this.lblCount.TabIndex = 73;
			this.lblCount.Text = "######/######";
			this.btnCSV.BackColor = Color.Silver;
			this.btnCSV.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.btnCSV.Location = new Point(569, 426);
			this.btnCSV.Name = "btnCSV";
			this.btnCSV.Size = new Size(50, 23);
			this.btnCSV.TabIndex = 22;
			this.btnCSV.Text = "CSV";
			this.btnCSV.UseVisualStyleBackColor = false;
			this.btnCSV.Click += new EventHandler(this.btnCSV_Click);
			this.lblAverage.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblAverage.ForeColor = SystemColors.WindowText;
			this.lblAverage.Location = new Point(107, 431);
			this.lblAverage.Name = "lblAverage";
			this.lblAverage.Size = new Size(108, 12);
			this.lblAverage.TabIndex = 74;
			this.lblAverage.Text = "平均レベル：#.##";
			this.cmbSearch1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSearch1.FormattingEnabled = true;
			this.cmbSearch1.Location = new Point(10, 6);
			this.cmbSearch1.Name = "cmbSearch1";
			this.cmbSearch1.Size = new Size(88, 20);
			this.cmbSearch1.TabIndex = 78;
			this.cmbSearch2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSearch2.FormattingEnabled = true;
			this.cmbSearch2.Location = new Point(205, 6);
			this.cmbSearch2.Name = "cmbSearch2";
			this.cmbSearch2.Size = new Size(88, 20);
			this.cmbSearch2.TabIndex = 77;
			this.btnCard.BackColor = Color.Silver;
			this.btnCard.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.btnCard.Location = new Point(459, 426);
			this.btnCard.Name = "btnCard";
			this.btnCard.Size = new Size(50, 23);
			this.btnCard.TabIndex = 20;
			this.btnCard.Text = "カード検索";
			this.btnCard.UseVisualStyleBackColor = false;
			this.btnCard.Click += new EventHandler(this.btnCard_Click);
			this.btnEditor.BackColor = Color.Silver;
			this.btnEditor.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.btnEditor.Location = new Point(404, 426);
			this.btnEditor.Name = "btnEditor";
			this.btnEditor.Size = new Size(50, 23);
			this.btnEditor.TabIndex = 19;
			this.btnEditor.Text = "Editor";
			this.btnEditor.UseVisualStyleBackColor = false;
			this.btnEditor.Click += new EventHandler(this.btnCwxEditor_Click);
			this.btnRyuneChange.BackColor = Color.Silver;
			this.btnRyuneChange.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.btnRyuneChange.Location = new Point(514, 426);
			this.btnRyuneChange.Name = "btnRyuneChange";
			this.btnRyuneChange.Size = new Size(50, 23);
			this.btnRyuneChange.TabIndex = 21;
			this.btnRyuneChange.Text = "置換";
			this.btnRyuneChange.UseVisualStyleBackColor = false;
			this.btnRyuneChange.Click += new EventHandler(this.btnRyuneChange_Click);
			this.btnGetMate.BackColor = Color.Silver;
			this.btnGetMate.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.btnGetMate.Location = new Point(349, 426);
			this.btnGetMate.Name = "btnGetMate";
			this.btnGetMate.Size = new Size(50, 23);
			this.btnGetMate.TabIndex = 18;
			this.btnGetMate.Text = "Mate";
			this.btnGetMate.UseVisualStyleBackColor = false;
			this.btnGetMate.Click += new EventHandler(this.btnGetMate_Click);
			this.AcceptButton = this.btnSearch;
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.Peru;
			this.CancelButton = this.btnEnd;
			this.ClientSize = new Size(632, 453);
			this.Controls.Add(this.btnGetMate);
			this.Controls.Add(this.btnRyuneChange);
			this.Controls.Add(this.btnEditor);
			this.Controls.Add(this.btnCard);
			this.Controls.Add(this.cmbSearch1);
			this.Controls.Add(this.cmbSearch2);
			this.Controls.Add(this.lblAverage);
			this.Controls.Add(this.btnCSV);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtLevelHigh);
			this.Controls.Add(this.txtLevelLow);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.txtSearch2);
			this.Controls.Add(this.btnCache);
			this.Controls.Add(this.dgv1);
			this.Controls.Add(this.txtSearch1);
			this.Controls.Add(this.btnEnd);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new Size(640, 480);
			this.Name = "ScenarioSearchDlg";
			this.Text = "シナリオ簡易検索";
			this.Load += new EventHandler(this.ScenarioSearchDlg_Load);
			this.Shown += new EventHandler(this.ScenarioSearchDlg_Shown);
			this.FormClosing += new FormClosingEventHandler(this.ScenarioSearchDlg_FormClosing);
			this.Resize += new EventHandler(this.ScenarioSearchDlg_Resize);
			this.KeyDown += new KeyEventHandler(this.ScenarioSearchDlg_KeyDown);
			((ISupportInitialize)this.dgv1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
