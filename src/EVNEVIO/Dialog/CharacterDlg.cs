/*
 * Runs the dialog that builds a new adventurer card for an inn and saves it there. The user picks
 * sex, age, a face image, a type and pairs of traits in a 12 by 4 grid, and may pick a father and
 * a mother from the inn's members and album files. On register, SetNewCharacter rebuilds the card
 * in a fixed order: sex, age and parents come first, then the type, traits, description and
 * coupons, then the limits, hit points and version. Each step adds to the shared stat fields and
 * the five mind counters. MakeBox reuses the same helpers to build a storage box card instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CWIDatas;
using CWIEngine;

namespace EVNEVIO.Dialog
{
	/// <summary>
	/// Modal form whose result is read through Cha after DialogResult.OK; the Shown handler fills
	/// the grid and the parent lists, so the dialog has to be shown before the register and random
	/// buttons can work.
	/// </summary>
	public class CharacterDlg : Form
	{
		/// <summary>
		/// Only the two-argument constructor sets this, and it is used only to centre the dialog.
		/// </summary>
		private Form _owner;

		/// <summary>
		/// Owner cast with "as", so it is null when the owner is not a PartyMaker or the
		/// one-argument constructor was used; every read checks for null first.
		/// </summary>
		private PartyMaker _pm;

		/// <summary>
		/// Provides the temp folder and the Characters list read in Shown, and receives the saved
		/// files for the new card and for any parent used.
		/// </summary>
		private InnData inn;
		/// <summary>
		/// Written by SetParents as the XOR of both parent genes, then changed by SetTalent and
		/// stored as a coupon by SetSpecialCoupon, so these three must run in that order.
		/// </summary>
		private GeneData newGene;
		/// <summary>
		/// Set to true by SetParents when a real father or mother is used; SetTalent reads it so
		/// the zero-bit ordinary result only applies to a card that has parents.
		/// </summary>
		private bool haveParent;

		/// <summary>
		/// Mind counters grow in half steps across SetSex, SetAge, SetTalent and SetAttribute.
		/// ParamWrap then passes them through Util1.NumWrap with bounds MIND_PARAM_MIN and
		/// MIND_PARAM_MAX before they reach the card.
		/// </summary>
		private double aggressive;
		private double cheerful;
		private double brave;
		private double cautious;
		private double trickish;

		#region ----- 一般接頭辞 -----
		private int[] rotateTimes = new int[]{ 0, 4, 1, 5, 2, 6, 3 };
		#endregion ------------------

		#region ----- カード設定 -----
		/// <summary>
		/// Replaced by a fresh CharacterData on every SetNewCharacter or MakeBox call, so any
		/// earlier reference given out through Cha keeps pointing at the old card.
		/// </summary>
		private CharacterData newCharacter = new CharacterData();
		/// <summary>
		/// Every physical stat starts at 6 for a normal card; MakeBox uses INIT_PHTS_BOX_PARAM (1)
		/// instead.
		/// </summary>
		private int INIT_PHYS_PARAM = 6;
		private int INIT_PHTS_BOX_PARAM = 1;
		/// <summary>
		/// Upper bound used by ParamWrap when the type is one of the six selectable ones; the
		/// derived types use PHYS_PARAM_SPECIAL_MAX (15).
		/// </summary>
		private int PHYS_PARAM_MAX = 12;
		private int PHYS_PARAM_SPECIAL_MAX = 15;
		private int MIND_PARAM_MIN = -4;
		private int MIND_PARAM_MAX = 4;
		/// <summary>
		/// Backing table for dgvCharacter, built in the Shown handler with eight columns that
		/// alternate a bool check and the trait text.
		/// </summary>
		private DataTable dtChara;
		/// <summary>
		/// Position in FeatureBmpList of the face shown; the arrow buttons wrap it at both ends,
		/// and a sex or age change resets it to 0.
		/// </summary>
		private int bmpIndex = 0;
		/// <summary>
		/// Full paths of the face images for the chosen sex and age, with bmp first, then png, then
		/// gif; it is refilled on each sex or age change and shared by reference with the selection
		/// window.
		/// </summary>
		private List<string> featureBmpList = new List<string>();
		#endregion ------------

		#region ----- 血統設定 -----
		/// <summary>
		/// Ranges over 0..Count of fatherList, and the value Count stands for the generic parent
		/// with no card behind it; motherIndex follows the same rule.
		/// </summary>
		private int fatherIndex = 0;
		private int motherIndex = 0;
		/// <summary>
		/// Holds both AlbumCharacter and CharacterData entries, with album files first; the display
		/// and SetParents branch on the runtime type.
		/// </summary>
		private List<DataWithIO> fatherList = new List<DataWithIO>();
		private List<DataWithIO> motherList = new List<DataWithIO>();
		#endregion ------------

		#region ----- 個性設定 -----
		/// <summary>
		/// Trait names by grid row; columns 0 and 1 form one opposing pair and columns 2 and 3
		/// another. Name [i, j] appears in grid column 2j+1, with its check box in column 2j.
		/// </summary>
		string[,] characterName = new string[12, 4] { 
			{ "秀麗", "醜悪", "高貴の出", "下賎の出" },
			{ "都会育ち", "田舎育ち", "裕福", "貧乏" },
			{ "厚き信仰", "不心得者", "誠実", "不実" },
			{ "冷静沈着", "猪突猛進", "貪欲", "無欲" },
			{ "献身的", "利己的", "秩序派", "混沌派" },
			{ "進取派", "保守派", "神経質", "鈍感" },
			{ "好奇心旺盛", "無頓着", "過激", "穏健" },
			{ "楽観的", "悲観的", "勤勉", "遊び人" },
			{ "陽気", "内気", "派手", "地味" },
			{ "高慢", "謙虚", "上品", "粗野" },
			{ "武骨", "繊細", "硬派", "軟派" },
			{ "お人好し", "ひねくれ者", "名誉こそ命", "愛に生きる" }
		};
		/// <summary>
		/// Names of the checked traits in row-major grid order, filled by SetAttribute and laid out
		/// as text by SetDescription.
		/// </summary>
		List<string> characterList = new List<string>();
		#endregion ------------

		#region ----- 表情設定 -----
		/// <summary>
		/// The modeless face selection window, or null when none is open; this keeps it to one
		/// window at a time.
		/// </summary>
		private BmpSelectDlg modaless = null;
		#endregion ------------

		/// <summary>
		/// Name of the final type, set by SetTalent and read by ParamWrap to pick the stat ceiling.
		/// </summary>
		private String talent = String.Empty;

		#region ----- コントロール -----
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnEnd;
		private System.Windows.Forms.Button btnRegist;
		private System.Windows.Forms.DataGridView dgvCharacter;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.RadioButton radFemale;
		private System.Windows.Forms.RadioButton radMale;
		private System.Windows.Forms.RadioButton radOld;
		private System.Windows.Forms.RadioButton radAdult;
		private System.Windows.Forms.RadioButton radYoung;
		private System.Windows.Forms.RadioButton radChild;
		private System.Windows.Forms.Button btnFatherLeft;
		private System.Windows.Forms.Button btnCharacterLeft;
		private System.Windows.Forms.Button btnMotherLeft;
		private System.Windows.Forms.Button btnCharacterRight;
		private System.Windows.Forms.Button btnMotherRight;
		private System.Windows.Forms.Button btnFatherRight;
		private System.Windows.Forms.PictureBox picFather;
		private System.Windows.Forms.PictureBox picMother;
		private System.Windows.Forms.PictureBox picCharacter;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblBloodNote;
		private System.Windows.Forms.Label lblFather;
		private System.Windows.Forms.Label lblMother;
		private System.Windows.Forms.Panel pnlBlood;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton radGouketsu;
		private System.Windows.Forms.RadioButton radYuushou;
		private System.Windows.Forms.RadioButton radBannou;
		private System.Windows.Forms.RadioButton radNormal;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radSakushi;
		private System.Windows.Forms.RadioButton radChishou;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label lblCharaNote;
		private System.Windows.Forms.Panel pnlFeature;
		private System.Windows.Forms.Label lblFatherExp;
		private System.Windows.Forms.Label lblMotherExp;
		private System.Windows.Forms.Label lblMotherName;
		private System.Windows.Forms.Label lblFatherName;
		private System.Windows.Forms.Button btnExpression;
		private System.Windows.Forms.Button btnRandom;
		private System.Windows.Forms.Button btnAutoName;
		private System.Windows.Forms.Button btnCharacteristic;
		#endregion ------------

		/// <summary>
		/// Gives the card built by the last SetNewCharacter or MakeBox call, or the empty one
		/// created with the form.
		/// </summary>
		public CharacterData Cha
		{
			get { return this.newCharacter; }
			set { this.newCharacter = value; }
		}

		public List<string> FeatureBmpList
		{
			get { return this.featureBmpList; }
			set { this.featureBmpList = value; }
		}

		public List<DataWithIO> FatherList
		{
			get { return this.fatherList; }
			set { this.fatherList = value; }
		}

		public List<DataWithIO> MotherList
		{
			get { return this.motherList; }
			set { this.motherList = value; }
		}

		#region ----- Constructor -----
		/// <summary>
		/// Leaves _owner and _pm null, so the dialog keeps its designer start position and
		/// btnExpression keeps its default text.
		/// </summary>
		public CharacterDlg(InnData inn)
		{
			InitializeComponent();
			this.inn = inn;
		}
		
		/// <summary>
		/// Centres the dialog on the owner by hand, since the start position is set to Manual.
		/// </summary>
		public CharacterDlg(Form owner, InnData inn)
		{
			InitializeComponent();
			this._owner = owner;

			// Display Center on Owner
			this.StartPosition = FormStartPosition.Manual;
			// Example: an owner at Left 100 that is 800 wide, with this 640-wide form, gives 100 +
			// (800 - 640) / 2 = 180.
			this.Left = (this._owner.Left + (this._owner.Width - this.Width) / 2);
			this.Top = (this._owner.Top + (this._owner.Height - this.Height) / 2);
			this.inn = inn;

			// Stays null unless the owner really is a PartyMaker.
			this._pm = this._owner as PartyMaker;
		}
		#endregion

		#region ----- フォームのイベント -----

		/// <summary>
		/// 画面読み込みのイベント処理。
		/// </summary>
		private void CharacterDlg_Load(object sender, EventArgs e)
		{
			// With the option flag set on the PartyMaker owner, the explanation button is
			// relabelled; btnExpression_Click passes the same flag on to ExpressionDlg.
			if ((this._pm != null) &&
				this._pm.paramOption)
			{
				// 適性ボタンにオプションを適用。
				this.btnExpression.Text = "適性";
			}

			// 初回起動時の読み込み重いんで・・・
			new MessageDlg();
		}
		
		/// <summary>
		/// 画面が表示された時の処理。
		/// </summary>
		private void CharacterDlg_Shown(object sender, EventArgs e)
		{
			#region ---- 初期値の設定 -----
			// Checking radMale and radYoung fires radAgeAndSex_CheckedChanged. That loads the face
			// list and shows the face panel, so the defaults also decide whether the register
			// button can be enabled.
			this.txtName.Text = string.Empty;
			this.radMale.Checked = true;
			this.radYoung.Checked = true;
			this.radNormal.Checked = true;
			#endregion ---------------

			#region ----- 個性コントロールの設定 -----
			this.dgvCharacter.RowHeadersVisible = false;
			this.dgvCharacter.ColumnHeadersVisible = false;
			 
			// Column order matters: the index pairs 0/1, 2/3, 4/5 and 6/7 are a check box and its
			// label, and the cell handlers rely on even columns being check boxes.
			dtChara = new DataTable();

			for (int i = 0; i < 4; i++)
			{
				DataColumn dtCheck = new DataColumn();
				dtCheck.ColumnName = "Check" + (i + 1);
				dtCheck.DataType = typeof(bool);
				dtChara.Columns.Add(dtCheck);

				DataColumn dtText = new DataColumn();
				dtText.ColumnName = "Text" + (i + 1);
				dtText.DataType = typeof(string);
				dtChara.Columns.Add(dtText);
			}
			// Every check starts false, so SetAttribute sees an unchecked row as having no trait.
			for (int i = 0; i < 12; i++)
			{
				DataRow dtRow = dtChara.NewRow();
				dtRow[0] = false;
				dtRow[2] = false;
				dtRow[4] = false;
				dtRow[6] = false;
				dtRow[1] = this.characterName[i, 0];
				dtRow[3] = this.characterName[i, 1];
				dtRow[5] = this.characterName[i, 2];
				dtRow[7] = this.characterName[i, 3];
				dtChara.Rows.Add(dtRow);
			}
			// Binding a bool column makes the grid build check box columns, which the casts to
			// DataGridViewCheckBoxColumn below depend on.
			this.dgvCharacter.DataSource = dtChara;
			this.dgvCharacter.Columns[0].Width = 20;
			this.dgvCharacter.Columns[1].Width = 70;
			this.dgvCharacter.Columns[2].Width = 20;
			this.dgvCharacter.Columns[3].Width = 60;
			this.dgvCharacter.Columns[4].Width = 20;
			this.dgvCharacter.Columns[5].Width = 64;
			this.dgvCharacter.Columns[6].Width = 20;
			this.dgvCharacter.Columns[7].Width = 62;
			// Text cells are read-only so a click on them reaches dgvCharacter_CellClick, which
			// toggles the box to their left.
			this.dgvCharacter.Columns[1].ReadOnly = true;
			this.dgvCharacter.Columns[3].ReadOnly = true;
			this.dgvCharacter.Columns[5].ReadOnly = true;
			this.dgvCharacter.Columns[7].ReadOnly = true;
			(this.dgvCharacter.Columns[0] as DataGridViewCheckBoxColumn).ThreeState = false;
			(this.dgvCharacter.Columns[2] as DataGridViewCheckBoxColumn).ThreeState = false;
			(this.dgvCharacter.Columns[4] as DataGridViewCheckBoxColumn).ThreeState = false;
			(this.dgvCharacter.Columns[6] as DataGridViewCheckBoxColumn).ThreeState = false;
			#endregion -------------

			#region ----- 血統コントロールの設定 -----
			// Album files in the temp folder that can have children are sorted into the father or
			// mother list by sex; entries of any other sex are skipped.
			foreach (String item in Directory.GetFiles(inn.TempFolder, FilePath.MaskAlbumCharacterData))
			{
				// A file that fails to load is reported and skipped, so one bad album file does
				// not stop the rest from loading.
				try
				{
					AlbumCharacter ac = new AlbumCharacter(item);
					if (ac.CanMakeChild())
					{
						Sex sex = ac.GetSex();
						if (sex == Sex.Male)
						{
							this.FatherList.Add(ac);
						}
						else if (sex == Sex.Female)
						{
							this.MotherList.Add(ac);
						}
					}
				}
				catch (Exception ex)
				{
					PartyMaker.CWIErrorMessage("アルバムメンバーファイルの読み込みに失敗：" + ex.Message);
				}
			}

			// Inn members go after the album entries, so the indexes mix both kinds and
			// ShowFatherBmp and SetParents have to check the type.
			foreach (CharacterData item in inn.Characters)
			{
				if (item.CanMakeChild())
				{
					Sex sex = item.GetSex();
					if (sex == Sex.Male)
					{
						this.FatherList.Add(item);
					}
					else if (sex == Sex.Female)
					{
						this.MotherList.Add(item);
					}
				}
			}

			// With no candidate parent at all, the blood panel is hidden; SetParents then takes
			// the random-gene path for both parents, because it checks pnlBlood.Visible.
			if ((this.FatherList.Count == 0) &&
				(this.MotherList.Count == 0))
			{
				this.pnlBlood.Visible = false;
			}
			else
			{
				this.pnlBlood.Visible = true;
				// Starting at Count selects the generic parent, so no one spends EP unless the
				// user moves to a real member.
				this.fatherIndex = this.FatherList.Count;
				this.motherIndex = this.MotherList.Count;
				this.ShowFatherBmp();
				this.ShowMotherBmp();
			}
			#endregion ------------

			// The type radios get their display text from CWData here, replacing the designer
			// text.
			this.radNormal.Text = CWData.DISP_NORMAL;
			this.radBannou.Text = CWData.DISP_ALLMIGHTY;
			this.radYuushou.Text = CWData.DISP_BRAVE;
			this.radGouketsu.Text = CWData.DISP_DARING;
			this.radChishou.Text = CWData.DISP_RESOURCEFUL;
			this.radSakushi.Text = CWData.DISP_TACTIC;
		}
		
		/// <summary>
		/// 画面のFormClosingイベントの処理。
		/// </summary>
		private void CharacterDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closes a face selection window that is still open along with this dialog.
			if (this.modaless != null)
			{
				this.modaless.Dispose();
			}
		}
		#endregion -------
		
		/// <summary>
		/// 表情説明ボタンのイベント処理。
		/// </summary>
		private void btnExpression_Click(object sender, EventArgs e)
		{
			// _pm is null when the dialog was built with the one-argument
			// constructor or with an owner that is not a PartyMaker.
			using(ExpressionDlg ed = new ExpressionDlg(this, (this._pm != null) && this._pm.paramOption))
			{
				ed.ShowDialog();
			}
		}

		/// <summary>
		/// 名前ボタンのイベント処理。
		/// </summary>
		private void btnAutoName_Click(object sender, EventArgs e)
		{
			// Picks the name list by the sex radio at the moment of the click, so changing sex
			// later does not change a name already drawn.
			string strBuf = (this.radMale.Checked)
						? FilePath.GetTextStream("MaleNames")
						: FilePath.GetTextStream("FemaleNames");

			// 改行コードを\nに統一して名前を分割
			String[] strNames = strBuf.Replace("\r\n", "\n").Split('\n');

			// 一つランダムに選び、名前としてセットする
			Int32 iCha = DiceRoll.RandomInt(strNames.Length);
			// The index comes from DiceRoll.RandomInt with the line count as its argument.
			this.txtName.Text = strNames[iCha];
		}

		/// <summary>
		/// 閉じるボタンのイベント処理。
		/// </summary>
		private void btnEnd_Click(object sender, EventArgs e)
		{
			// Only a Yes answer discards the card; DialogResult.Cancel tells the caller nothing
			// was registered.
			if (DialogResult.Yes == MessageDlg.ShowYesNoDialog("キャラクタを破棄します。\r\nよろしいですか？"))
			{
				DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		#region ----- 表情コントロールのイベント -----
		/// <summary>
		/// 左移動ボタンのイベント処理。
		/// </summary>
		private void btnCharacterLeft_Click(object sender, EventArgs e)
		{
			// Wraps past the first image to the last; with 5 images, index 0 becomes -1 and then
			// 4.
			--this.bmpIndex;

			if (this.bmpIndex < 0)
			{
				this.bmpIndex = this.FeatureBmpList.Count - 1;
			}

			ShowFeatureBmp();
		}
		
		/// <summary>
		/// 右移動ボタンのイベント処理。
		/// </summary>
		private void btnCharacterRight_Click(object sender, EventArgs e)
		{
			// Wraps past the last image to the first; with 5 images, index 4 becomes 5, which
			// equals Count, and then 0.
			++this.bmpIndex;

			if (this.FeatureBmpList.Count <= this.bmpIndex)
			{
				this.bmpIndex = 0;
			}
			
			ShowFeatureBmp();
		}
		
		/// <summary>
		/// 表情画像のクリックイベント処理。
		/// </summary>
		private void picCharacter_Click(object sender, EventArgs e)
		{
			// A second click brings the open window to the front instead of opening another.
			if (this.modaless != null)
			{
				this.modaless.Activate();
				return;
			}
			// The window gets the same list object, so radAgeAndSex_CheckedChanged can push a new
			// list into it while it is open.
			this.modaless = new BmpSelectDlg(this.FeatureBmpList);
			this.modaless.FormClosed += new FormClosedEventHandler(this.modaless_FormClosed);
			this.modaless.Show();
		}

		/// <summary>
		/// 表情選択画面が閉じた時のイベント処理。
		/// </summary>
		private void modaless_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The face picked in the window becomes the current face once it closes.
			this.bmpIndex = this.modaless.SelectedIndex;
			this.ShowFeatureBmp();
			// Cleared so that the next click on the picture opens a new window.
			this.modaless = null;
		}

		/// <summary>
		/// 表情を画面に表示ます。
		/// </summary>
		private void ShowFeatureBmp()
		{
			// Loading through a MemoryStream means the Bitmap is not tied to the image file, which
			// Bitmap would otherwise keep open while it uses it.
			Bitmap bitmap = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(this.FeatureBmpList[bmpIndex])));
			// Whatever colour the top-left pixel has becomes transparent.
			bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
			this.picCharacter.Image = bitmap;
		}
		#endregion ------

		#region ----- 個性コントロールのイベント -----
		/// <summary>
		/// 個性ボタンのイベント処理。
		/// </summary>
		private void btnCharacteristic_Click(object sender, EventArgs e)
		{
			// Each row holds two pairs: j = 0 covers check columns 0 and 2, and j = 1 covers
			// columns 4 and 6. Each pair is set as a whole so both boxes of a pair are never on
			// together.
			Random ran = new Random();
			for (int i = 0; i < this.characterName.GetLength(0); i++)
			{
				for (int j = 0; j < 2; j++)
				{
					// Next(100) gives 0..99: values 30 and up (70 of them) clear both boxes,
					// 15..29 (15) check the first box, and 0..14 (15) check the second.
					int wan = ran.Next(100);
					if (wan >= 30)
					{
						this.dgvCharacter.Rows[i].Cells[j * 4].Value = false;
						this.dgvCharacter.Rows[i].Cells[j * 4 + 2].Value = false;
					}
					else if (wan >= 15)
					{
						this.dgvCharacter.Rows[i].Cells[j * 4].Value = true;
						this.dgvCharacter.Rows[i].Cells[j * 4 + 2].Value = false;
					}
					else
					{
						this.dgvCharacter.Rows[i].Cells[j * 4].Value = false;
						this.dgvCharacter.Rows[i].Cells[j * 4 + 2].Value = true;
					}
				}
			}
		}

		/// <summary>
		/// ひらめきボタンのイベント処理。
		/// </summary>
		private void btnRandom_Click(object sender, EventArgs e)
		{
			Random rand = new Random();
			// Sex and age are drawn again until pnlFeature is visible. Each radio change reloads
			// the face list through radAgeAndSex_CheckedChanged, so the loop ends only on a
			// combination that has at least one face image.
			while (true)
			{
				if (rand.Next(2) == 0)
				{
					this.radMale.Checked = true;
				}
				else
				{
					this.radFemale.Checked = true;
				}

				switch (rand.Next(4))
				{
					case 0:
						this.radChild.Checked = true;
						break;
					case 1:
						this.radYoung.Checked = true;
						break;
					case 2:
						this.radAdult.Checked = true;
						break;
					default:
						this.radOld.Checked = true;
						break;
				}

				// The panel is visible only when the list is not empty, so the Next call below
				// gets a positive bound.
				if (this.pnlFeature.Visible)
				{
					break;
				}
			}

			// A random face from the list, which the loop has just reloaded.
			this.bmpIndex = rand.Next(this.FeatureBmpList.Count);
			this.ShowFeatureBmp();
			// PerformClick runs btnAutoName_Click, so the name matches the sex drawn above.
			this.btnAutoName.PerformClick();
			
			switch (rand.Next(6))
			{
				case 0:
					this.radNormal.Checked = true;
					break;
				case 1:
					this.radYuushou.Checked = true;
					break;
				case 2:
					this.radChishou.Checked = true;
					break;
				case 3:
					this.radBannou.Checked = true;
					break;
				case 4:
					this.radGouketsu.Checked = true;
					break;
				default:
					this.radSakushi.Checked = true;
					break;
			}
			
			// Redraws every trait pair through btnCharacteristic_Click, which leaves each pair
			// with at most one box checked.
			this.btnCharacteristic.PerformClick();
		}
		#endregion ------

		#region ----- 血統コントロールのイベント -----
		/// <summary>
		/// 父左移動のイベント処理。
		/// </summary>
		private void btnFatherLeft_Click(object sender, EventArgs e)
		{
			// Moving left from 0 goes to Count, the generic father; with 2 candidates the order is
			// 0, 2, 1, 0.
			--this.fatherIndex;
			if (this.fatherIndex < 0)
			{
				this.fatherIndex = fatherList.Count;
			}
			this.ShowFatherBmp();
		}

		/// <summary>
		/// 父右移動のイベント処理。
		/// </summary>
		private void btnFatherRight_Click(object sender, EventArgs e)
		{
			// Moving right past Count wraps to 0; with 2 candidates, index 2 becomes 3, which is
			// above 2, and then 0.
			++this.fatherIndex;
			if (this.fatherList.Count < this.fatherIndex)
			{
				this.fatherIndex = 0;
			}
			this.ShowFatherBmp();
		}

		/// <summary>
		/// 父親を画面に表示ます。
		/// </summary>
		private void ShowFatherBmp()
		{
			Bitmap bitmap;
			// Index equal to Count shows the built-in generic card with no EP text, matching
			// SetParents, which spends nothing in this case.
			if (this.fatherIndex == this.fatherList.Count)
			{
				ImageData datData = new ImageData(CWIEngine.Properties.Resources.Card_一般男);
				bitmap = datData.bitmap;
				this.picFather.Image = bitmap;
				this.lblFatherName.Text = "一般男性";
				this.lblFatherExp.Text = "";
			}
			else
			{
				DataWithIO data = this.fatherList[this.fatherIndex];
				if (data is CharacterData)
				{
					CharacterData characterData = (CharacterData)data;
					bitmap = characterData.Image.bitmap;
					this.lblFatherName.Text = characterData.CardName;
					
					// The EP costs shown here (20, 30 and 40 by age, 10 for an album entry) are
					// the amounts SetParents deducts when registering; any other age only reports
					// an error.
					switch (characterData.GetAge())
					{
						case Age.Old:
							this.lblFatherExp.Text = "消費EP：" + 20 + " (残：" + characterData.EP + ")";
							break;
						case Age.Adult:
							this.lblFatherExp.Text = "消費EP：" + 30 + " (残：" + characterData.EP + ")";
							break;
						case Age.Young:
							this.lblFatherExp.Text = "消費EP：" + 40 + " (残：" + characterData.EP + ")";
							break;
						default:
							PartyMaker.CWIErrorMessage("ありえない年代です。（ShowFatherBmp）");
							break;
					}
				}
				else
				{
					// Any entry that is not a CharacterData is cast to AlbumCharacter, since the
					// lists are only filled with these two kinds.
					AlbumCharacter albumCharacter = (AlbumCharacter)data;
					bitmap = albumCharacter.Image.bitmap;
					this.lblFatherName.Text = albumCharacter.Name;
					this.lblFatherExp.Text = "消費EP：" + 10 + " (残：" + albumCharacter.EP + ")";
				}
			}
			this.picFather.Image = bitmap;
		}

		/// <summary>
		/// 母左移動のイベント処理。
		/// </summary>
		private void btnMotherLeft_Click(object sender, EventArgs e)
		{
			--this.motherIndex;
			if (this.motherIndex < 0)
			{
				this.motherIndex = motherList.Count;
			}
			this.ShowMotherBmp();
		}

		/// <summary>
		/// 母右移動のイベント処理。
		/// </summary>
		private void btnMotherRight_Click(object sender, EventArgs e)
		{
			++this.motherIndex;
			if (this.motherList.Count < this.motherIndex)
			{
				this.motherIndex = 0;
			}
			this.ShowMotherBmp();
		}

		/// <summary>
		/// 母親を画面に表示ます。
		/// </summary>
		private void ShowMotherBmp()
		{
			Bitmap bitmap;
			// Same rules as ShowFatherBmp: index Count is the generic mother, and the costs match
			// the deductions in SetParents.
			if (this.motherIndex == this.motherList.Count)
			{
				ImageData datData = new ImageData(CWIEngine.Properties.Resources.Card_一般女);
				bitmap = datData.bitmap;
				this.picMother.Image = bitmap;
				this.lblMotherName.Text = "一般女性";
				this.lblMotherExp.Text = "";
			}
			else
			{
				DataWithIO data = this.motherList[this.motherIndex];
				if (data is CharacterData)
				{
					CharacterData characterData = (CharacterData)data;
					bitmap = characterData.Image.bitmap;
					this.lblMotherName.Text = characterData.CardName;
					
					switch (characterData.GetAge())
					{
						case Age.Old:
							this.lblMotherExp.Text = "消費EP：" + 20 + " (残：" + characterData.EP + ")";
							break;
						case Age.Adult:
							this.lblMotherExp.Text = "消費EP：" + 30 + " (残：" + characterData.EP + ")";
							break;
						case Age.Young:
							this.lblMotherExp.Text = "消費EP：" + 40 + " (残：" + characterData.EP + ")";
							break;
						default:
							PartyMaker.CWIErrorMessage("ありえない年代です。（ShowMotherBmp）");
							break;
					}
				}
				else
				{
					AlbumCharacter albumCharacter = (AlbumCharacter)data;
					bitmap = albumCharacter.Image.bitmap;
					this.lblMotherName.Text = albumCharacter.Name;
					this.lblMotherExp.Text = "消費EP：" + 10 + " (残：" + albumCharacter.EP + ")";
				}
			}
			this.picMother.Image = bitmap;
		}
		#endregion ------

		#region ----- 登録処理 -----
		/// <summary>
		/// 登録ボタンのイベント処理。
		/// </summary>
		private void btnRegist_Click(object sender, EventArgs e)
		{
			// 情報セットして保存
			SetNewCharacter();
			
			#region ----- CharacterData -----
			// The file name is cleared before AddCharacterFile saves the card.
			newCharacter.FileName = String.Empty;
			inn.AddCharacterFile(newCharacter);
			inn.Characters.Add(newCharacter);
			#endregion ----------------------

			// OK tells the caller to read the new card through Cha; closing also runs the
			// FormClosing handler for any open selection window.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// 登録確認のダイアログ。
		/// </summary>
		/// <returns>選択された値</returns>
		public bool RegistConfirm()
		{
			// Returns true only for a Yes answer.
			return (MessageDlg.ShowYesNoDialog("登録してもよろしいですか？") == DialogResult.Yes);
		}
		#endregion ------

		#region ----- 個性テーブルのイベント -----
		/// <summary>
		/// MultiColumnのセルがクリックされた時の処理。
		/// </summary>
		private void dgvCharacter_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Only odd columns, which hold the trait text, act here; a click on a label toggles
			// the check box to its left.
			int row = e.RowIndex;
			int col = e.ColumnIndex;
			if (((row >= 0 && row < 12) && (col % 2 == 1)))
			{
				// Turning a box off needs no partner check, so the handler returns at once.
				if (this.dgvCharacter.Rows[row].Cells[col - 1].Value.Equals(true))
				{
					this.dgvCharacter.Rows[row].Cells[col - 1].Value = false;
					return;
				}
				this.dgvCharacter.Rows[row].Cells[col - 1].Value = true;
				// Called directly with the check box's column and row, so its partner in the pair
				// is cleared when the box is turned on through the label.
				this.dgvCharacter_CellValueChanged(sender, new DataGridViewCellEventArgs(col - 1, row));
			}
		}
		#endregion ------

		#region ----- 名前・年齢・性別のイベント -----
		/// <summary>
		/// 名前が入力された時の処理。
		/// </summary>
		private void txtName_TextChanged(object sender, EventArgs e)
		{
			// Registering needs a non-empty name and a visible face panel, that is, at least one
			// face image for the chosen sex and age.
			btnRegist.Enabled = (!txtName.Text.Equals(String.Empty) && this.pnlFeature.Visible);
		}
		
		/// <summary>
		/// 年齢がクリックされた時の処理。
		/// </summary>
		private void radAgeAndSex_CheckedChanged(object sender, EventArgs e)
		{
			// Switching a radio fires this for both the button turned off and the one turned on;
			// the unchecked event is ignored so the list reloads once.
			RadioButton rad = (RadioButton)sender;
			if (!rad.Checked)
			{
				return;
			}
			// With no sex or no age chosen there is no face folder to read, so the panel is
			// hidden.
			if ((!radMale.Checked && !radFemale.Checked) ||
				(!radChild.Checked && !radYoung.Checked && !radAdult.Checked && !radOld.Checked))
			{
				this.pnlFeature.Visible = false;
			}
			else
			{
				// 0 for male and 1 for female, cast to Sex below.
				int sex = radMale.Checked ? 0 : 1;	
				Age age;
				if(radChild.Checked)
				{
					age = Age.Child;
				}
				else if (radYoung.Checked)
				{
					age = Age.Young;
				}
				else if (radAdult.Checked)
				{
					age = Age.Adult;
				}
				else
				{
					age = Age.Old;
				}

				// The face folder depends on both sex and age, so the list is rebuilt from scratch
				// rather than added to.
				string folder = FilePath.GetDataFaceFolder((Sex)sex, age);
				this.FeatureBmpList.Clear();
				this.FeatureBmpList.AddRange(Directory.GetFiles(folder, FilePath.MaskBitmap));
				this.FeatureBmpList.AddRange(Directory.GetFiles(folder, FilePath.MaskPng));
				this.FeatureBmpList.AddRange(Directory.GetFiles(folder, FilePath.MaskGif));

				// An empty folder hides the face panel; that turns the register button off and
				// keeps btnRandom's loop drawing.
				if (this.FeatureBmpList.Count > 0)
				{
					this.pnlFeature.Visible = true;

					// 表情設定
					this.bmpIndex = 0;
					ShowFeatureBmp();
				}
				else
				{
					this.pnlFeature.Visible = false;
				}

				// An open selection window gets the new list and redraws, so it never offers faces
				// of the old sex or age.
				if (this.modaless != null)
				{
					this.modaless.PathList = this.FeatureBmpList;
					this.modaless.ShowBitmaps();
				}
			}
			// Repeats the rule from txtName_TextChanged, since the panel's visibility may just
			// have changed.
			btnRegist.Enabled = (!txtName.Text.Equals(String.Empty) && this.pnlFeature.Visible);
		}
		#endregion ------

		#region ----- 個性コントロールのイベント -----
		/// <summary>
		/// チェックボックスの値が変わった時の処理。
		/// </summary>
		private void dgvCharacter_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			int row = e.RowIndex;
			int col = e.ColumnIndex;

			// Acts only when a check column (even index) in rows 0..11 has turned true; turning a
			// box off needs no partner change.
			if (row >= 0 && row <= 11 && col % 2 == 0 && this.dgvCharacter.Rows[row].Cells[col].Value.Equals(true))
			{
				// Column 0 pairs with 2 and column 4 pairs with 6, so checking one box of a pair
				// clears the other; example: checking row 3 column 4 while column 6 is on sets
				// column 6 to false.
				switch (col)
				{
					case 0:
						if (this.dgvCharacter.Rows[row].Cells[2].Value.Equals(true))
						{
							this.dgvCharacter.Rows[row].Cells[2].Value = false;
						}
						break;
					case 1:
						break;
					case 2:
						if (this.dgvCharacter.Rows[row].Cells[0].Value.Equals(true))
						{
							this.dgvCharacter.Rows[row].Cells[0].Value = false;
						}
						break;
					case 3:
						break;
					case 4:
						if (this.dgvCharacter.Rows[row].Cells[6].Value.Equals(true))
						{
							this.dgvCharacter.Rows[row].Cells[6].Value = false;
						}
						break;
					case 5:
						break;
					case 6:
						if (this.dgvCharacter.Rows[row].Cells[4].Value.Equals(true))
						{
							this.dgvCharacter.Rows[row].Cells[4].Value = false;
						}
						break;
					case 7:
						break;
					default:
						break;
				}
			}
		}
		
		/// <summary>
		/// ラジオボタンを押された時に値が変わったを確定する。
		/// </summary>
		private void dgvCharacter_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// A check box edit stays pending until the cell is left; committing on the dirty event
			// makes CellValueChanged fire on the click itself, so the partner box clears at once.
			if (dgvCharacter.CurrentCellAddress.X % 2 == 0 && dgvCharacter.IsCurrentCellDirty)
			{
				dgvCharacter.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}
		#endregion ------

		/// <summary>
		/// Public, and it replaces newCharacter, so each call starts from a fresh card and fresh
		/// mind counters.
		/// </summary>
		public void SetNewCharacter()
		{
			// The mind counters are reset here because the helpers below only add to them.
			newCharacter = new CharacterData();
			aggressive = 0;
			brave = 0;
			cautious = 0;
			cheerful = 0;
			trickish = 0;
			#region ----- 共通情報の設定 -----
			//名前をセット
			newCharacter.CardName = txtName.Text;
			// The card gets its own name as a coupon, with the full-width underscore prefix that
			// the trait coupons also use.
			newCharacter.SetCoupon("＿" + newCharacter.CardName, 0);
			// 表情をセット
			newCharacter.Image = new ImageData(new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(FeatureBmpList[bmpIndex]))));
			#endregion ------

			#region ----- ステータス設定 -----
			// 能力値の初期化
			newCharacter.Dex = INIT_PHYS_PARAM;
			// Six stats start equal. Example: a young male of the normal type with no traits ends
			// with Str 7 from SetSex and Min 7 from SetTalent, and the rest stay at 6.
			newCharacter.Agl = INIT_PHYS_PARAM;
			newCharacter.Int = INIT_PHYS_PARAM;
			newCharacter.Str = INIT_PHYS_PARAM;
			newCharacter.Vit = INIT_PHYS_PARAM;
			newCharacter.Min = INIT_PHYS_PARAM;

			// 個性により変わる能力を加味
			SetSex();
			// Order matters: SetParents must give newGene before SetTalent reads it, and SetTalent
			// writes the Expression header that SetDescription appends to. ParamWrap reads talent,
			// and SetLife has to see the limited Vit, Min and Level.
			SetAge();
			SetParents();
			SetTalent();
			SetAttribute();
			SetDescription();
			SetSpecialCoupon();
			ParamWrap();
			SetLife();
			SetVersion();
			#endregion ------
		}

		/// <summary>
		/// 性別による能力を設定
		/// </summary>
		private void SetSex()
		{
			// Sex gives one stat point and a half step on one mind counter: male adds Str and
			// aggressive, female adds Dex and cautious.
			if (this.radMale.Checked)
			{
				newCharacter.SetCoupon(CWData.STR_MALE, 0);
				newCharacter.Str += 1;
				this.aggressive += 0.5;
			}
			else
			{
				newCharacter.SetCoupon(CWData.STR_FEMALE, 0);
				newCharacter.Dex += 1;
				this.cautious += 0.5;
			}
		}

		/// <summary>
		/// 年齢による能力を設定
		/// </summary>
		private void SetAge()
		{
			// Age sets the level (1 for child and young, 2 for adult and old) and the age coupon;
			// adult and old also get a second coupon with the value 2 or 4.
			if (this.radChild.Checked)
			{
				#region ----- こども -----
				newCharacter.SetCoupon(CWData.STR_CHILD, 0);
				newCharacter.Level = 1;
				newCharacter.Dex += 1;
				newCharacter.Agl += 1;
				newCharacter.Str -= 1;
				newCharacter.Vit -= 1;
				this.cheerful += 0.5;
				this.cautious -= 0.5;
				#endregion --------
			}
			else if (this.radYoung.Checked)
			{
				#region ----- わかもの -----
				newCharacter.SetCoupon(CWData.STR_YOUNG, 0);
				newCharacter.Level = 1;
				#endregion --------
			}
			else if (this.radAdult.Checked)
			{
				#region ----- おとな -----
				newCharacter.SetCoupon(CWData.STR_ADULT, 0);
				// Coupon with the value 2 for the adult case.
				newCharacter.SetCoupon(CWData.ADULT_COUPON_NAME, 2);
				newCharacter.Level = 2;
				newCharacter.Vit -= 1;
				this.aggressive -= 0.5;
				this.cautious += 0.5;
				#endregion --------
			}
			else
			{
				#region ----- ロートル -----
				newCharacter.SetCoupon(CWData.STR_OLD, 0);
				newCharacter.SetCoupon(CWData.OLD_COUPON_NAME, 4);
				newCharacter.Level = 2;
				newCharacter.Dex -= 1;
				newCharacter.Agl -= 1;
				newCharacter.Int += 1;
				newCharacter.Str -= 1;
				newCharacter.Vit -= 1;
				newCharacter.Min += 1;
				this.aggressive -= 0.5;
				this.brave -= 0.5;
				this.cautious += 0.5;
				this.trickish += 0.5;
				#endregion --------
			}
		}

		/// <summary>
		/// 親による能力を設定
		/// </summary>
		private void SetParents()
		{
			// 親が存在しない場合の予備情報
			String fatherStr = CWData.GENE_HEADER + "0000000000";
			// Default gene strings; a chosen parent replaces them with its own.
			String motherStr = CWData.GENE_HEADER + "0000000000";
			int fatherPoint = 0;
			int motherPoint = 0;

			GeneData fatherGene;
			DataWithIO data;
			#region ----- 父親 -----
			// A parent counts only when the blood panel is shown and the index is not the generic
			// slot Count; otherwise a random gene is made.
			if (this.pnlBlood.Visible && this.fatherIndex != this.fatherList.Count)
			{
				// 父親の取得
				haveParent = true;
				// haveParent was set just above, so SetTalent later treats this card as having a
				// parent.
				data = this.fatherList[this.fatherIndex];
				if (data is AlbumCharacter)
				{
					// アルバムから読み込み
					AlbumCharacter ac = (AlbumCharacter)data;
					// An album parent always costs 10 EP; an inn member costs 20, 30 or 40 by age,
					// and nothing for any other age.
					ac.EP -= 10;
					fatherStr = ac.GetGeneString();
					// The coupon named by the gene string counts how often this parent has been
					// used; its value decides how far the gene is rotated below.
					fatherPoint = ac.GetCouponData(fatherStr).Point;
					// The count goes up by one and the parent is saved, so the next child from
					// this parent is rotated one step further.
					ac.SetCoupon(fatherStr, fatherPoint + 1);
					inn.AddAlbumFile(ac);
					// Records the father on the child as a coupon made of a prefix and his name.
					newCharacter.SetCoupon("父：" + ac.Name, 0);
				}
				else
				{
					// 冒険者データから読み込み
					CharacterData cd = (CharacterData)data;
					switch (cd.GetAge())
					{
						case Age.Old:
							cd.EP -= 20;
							break;
						case Age.Adult:
							cd.EP -= 30;
							break;
						case Age.Young:
							cd.EP -= 40;
							break;
						default:
							break;
					}
					fatherStr = cd.GetGeneString();
					fatherPoint = cd.GetCouponData(fatherStr).Point;
					cd.SetCoupon(fatherStr, fatherPoint + 1);
					inn.AddCharacterFile(cd);
					newCharacter.SetCoupon("父：" + cd.CardName, 0);
				}

				// GeneDataの作成
				fatherGene = new GeneData(fatherStr);
				// The father's gene is rotated left once per earlier use; example: a count of 2
				// rotates it twice, and the coupon has just become 3.
				for (int i = 0; i < fatherPoint; i++)
				{
					fatherGene.RotateLeft();
				}
			}
			else
			{
				// GeneData作成
				fatherGene = new GeneData(0);
				fatherGene.SetRandomBit();
			}
			#endregion ------

			// The mother follows the father's steps, except that she rotates right. The two genes
			// are then combined by XorGenes into newGene.
			GeneData motherGene;
			#region ----- 母親 -----
			if (this.pnlBlood.Visible && this.motherIndex != this.motherList.Count)
			{
				// 母親の取得
				haveParent = true;
				data = this.motherList[this.motherIndex];
				if (data is AlbumCharacter)
				{
					// アルバムから読み込み
					AlbumCharacter ac = (AlbumCharacter)data;
					ac.EP -= 10;
					motherStr = ac.GetGeneString();
					motherPoint = ac.GetCouponData(motherStr).Point;
					ac.SetCoupon(motherStr, motherPoint + 1);
					inn.AddAlbumFile(ac);
					newCharacter.SetCoupon("母：" + ac.Name, 0);
				}
				else
				{
					// 冒険者データから読み込み
					CharacterData cd = (CharacterData)data;
					switch (cd.GetAge())
					{
						case Age.Old:
							cd.EP -= 20;
							break;
						case Age.Adult:
							cd.EP -= 30;
							break;
						case Age.Young:
							cd.EP -= 40;
							break;
						default:
							break;
					}
					motherStr = cd.GetGeneString();
					motherPoint = cd.GetCouponData(motherStr).Point;
					cd.SetCoupon(motherStr, motherPoint + 1);
					inn.AddCharacterFile(cd);
					newCharacter.SetCoupon("母：" + cd.CardName, 0);
				}

				// GeneDataの作成
				motherGene = new GeneData(motherStr);
				// A use count above 10 is treated as 0, so a long-used mother is not rotated at
				// all.
				if (motherPoint > 10)
				{
					motherPoint = 0;
				}
				for (int i = 0; i < motherPoint; i++)
				{
					motherGene.RotateRight();
				}
			}
			else
			{
				// GeneData作成
				motherGene = new GeneData(0);
				motherGene.SetRandomBit();
			}
			#endregion ------

			// 個性を決定(XOR)
			newGene = fatherGene.XorGenes(motherGene);
		}

		/// <summary>
		/// 個性の設定。
		/// </summary>
		private void SetTalent()
		{
			// The base type comes from the type radio; the gene's bit count below may replace it.
			talent = string.Empty;

			// XORまで終わらせた遺伝子を元に個性情報をセットしていく
			if (this.radNormal.Checked)
			{
				talent = CWData.TYPE_NORMAL;
			}
			else if (this.radBannou.Checked)
			{
				talent = CWData.TYPE_ALLMIGHTY;
			}
			else if (this.radYuushou.Checked)
			{
				talent = CWData.TYPE_BRAVE;
			}
			else if (this.radGouketsu.Checked)
			{
				talent = CWData.TYPE_DARING;
			}
			else if (this.radChishou.Checked)
			{
				talent = CWData.TYPE_RESOURCEFUL;
			}
			else if (this.radSakushi.Checked)
			{
				talent = CWData.TYPE_TACTIC;
			}

			// The bit count picks the outcome: 10 gives TYPE_GOD, 8 or 9 gives TYPE_HERO, 6 or 7
			// gives a type derived from the base, and 0 with a parent gives TYPE_ORDINARY; any
			// other count keeps the base type.
			int countOfBit = newGene.CountBits();
			if ((countOfBit == 10)) // 大英雄判定
			{
				talent = CWData.TYPE_GOD;
				newGene.ReverseBit();
			}
			else if (8 <= countOfBit) // 英雄判定
			{
				talent = CWData.TYPE_HERO;
				newGene.ReverseBit();
			} 
			else if (6 <= countOfBit) // 天才判定
			{
				// Every result with 6 or more bits also calls ReverseBit on newGene, which changes
				// the gene string saved later by SetSpecialCoupon.
				newGene.ReverseBit();
				
				// 個性から判別
				if ((talent == CWData.TYPE_NORMAL)||
					(talent == CWData.TYPE_ALLMIGHTY))
				{
					// Normal and all-round bases give TYPE_BRILLIANT, the two strength bases give
					// TYPE_MATCHLESS, and the two intellect bases give TYPE_GENIUS.
					talent = CWData.TYPE_BRILLIANT;
				}
				else if ((talent == CWData.TYPE_BRAVE)||
				         (talent == CWData.TYPE_DARING))
				{
					talent = CWData.TYPE_MATCHLESS;
				}
				else
				{
					talent = CWData.TYPE_GENIUS;
				}

				// 個性のクーポンセット
				newGene.SetTypeFlag(talent);
			}
			else if (countOfBit == 0 &&
				     haveParent) // 性格なし判定
			{
				// クーポンを個性のみに設定
				String genType = talent;
				// The type becomes ordinary, but the flags for the base type, ordinary and all
				// three derived types are set on the gene.
				talent = CWData.TYPE_ORDINARY;

				newGene.SetTypeFlag(genType);
				newGene.SetTypeFlag(CWData.TYPE_ORDINARY);

				newGene.SetTypeFlag(CWData.TYPE_BRILLIANT);
				newGene.SetTypeFlag(CWData.TYPE_MATCHLESS);
				newGene.SetTypeFlag(CWData.TYPE_GENIUS);
			}
			else // 通常
			{
				// Usual case: only the chosen base type is flagged on the gene.
				newGene.SetTypeFlag(talent);
			}
			// The final type becomes a coupon, and one of the branches below adds its stat and
			// mind changes.
			newCharacter.SetCoupon(talent, 0);

			// Each type adds a fixed set of changes and a level-cap coupon: 10 for the six
			// selectable types and the three 6 or 7-bit types, 12 for ordinary and hero, and 15
			// for god.
			if (talent == CWData.TYPE_NORMAL)
			{
				#region ----- 標準型の補正 -----
				newCharacter.Min += 1;
				this.aggressive -= 0.5;
				this.cautious += 0.5;
				newCharacter.SetCoupon(CWData.STR_LEVEL_MAX, 10);
				#endregion --------
			}
			else if (talent == CWData.TYPE_ALLMIGHTY)
			{
				#region ----- 万能型の補正 -----
				newCharacter.Dex += 1;
				newCharacter.Agl += 1;
				newCharacter.Min -= 1;
				this.cheerful += 0.5;
				newCharacter.SetCoupon(CWData.STR_LEVEL_MAX, 10);
				#endregion --------
			}
			else if (talent == CWData.TYPE_BRAVE)
			{
				#region ----- 勇将型の補正 -----
				newCharacter.Dex -= 1;
				newCharacter.Int -= 1;
				newCharacter.Str += 2;
				this.brave += 1;
				newCharacter.SetCoupon(CWData.STR_LEVEL_MAX, 10);
				#endregion --------
			}
			else if (talent == CWData.TYPE_DARING)
			{
				#region ----- 豪傑型の補正 -----
				newCharacter.Dex -= 2;
				newCharacter.Agl -= 1;
				newCharacter.Int -= 2;
				newCharacter.Str += 3;
				newCharacter.Vit += 1;
				newCharacter.Min -= 1;
				this.aggressive += 0.5;
				this.brave += 0.5;
				this.cautious -= 0.5;
				newCharacter.SetCoupon(CWData.STR_LEVEL_MAX, 10);
				#endregion --------
			}
			else if (talent == CWData.TYPE_RESOURCEFUL)
			{
				#region ----- 知将型の補正 -----
				newCharacter.Int += 2;
				newCharacter.Str -= 1;
				newCharacter.Vit -= 1;
				this.cautious += 0.5;
				newCharacter.SetCoupon(CWData.STR_LEVEL_MAX, 10);
				#endregion --------
			}
			else if (talent == CWData.TYPE_TACTIC)
			{
				#region ----- 策士型の補正 -----
				newCharacter.Agl -= 1;
				newCharacter.Int += 3;
				newCharacter.Str -= 2;
				newCharacter.Vit -= 2;
				this.cautious += 0.5;
				this.trickish += 0.5;
				newCharacter.SetCoupon(CWData.STR_LEVEL_MAX, 10);
				#endregion --------
			}
			else if (talent == CWData.TYPE_BRILLIANT)
			{
				#region ----- 秀才型の補正 -----
				newCharacter.Dex += 1;
				newCharacter.Agl += 1;
				newCharacter.Int += 1;
				newCharacter.Str += 1;
				newCharacter.Vit += 1;
				newCharacter.Min += 1;
				this.cautious += 0.5;
				newCharacter.SetCoupon(CWData.STR_LEVEL_MAX, 10);
				#endregion --------
			}
			else if (talent == CWData.TYPE_MATCHLESS)
			{
				#region ----- 武芸者の補正 -----
				newCharacter.Agl += 1;
				newCharacter.Str += 3;
				newCharacter.Vit += 2;
				this.aggressive += 0.5;
				this.brave += 0.5;
				newCharacter.SetCoupon(CWData.STR_LEVEL_MAX, 10);
				#endregion --------
			}
			else if (talent == CWData.TYPE_GENIUS)
			{
				#region ----- 天才型の補正 -----
				newCharacter.Dex += 1;
				newCharacter.Int += 3;
				newCharacter.Min += 2;
				this.cautious += 0.5;
				this.trickish += 0.5;
				newCharacter.SetCoupon(CWData.STR_LEVEL_MAX, 10);
				#endregion --------
			}
			else if (talent == CWData.TYPE_ORDINARY)
			{
				#region ----- 凡人の補正 -----
				newCharacter.Dex -= 2;
				newCharacter.Agl -= 2;
				newCharacter.Int -= 2;
				newCharacter.Str -= 2;
				newCharacter.Vit -= 2;
				newCharacter.Min -= 2;
				this.brave -= 0.5;
				this.cautious += 0.5;
				newCharacter.SetCoupon(CWData.STR_LEVEL_MAX, 12);
				#endregion --------
			}
			else if (talent == CWData.TYPE_HERO)
			{
				#region ----- 英雄型の補正 -----
				newCharacter.Dex += 1;
				newCharacter.Agl += 1;
				newCharacter.Int += 2;
				newCharacter.Str += 2;
				newCharacter.Vit += 1;
				newCharacter.Min += 2;
				this.cheerful += 0.5;
				this.brave += 0.5;
				this.trickish -= 0.5;
				newCharacter.SetCoupon(CWData.STR_LEVEL_MAX, 12);
				#endregion --------
			}
			else if (talent == CWData.TYPE_GOD)
			{
				#region ----- 大英雄型の補正 -----
				// The god type adds 2 to every stat and leaves the mind counters unchanged.
				newCharacter.Dex += 2;
				newCharacter.Agl += 2;
				newCharacter.Int += 2;
				newCharacter.Str += 2;
				newCharacter.Vit += 2;
				newCharacter.Min += 2;
				newCharacter.SetCoupon(CWData.STR_LEVEL_MAX, 15);
				#endregion --------
			}

			//冒険者の表記作成
			newCharacter.Expression = "TEXT\r\n" + "　　　　　　　　" + talent.TrimStart('＿') + "\n\n";
		}

		/// <summary>
		/// 個性による能力値の設定。
		/// </summary>
		private void SetAttribute()
		{
			#region ----- 個性によるパラメータの決定 -----
			// Cleared first so a second call does not repeat earlier traits in the description.
			this.characterList.Clear();
			for (int i = 0; i < 12; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					// Check box for trait [i, j] sits in grid column 2j; example: row 0, j = 2
					// reads column 4.
					if (this.dgvCharacter.Rows[i].Cells[j * 2].Value.Equals(true))
					{
						string character = this.characterName[i, j];
						this.characterList.Add(character);
						newCharacter.SetCoupon("＿" + character, 0);
						// Each checked name gets its own "＿" coupon and exactly one branch of
						// changes, found by comparing against the name table.
						if (character == this.characterName[0, 0])
						{
							newCharacter.Vit -= 1;
							this.cheerful += 0.5;
						}
						else if(character == this.characterName[0, 1])
						{
							newCharacter.Vit += 1;
							this.cheerful -= 0.5;
						}
						else if(character == this.characterName[0, 2])
						{
							this.aggressive -= 0.5;
							this.brave += 0.5;
						}
						else if(character == this.characterName[0, 3])
						{
							this.cautious -= 0.5;
							this.trickish += 0.5;
						}
						else if(character == this.characterName[1, 0])
						{
							newCharacter.Int += 1;
							newCharacter.Vit -= 1;
							this.cheerful += 0.5;
							this.trickish += 0.5;
						}
						else if(character == this.characterName[1, 1])
						{
							newCharacter.Agl -= 1;
							newCharacter.Vit += 1;
							this.trickish -= 0.5;
						}
						else if(character == this.characterName[1, 2])
						{
							newCharacter.Min -= 1;
							this.aggressive -= 0.5;
							this.trickish -= 0.5;
						}
						else if(character == this.characterName[1, 3])
						{
							newCharacter.Min += 1;
							this.aggressive += 0.5;
							this.brave -= 0.5;
						}
						else if(character == this.characterName[2, 0])
						{
							newCharacter.Int -= 1;
							newCharacter.Min += 1;
							this.brave += 0.5;
							this.trickish -= 0.5;
						}
						else if(character == this.characterName[2, 1])
						{
							this.cautious += 0.5;
							this.trickish += 0.5;
						}
						else if(character == this.characterName[2, 2])
						{
							this.brave += 0.5;
							this.trickish -= 0.5;
						}
						else if(character == this.characterName[2, 3])
						{
							this.brave -= 0.5;
							this.trickish += 0.5;
						}
						else if(character == this.characterName[3, 0])
						{
							newCharacter.Agl -= 1;
							newCharacter.Int += 1;
							this.cautious += 0.5;
							this.trickish += 0.5;
						}
						else if(character == this.characterName[3, 1])
						{
							newCharacter.Agl += 1;
							newCharacter.Min -= 1;
							this.cautious -= 0.5;
						}
						else if(character == this.characterName[3, 2])
						{
							newCharacter.Vit += 1;
							newCharacter.Min -= 1;
							this.aggressive += 0.5;
							this.brave -= 0.5;
							this.cautious -= 0.5;
						}
						else if(character == this.characterName[3, 3])
						{
							this.aggressive -= 0.5;
						}
						else if(character == this.characterName[4, 0])
						{
							newCharacter.Vit -= 1;
							newCharacter.Min += 1;
							this.aggressive -= 0.5;
						}
						else if(character == this.characterName[4, 1])
						{
							newCharacter.Dex -= 1;
							newCharacter.Agl += 1;
							this.aggressive += 0.5;
							this.cheerful -= 0.5;
							this.trickish += 0.5;
						}
						else if(character == this.characterName[4, 2])
						{
							this.aggressive += 0.5;
							this.trickish -= 0.5;
						}
						else if(character == this.characterName[4, 3])
						{
							newCharacter.Str += 1;
							newCharacter.Min -= 1;
							this.aggressive += 0.5;
							this.trickish += 0.5;
						}
						else if(character == this.characterName[5, 0])
						{
							newCharacter.Agl += 1;
							newCharacter.Vit -= 1;
							this.brave += 0.5;
							this.cautious -= 0.5;
						}
						else if(character == this.characterName[5, 1])
						{
							newCharacter.Str -= 1;
							newCharacter.Min += 1;
							this.aggressive -= 0.5;
							this.cautious += 0.5;
						}
						else if(character == this.characterName[5, 2])
						{
							newCharacter.Agl += 1;
							newCharacter.Str -= 1;
							this.cheerful -= 0.5;
							this.cautious += 0.5;
						}
						else if(character == this.characterName[5, 3])
						{
							newCharacter.Int -= 1;
							newCharacter.Vit += 1;
						}
						else if(character == this.characterName[6, 0])
						{
							newCharacter.Dex += 1;
							newCharacter.Vit -= 1;
						}
						else if(character == this.characterName[6, 1])
						{
							newCharacter.Agl -= 1;
							newCharacter.Min += 1;
							this.cheerful -= 0.5;
						}
						else if(character == this.characterName[6, 2])
						{
							newCharacter.Str += 1;
							newCharacter.Vit -= 1;
							this.aggressive += 0.5;
							this.cautious -= 0.5;
						}
						else if(character == this.characterName[6, 3])
						{
							this.aggressive -= 0.5;
							this.cautious += 0.5;
						}
						else if(character == this.characterName[7, 0])
						{
							newCharacter.Dex += 1;
							newCharacter.Agl -= 1;
							this.brave += 0.5;
							this.cautious -= 0.5;
						}
						else if(character == this.characterName[7, 1])
						{
							newCharacter.Int += 1;
							newCharacter.Min -= 1;
							this.brave -= 0.5;
							this.cautious += 0.5;
						}
						else if(character == this.characterName[7, 2])
						{
							newCharacter.Dex -= 1;
							newCharacter.Vit += 1;
						}
						else if(character == this.characterName[7, 3])
						{
							newCharacter.Dex += 1;
							newCharacter.Int -= 1;
							this.cheerful += 0.5;
							this.trickish += 0.5;
						}
						else if(character == this.characterName[8, 0])
						{
							this.cheerful += 0.5;
						}
						else if(character == this.characterName[8, 1])
						{
							this.brave -= 0.5;
						}
						else if(character == this.characterName[8, 2])
						{
							newCharacter.Agl += 1;
							newCharacter.Int -= 1;
							this.cheerful += 0.5;
							this.cautious -= 0.5;
						}
						else if(character == this.characterName[8, 3])
						{
							newCharacter.Str -= 1;
							newCharacter.Vit += 1;
							this.brave -= 0.5;
						}
						else if(character == this.characterName[9, 0])
						{
							newCharacter.Dex -= 1;
							newCharacter.Min += 1;
							this.aggressive += 0.5;
							this.cheerful -= 0.5;
						}
						else if(character == this.characterName[9, 1])
						{
							newCharacter.Dex -= 1;
							newCharacter.Int += 1;
							this.cautious += 0.5;
						}
						else if(character == this.characterName[9, 2])
						{
							newCharacter.Int += 1;
							newCharacter.Str -= 1;
							this.aggressive -= 0.5;
							this.cheerful += 0.5;
						}
						else if(character == this.characterName[9, 3])
						{
							newCharacter.Int -= 1;
							newCharacter.Str += 1;
							this.aggressive += 0.5;
							this.cheerful -= 0.5;
						}
						else if(character == this.characterName[10, 0])
						{
							newCharacter.Dex -= 1;
							newCharacter.Str += 1;
							this.cheerful -= 0.5;
							this.brave += 0.5;
						}
						else if(character == this.characterName[10, 1])
						{
							newCharacter.Dex += 1;
							newCharacter.Str -= 1;
							this.brave -= 0.5;
							this.cautious += 0.5;
						}
						else if(character == this.characterName[10, 2])
						{
							newCharacter.Agl -= 1;
							newCharacter.Str += 1;
							this.brave += 0.5;
							this.trickish -= 0.5;
						}
						else if(character == this.characterName[10, 3])
						{
							newCharacter.Dex += 1;
							newCharacter.Min -= 1;
							this.cheerful += 0.5;
							this.brave -= 0.5;
						}
						else if(character == this.characterName[11, 0])
						{
							this.cheerful += 0.5;
							this.trickish -= 0.5;
						}
						else if(character == this.characterName[11, 1])
						{
							this.cheerful -= 0.5;
						}
						else if(character == this.characterName[11, 2])
						{
							this.brave += 0.5;
							this.cautious -= 0.5;
							this.trickish -= 0.5;
						}
						else if(character == this.characterName[11, 3])
						{
							this.aggressive -= 0.5;
						}
					}
				}
			}
			#endregion -------
		}

		/// <summary>
		/// キャラクタ説明文の設定。
		/// </summary>
		private void SetDescription()
		{
			// Lays out the checked traits three to a line after the type header from SetTalent;
			// example: four traits give "A B C\n" with padding and then a padded "D".
			for (int i = 0; i < this.characterList.Count; i++)
			{
				// Every third entry ends its line; the others are padded to 7 characters with
				// full-width spaces so the columns line up.
				if (i % 3 == 2)
				{
					newCharacter.Expression += (this.characterList[i] + "\n");
				}
				else
				{
					newCharacter.Expression += (this.characterList[i].PadRight(7, '　'));
				}
			}
		}

		/// <summary>
		/// その他の特殊なクーポン情報の設定。
		/// </summary>
		private void SetSpecialCoupon()
		{
			// The level at this point (1 or 2, or 99 for a box) is saved as the base level coupon.
			newCharacter.SetCoupon(CWData.STR_LEVEL_BASE, (int)newCharacter.Level);
			newCharacter.SetCoupon(CWData.STR_EP, 0);
			// Stores newGene after any ReverseBit or SetTypeFlag calls made by SetTalent.
			newCharacter.SetCoupon(newGene.GetGeneString(), 0);
		}

		/// <summary>
		/// 能力情報の制限を実施
		/// </summary>
		private void ParamWrap()
		{
			#region ----- 能力情報の正常化 -----
			// The six selectable types are limited to 1..PHYS_PARAM_MAX and the others to
			// 1..PHYS_PARAM_SPECIAL_MAX, both through Util1.NumWrap.
			if (IsNormalType(this.talent))
			{
				newCharacter.Dex = Util1.NumWrap(newCharacter.Dex, 1, this.PHYS_PARAM_MAX);
				newCharacter.Agl = Util1.NumWrap(newCharacter.Agl, 1, this.PHYS_PARAM_MAX);
				newCharacter.Str = Util1.NumWrap(newCharacter.Str, 1, this.PHYS_PARAM_MAX);
				newCharacter.Int = Util1.NumWrap(newCharacter.Int, 1, this.PHYS_PARAM_MAX);
				newCharacter.Vit = Util1.NumWrap(newCharacter.Vit, 1, this.PHYS_PARAM_MAX);
				newCharacter.Min = Util1.NumWrap(newCharacter.Min, 1, this.PHYS_PARAM_MAX);
			}
			else
			{
				newCharacter.Dex = Util1.NumWrap(newCharacter.Dex, 1, this.PHYS_PARAM_SPECIAL_MAX);
				newCharacter.Agl = Util1.NumWrap(newCharacter.Agl, 1, this.PHYS_PARAM_SPECIAL_MAX);
				newCharacter.Str = Util1.NumWrap(newCharacter.Str, 1, this.PHYS_PARAM_SPECIAL_MAX);
				newCharacter.Int = Util1.NumWrap(newCharacter.Int, 1, this.PHYS_PARAM_SPECIAL_MAX);
				newCharacter.Vit = Util1.NumWrap(newCharacter.Vit, 1, this.PHYS_PARAM_SPECIAL_MAX);
				newCharacter.Min = Util1.NumWrap(newCharacter.Min, 1, this.PHYS_PARAM_SPECIAL_MAX);
			}
			// The mind counters are passed through Util1.NumWrap with bounds -4 and 4.
			newCharacter.Aggressive = Util1.NumWrap(aggressive, MIND_PARAM_MIN, MIND_PARAM_MAX);
			newCharacter.Brave = Util1.NumWrap(brave, MIND_PARAM_MIN, MIND_PARAM_MAX);
			newCharacter.Cheerful = Util1.NumWrap(cheerful, MIND_PARAM_MIN, MIND_PARAM_MAX);
			newCharacter.Cautious = Util1.NumWrap(cautious, MIND_PARAM_MIN, MIND_PARAM_MAX);
			newCharacter.Trickish = Util1.NumWrap(trickish, MIND_PARAM_MIN, MIND_PARAM_MAX);
			#endregion --------
		}

		/// <summary>
		/// True only for the six types a user can pick with the radios; ParamWrap uses this to
		/// choose the lower stat ceiling.
		/// </summary>
		private bool IsNormalType(string talent)
		{
			if (talent == CWData.TYPE_NORMAL ||
				talent == CWData.TYPE_ALLMIGHTY ||
				talent == CWData.TYPE_BRAVE ||
				talent == CWData.TYPE_DARING ||
				talent == CWData.TYPE_RESOURCEFUL ||
				talent == CWData.TYPE_TACTIC)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 最大HPの設定。
		/// </summary>
		private void SetLife()
		{
			// Hit points are (Vit / 2 + 4) times (Level + 1) plus Min / 2; example: Vit 6, Level
			// 1, Min 6 gives (3 + 4) * 2 + 3 = 17.
			newCharacter.MaxHitPoint = (newCharacter.Vit / 2 + 4) * ((int)newCharacter.Level + 1) + (newCharacter.Min / 2);
			newCharacter.HitPoint = newCharacter.MaxHitPoint;
		}

		/// <summary>
		/// カードのバージョン情報の設定。
		/// </summary>
		private void SetVersion()
		{
			// Every card made here is stamped with CWData.DataVersion5.
			newCharacter.Version = CWData.DataVersion5;
		}

		/// <summary>
		/// カード箱用のカードを作成。
		/// </summary>
		/// <returns>作成したカード情報</returns>
		public CharacterData MakeBox()
		{
			// カードに設定する初期情報
			newCharacter = new CharacterData();
			#region ----- 共通情報の設定 -----
			// Builds a storage box card through the same helpers, then overwrites the stats, level
			// and text they produced.
			newCharacter.CardName = "箱";
			// 表情をセット
			newCharacter.Image = new ImageData(CWIEngine.Properties.Resources.hako);
			// Forces the child age so SetAge below takes the child branch; this also fires
			// radAgeAndSex_CheckedChanged and reloads the face list.
			this.radChild.Checked = true;
			// クーポンを変更
			newCharacter.SetCoupon("＿" + newCharacter.CardName, 0);
			#endregion ------

			#region ----- ステータス設定 -----
			// 能力値の初期化
			SetSex();
			SetAge();
			// Set after SetAge so the box gets level 99 rather than the child level of 1.
			newCharacter.Level = 99;
			// Runs with the blood panel's current state and indexes, so a parent selected in the
			// dialog is handled as it would be for a normal card.
			SetParents();
			this.radNormal.Checked = true;
			SetTalent();

			// Stats are set to 1 after SetSex, SetAge and SetTalent, so their stat changes do not
			// count for a box.
			newCharacter.Dex = INIT_PHTS_BOX_PARAM;
			newCharacter.Agl = INIT_PHTS_BOX_PARAM;
			newCharacter.Int = INIT_PHTS_BOX_PARAM;
			newCharacter.Str = INIT_PHTS_BOX_PARAM;
			newCharacter.Vit = INIT_PHTS_BOX_PARAM;
			newCharacter.Min = INIT_PHTS_BOX_PARAM;

			// Lv設定
			newCharacter.SetCoupon(CWData.STR_LEVEL_MAX, 99);

			// Replaces the type header written by SetTalent, since SetDescription is not called
			// for a box.
			newCharacter.Expression = "TEXT\r\n" +
									  "　カードを置くための箱です。\n";
			// The mind counters are reset after the helpers that added to them, so a box ends with
			// all five at 0 after ParamWrap.
			aggressive = 0;
			brave = 0;
			cautious = 0;
			cheerful = 0;
			trickish = 0;
			// Saves base level 99 and the gene coupon, then limits the stats and works out hit
			// points from the level-99 values.
			SetSpecialCoupon();
			ParamWrap();
			SetLife();
			SetVersion();

			// カード箱用だから識別番号は必要ないと思う
			newCharacter.FileName = String.Empty;
			#endregion ------------

			// Returns the box card; unlike btnRegist_Click, nothing here saves it to the inn.
			return newCharacter;
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Frees the designer components container along with the form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires their events. The type radios have no change handler and
		/// are read only when the card is built, and btnRegist is the accept button, so Enter
		/// registers while it is enabled. With ControlBox off, the form closes only through its own
		/// buttons.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharacterDlg));
			this.btnEnd = new System.Windows.Forms.Button();
			this.btnRegist = new System.Windows.Forms.Button();
			this.dgvCharacter = new System.Windows.Forms.DataGridView();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.radFemale = new System.Windows.Forms.RadioButton();
			this.radMale = new System.Windows.Forms.RadioButton();
			this.radOld = new System.Windows.Forms.RadioButton();
			this.radAdult = new System.Windows.Forms.RadioButton();
			this.radYoung = new System.Windows.Forms.RadioButton();
			this.radChild = new System.Windows.Forms.RadioButton();
			this.btnFatherLeft = new System.Windows.Forms.Button();
			this.btnCharacterLeft = new System.Windows.Forms.Button();
			this.btnMotherLeft = new System.Windows.Forms.Button();
			this.btnCharacterRight = new System.Windows.Forms.Button();
			this.btnMotherRight = new System.Windows.Forms.Button();
			this.btnFatherRight = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.lblBloodNote = new System.Windows.Forms.Label();
			this.lblFather = new System.Windows.Forms.Label();
			this.lblMother = new System.Windows.Forms.Label();
			this.pnlBlood = new System.Windows.Forms.Panel();
			this.lblFatherExp = new System.Windows.Forms.Label();
			this.lblMotherExp = new System.Windows.Forms.Label();
			this.lblMotherName = new System.Windows.Forms.Label();
			this.lblFatherName = new System.Windows.Forms.Label();
			this.picFather = new System.Windows.Forms.PictureBox();
			this.picMother = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.radGouketsu = new System.Windows.Forms.RadioButton();
			this.radYuushou = new System.Windows.Forms.RadioButton();
			this.radBannou = new System.Windows.Forms.RadioButton();
			this.radNormal = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnExpression = new System.Windows.Forms.Button();
			this.radSakushi = new System.Windows.Forms.RadioButton();
			this.radChishou = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnAutoName = new System.Windows.Forms.Button();
			this.label26 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label16 = new System.Windows.Forms.Label();
			this.lblCharaNote = new System.Windows.Forms.Label();
			this.pnlFeature = new System.Windows.Forms.Panel();
			this.picCharacter = new System.Windows.Forms.PictureBox();
			this.btnRandom = new System.Windows.Forms.Button();
			this.btnCharacteristic = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvCharacter)).BeginInit();
			this.pnlBlood.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFather)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picMother)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.pnlFeature.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCharacter)).BeginInit();
			this.SuspendLayout();
			// 
			// btnEnd
			// 
			this.btnEnd.BackColor = System.Drawing.Color.Silver;
			this.btnEnd.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnEnd.Location = new System.Drawing.Point(341, 420);
			this.btnEnd.Name = "btnEnd";
			this.btnEnd.Size = new System.Drawing.Size(80, 23);
			this.btnEnd.TabIndex = 8;
			this.btnEnd.Text = "閉じる";
			this.btnEnd.UseVisualStyleBackColor = false;
			this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
			// 
			// btnRegist
			// 
			this.btnRegist.BackColor = System.Drawing.Color.Silver;
			this.btnRegist.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnRegist.Location = new System.Drawing.Point(237, 420);
			this.btnRegist.Name = "btnRegist";
			this.btnRegist.Size = new System.Drawing.Size(80, 23);
			this.btnRegist.TabIndex = 7;
			this.btnRegist.Text = "登録する";
			this.btnRegist.UseVisualStyleBackColor = false;
			this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
			// 
			// dgvCharacter
			// 
			this.dgvCharacter.AllowUserToAddRows = false;
			this.dgvCharacter.AllowUserToDeleteRows = false;
			this.dgvCharacter.AllowUserToOrderColumns = true;
			this.dgvCharacter.AllowUserToResizeColumns = false;
			this.dgvCharacter.AllowUserToResizeRows = false;
			this.dgvCharacter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvCharacter.ColumnHeadersVisible = false;
			this.dgvCharacter.Location = new System.Drawing.Point(289, 150);
			this.dgvCharacter.Name = "dgvCharacter";
			this.dgvCharacter.RowHeadersVisible = false;
			this.dgvCharacter.RowTemplate.Height = 21;
			this.dgvCharacter.Size = new System.Drawing.Size(340, 261);
			this.dgvCharacter.TabIndex = 6;
			this.dgvCharacter.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCharacter_CellValueChanged);
			this.dgvCharacter.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCharacter_CellClick);
			this.dgvCharacter.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvCharacter_CurrentCellDirtyStateChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(8, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 12);
			this.label1.TabIndex = 30;
			this.label1.Text = "Name";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(289, 131);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 12);
			this.label2.TabIndex = 31;
			this.label2.Text = "Characteristic";
			// 
			// txtName
			// 
			this.txtName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtName.Location = new System.Drawing.Point(50, 11);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(100, 19);
			this.txtName.TabIndex = 0;
			this.txtName.Text = "Enter Name";
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// radFemale
			// 
			this.radFemale.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radFemale.Location = new System.Drawing.Point(80, 7);
			this.radFemale.Name = "radFemale";
			this.radFemale.Size = new System.Drawing.Size(67, 16);
			this.radFemale.TabIndex = 2;
			this.radFemale.Text = "Female";
			this.radFemale.UseVisualStyleBackColor = true;
			this.radFemale.CheckedChanged += new System.EventHandler(this.radAgeAndSex_CheckedChanged);
			// 
			// radMale
			// 
			this.radMale.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radMale.Location = new System.Drawing.Point(33, 3);
			this.radMale.Name = "radMale";
			this.radMale.Size = new System.Drawing.Size(47, 24);
			this.radMale.TabIndex = 1;
			this.radMale.Text = "Male";
			this.radMale.UseVisualStyleBackColor = true;
			this.radMale.CheckedChanged += new System.EventHandler(this.radAgeAndSex_CheckedChanged);
			// 
			// radOld
			// 
			this.radOld.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radOld.Location = new System.Drawing.Point(212, 7);
			this.radOld.Name = "radOld";
			this.radOld.Size = new System.Drawing.Size(45, 16);
			this.radOld.TabIndex = 6;
			this.radOld.Text = "Old";
			this.radOld.UseVisualStyleBackColor = true;
			this.radOld.CheckedChanged += new System.EventHandler(this.radAgeAndSex_CheckedChanged);
			// 
			// radAdult
			// 
			this.radAdult.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radAdult.Location = new System.Drawing.Point(158, 7);
			this.radAdult.Name = "radAdult";
			this.radAdult.Size = new System.Drawing.Size(73, 16);
			this.radAdult.TabIndex = 5;
			this.radAdult.Text = "Adult";
			this.radAdult.UseVisualStyleBackColor = true;
			this.radAdult.CheckedChanged += new System.EventHandler(this.radAgeAndSex_CheckedChanged);
			// 
			// radYoung
			// 
			this.radYoung.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radYoung.Location = new System.Drawing.Point(102, 7);
			this.radYoung.Name = "radYoung";
			this.radYoung.Size = new System.Drawing.Size(73, 16);
			this.radYoung.TabIndex = 4;
			this.radYoung.Text = "Young";
			this.radYoung.UseVisualStyleBackColor = true;
			this.radYoung.CheckedChanged += new System.EventHandler(this.radAgeAndSex_CheckedChanged);
			// 
			// radChild
			// 
			this.radChild.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radChild.Location = new System.Drawing.Point(50, 3);
			this.radChild.Name = "radChild";
			this.radChild.Size = new System.Drawing.Size(53, 24);
			this.radChild.TabIndex = 3;
			this.radChild.Text = "Child";
			this.radChild.UseVisualStyleBackColor = true;
			this.radChild.CheckedChanged += new System.EventHandler(this.radAgeAndSex_CheckedChanged);
			// 
			// btnFatherLeft
			// 
			this.btnFatherLeft.Location = new System.Drawing.Point(5, 94);
			this.btnFatherLeft.Name = "btnFatherLeft";
			this.btnFatherLeft.Size = new System.Drawing.Size(22, 23);
			this.btnFatherLeft.TabIndex = 9;
			this.btnFatherLeft.Text = "<";
			this.btnFatherLeft.UseVisualStyleBackColor = true;
			this.btnFatherLeft.Click += new System.EventHandler(this.btnFatherLeft_Click);
			// 
			// btnCharacterLeft
			// 
			this.btnCharacterLeft.Location = new System.Drawing.Point(73, 47);
			this.btnCharacterLeft.Name = "btnCharacterLeft";
			this.btnCharacterLeft.Size = new System.Drawing.Size(22, 23);
			this.btnCharacterLeft.TabIndex = 7;
			this.btnCharacterLeft.Text = "<";
			this.btnCharacterLeft.UseVisualStyleBackColor = true;
			this.btnCharacterLeft.Click += new System.EventHandler(this.btnCharacterLeft_Click);
			// 
			// btnMotherLeft
			// 
			this.btnMotherLeft.Location = new System.Drawing.Point(142, 94);
			this.btnMotherLeft.Name = "btnMotherLeft";
			this.btnMotherLeft.Size = new System.Drawing.Size(22, 23);
			this.btnMotherLeft.TabIndex = 11;
			this.btnMotherLeft.Text = "<";
			this.btnMotherLeft.UseVisualStyleBackColor = true;
			this.btnMotherLeft.Click += new System.EventHandler(this.btnMotherLeft_Click);
			// 
			// btnCharacterRight
			// 
			this.btnCharacterRight.Location = new System.Drawing.Point(180, 47);
			this.btnCharacterRight.Name = "btnCharacterRight";
			this.btnCharacterRight.Size = new System.Drawing.Size(22, 23);
			this.btnCharacterRight.TabIndex = 8;
			this.btnCharacterRight.Text = ">";
			this.btnCharacterRight.UseVisualStyleBackColor = true;
			this.btnCharacterRight.Click += new System.EventHandler(this.btnCharacterRight_Click);
			// 
			// btnMotherRight
			// 
			this.btnMotherRight.Location = new System.Drawing.Point(249, 94);
			this.btnMotherRight.Name = "btnMotherRight";
			this.btnMotherRight.Size = new System.Drawing.Size(22, 23);
			this.btnMotherRight.TabIndex = 12;
			this.btnMotherRight.Text = ">";
			this.btnMotherRight.UseVisualStyleBackColor = true;
			this.btnMotherRight.Click += new System.EventHandler(this.btnMotherRight_Click);
			// 
			// btnFatherRight
			// 
			this.btnFatherRight.Location = new System.Drawing.Point(114, 94);
			this.btnFatherRight.Name = "btnFatherRight";
			this.btnFatherRight.Size = new System.Drawing.Size(22, 23);
			this.btnFatherRight.TabIndex = 10;
			this.btnFatherRight.Text = ">";
			this.btnFatherRight.UseVisualStyleBackColor = true;
			this.btnFatherRight.Click += new System.EventHandler(this.btnFatherRight_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(3, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(34, 12);
			this.label3.TabIndex = 47;
			this.label3.Text = "Blood";
			// 
			// lblBloodNote
			// 
			this.lblBloodNote.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblBloodNote.ForeColor = System.Drawing.Color.Gold;
			this.lblBloodNote.Location = new System.Drawing.Point(36, 9);
			this.lblBloodNote.Name = "lblBloodNote";
			this.lblBloodNote.Size = new System.Drawing.Size(239, 12);
			this.lblBloodNote.TabIndex = 48;
			this.lblBloodNote.Text = "親となる条件を満たしている冒険者が宿にいます。";
			// 
			// lblFather
			// 
			this.lblFather.AutoSize = true;
			this.lblFather.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFather.Location = new System.Drawing.Point(3, 36);
			this.lblFather.Name = "lblFather";
			this.lblFather.Size = new System.Drawing.Size(38, 12);
			this.lblFather.TabIndex = 49;
			this.lblFather.Text = "Father";
			// 
			// lblMother
			// 
			this.lblMother.AutoSize = true;
			this.lblMother.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMother.Location = new System.Drawing.Point(140, 36);
			this.lblMother.Name = "lblMother";
			this.lblMother.Size = new System.Drawing.Size(40, 12);
			this.lblMother.TabIndex = 50;
			this.lblMother.Text = "Mother";
			// 
			// pnlBlood
			// 
			this.pnlBlood.Controls.Add(this.lblFatherExp);
			this.pnlBlood.Controls.Add(this.lblMotherExp);
			this.pnlBlood.Controls.Add(this.lblMotherName);
			this.pnlBlood.Controls.Add(this.lblFatherName);
			this.pnlBlood.Controls.Add(this.lblFather);
			this.pnlBlood.Controls.Add(this.lblBloodNote);
			this.pnlBlood.Controls.Add(this.lblMother);
			this.pnlBlood.Controls.Add(this.label3);
			this.pnlBlood.Controls.Add(this.btnFatherLeft);
			this.pnlBlood.Controls.Add(this.btnMotherLeft);
			this.pnlBlood.Controls.Add(this.btnMotherRight);
			this.pnlBlood.Controls.Add(this.btnFatherRight);
			this.pnlBlood.Controls.Add(this.picFather);
			this.pnlBlood.Controls.Add(this.picMother);
			this.pnlBlood.Location = new System.Drawing.Point(7, 205);
			this.pnlBlood.Name = "pnlBlood";
			this.pnlBlood.Size = new System.Drawing.Size(276, 206);
			this.pnlBlood.TabIndex = 4;
			// 
			// lblFatherExp
			// 
			this.lblFatherExp.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFatherExp.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblFatherExp.Location = new System.Drawing.Point(14, 177);
			this.lblFatherExp.Name = "lblFatherExp";
			this.lblFatherExp.Size = new System.Drawing.Size(112, 12);
			this.lblFatherExp.TabIndex = 63;
			this.lblFatherExp.Text = "EP説明（男性）";
			this.lblFatherExp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMotherExp
			// 
			this.lblMotherExp.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMotherExp.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblMotherExp.Location = new System.Drawing.Point(153, 177);
			this.lblMotherExp.Name = "lblMotherExp";
			this.lblMotherExp.Size = new System.Drawing.Size(112, 12);
			this.lblMotherExp.TabIndex = 62;
			this.lblMotherExp.Text = "EP説明（女性）";
			this.lblMotherExp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMotherName
			// 
			this.lblMotherName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMotherName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblMotherName.Location = new System.Drawing.Point(153, 160);
			this.lblMotherName.Name = "lblMotherName";
			this.lblMotherName.Size = new System.Drawing.Size(112, 12);
			this.lblMotherName.TabIndex = 61;
			this.lblMotherName.Text = "一般女性";
			this.lblMotherName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblFatherName
			// 
			this.lblFatherName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFatherName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblFatherName.Location = new System.Drawing.Point(14, 160);
			this.lblFatherName.Name = "lblFatherName";
			this.lblFatherName.Size = new System.Drawing.Size(112, 12);
			this.lblFatherName.TabIndex = 60;
			this.lblFatherName.Text = "一般男性";
			this.lblFatherName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picFather
			// 
			this.picFather.Location = new System.Drawing.Point(34, 58);
			this.picFather.Name = "picFather";
			this.picFather.Size = new System.Drawing.Size(74, 94);
			this.picFather.TabIndex = 44;
			this.picFather.TabStop = false;
			// 
			// picMother
			// 
			this.picMother.Location = new System.Drawing.Point(170, 58);
			this.picMother.Name = "picMother";
			this.picMother.Size = new System.Drawing.Size(74, 94);
			this.picMother.TabIndex = 45;
			this.picMother.TabStop = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.Location = new System.Drawing.Point(4, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(44, 12);
			this.label4.TabIndex = 52;
			this.label4.Text = "Feature";
			// 
			// radGouketsu
			// 
			this.radGouketsu.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radGouketsu.Location = new System.Drawing.Point(148, 59);
			this.radGouketsu.Name = "radGouketsu";
			this.radGouketsu.Size = new System.Drawing.Size(73, 16);
			this.radGouketsu.TabIndex = 17;
			this.radGouketsu.Text = "豪傑型";
			this.radGouketsu.UseVisualStyleBackColor = true;
			// 
			// radYuushou
			// 
			this.radYuushou.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radYuushou.Location = new System.Drawing.Point(25, 59);
			this.radYuushou.Name = "radYuushou";
			this.radYuushou.Size = new System.Drawing.Size(73, 16);
			this.radYuushou.TabIndex = 14;
			this.radYuushou.Text = "勇将型";
			this.radYuushou.UseVisualStyleBackColor = true;
			// 
			// radBannou
			// 
			this.radBannou.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radBannou.Location = new System.Drawing.Point(148, 33);
			this.radBannou.Name = "radBannou";
			this.radBannou.Size = new System.Drawing.Size(73, 16);
			this.radBannou.TabIndex = 16;
			this.radBannou.Text = "万能型";
			this.radBannou.UseVisualStyleBackColor = true;
			// 
			// radNormal
			// 
			this.radNormal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radNormal.Location = new System.Drawing.Point(25, 29);
			this.radNormal.Name = "radNormal";
			this.radNormal.Size = new System.Drawing.Size(73, 24);
			this.radNormal.TabIndex = 13;
			this.radNormal.Text = "標準型";
			this.radNormal.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnExpression);
			this.panel1.Controls.Add(this.radSakushi);
			this.panel1.Controls.Add(this.radChishou);
			this.panel1.Controls.Add(this.radGouketsu);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.radYuushou);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.radBannou);
			this.panel1.Controls.Add(this.radNormal);
			this.panel1.Location = new System.Drawing.Point(323, 5);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(306, 113);
			this.panel1.TabIndex = 5;
			// 
			// btnExpression
			// 
			this.btnExpression.BackColor = System.Drawing.Color.Silver;
			this.btnExpression.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnExpression.Location = new System.Drawing.Point(259, 4);
			this.btnExpression.Name = "btnExpression";
			this.btnExpression.Size = new System.Drawing.Size(40, 23);
			this.btnExpression.TabIndex = 100;
			this.btnExpression.Text = "説明";
			this.btnExpression.UseVisualStyleBackColor = false;
			this.btnExpression.Click += new System.EventHandler(this.btnExpression_Click);
			// 
			// radSakushi
			// 
			this.radSakushi.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radSakushi.Location = new System.Drawing.Point(148, 83);
			this.radSakushi.Name = "radSakushi";
			this.radSakushi.Size = new System.Drawing.Size(73, 16);
			this.radSakushi.TabIndex = 18;
			this.radSakushi.Text = "策士型";
			this.radSakushi.UseVisualStyleBackColor = true;
			// 
			// radChishou
			// 
			this.radChishou.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radChishou.Location = new System.Drawing.Point(25, 85);
			this.radChishou.Name = "radChishou";
			this.radChishou.Size = new System.Drawing.Size(73, 16);
			this.radChishou.TabIndex = 15;
			this.radChishou.Text = "知将型";
			this.radChishou.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label6.Location = new System.Drawing.Point(52, 9);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(180, 12);
			this.label6.TabIndex = 48;
			this.label6.Text = "新規冒険者の傾向を選択して下さい";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label8.Location = new System.Drawing.Point(8, 9);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(30, 12);
			this.label8.TabIndex = 47;
			this.label8.Text = "Type";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnAutoName);
			this.panel2.Controls.Add(this.radOld);
			this.panel2.Controls.Add(this.label26);
			this.panel2.Controls.Add(this.radAdult);
			this.panel2.Controls.Add(this.radChild);
			this.panel2.Controls.Add(this.radYoung);
			this.panel2.Location = new System.Drawing.Point(7, 45);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(306, 29);
			this.panel2.TabIndex = 2;
			// 
			// btnAutoName
			// 
			this.btnAutoName.BackColor = System.Drawing.Color.Silver;
			this.btnAutoName.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnAutoName.Location = new System.Drawing.Point(263, 3);
			this.btnAutoName.Name = "btnAutoName";
			this.btnAutoName.Size = new System.Drawing.Size(40, 23);
			this.btnAutoName.TabIndex = 102;
			this.btnAutoName.Text = "名前";
			this.btnAutoName.UseVisualStyleBackColor = false;
			this.btnAutoName.Click += new System.EventHandler(this.btnAutoName_Click);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label26.Location = new System.Drawing.Point(3, 9);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(25, 12);
			this.label26.TabIndex = 47;
			this.label26.Text = "Age";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.radFemale);
			this.panel3.Controls.Add(this.label16);
			this.panel3.Controls.Add(this.radMale);
			this.panel3.Location = new System.Drawing.Point(163, 5);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(150, 29);
			this.panel3.TabIndex = 1;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label16.Location = new System.Drawing.Point(3, 9);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(24, 12);
			this.label16.TabIndex = 47;
			this.label16.Text = "Sex";
			// 
			// lblCharaNote
			// 
			this.lblCharaNote.AutoSize = true;
			this.lblCharaNote.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCharaNote.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblCharaNote.Location = new System.Drawing.Point(366, 132);
			this.lblCharaNote.Name = "lblCharaNote";
			this.lblCharaNote.Size = new System.Drawing.Size(263, 12);
			this.lblCharaNote.TabIndex = 60;
			this.lblCharaNote.Text = "新規冒険者の生まれや性格などの個性を決定します。";
			// 
			// pnlFeature
			// 
			this.pnlFeature.Controls.Add(this.label4);
			this.pnlFeature.Controls.Add(this.btnCharacterLeft);
			this.pnlFeature.Controls.Add(this.btnCharacterRight);
			this.pnlFeature.Controls.Add(this.picCharacter);
			this.pnlFeature.Location = new System.Drawing.Point(7, 83);
			this.pnlFeature.Name = "pnlFeature";
			this.pnlFeature.Size = new System.Drawing.Size(257, 116);
			this.pnlFeature.TabIndex = 3;
			// 
			// picCharacter
			// 
			this.picCharacter.Location = new System.Drawing.Point(101, 11);
			this.picCharacter.Name = "picCharacter";
			this.picCharacter.Size = new System.Drawing.Size(74, 94);
			this.picCharacter.TabIndex = 46;
			this.picCharacter.TabStop = false;
			this.picCharacter.Click += new System.EventHandler(this.picCharacter_Click);
			// 
			// btnRandom
			// 
			this.btnRandom.BackColor = System.Drawing.Color.Silver;
			this.btnRandom.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnRandom.Location = new System.Drawing.Point(10, 420);
			this.btnRandom.Name = "btnRandom";
			this.btnRandom.Size = new System.Drawing.Size(80, 23);
			this.btnRandom.TabIndex = 61;
			this.btnRandom.Text = "ランダム";
			this.btnRandom.UseVisualStyleBackColor = false;
			this.btnRandom.Click += new System.EventHandler(this.btnRandom_Click);
			// 
			// btnCharacteristic
			// 
			this.btnCharacteristic.BackColor = System.Drawing.Color.Silver;
			this.btnCharacteristic.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCharacteristic.Location = new System.Drawing.Point(589, 420);
			this.btnCharacteristic.Name = "btnCharacteristic";
			this.btnCharacteristic.Size = new System.Drawing.Size(40, 23);
			this.btnCharacteristic.TabIndex = 103;
			this.btnCharacteristic.Text = "個性";
			this.btnCharacteristic.UseVisualStyleBackColor = false;
			this.btnCharacteristic.Click += new System.EventHandler(this.btnCharacteristic_Click);
			// 
			// CharacterDlg
			// 
			this.AcceptButton = this.btnRegist;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Peru;
			this.ClientSize = new System.Drawing.Size(634, 455);
			this.ControlBox = false;
			this.Controls.Add(this.btnCharacteristic);
			this.Controls.Add(this.btnRandom);
			this.Controls.Add(this.pnlFeature);
			this.Controls.Add(this.lblCharaNote);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pnlBlood);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dgvCharacter);
			this.Controls.Add(this.btnRegist);
			this.Controls.Add(this.btnEnd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(640, 480);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "CharacterDlg";
			this.Text = "Welcome to Adventurer's Inn.";
			this.Load += new System.EventHandler(this.CharacterDlg_Load);
			this.Shown += new System.EventHandler(this.CharacterDlg_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CharacterDlg_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.dgvCharacter)).EndInit();
			this.pnlBlood.ResumeLayout(false);
			this.pnlBlood.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFather)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picMother)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.pnlFeature.ResumeLayout(false);
			this.pnlFeature.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCharacter)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
