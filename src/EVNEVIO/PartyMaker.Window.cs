/*
 * Runs the main inn window: it reads the settings XML on load, opens the last inn or asks for one,
 * and shows its waiting PCs and current party as card grids. Opening copies the inn to a temp
 * folder and reads from the copy while a progress dialog runs on a background worker thread.
 * Closing asks about saving, backs up and deletes the temp copy. Resizing recomputes the
 * waiting-PC column count and relocates cards with scrolling reset to the origin, then restores
 * it. Launching the engine closes the form without the save question.
 */
namespace EVNEVIO
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml;
	using CWIDatas;
	using EVNEVIO.Dialog;

	public partial class PartyMaker : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label lblYado;
		private GroupBox grpYadoPc;
		private Panel pnlPc;
		private System.Windows.Forms.Button btnYado;
		private Label lblParty;
		private System.Windows.Forms.Button btnPartySelect;
		private Label lblYadoMoney;
		private Label lblPartyMoney;
		private GroupBox grpParty;
		private Panel pnlParty;
		private System.Windows.Forms.Button btnScenario;
		private System.Windows.Forms.Button btnItemFromShelf;
		private System.Windows.Forms.Button btnPartyBreakUp;
		private System.Windows.Forms.Button btnNewParty;
		private System.Windows.Forms.Button btnPartyMoney;
		private System.Windows.Forms.Button btnSave;
		private GroupBox grpRemove;
		private Panel pnlRemove;
		private System.Windows.Forms.Button btnEnd;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.Button btnCard;
		private System.Windows.Forms.Button btnMove;
		private System.Windows.Forms.Button btnPartyMove;
		private System.Windows.Forms.Button btnItem;
		private System.Windows.Forms.Button btnExtend;
		private System.Windows.Forms.Button btnF9;
		private System.Windows.Forms.Button btnNewCharacter;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Button btnBmpGet;
		private System.Windows.Forms.Button btnPCtoParty;
		private System.Windows.Forms.Button btnAllBreakUp;
		private System.Windows.Forms.Button btnMakeShelf;
		private System.Windows.Forms.Button btnCWExec;
		private System.Windows.Forms.Button btnInnString;
		private Timer timer1;
		private System.Windows.Forms.Button btnMusic;
		private System.Windows.Forms.Button btnBGM;
		private System.Windows.Forms.Button btnFontVariant;
		private System.Windows.Forms.Button btnRyune;
		private System.Windows.Forms.Button btnExtend2;
		private System.Windows.Forms.Button btnCharaCoupon;
		private System.Windows.Forms.Button btnPartyLeft;
		private System.Windows.Forms.Button btnPartyRight;
		private ComboBox cmbExtend;
		private System.Windows.Forms.Button btnExtendExec;
		private System.Windows.Forms.Button btnAbort;
		private ComboBox cmbPartyMake;
		private Label label1;

		/// <summary>
		/// ScenarioData.SetFlag に渡すフラグの値。
		/// </summary>
		public const int FLAG_TRUE = 1;
		public const int FLAG_FALSE = 0;

		public static readonly Brush BlackBrush = new SolidBrush(Color.Black);
		public static readonly Brush WhiteBrush = new SolidBrush(Color.White);
		public static readonly Font CWDefaultFont = new Font("ＭＳ Ｐゴシック", 9f);

		/// <summary>
		/// 開いている宿。
		/// </summary>
		public InnData inn;
		public bool paramOption;
		public bool soundMute;
		public bool isIncludedCAB;
		public SelectedFont selectedFont;
		public Ikinari selectedMoveTo;
		public List<string> variants = new List<string>();
		public bool variantMp3;

		/// <summary>
		/// Replaced by backgroundWorker1_DoWork on the worker thread; volatile makes the UI
		/// thread's WaitProgress loop re-read it.
		/// </summary>
		private static volatile ProgressDlg progress;

		public PartyMaker()
		{
			InitializeComponent();
			progress = new ProgressDlg(this);
			this.SetExtendItems();
			// Items follow Enum.GetNames order, which is what lets a selected index be cast back
			// to PCソート種類.
			this.cmbPartyMake.Items.AddRange(Enum.GetNames(typeof(PCソート種類)));
			this.btnInnString.Click += new EventHandler(this.btnInnString_Click);
		}

		/// <summary>
		/// エラーをユーザーに知らせて処理を続けます。
		/// </summary>
		public static void EVNEVIOErrorMessage(string message)
		{
			MessageDlg.ShowInfoDialog(message);
		}

		public static void CWIErrorMessage(string message)
		{
			EVNEVIOErrorMessage(message);
		}
	
		/// <summary>
		/// 設定ファイル（アプリケーションフォルダの XML）。SaveInitXml が書き、PartyMaker_Load が読む。
		/// </summary>
		private static string InitXmlFile
		{
			get { return FilePath.ApplicationFolder + "\\PartyMaker.xml"; }
		}

		/// <summary>
		/// 最後に開いた宿の名前。宿を開く前に設定ファイルから読む。
		/// </summary>
		private string lastYadoName = string.Empty;

		/// <summary>
		/// エンジンを起動して終了するときは、保存の確認をしない。
		/// </summary>
		private bool engineStarted;

		// 待機PCの表示列数
		private int disp_num_x = 7;

		private void PartyMaker_Load(object sender, EventArgs e)
		{
			// Defaults used when no settings file exists; a file that loads fully replaces them
			// with its Variant elements.
			this.variants.AddRange(new string[] {
				CWData.Variant_CWN, CWData.Variant_CW, CWData.Variant_CW256, CWData.Variant_Oedo,
				CWData.Variant_Modern, CWData.Variant_School, CWData.Variant_Dark, CWData.Variant_gs,
				CWData.Variant_CW_Vip, CWData.Variant_CW_MP, CWData.Variant_CW_AP, CWData.Variant_CWD_STD,
				CWData.Variant_CWD_HERO, CWData.Variant_CWD_COMN });
			int partyMake = 0;
			if (File.Exists(InitXmlFile))
			{
				try
				{
					XmlDocument doc = new XmlDocument();
					using (FileStream fs = File.OpenRead(InitXmlFile))
					{
						doc.Load(fs);
					}
					XmlElement root = doc.DocumentElement;
					// A missing element makes the indexer return null and throws here; values
					// parsed before a failure are kept and the rest stay at their defaults.
					this.lastYadoName = root["Yado"].InnerText;
					partyMake = int.Parse(root["PartyMake"].InnerText);
					this.paramOption = bool.Parse(root["ParamOption"].InnerText);
					this.soundMute = bool.Parse(root["SoundMute"].InnerText);
					this.isIncludedCAB = bool.Parse(root["IncludedCAB"].InnerText);
					this.selectedFont = (SelectedFont)Enum.Parse(typeof(SelectedFont), root["SelectedFont"].InnerText);
					this.selectedMoveTo = (Ikinari)Enum.Parse(typeof(Ikinari), root["SelectedMoveTo"].InnerText);
					this.variantMp3 = bool.Parse(root["VariantMp3"].InnerText);
					// Reached only after every scalar setting parsed, so a failure above leaves
					// the default variant list intact.
					this.variants.Clear();
					foreach (XmlNode node in root.SelectNodes("Variant"))
					{
						this.variants.Add(node.InnerText);
					}
				}
				catch (Exception ex)
				{
					CWIErrorMessage("設定ファイルの読み込みに失敗しました。" + ex.Message);
				}
			}
			// The combo change saves the settings, so it is set after every setting is read.
			this.cmbPartyMake.SelectedIndex = (partyMake >= 0 && partyMake < this.cmbPartyMake.Items.Count) ? partyMake : 0;
			this.PartyMaker_Resize(sender, e);
		}

		/// <summary>
		/// 設定を書き出す。
		/// </summary>
		private void SaveInitXml()
		{
			try
			{
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Indent = true;
				// CloseOutput makes disposing the writer also close the FileStream from
				// File.Create, which truncates any old file.
				settings.CloseOutput = true;
				using (XmlWriter w = XmlWriter.Create(File.Create(InitXmlFile), settings))
				{
					w.WriteStartElement("PartyMaker");
					// With no inn open, such as after CloseYado, the remembered last name is
					// written so it survives.
					w.WriteElementString("Yado", (this.inn != null) ? this.inn.Name : this.lastYadoName);
					w.WriteElementString("PartyMake", this.cmbPartyMake.SelectedIndex.ToString());
					w.WriteElementString("ParamOption", this.paramOption.ToString());
					w.WriteElementString("SoundMute", this.soundMute.ToString());
					w.WriteElementString("IncludedCAB", this.isIncludedCAB.ToString());
					w.WriteElementString("SelectedFont", this.selectedFont.ToString());
					w.WriteElementString("SelectedMoveTo", this.selectedMoveTo.ToString());
					w.WriteElementString("VariantMp3", this.variantMp3.ToString());
					foreach (string variant in this.variants)
					{
						w.WriteElementString("Variant", variant);
					}
					w.WriteEndElement();
				}
			}
			catch (Exception ex)
			{
				CWIErrorMessage("設定ファイルの書き込みに失敗しました。" + ex.Message);
			}
		}

		/// <summary>
		/// 前回の宿を開く。なければ宿を選んでもらい、選ばれなければ終了する。
		/// </summary>
		private void PartyMaker_Shown(object sender, EventArgs e)
		{
			// The stored name is used only when its environment file exists in the system inn
			// folder; otherwise the selection dialog appears, and cancelling it closes the form.
			if (this.lastYadoName != string.Empty && File.Exists(FilePath.GetYadoEnvironmentFile(FilePath.GetSystemYadoFolder() + "\\" + this.lastYadoName)))
			{
				this.OpenYado(new InnData(this.lastYadoName));
				return;
			}
			using (YadoSelectDlg dlg = new YadoSelectDlg(this, string.Empty))
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					this.OpenYado(new InnData(dlg.SelectedYado));
					return;
				}
			}
			this.Close();
		}

		/// <summary>
		/// 宿をTempに取り込み、待機PCとパーティーを読んで表示する。
		/// </summary>
		private void OpenYado(InnData newInn)
		{
			this.StartProgress();
			// Blocks until the dialog on the worker thread has loaded and has a handle, so the
			// property sets below reach a live dialog.
			this.WaitProgress();
			progress.Message = newInn.Name + " を読み込み中です。";
			progress.Maximum = 100;
			progress.Minimum = 0;
			progress.Value = 0;
			this.inn = newInn;
			DirectoryInfo di = this.inn.CopyFolderToTemp();
			progress.Value = 30;
			this.inn.ReadPcs(di);
			progress.Value = 60;
			this.inn.ReadParties(di);
			this.inn.AfterTempFolderProc();
			progress.Value = 80;
			this.DispYado();
			progress.Value = 100;
			this.EndProgress();
			this.SaveInitXml();
			// The timer starts only after the inn is fully loaded; CloseYado and CWExec stop it.
			this.timer1.Start();
		}

		/// <summary>
		/// 宿を閉じる。保存するかを尋ね、バックアップを取ってTempを消す。
		/// </summary>
		private void CloseYado()
		{
			this.timer1.Stop();
			// Once the engine was started the save question is skipped; btnCWExec_Click saves
			// beforehand.
			if (!this.engineStarted && DialogResult.Yes == MessageDlg.ShowYesNoDialog("宿「" + this.inn.Name + "」を保存しますか？"))
			{
				this.inn.Save();
			}
			// Backup and temp removal run whether or not the user chose to save.
			this.inn.BackupYadoFolder();
			this.inn.DeleteTempFolder();
			// Kept so SaveInitXml, which runs after this in FormClosing, still writes this inn's
			// name once inn is null.
			this.lastYadoName = this.inn.Name;
			this.inn = null;
		}

		/// <summary>
		/// 宿の表示：宿名・パーティー名・所持金と、待機PCとパーティーのカード。
		/// </summary>
		public void DispYado()
		{
			// Needs an open inn; with no current party the labels show empty text and the party
			// panel is emptied through an empty list.
			PartyData party = this.inn.CurrentParty;
			this.lblYado.Text = "宿名：" + this.inn.Name;
			this.lblParty.Text = "パーティー名：" + ((party != null) ? party.PartyName : string.Empty);
			this.lblYadoMoney.Text = "宿所持金：" + this.inn.YadoMoney.ToString() + Util1.MoneyUnit;
			this.lblPartyMoney.Text = "パーティー所持金：" + ((party != null) ? party.Money.ToString() + Util1.MoneyUnit : string.Empty);
			this.SetCards(this.pnlPc, this.inn.Characters);
			this.SetCards(this.pnlParty, (party != null) ? party.Characters : new List<CharacterData>());
		}

		private void SetCards(Panel pnl, List<CharacterData> characters)
		{
			pnl.SuspendLayout();
			foreach (Control ctrl in pnl.Controls)
			{
				ctrl.Dispose();
			}
			pnl.Controls.Clear();
			// Cards are placed with the panel scrolled to the origin, so the locations from
			// CardLocation are content coordinates.
			pnl.AutoScrollPosition = new Point(0, 0);
			for (int i = 0; i < characters.Count; i++)
			{
				DispCard card = new DispCard(characters[i]);
				card.Location = this.CardLocation(pnl, i);
				pnl.Controls.Add(card);
			}
			pnl.ResumeLayout();
		}

		/// <summary>
		/// パネル内の i 番目のカードの位置。パーティーは一列に並ぶ。
		/// </summary>
		private Point CardLocation(Panel pnl, int i)
		{
			int num_x = this.Columns(pnl);
			// Column i % num_x, row i / num_x: with 7 columns, i = 9 sits at 2 card widths across
			// and 1 card height down.
			return new Point(CWData.DispCard_Width * (i % num_x), CWData.DispCard_Height * (i / num_x));
		}

		/// <summary>
		/// パネルの列数。待機PCは枠の幅に合わせ、パーティーは一列。
		/// </summary>
		private int Columns(Panel pnl)
		{
			// The waiting-PC column count comes from PartyMaker_Resize; the party panel holds as
			// many columns as its width fits.
			return (pnl == this.pnlPc) ? this.disp_num_x : pnl.Width / CWData.DispCard_Width;
		}

		/// <summary>
		/// 待機PCの全行の高さ。
		/// </summary>
		private int PnlPcRowsHeight()
		{
			// Integer division rounds toward zero: 14 cards at 7 per row give 13 / 7 + 1 = 2 rows,
			// 15 give 3, and an empty panel still counts 1 row.
			return CWData.DispCard_Height * ((this.pnlPc.Controls.Count - 1) / this.disp_num_x + 1);
		}

		/// <summary>
		/// パーティーの index 番目のカードだけを描き直す。
		/// </summary>
		public void PinPointChangeParty(int index)
		{
			((DispCard)this.pnlParty.Controls[index]).SetCd(this.inn.CurrentParty.Characters[index]);
		}

		/// <summary>
		/// 待機PCの index 番目のカードだけを描き直す。
		/// </summary>
		public void PinPointChangeCharacter(int index)
		{
			((DispCard)this.pnlPc.Controls[index]).SetCd(this.inn.Characters[index]);
		}

		/// <summary>
		/// 待機PCの末尾に加わった count 人のカードを足す。
		/// </summary>
		public void ModifyLastSomePC(int count)
		{
			// The getter returns the offset negated; after the new cards are placed at the origin
			// it is restored by negating again.
			Point pnt = this.pnlPc.AutoScrollPosition;
			this.pnlPc.AutoScrollPosition = new Point(0, 0);
			// Adds cards only for the last count entries, as the panel already holds cards for the
			// earlier ones; count 0 adds none.
			for (int i = this.inn.Characters.Count - count; i < this.inn.Characters.Count; i++)
			{
				DispCard card = new DispCard(this.inn.Characters[i]);
				card.Location = this.CardLocation(this.pnlPc, i);
				this.pnlPc.Controls.Add(card);
			}
			this.pnlPc.AutoScrollPosition = new Point(-pnt.X, -pnt.Y);
		}

		/// <summary>
		/// 待機PCの枠がウインドウに合わせて広がり、列数が変わればカードを並べ直す。
		/// </summary>
		private void PartyMaker_Resize(object sender, EventArgs e)
		{
			// Below the minimum size nothing is resized, so the layout keeps its last sizes.
			if (this.Width < CWData.FORM_MIN_WIDTH || this.Height < CWData.FORM_MIN_HEIGHT)
			{
				return;
			}
			// The margins are those of the designed layout, measured from the controls' own places.
			this.grpYadoPc.Width = this.ClientSize.Width - this.grpYadoPc.Left - 15;
			this.grpYadoPc.Height = this.ClientSize.Height - this.grpYadoPc.Top - 12;
			this.pnlPc.Width = this.grpYadoPc.Width - this.pnlPc.Left - 6;
			this.pnlPc.Height = this.grpYadoPc.Height - this.pnlPc.Top - 15;
			// Columns that fit the panel's inner width; the num_x > 0 check below keeps disp_num_x
			// from becoming 0, which Columns and PnlPcRowsHeight divide by.
			int num_x = (this.pnlPc.Width - 6 - 10) / CWData.HAND_CARD_WIDTH;
			// Only a change of column count relocates cards; a resize that keeps the count changes
			// just the panel size.
			if (num_x != this.disp_num_x && num_x > 0)
			{
				this.disp_num_x = num_x;
				Point pnt = this.pnlPc.AutoScrollPosition;
				this.pnlPc.AutoScrollPosition = new Point(0, 0);
				for (int i = 0; i < this.pnlPc.Controls.Count; i++)
				{
					this.pnlPc.Controls[i].Location = this.CardLocation(this.pnlPc, i);
				}
				this.pnlPc.AutoScrollPosition = new Point(-pnt.X, -pnt.Y);
			}
		}

		/// <summary>
		/// 待機PCの枠をキーでスクロールする。
		/// </summary>
		private void PartyMaker_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+Up or PageUp scrolls up 100 pixels and Ctrl+Down or PageDown down; Home and End
			// pass the whole rows height, which ScrollPnlPc clamps to top or bottom.
			if (((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.Up) || e.KeyCode == Keys.PageUp)
			{
				this.ScrollPnlPc(-100);
			}
			else if (((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.Down) || e.KeyCode == Keys.PageDown)
			{
				this.ScrollPnlPc(100);
			}
			else if (e.KeyCode == Keys.Home)
			{
				this.ScrollPnlPc(-this.PnlPcRowsHeight());
			}
			else if (e.KeyCode == Keys.End)
			{
				this.ScrollPnlPc(this.PnlPcRowsHeight());
			}
			else
			{
				return;
			}
			e.Handled = true;
		}

		private void ScrollPnlPc(int delta)
		{
			Point pnt = this.pnlPc.AutoScrollPosition;
			// -pnt.Y is the current offset; the new offset is clamped between 0 and the rows
			// height, e.g. offset 50 with delta -100 gives 0.
			this.pnlPc.AutoScrollPosition = new Point(-pnt.X, Math.Max(0, Math.Min(-pnt.Y + delta, this.PnlPcRowsHeight())));
		}

		private void PartyMaker_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.inn != null)
			{
				// Closing the inn first sets lastYadoName and clears inn, so the settings written
				// next name that inn.
				this.CloseYado();
			}
			this.SaveInitXml();
		}

		private void PartyMaker_FormClosed(object sender, FormClosedEventArgs e)
		{
			MultiMedia.SoundStop();
		}

		/// <summary>
		/// 宿選択：開いている宿の保存を尋ねてから、選んだ宿を開く。
		/// </summary>
		private void btnYado_Click(object sender, EventArgs e)
		{
			using (YadoSelectDlg dlg = new YadoSelectDlg(this, (this.inn != null) ? this.inn.Name : string.Empty))
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// The new inn object is built before the old one closes, and the old one
					// closes before opening, so its save question and temp cleanup come first.
					InnData newInn = new InnData(dlg.SelectedYado);
					if (this.inn != null)
					{
						this.CloseYado();
					}
					this.OpenYado(newInn);
				}
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			this.inn.Save();
			MessageDlg.ShowInfoDialog("正常に保存されました。");
		}

		private void btnEnd_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnCWExec_Click(object sender, EventArgs e)
		{
			this.inn.Save();
			this.CWExec();
		}

		/// <summary>
		/// エンジンをアプリケーションフォルダで起動し、宿を手放して終了する。
		/// </summary>
		public void CWExec()
		{
			// The timer ends any running engine, so it stops before the engine starts.
			this.timer1.Stop();
			try
			{
				ProcessStartInfo info = new ProcessStartInfo(FilePath.VariantExe);
				info.WorkingDirectory = FilePath.ApplicationFolder;
				Process.Start(info);
			}
			catch (Exception ex)
			{
				CWIErrorMessage(FilePath.VariantExe + " を起動できません。" + ex.Message);
				// On a failed start the timer resumes and the form stays open with the inn.
				this.timer1.Start();
				return;
			}
			// Set before Close so CloseYado, run from FormClosing, skips the save question.
			this.engineStarted = true;
			this.Close();
		}

		// プログレスバーのスレッド開始
		private void StartProgress()
		{
			// DoWork runs on a thread-pool thread and shows the dialog modally there, so it keeps
			// drawing while the UI thread loads the inn.
			this.backgroundWorker1.RunWorkerAsync();
		}

		// プログレスバー起動待ち
		private void WaitProgress()
		{
			// An empty spin loop that polls the volatile field until the worker's dialog is up.
			do
			{
			} while (!progress.LoadOn || !progress.IsHandleCreated);
		}

		// プログレスバー終了
		private void EndProgress()
		{
			progress.CloseDialog();
			this.Activate();
		}

		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Created on the worker thread so that thread owns the dialog's window and message
			// loop.
			progress = new ProgressDlg(this);
			progress.ShowDialog();
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Runs after the modal dialog has ended and ShowDialog on the worker thread returned.
			progress.Dispose();
		}
	}
}
