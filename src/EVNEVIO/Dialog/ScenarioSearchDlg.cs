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
	public class ScenarioSearchDlg : Form
	{
		public bool ScenarioSelect;
		private Form _owner;
		private PartyMaker _pm;
		private static volatile ProgressDlg progress;
		public DataTable ScenarioCacheDt;
		private const string FINISH = "シナリオ終了済";
		private const string PROGRESSION = "シナリオ進行中";
		private const string LACK_OF_COUPONS = "クーポン不足";
		private const string OUT_OF_RANGE = "推奨レベル範囲外";
		private bool widthFirst;
		private InnData inn;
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
		private string[] ColumnNames = new string[] { "Scenario", "Author", "Low", "High", "Version", "CanPlay", "Expression", "Folder", "LastWrite", "Coupon1", "Coupon2", "Coupon3", "Coupon4", "Coupon5" };
		private string[] Captions = new string[] { "シナリオ名", "作者名", "Low", "High", "Ver", "プレイ可能？", "解説", "フォルダ", "更新日時", "必要クーポン１", "必要クーポン２", "必要クーポン３", "必要クーポン４", "必要クーポン５" };
		private string[] CardColumnNames = new string[] { "CardName", "Match", "Hand", "Expression", "BasePath", "InnFullName" };
		private string[] CardCaptions = new string[] { "対象カード名", "マッチ", "所持", "解説", "元ファイルパス", "宿でのファイル名" };

		public ScenarioSearchDlg()
		{
			this.InitializeComponent();
		}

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

		private void ScenarioSearchDlg_Shown(object sender, EventArgs e)
		{
			if (File.Exists(FilePath.ApplicationFolder + "\\Summary.cache"))
			{
				this.ReadCache();
				// A cache written with a different column layout, or one that failed to parse
				// (empty table, zero columns), is rebuilt from disk.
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

		public void ReadCache()
		{
			FileStream fileStream = new FileStream(FilePath.ApplicationFolder + "\\Summary.cache", FileMode.Open, FileAccess.Read);
			try
			{
				DataSet dataSet = new DataSet();
				// ReadSchema restores the int column types, so the Low/High/Version comparisons in
				// DispDt see ints rather than strings.
				dataSet.ReadXml(ScenarioSearchDlg.CreateCacheReader(fileStream), XmlReadMode.ReadSchema);
				this.ScenarioCacheDt = dataSet.Tables[0];
			}
			catch (Exception)
			{
				this.ScenarioCacheDt = new DataTable();
			}
			// The stream is disposed after the catch, so it is released whether or not parsing
			// fails.
			fileStream.Dispose();
		}

		/// <summary>
		/// Reader for the cache files: DTDs are rejected and no external resources are resolved;
		/// character checking is off so text taken from scenario files that contains characters
		/// invalid in XML still round-trips.
		/// </summary>
		private static XmlReader CreateCacheReader(Stream stream)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			settings.CheckCharacters = false;
			return XmlReader.Create(stream, settings);
		}

		private static XmlWriter CreateCacheWriter(Stream stream)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			// Entitizing newlines keeps multi-line scenario descriptions intact when read back.
			settings.NewLineHandling = NewLineHandling.Entitize;
			settings.CheckCharacters = false;
			return XmlWriter.Create(stream, settings);
		}

		/// <summary>
		/// Rebuilds ScenarioCacheDt from every .wsm under the scenario folder, plus .cab archives
		/// when CAB support is enabled and CAB32.DLL loads, then saves it to Summary.cache.
		/// Progress runs 0→20→30, then 30-90 over files, then 100.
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
			DirectoryInfo directoryInfo = new DirectoryInfo(FilePath.GetSystemScenarioFolder());
			FileInfo[] files = directoryInfo.GetFiles("*.wsm", SearchOption.AllDirectories);
			FileInfo[] array = new FileInfo[0];
			bool flag = true;
			if (!((PartyMaker)this._owner).isIncludedCAB)
			{
				flag = false;
			}
			else
			{
				IntPtr intPtr;
				// SearchPath returns 0 when the DLL isn't found on the search path; CabGetVersion
				// then checks that it actually loads.
				if (PartyMaker.SearchPath(null, "cab32.dll", null, 0U, null, out intPtr) == 0U)
				{
					MessageDlg.ShowInfoDialog("CAB32.DLLが見つかりませんので、\r\n圧縮ファイルはカウントしません。");
					flag = false;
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
						flag = false;
					}
				}
			}
			ScenarioSearchDlg.progress.Value = 20;
			ScenarioSearchDlg.progress.Message = "CAB圧縮シナリオ配置を読み込み中です。";
			if (flag)
			{
				array = directoryInfo.GetFiles("*.cab", SearchOption.AllDirectories);
			}
			// With no scenarios at all, no cache file is written and the previous Summary.cache is
			// left as it was.
			int num = files.Length + array.Length;
			if (num != 0)
			{
				int num2 = 0;
				CWIDatas.SummaryData simpleSummaryData = null;
				ScenarioSearchDlg.progress.Message = "シナリオサマリを読み込み中です。";
				ScenarioSearchDlg.progress.Value = 30;
				foreach (FileInfo fileInfo in files)
				{
					// Integer arithmetic; with 50 files after 25 done: 30 + 60*25/50 = 60.
					ScenarioSearchDlg.progress.Value = 30 + 60 * num2 / num;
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
						dataRow[this.ColumnNames[7]] = Path.GetDirectoryName(fileInfo.FullName);
						dataRow[this.ColumnNames[8]] = fileInfo.LastWriteTime.ToString();
						// At most five required coupons are kept, matching Coupon1-Coupon5; extra
						// ones are dropped.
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
					num2++;
				}
				if (flag)
				{
					DirectoryInfo directoryInfo2 = new DirectoryInfo(FilePath.GetSystemTempFolder());
					foreach (FileInfo fileInfo2 in array)
					{
						ScenarioSearchDlg.progress.Value = 30 + 60 * num2 / num;
						if (PartyMaker.CabGetRunning())
						{
							PartyMaker.CWIErrorMessage("CAB32.DLLが現在動作中です。");
						}
						if (!PartyMaker.CabCheckArchive(fileInfo2.FullName, 0))
						{
							num2++;
						}
						else
						{
							string text = "\"" + fileInfo2.FullName + "\"";
							// The trailing backslash inside the quotes marks the extraction target
							// as a directory for the CAB32 command line.
							string text2 = "\"" + FilePath.GetSystemTempFolder() + "\\\"";
							StringBuilder stringBuilder = new StringBuilder(65536);
							FilePath.CreateFolder(FilePath.GetSystemTempFolder());
							if (PartyMaker.Cab(IntPtr.Zero, string.Format("-x -i {0} {1} *", text, text2), stringBuilder, (uint)stringBuilder.Capacity) != 0)
							{
								num2++;
							}
							else
							{
								directoryInfo2.Refresh();
								// All archives extract into the same temp folder, which CreateFolder
								// clears before each extraction, so each scan reads only the
								// summaries of the current archive.
								foreach (FileInfo fileInfo3 in directoryInfo2.GetFiles("*.wsm", SearchOption.AllDirectories))
								{
									try
									{
										simpleSummaryData = new CWIDatas.SummaryData();
										simpleSummaryData.Read(fileInfo3.FullName);
										DataRow dataRow = this.ScenarioCacheDt.NewRow();
										dataRow[this.ColumnNames[0]] = simpleSummaryData.ScenarioName;
										dataRow[this.ColumnNames[1]] = simpleSummaryData.Author;
										dataRow[this.ColumnNames[2]] = Convert.ToInt32(simpleSummaryData.LevelLow);
										dataRow[this.ColumnNames[3]] = Convert.ToInt32(simpleSummaryData.LevelHigh);
										dataRow[this.ColumnNames[4]] = Convert.ToInt32(simpleSummaryData.Version);
										dataRow[this.ColumnNames[6]] = simpleSummaryData.ScenarioExpression;
										// Compressed entries store the quoted archive path
										// followed by the folder inside the archive; later code
										// relies on a leading quote to recognise a compressed
										// scenario and splits on quotes to recover the archive
										// path.
										dataRow[this.ColumnNames[7]] = text + Path.GetDirectoryName(fileInfo3.FullName.Replace(directoryInfo2.FullName, ""));
										dataRow[this.ColumnNames[8]] = fileInfo3.LastWriteTime.ToString();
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
									num2++;
								}
							}
						}
					}
				}
				// Runs even when no archive was processed; the temp folder is removed on every
				// non-empty scan.
				FilePath.DeleteFolder(FilePath.GetSystemTempFolder());
				ScenarioSearchDlg.progress.Value = 90;
				ScenarioSearchDlg.progress.Message = "Summary.cacheファイルに保存します。";
				DataSet dataSet = new DataSet();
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
			this.EndProgress();
			MessageDlg.ShowInfoDialog("シナリオがありません。");
		}

		/// <summary>
		/// Creates an empty table with ColumnNames/Captions: Low, High and Version are int,
		/// everything else string defaulting to empty. High defaults to 999 so a row missing it
		/// never falls below a level filter.
		/// </summary>
		private void PrepareNewDt()
		{
			this.ScenarioCacheDt = new DataTable();
			// Case-sensitive so LIKE searches and the name matches distinguish case.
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

		/// <summary>
		/// Shows a filtered copy of the cache; the CanPlay status is written only into the copy, so
		/// Summary.cache and ScenarioCacheDt never keep it.
		/// </summary>
		private void DispDt()
		{
			DataTable dataTable = this.ScenarioCacheDt.Copy();
			int count = dataTable.Rows.Count;
			if (this.inn != null && this.inn.CurrentParty != null)
			{
				uint num = 0U;
				List<string> list = new List<string>();
				foreach (CharacterData characterData in this.inn.CurrentParty.Characters)
				{
					num += characterData.Level;
					foreach (CWIDatas.CouponData couponData in characterData.Coupons)
					{
						list.Add(couponData.Name);
					}
				}
				// An empty party gives 0/0 = NaN, so the label shows no number and every level
				// comparison is false.
				double num2 = (double)num / (double)((float)this.inn.CurrentParty.Characters.Count);
				// "#.##" prints e.g. 7.5 for levels 6 and 9, and an empty string for an average of
				// 0.
				this.lblAverage.Text = "平均レベル：" + num2.ToString("#.##");
				bool flag = false;
				bool flag2 = false;
				bool flag3 = true;
				foreach (object obj in dataTable.Rows)
				{
					DataRow dataRow = (DataRow)obj;
					// Precedence of statuses: finished, then in progress, then missing coupons,
					// then out of level range; rows passing all keep an empty CanPlay.
					flag = false;
					foreach (string text in this.inn.FinishScenarios)
					{
						if (text.Equals(dataRow[this.ColumnNames[0]]))
						{
							flag = true;
							break;
						}
					}
					if (flag)
					{
						dataRow[this.ColumnNames[5]] = "シナリオ終了済";
					}
					else
					{
						flag2 = false;
						foreach (string text2 in this.inn.ProgressScenarios)
						{
							if (text2.Equals(dataRow[this.ColumnNames[0]]))
							{
								flag2 = true;
								break;
							}
						}
						if (flag2)
						{
							dataRow[this.ColumnNames[5]] = "シナリオ進行中";
						}
						else
						{
							int i;
							// Coupons are filled from Coupon1 up, so the first empty one ends the
							// list.
							for (i = 0; i < 5; i++)
							{
								if (dataRow["Coupon" + (i + 1).ToString()].Equals(string.Empty))
								{
									break;
								}
							}
							flag3 = true;
							for (int j = 0; j < i; j++)
							{
								// A coupon counts if any party member holds it.
								if (!list.Contains(dataRow["Coupon" + (j + 1).ToString()].ToString()))
								{
									flag3 = false;
									break;
								}
							}
							if (!flag3)
							{
								dataRow[this.ColumnNames[5]] = "クーポン不足";
							}
							else if (!dataRow[this.ColumnNames[2]].Equals(0) || !dataRow[this.ColumnNames[3]].Equals(0))
							{
								int num3 = int.Parse(dataRow[this.ColumnNames[2]].ToString());
								int num4 = int.Parse(dataRow[this.ColumnNames[3]].ToString());
								// Out of range when the average is outside Low..High; with Low 3,
								// High 5 an average of 5.5 is out.
								if ((double)num4 < num2 || (double)num3 > num2)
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
				this.lblAverage.Text = "平均レベル：";
			}
			DataView defaultView = new DataView(dataTable);
			string text3 = string.Empty;
			switch (this.cmbSearch1.SelectedIndex)
			{
			case 0:
				text3 = this.ColumnNames[0];
				break;
			case 1:
				text3 = this.ColumnNames[1];
				break;
			case 2:
				text3 = this.ColumnNames[6];
				break;
			default:
				text3 = this.ColumnNames[7];
				break;
			}
			string text4 = this.txtSearch1.Text;
			// A quote would end the RowFilter string literal, so searches containing one are
			// refused instead of escaped.
			if (text4.IndexOf("'") > -1)
			{
				MessageDlg.ShowInfoDialog("'抜きで検索してください。");
				this.txtSearch1.Focus();
				return;
			}
			// LIKE '%text%' is a substring match; with CaseSensitive set it respects case.
			string text5 = text4.Equals(string.Empty) ? string.Empty : (text3 + " LIKE '%" + TextSearchDlg.EscapeLikeValue(text4) + "%'");
			string text6 = string.Empty;
			switch (this.cmbSearch2.SelectedIndex)
			{
			case 0:
				text6 = this.ColumnNames[0];
				break;
			case 1:
				text6 = this.ColumnNames[1];
				break;
			case 2:
				text6 = this.ColumnNames[6];
				break;
			default:
				text6 = this.ColumnNames[7];
				break;
			}
			text4 = this.txtSearch2.Text;
			if (text4.IndexOf("'") > -1)
			{
				MessageDlg.ShowInfoDialog("'抜きで検索してください。");
				this.cmbSearch2.Focus();
				return;
			}
			string text7 = text4.Equals(string.Empty) ? string.Empty : (text6 + " LIKE '%" + TextSearchDlg.EscapeLikeValue(text4) + "%'");
			string text8 = string.Empty;
			int num5 = 0;
			int num6 = 0;
			bool flag4 = int.TryParse(this.txtLevelLow.Text, out num5);
			bool flag5 = int.TryParse(this.txtLevelHigh.Text, out num6);
			if (flag4)
			{
				if (flag5)
				{
					if (num5 > num6)
					{
						// An always-false filter: low above high shows nothing.
						text8 = "1 = 2";
					}
					else
					{
						// Keeps scenarios whose range overlaps [low, high]: Low inside, High
						// inside, or the range covering it. With 3-5, a 1-4 scenario matches by
						// High and a 1-9 one by the third clause. The whole is bracketed so that
						// the AND joining it to the name filters binds to all three clauses.
						text8 = string.Concat(new string[]
						{
							"(( Low >= ",
							num5.ToString(),
							" AND Low <= ",
							num6.ToString(),
							") OR ( High >= ",
							num5.ToString(),
							" AND High <= ",
							num6.ToString(),
							") OR ( Low < ",
							num5.ToString(),
							" AND High > ",
							num6.ToString(),
							"))"
						});
					}
				}
				else
				{
					// Only a lower bound: keep scenarios reachable at that level or above.
					text8 = "High >= " + num5.ToString();
				}
			}
			else if (flag5)
			{
				text8 = "Low <= " + num6.ToString();
			}
			defaultView.RowFilter = string.Empty;
			defaultView.RowFilter = this.StringConcateAnd(defaultView.RowFilter, text5);
			defaultView.RowFilter = this.StringConcateAnd(defaultView.RowFilter, text7);
			defaultView.RowFilter = this.StringConcateAnd(defaultView.RowFilter, text8);
			int count2 = defaultView.Count;
			this.dgv1.DataSource = defaultView;
			// Shown as visible/total, e.g. 12/340.
			this.lblCount.Text = count2.ToString() + "/" + count.ToString();
			// Default widths are set only on the first display so later searches keep user
			// resizing.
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
			// Headers are reapplied every time because setting DataSource regenerates columns with
			// column names as headers.
			for (int k = 0; k < this.ScenarioCacheDt.Columns.Count; k++)
			{
				this.dgv1.Columns[k].HeaderText = this.ScenarioCacheDt.Columns[k].Caption;
			}
			base.Activate();
		}

		/// <summary>
		/// Joins two filter clauses with AND, skipping whichever is empty.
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
		/// Below the minimum size the layout is left unchanged.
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
			// Bottom-right buttons are placed right to left, 50px apart with 5px gaps.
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
		/// Builds the card-replacement table: cards from the two named scenarios' folders, whether
		/// the inn holds each, and every scenario card file with the same name and description
		/// (matchList, one list per row, same order). A saved Replace.cache/Replace2.cache can be
		/// reused, refreshing only the held-by-inn columns.
		/// </summary>
		private DataSet PrepareNewDt2()
		{
			int num = 0;
			DataSet dataSet = new DataSet();
			DataTable dataTable = null;
			this.StartProgress();
			this.WaitProgress();
			ScenarioSearchDlg.progress.Maximum = 100;
			ScenarioSearchDlg.progress.Minimum = 0;
			ScenarioSearchDlg.progress.Value = 0;
			DataSet dataSet2 = null;
			if (File.Exists(FilePath.ApplicationFolder + "\\Replace.cache") && MessageDlg.ShowYesNoDialog("すでにReplace.cacheがあります。\r\nこれを使いますか？") == DialogResult.Yes)
			{
				FileStream fileStream = new FileStream(FilePath.ApplicationFolder + "\\Replace.cache", FileMode.Open, FileAccess.Read);
				try
				{
					dataSet2 = new DataSet();
					dataSet2.ReadXml(ScenarioSearchDlg.CreateCacheReader(fileStream), XmlReadMode.ReadSchema);
					fileStream.Dispose();
					fileStream = new FileStream(FilePath.ApplicationFolder + "\\Replace2.cache", FileMode.Open, FileAccess.Read);
					XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<List<string>>));
					List<List<string>> list = (List<List<string>>)xmlSerializer.Deserialize(ScenarioSearchDlg.CreateCacheReader(fileStream));
					dataTable = dataSet2.Tables["CardData"];
					// A cache without a CardData table is treated as unusable and rebuilt.
					if (dataTable == null)
					{
						dataSet2 = null;
					}
					else
					{
						this.matchList = list;
					}
				}
				catch (Exception)
				{
					dataSet2 = null;
				}
				fileStream.Dispose();
			}
			if (dataSet2 != null)
			{
				ScenarioSearchDlg.progress.Value = 10;
				string text = "*.wid";
				DirectoryInfo directoryInfo = new DirectoryInfo(this.inn.TempFolder);
				FileInfo[] files = directoryInfo.GetFiles(text);
				foreach (object obj in dataTable.Rows)
				{
					DataRow dataRow = (DataRow)obj;
					// The held flags are reset before re-matching so cards no longer in the inn
					// clear.
					dataRow[2] = false;
					dataRow[5] = "";
				}
				foreach (FileInfo fileInfo in files)
				{
					CWIDatas.WidInfo compareWidCard = new CWIDatas.WidInfo(fileInfo.FullName);
					foreach (object obj2 in dataTable.Rows)
					{
						DataRow dataRow2 = (DataRow)obj2;
						if (compareWidCard.CardName.Equals(dataRow2[0]) && compareWidCard.Expression.Equals(dataRow2[3]))
						{
							dataRow2[2] = true;
							dataRow2[5] = fileInfo.Name;
							break;
						}
					}
				}
				ScenarioSearchDlg.progress.Value = 100;
				this.EndProgress();
				return dataSet2;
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
			bool flag = false;
			bool flag2 = false;
			int num2 = -1;
			int num3 = -1;
			for (int j = 0; j < this.ScenarioCacheDt.Rows.Count; j++)
			{
				if (flag && flag2)
				{
					break;
				}
				if (!flag && this.ScenarioCacheDt.Rows[j][0].Equals("交易都市リューン"))
				{
					flag = true;
					num2 = j;
				}
				if (!flag2 && this.ScenarioCacheDt.Rows[j][0].Equals("リューンの鍛冶屋"))
				{
					flag2 = true;
					num3 = j;
				}
			}
			// Both source scenarios must be in the scenario cache; otherwise an empty table is
			// returned and no Replace cache is written.
			if (!flag || !flag2)
			{
				MessageDlg.ShowInfoDialog("シナリオキャッシュの中に\r\n置換対象のシナリオがありません。");
				ScenarioSearchDlg.progress.Value = 100;
				this.EndProgress();
				return dataSet;
			}
			DataRow dataRow3 = null;
			ScenarioSearchDlg.progress.Value = 10;
			ScenarioSearchDlg.progress.Message = "宿にリューンカードを持っているかチェックしています。";
			string text2 = "*.wid";
			// Column 7 is the folder; for a compressed scenario it holds the quoted archive path,
			// which isn't a directory.
			DirectoryInfo directoryInfo2 = new DirectoryInfo(this.ScenarioCacheDt.Rows[num2][7].ToString());
			DirectoryInfo directoryInfo3 = new DirectoryInfo(this.inn.TempFolder);
			FileInfo[] files2 = directoryInfo3.GetFiles(text2);
			CWIDatas.WidInfo compareWidCard2 = null;
			CWIDatas.WidInfo compareWidCard3 = null;
			foreach (FileInfo fileInfo2 in directoryInfo2.GetFiles(text2))
			{
				// Substring(0,5) throws for names shorter than five characters.
				if (fileInfo2.Name.Substring(0, 5).StartsWith("Skill") || fileInfo2.Name.Substring(0, 5).StartsWith("Beast") || fileInfo2.Name.Substring(0, 4).StartsWith("Item"))
				{
					dataRow3 = dataTable.NewRow();
					compareWidCard2 = new CWIDatas.WidInfo(fileInfo2.FullName);
					dataRow3[0] = compareWidCard2.CardName;
					dataRow3[1] = 0;
					dataRow3[3] = compareWidCard2.Expression;
					dataRow3[4] = fileInfo2.FullName;
					foreach (FileInfo fileInfo3 in files2)
					{
						compareWidCard3 = new CWIDatas.WidInfo(fileInfo3.FullName);
						if (compareWidCard2.CardName == compareWidCard3.CardName && compareWidCard2.Expression == compareWidCard3.Expression)
						{
							dataRow3[2] = true;
							dataRow3[5] = fileInfo3.Name;
							break;
						}
					}
					dataTable.Rows.Add(dataRow3);
				}
			}
			ScenarioSearchDlg.progress.Value = 15;
			ScenarioSearchDlg.progress.Message = "宿に鉱石を持っているかチェックしています。";
			DirectoryInfo directoryInfo4 = new DirectoryInfo(this.ScenarioCacheDt.Rows[num3][7].ToString());
			List<string> list2 = new List<string>();
			list2.Add("Item98.wid");
			list2.Add("Item99.wid");
			list2.Add("Item100.wid");
			list2.Add("Item101.wid");
			list2.Add("Item102.wid");
			foreach (FileInfo fileInfo4 in directoryInfo4.GetFiles("Item*.wid"))
			{
				if (list2.Contains(fileInfo4.Name))
				{
					dataRow3 = dataTable.NewRow();
					compareWidCard2 = new CWIDatas.WidInfo(fileInfo4.FullName);
					dataRow3[0] = compareWidCard2.CardName;
					dataRow3[1] = 0;
					dataRow3[3] = compareWidCard2.Expression;
					dataRow3[4] = fileInfo4.FullName;
					foreach (FileInfo fileInfo5 in files2)
					{
						compareWidCard3 = new CWIDatas.WidInfo(fileInfo5.FullName);
						if (compareWidCard2.CardName == compareWidCard3.CardName && compareWidCard2.Expression == compareWidCard3.Expression)
						{
							dataRow3[2] = true;
							dataRow3[5] = fileInfo5.Name;
							break;
						}
					}
					dataTable.Rows.Add(dataRow3);
				}
			}
			// matchList index must stay aligned with dataTable row order, since match paths are
			// added by row index.
			this.matchList = new List<List<string>>();
			foreach (object obj3 in dataTable.Rows)
			{
				this.matchList.Add(new List<string>());
			}
			ScenarioSearchDlg.progress.Value = 20;
			ScenarioSearchDlg.progress.Message = "シナリオ内に同カード名・\r\n同解説のカードがあるかチェックします。";
			DirectoryInfo directoryInfo5 = new DirectoryInfo(FilePath.GetSystemScenarioFolder());
			FileInfo[] files3 = directoryInfo5.GetFiles(text2, SearchOption.AllDirectories);
			ScenarioSearchDlg.progress.Value = 25;
			ScenarioSearchDlg.progress.Message = "シナリオ内に同カード名・\r\n同解説のカードがあるかチェックします。\r\nかなり時間が掛かります。";
			int num4 = files3.Length;
			if (num4 > 0)
			{
				int num5 = 0;
				num = 0;
				foreach (FileInfo fileInfo6 in files3)
				{
					if (fileInfo6.Name.Substring(0, 5).StartsWith("Skill") || fileInfo6.Name.Substring(0, 5).StartsWith("Beast") || fileInfo6.Name.Substring(0, 4).StartsWith("Item"))
					{
						try
						{
							compareWidCard3 = new CWIDatas.WidInfo(fileInfo6.FullName);
						}
						catch (Exception)
						{
							num++;
							// Unreadable files still advance progress; 25 + 65*num/num4 runs from
							// 25 to 90.
							ScenarioSearchDlg.progress.Value = 25 + 65 * num / num4;
							continue;
						}
						// Cards with neither a name nor a description are skipped so they never
						// match empty rows.
						if (compareWidCard3.CardName == "" && compareWidCard3.Expression == "")
						{
							num++;
							ScenarioSearchDlg.progress.Value = 25 + 65 * num / num4;
							continue;
						}
						num5 = 0;
						foreach (object obj4 in dataTable.Rows)
						{
							dataRow3 = (DataRow)obj4;
							if (compareWidCard3.CardName.Equals(dataRow3[0]) && compareWidCard3.Expression.Equals(dataRow3[3]))
							{
								// Only the first row with the same name and description gets the
								// match.
								this.matchList[num5].Add(fileInfo6.FullName);
								int num6 = (int)dataRow3[1];
								num6++;
								dataRow3[1] = num6;
								break;
							}
							num5++;
						}
					}
					num++;
					ScenarioSearchDlg.progress.Value = 25 + 65 * num / num4;
				}
			}
			ScenarioSearchDlg.progress.Value = 90;
			ScenarioSearchDlg.progress.Message = "Replace.cacheファイルに保存します。";
			FileStream fileStream2 = new FileStream(FilePath.ApplicationFolder + "\\Replace.cache", FileMode.Create, FileAccess.Write);
			XmlWriter xmlWriter = ScenarioSearchDlg.CreateCacheWriter(fileStream2);
			dataSet.WriteXml(xmlWriter, XmlWriteMode.WriteSchema);
			xmlWriter.Close();
			fileStream2.Close();
			fileStream2.Dispose();
			fileStream2 = new FileStream(FilePath.ApplicationFolder + "\\Replace2.cache", FileMode.Create, FileAccess.Write);
			XmlWriter xmlWriter2 = ScenarioSearchDlg.CreateCacheWriter(fileStream2);
			XmlSerializer xmlSerializer2 = new XmlSerializer(typeof(List<List<string>>));
			xmlSerializer2.Serialize(xmlWriter2, this.matchList);
			xmlWriter2.Close();
			fileStream2.Close();
			fileStream2.Dispose();
			ScenarioSearchDlg.progress.Value = 100;
			this.EndProgress();
			return dataSet;
		}

		private void ScenarioSearchDlg_KeyDown(object sender, KeyEventArgs e)
		{
			// Relies on DispDt having set a DataView source; before that the cast fails.
			int count = ((DataView)this.dgv1.DataSource).Count;
			if (count == 0)
			{
				return;
			}
			if (e.KeyCode == Keys.Prior)
			{
				// Page Up/Down move 15 rows, clamped to the first and last row.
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

		private void txtLevel_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and backspace; pasted text bypasses this, so DispDt parses with
			// TryParse.
			if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			this.DispDt();
		}

		private void btnCSV_Click(object sender, EventArgs e)
		{
			// Writes the visible rows, in filter order, over pm.csv in Shift_JIS.
			string text = FilePath.ApplicationFolder + "\\pm.csv";
			Encoding encoding = Encoding.GetEncoding("Shift_JIS");
			StreamWriter streamWriter = new StreamWriter(text, false, encoding);
			int count = this.ScenarioCacheDt.Columns.Count;
			int num = count - 1;
			foreach (object obj in ((DataView)this.dgv1.DataSource).ToTable().Rows)
			{
				DataRow dataRow = (DataRow)obj;
				for (int i = 0; i < count; i++)
				{
					string text2 = dataRow[i].ToString();
					// Fields with quotes, commas, line breaks or edge whitespace are quoted, inner
					// quotes doubled: a"b becomes "a""b".
					if (text2.IndexOf('"') > -1 || text2.IndexOf(',') > -1 || text2.IndexOf('\r') > -1 || text2.IndexOf('\n') > -1 || text2.StartsWith(" ") || text2.StartsWith("\t") || text2.EndsWith(" ") || text2.EndsWith("\t"))
					{
						if (text2.IndexOf('"') > -1)
						{
							text2 = text2.Replace("\"", "\"\"");
						}
						text2 = "\"" + text2 + "\"";
					}
					streamWriter.Write(text2);
					if (num > i)
					{
						streamWriter.Write(',');
					}
				}
				streamWriter.Write("\r\n");
			}
			streamWriter.Close();
			streamWriter.Dispose();
		}

		private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex > this.dgv1.Rows.Count - 1)
			{
				return;
			}
			DataGridViewCellCollection cells = this.dgv1.Rows[e.RowIndex].Cells;
			if (this.ScenarioSelect)
			{
				string text = cells[5].Value.ToString();
				if ("シナリオ終了済".Equals(text))
				{
					MessageBox.Show("このシナリオは終了済です。");
					return;
				}
				if ("シナリオ進行中".Equals(text))
				{
					MessageBox.Show("このシナリオは他のパーティーが進行中です。");
					return;
				}
				if ("クーポン不足".Equals(text))
				{
					MessageBox.Show("このシナリオはクーポン不足のためいきなり起動できません。");
					return;
				}
				// Version is int in the table, so the unbox succeeds.
				if ((int)cells[4].Value != 4)
				{
					MessageBox.Show("すみませんがこの機能は現在Version４限定となっております。");
					return;
				}
				string text2 = cells[7].Value.ToString();
				// A leading quote marks a scenario inside an archive.
				if (text2.StartsWith("\""))
				{
					MessageDlg.ShowInfoDialog("この機能は圧縮シナリオは対象外です。");
					return;
				}
				if (!Directory.Exists(text2))
				{
					MessageDlg.ShowInfoDialog(text2 + " は移動しています。");
					return;
				}
				this.SelectedFolder = text2;
				this.DialogResult = DialogResult.OK;
				base.Close();
				return;
			}
			else
			{
				using (ScenarioTextDlg scenarioTextDlg = new ScenarioTextDlg(this, cells[7].Value.ToString()))
				{
					scenarioTextDlg.ShowDialog();
				}
				return;
			}
		}

		private void btnCwxEditor_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.dgv1.SelectedRows.Count > 0)
				{
					string text = FilePath.ApplicationFolder + "\\cwxeditor.exe";
					string text2 = FilePath.ApplicationFolder + "\\WirthBuilder.exe";
					string text3 = this.dgv1.SelectedRows[0].Cells[7].Value.ToString();
					bool flag = false;
					if (text3.StartsWith("\""))
					{
						// Takes the archive path between the first pair of quotes.
						text3 = text3.Split(new char[] { '"' })[1];
						flag = true;
					}
					string text4 = "";
					if (!string.IsNullOrEmpty(text3) && File.Exists(text))
					{
						text4 = "\"" + text3 + "\"";
						System.Diagnostics.Process.Start(text, text4);
					}
					else if (!string.IsNullOrEmpty(text3) && File.Exists(text2))
					{
						if (flag)
						{
							MessageDlg.ShowInfoDialog("WirthBuilderは\r\nCab圧縮ファイルを開けません。");
							return;
						}
						text4 = text3 + "\\Summary.wsm";
						System.Diagnostics.Process.Start(text2, text4);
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

		private void btnGetMate_Click(object sender, EventArgs e)
		{
			if (this.dgv1.SelectedRows.Count > 0)
			{
				// New mates are detected by how many characters GetMates appended; that count is
				// passed on so only those are adjusted.
				int count = this.inn.Characters.Count;
				string text = this.dgv1.SelectedRows[0].Cells[0].Value.ToString();
				this.inn.GetMates(this.dgv1.SelectedRows[0].Cells[7].Value.ToString());
				int count2 = this.inn.Characters.Count;
				if (count2 - count > 0)
				{
					this._pm.ModifyLastSomePC(count2 - count);
					MessageDlg.ShowInfoDialog(text + "のMatePCを待機PCに追加しました。");
					return;
				}
				MessageDlg.ShowInfoDialog(text + "にはMatePCはいません。");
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
		/// Shows ProgressDlg modally on the worker thread while the UI thread does the work; any
		/// previous worker is cancelled and waited for first.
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
		/// Busy-waits until the progress dialog is loaded and has a handle, so setting its
		/// properties is not lost or thrown before it exists.
		/// </summary>
		private void WaitProgress()
		{
			do
			{
			}
			while (!ScenarioSearchDlg.progress.LoadOn || !ScenarioSearchDlg.progress.IsHandleCreated);
		}

		private void EndProgress()
		{
			ScenarioSearchDlg.progress.CloseDialog();
			base.Activate();
		}

		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// Replaces the dialog built in the constructor; each run gets a fresh one, disposed
			// when the worker completes.
			ScenarioSearchDlg.progress = new ProgressDlg(this);
			ScenarioSearchDlg.progress.ShowDialog();
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ScenarioSearchDlg.progress.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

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
