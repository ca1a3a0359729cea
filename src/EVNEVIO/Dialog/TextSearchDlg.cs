/*
 * Shows a read-only grid of text in one of four modes, picked by the constructor used: an inn's
 * coupons, gossips and cards with a LIKE search, cards read from .wid files in a scenario folder,
 * a replacement table handed in by the caller, or a plain list of inn names to pick from. The
 * constructors set the mode flags, and the Shown handler checks them in the order scenario,
 * replacement, inn selection, text search. It then builds DataSet tables (MakeDt or MakeDt2 after
 * PrepareNewDt or PrepareNewDt2) and binds a DataView of one table to the grid (DispDt, DispDt2,
 * DispDt3). While tables are built, a ProgressDlg runs modally on the BackgroundWorker thread; the
 * UI thread starts it, spins until it has loaded, pushes messages and values into it, and closes
 * it. Double-clicking a row opens card details, copies a chosen image file into the inn's temp
 * folder, or stores an inn name in SelectedText and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;
using CWIDatas;


namespace EVNEVIO.Dialog
{
	/// <summary>
	/// 各種テキスト検索用ダイアログ
	/// </summary>
	public partial class TextSearchDlg : Form
	{
		//オーナーフォーム
		private Form _owner;
		//設置スレッド
		private static volatile ProgressDlg progress;

		//対象データセット
		private DataSet ds = new DataSet();

		//シナリオカードフォルダ
		private string folderPath = string.Empty;
		//シナリオ検索結果リスト
		private List<WidCard> cardList;

		//テーブル列情報
		private string[] CouponColumnNames = { "Name", "CouponName", "Point" };
		/// <summary>
		/// Captions pair with the column names index by index; the Prepare methods copy them into
		/// DataColumn.Caption and the Disp methods copy those into the grid headers.
		/// </summary>
		private string[] CouponCaptions = { "PC名", "クーポン名", "点数" };
		private string[] GoshipColumnNames = { "GoshipName" };
		private string[] GoshipCaptions = { "ゴシップ名" };
		private string[] CardColumnNames = { "Name", "CardType", "CardName" };
		private string[] CardCaptions = { "カード所在", "カード種類", "カード名" };
		/// <summary>
		/// These names are used only by DispDt3 to set widths, so the caller's CardData table must
		/// have columns with exactly these names; the double-click handler reads column 2 of that
		/// table as a bool and grid cell 5 as a file name.
		/// </summary>
		private string[] RepColumnNames = { "CardName", "Match", "Hand", "Expression", "BasePath", "InnFullName" };
        private string[] RepCaptions = { "対象カード名", "マッチ", "所持", "解説", "元ファイルパス", "宿でのファイル名" };

        //シナリオフラグ
        bool scenarioFlag;

        //置換えしテストビューアフラグ
        private List<List<string>> matchList;
        /// <summary>
        /// Set only by the replacement constructor; matchList holds one list of candidate file
        /// paths per row of the caller's CardData table, read by row index.
        /// </summary>
        bool replaceFlag;

        //宿データ格納用
        InnData inn;

        //結果格納用変数
        public string SelectedText;
        //宿選択かどうかのフラグ
        bool yadoSelectFlg;
        /// <summary>
        /// Inn names shown one per row in inn-selection mode.
        /// </summary>
        List<string> lst;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TextSearchDlg()
		{
			// Leaves every mode flag false, so the Shown handler takes the inn text search branch.
			InitializeComponent();

		}

        /// <summary>
        /// パラメータ付きコンストラクタ
        /// </summary>
        /// <param name="owner">親フォーム</param>
        public TextSearchDlg(Form owner, InnData inn)
            : this(owner, inn, string.Empty)
        {
		}
        /// <summary>
		/// パラメータ付きコンストラクタ
		/// </summary>
		/// <param name="owner">親フォーム</param>
		public TextSearchDlg(Form owner, InnData inn,string folderPath)
		{
            // folderPath selects the mode: an empty string means inn text search, anything else
            // means scenario card listing.
            InitializeComponent();

            //親フォームの保存、中心に設置
            this._owner = owner;
            // Manual placement is needed or the form's default start position would override Left
            // and Top. Example: owner Left 100, Width 800 and dialog Width 300 give Left = 100 +
            // (800 - 300) / 2 = 350.
            this.StartPosition = FormStartPosition.Manual;
            this.Left = _owner.Left + (_owner.Width - this.Width) / 2;
            this.Top = _owner.Top + (_owner.Height - this.Height) / 2;

            //データ保存
            this.inn = inn;

            //progressの初期化（スレッド外で実体化せねば・・・）
            progress = new ProgressDlg(this);

            //フラグによって動作を変更
            scenarioFlag = !string.IsNullOrEmpty(folderPath);
            // Only scenario mode keeps the path; MakeDt2 lists .wid files in it, or rejects it if
            // it starts with a quote.
            if(scenarioFlag){
                //シナリオ用の初期化処理、引数には不要な気も、、、
                this.folderPath = folderPath;

                this.Text="シナリオカード検索";
            }else{
                this.Text="宿テキスト検索";
            }
        }

        /// <summary>
        /// 置換え時用コンストラクタ
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="inn"></param>
        /// <param name="ds"></param>
        /// <param name="matchList"></param>
        public TextSearchDlg(Form owner, InnData inn, DataSet ds, List<List<string>> matchList)
            : this(owner,inn,string.Empty)
        {
            // Chains with an empty folder path, so scenarioFlag stays false and Shown reaches the
            // replaceFlag branch; the supplied DataSet replaces the empty one, so no Prepare
            // method runs in this mode.
            this.Text = "カード置換対象リスト";

            this.matchList = matchList;
            this.replaceFlag = true;
            this.ds = ds;
            // Widens form and grid by 340 pixels for the six replacement columns, then recentres
            // the close button with Width / 2 - button width / 2; for a form width of 640 and the
            // 53-pixel button that is 320 - 26 = 294.
            this.Width += 340;
            this.dgv1.Width += 340;
            this.btnEnd.Location = new Point(this.Width / 2 - this.btnEnd.Width / 2, this.btnEnd.Location.Y);
        }

        /// <summary>
        /// 宿選択時用コンストラクタ
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="yado"></param>
        public TextSearchDlg(Form owner, List<string> yado)
        {
            // This constructor sets neither inn nor the progress dialog; only the inn-selection
            // path runs afterwards.
            InitializeComponent();

            //親フォームの保存、中心に設置
            this._owner = owner;
            this.StartPosition = FormStartPosition.Manual;
            this.Left = _owner.Left + (_owner.Width - this.Width) / 2;
            this.Top = _owner.Top + (_owner.Height - this.Height) / 2;

            // Both scenarioFlag and replaceFlag stay false here, so Shown reaches the
            // yadoSelectFlg branch.
            yadoSelectFlg = true;
            this.lst = yado;

            this.Text = "宿選択";
        }		 
        

		/// <summary>
		/// ロード時の処理
		/// </summary>
		private void TextSearchDlg_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// １回だけ実行したいやつ
		/// </summary>
		private void TextSearchDlg_Shown(object sender, EventArgs e)
		{
            // Branch order matters: a dialog built for scenario listing never reaches the later
            // checks. The search controls are turned off in the first two modes because DispDt2
            // and DispDt3 apply no filter.
            if (scenarioFlag)
            {
                //検索無し
                cmbSearch1.Enabled = false;
                txtSearch1.Enabled = false;
                btnSearch.Enabled = false;

                //シナリオデータベース作成開始
                MakeDt2();

                //作成したデータベース表示
                DispDt2();

            }
            else if (replaceFlag)
            {
                //検索無し
                cmbSearch1.Enabled = false;
                txtSearch1.Enabled = false;
                btnSearch.Enabled = false;

                //置換え時のデータベースを表示
                DispDt3();
            }
            else if(yadoSelectFlg)
            {
                //検索はできないように
                cmbSearch1.Visible = false;
                txtSearch1.Visible = false;
                btnSearch.Visible = false;
                lblCount.Visible = false;

                // A single unbound column is added by hand, and rows are added one name each; the
                // double-click handler reads the name back from Cells[0].
                dgv1.ColumnHeadersVisible = false;
                dgv1.Columns.Add("YadoName", "宿名");
                dgv1.Columns["YadoName"].Width = 250;
                

                foreach (string i in lst)
                {
                    dgv1.Rows.Add(i);
                }

            }
            else
            {
                //検索種類を追加
                cmbSearch1.Items.Add("クーポン");
                // The item order fixes the indexes DispDt relies on: 0 for CouponData, 1 for
                // GoshipData, 2 for CardData.
                cmbSearch1.Items.Add("宿ゴシップ");
                cmbSearch1.Items.Add("カード名");
                //デフォルト値の選択
                cmbSearch1.SelectedIndex = 0;
                //テキストボックスにFocus
                txtSearch1.Select();

                //通常の宿テキスト検索の場合
                //データベースの作成開始
                MakeDt();

                //作成したデータベースを表示
                DispDt();
            }
		}

		/// <summary>
		/// 終了ボタン押下時
		/// </summary>
		private void btnEnd_Click(object sender, EventArgs e)
		{
			// The button is also the CancelButton, so Escape closes the dialog the same way.
			this.Close();
		}

		//--------------------------------

		/// <summary>
		/// 宿テキスト検索用データベース作成
		/// </summary>
		private void MakeDt()
		{
			// Must run before anything else so the three named tables exist before rows are added
			// to them.
			PrepareNewDt();

			//プログレスの開始
            StartProgress();
            // Blocks until the progress dialog on the worker thread is loaded and has a window
            // handle, so the property sets below reach a live dialog.
            WaitProgress();

			//メッセージの設定
			progress.Message = "PCからデータを読み出し中です。";
			// The 0 to 100 scale is split: 0 to 80 for characters, 80 to 90 for gossips, then 100
			// once bank cards are done.
			progress.Maximum = 100;
			progress.Minimum = 0;
			progress.Value = 0;

			//各数カウント用
			int innCount = 0;

			//パーティーで持っている荷物袋についての取得用
			IndexCardData indexData;

			//宿PCの取得
			foreach (PartyData party in inn.Parties)
			{
				// innCount totals party members and unaffiliated characters so one 0 to 80 range
				// covers both character loops. Example: 3 inn characters and 2 party members give
				// 5; after the fourth, 80 * 4 / 5 = 64.
				innCount += party.Characters.Count;
			}
			innCount += inn.Characters.Count;

			// count is shared by the inn-character loop and the party-member loop, so progress
			// keeps rising across both.
			int count = 0;
			// Looked up by the table names set in PrepareNewDt.
			DataTable dtCoupon = ds.Tables["CouponData"];
			DataTable dtGoship = ds.Tables["GoshipData"];
			DataTable dtCard = ds.Tables["CardData"];

			DataRow drCoupon, drGoship, drCard;

			// Each coupon becomes a row of PC name, coupon name and points; each skill, item and
			// beast becomes a card row with the PC name as location and a kind label.
			foreach (CharacterData character in this.inn.Characters)
			{
				//クーポンデータの格納
				foreach (CouponData c in character.Coupons)
				{
					//新規データ行の作成
					drCoupon = dtCoupon.NewRow();

					//データの格納（今回はすべて格納）
					drCoupon[0] = character.CardName;
					drCoupon[1] = c.Name;
					drCoupon[2] = c.Point;

					//テーブルにデータ行を追加
					dtCoupon.Rows.Add(drCoupon);
				}

				//その他カードデータの格納
				//所持スキル
				foreach (WidCard item in character.Skills)
				{
					drCard = dtCard.NewRow();

					drCard[0] = character.CardName;
					drCard[1] = "スキル";
					drCard[2] = item.CardName;

					dtCard.Rows.Add(drCard);
				}
				//所持アイテム
				foreach (WidCard item in character.Items)
				{
					drCard = dtCard.NewRow();

					//データの格納
					drCard[0] = character.CardName;
					drCard[1] = "アイテム";
					drCard[2] = item.CardName;

					dtCard.Rows.Add(drCard);
				}
				//所持召喚獣
				foreach (WidCard item in character.Beasts)
				{
					drCard = dtCard.NewRow();

					//データの格納
					drCard[0] = character.CardName;
					drCard[1] = "召喚獣";
					drCard[2] = item.CardName;

					dtCard.Rows.Add(drCard);
				}

				// Multiplying before dividing keeps integer division from truncating early; 80 / 5
				// * 1 and 80 * 1 / 5 both give 16, but 80 * 1 / 3 gives 26 where 80 / 3 * 1 would
				// give 26 only by luck of order.
				count++;

				//読み込み状況報告
				progress.Value = 80 * count / innCount;
			}

			//パーティーPCの取得

			//対象データの更新
			progress.Message = "パーティーPCからデータを読み出し中です。";


			// For each party the bag cards are listed first, under the party name, then its
			// members.
			foreach (PartyData party in this.inn.Parties)
			{
				//パーティー荷物袋のカード取得、既存データベースにないためここで
				List<IndexCardData> pCardList = new List<IndexCardData>();
				// Each bag entry is resolved to its index entry, and Contains keeps entries that
				// resolve to an equal IndexCardData from producing a second row.
				foreach (RenamedCardData card in party.BagCards)
				{
					indexData = this.inn.FindIndexedCardData(card);
					if (!pCardList.Contains(indexData)) pCardList.Add(indexData);
				}

				foreach (IndexCardData card in pCardList)
				{
					//新規データ行の作成
					drCard = dtCard.NewRow();

					//データの格納（今回はすべて格納）
					drCard[0] = party.PartyName + " 荷物袋";

					//パーティーカードの種類区分
					switch (card.CardData.CardKind)
					{
						// Same three kind labels as the character rows, so the card search treats
						// both sources alike.
						case CardIndexData.Kind.skill:
							drCard[1] = "スキル";
							break;

						case CardIndexData.Kind.item:
							drCard[1] = "アイテム";
							break;

						case CardIndexData.Kind.beast:
							drCard[1] = "召喚獣";
							break;

						default:
							// For any other kind a message is shown, and the row is still added
							// with the kind column left at its empty default.
							PartyMaker.EVNEVIOErrorMessage("カードの種類が間違っています。");
							break;
					}

					// The displayed name comes from WidData, not from the index entry's CardData.
					drCard[2] = card.WidData.CardName;

					//テーブルにデータ行を追加
					dtCard.Rows.Add(drCard);
				}


				// Party members are stored exactly like inn characters, with the PC name and not
				// the party name as location.
				foreach (CharacterData character in party.Characters)
				{
					//クーポンデータの格納
					foreach (CouponData c in character.Coupons)
					{
						//新規データ行の作成
						drCoupon = dtCoupon.NewRow();

						//データの格納（今回はすべて格納）
						drCoupon[0] = character.CardName;
						drCoupon[1] = c.Name;
						drCoupon[2] = c.Point;

						//テーブルにデータ行を追加
						dtCoupon.Rows.Add(drCoupon);
					}

					//その他カードデータの格納
					foreach (WidCard item in character.Skills)
					{
						drCard = dtCard.NewRow();

						drCard[0] = character.CardName;
						drCard[1] = "スキル";
						drCard[2] = item.CardName;

						dtCard.Rows.Add(drCard);
					}
					foreach (WidCard item in character.Items)
					{
						drCard = dtCard.NewRow();

						//データの格納
						drCard[0] = character.CardName;
						drCard[1] = "アイテム";
						drCard[2] = item.CardName;

						dtCard.Rows.Add(drCard);
					}
					foreach (WidCard item in character.Beasts)
					{
						drCard = dtCard.NewRow();

						//データの格納
						drCard[0] = character.CardName;
						drCard[1] = "召喚獣";
						drCard[2] = item.CardName;

						dtCard.Rows.Add(drCard);
					}

					// Continues the count from the inn-character loop against the same innCount
					// total.
					count++;

					//読み込み状況報告
					progress.Value = 80 * count / innCount;
				}
			}

			//宿のゴシップ、宿の荷物袋カードの取得
			progress.Value = 80;
			progress.Message = "宿からデータを読み出し中です。";

			// Counter and total are reused for the gossip phase, which fills 80 to 90. Example: 4
			// gossips, after the second 80 + 10 * 2 / 4 = 85.
			count = 0;

			innCount = this.inn.Gossips.Count;
			foreach (string gossip in this.inn.Gossips)
			{
				drGoship = dtGoship.NewRow();

				drGoship[0] = gossip;
				dtGoship.Rows.Add(drGoship);

				count++;

				//読み込み状況報告
				progress.Value = 80 + 10 * count / innCount;
			}


			//宿荷物袋のカード取得、既存データベースにないためここで
			List<IndexCardData> innCardList = new List<IndexCardData>();
			
			//データ、リネームしたものがインデックスに登録されているとは限らないので上のように
			foreach (RenamedCardData card in this.inn.BankBoxCards)
			{
				// Same resolve-and-dedupe step as the party bag; these rows get a fixed storage
				// label as location.
				indexData = this.inn.FindIndexedCardData(card);
				if (!innCardList.Contains(indexData)) innCardList.Add(indexData);
			}

			foreach (IndexCardData card in innCardList)
			{
				//新規データ行の作成
				drCard = dtCard.NewRow();

				//データの格納（今回はすべて格納）
				drCard[0] = "カード置場";

				//宿カードの種類分け
				switch (card.CardData.CardKind)
				{
					case CardIndexData.Kind.skill:
						drCard[1] = "スキル";
						break;

					case CardIndexData.Kind.item:
						drCard[1] = "アイテム";
						break;

					case CardIndexData.Kind.beast:
						drCard[1] = "召喚獣";
						break;

					default:
						PartyMaker.EVNEVIOErrorMessage("カードの種類が間違っています。");
						break;
				}

				drCard[2] = card.WidData.CardName;

				//テーブルにデータ行を追加
				dtCard.Rows.Add(drCard);
			}
			
			// Set explicitly because the bank-card loop reports no progress of its own.
			progress.Value = 100;

			//プログレス終了
			EndProgress();
		}

		/// <summary>
		/// 変数、データを全部クリア
		/// </summary>
		private void PrepareNewDt()
		{
			//データセットのクリア
			this.ds.Clear();

			//クーポンと宿ゴシップ用データテーブルの作成
			DataTable dt1 = new DataTable("CouponData");
			// CaseSensitive makes the LIKE filters built in DispDt match case.
			dt1.CaseSensitive = true;

			int i;
			DataColumn dc;
			for (i = 0; i < CouponColumnNames.Length; i++)
			{
				dc = new DataColumn();
				dc.ColumnName = this.CouponColumnNames[i];
				dc.Caption = this.CouponCaptions[i];
				// Columns 0 and 1 (PC name, coupon name) are strings defaulting to empty; column 2
				// (Point) is an int defaulting to 0.
				if (i < 2)
				{
					dc.DataType = typeof(string);
					dc.DefaultValue = string.Empty;
				}
				else if (i == 2)
				{
					dc.DataType = typeof(int);
					dc.DefaultValue = 0;
				}
				dt1.Columns.Add(dc);
			}
			this.ds.Tables.Add(dt1);

			dt1 = new DataTable("GoshipData");
			dt1.CaseSensitive = true;

			// The gossip table has one string column.
			for (i = 0; i < GoshipColumnNames.Length; i++)
			{
				dc = new DataColumn();
				dc.ColumnName = this.GoshipColumnNames[i];
				dc.Caption = this.GoshipCaptions[i];
				dc.DataType = typeof(string);
				dc.DefaultValue = string.Empty;
				dt1.Columns.Add(dc);
			}
			this.ds.Tables.Add(dt1);

			//カード用テーブル作成
			dt1 = new DataTable("CardData");
			dt1.CaseSensitive = true;

			// The card table has three string columns: location, kind label, card name.
			for (i = 0; i < CardColumnNames.Length; i++)
			{
				dc = new DataColumn();
				dc.ColumnName = this.CardColumnNames[i];
				dc.Caption = this.CardCaptions[i];
				dc.DataType = typeof(string);
				dc.DefaultValue = string.Empty;
				dt1.Columns.Add(dc);
			}
			this.ds.Tables.Add(dt1);
		}

		/// <summary>
		/// DataGridViewにデータ表示
		/// </summary>
		private void DispDt()
		{
			//素データテーブルの作成
			DataTable dt = new DataTable();

			//現在値の保存
			int selectIndex = this.cmbSearch1.SelectedIndex;

			//フィルター生成用
			switch (selectIndex)
			{
				// The combo index picks the table; the second switch picks the searched column in
				// it (coupon name, gossip name, card name).
				case 0:
					dt = this.ds.Tables["CouponData"];
					break;

				case 1:
					dt = this.ds.Tables["GoshipData"];
					break;

				case 2:
					dt = this.ds.Tables["CardData"];
					break;

				default:
					break;
			}

			//全データ数
			int allcnt = dt.Rows.Count;

			// The DataView filters without removing rows, so allcnt, taken before it, stays the
			// total shown after the slash.
			DataView dv = new DataView(dt);
			string objectCol = string.Empty;

			switch (selectIndex)
			{
				case 0:
					objectCol = this.CouponColumnNames[1];
					break;

				case 1:
					objectCol = this.GoshipColumnNames[0];
					break;

				case 2:
					objectCol = this.CardColumnNames[2];
					break;

				default:
					break;
			}

			//要素を調べる
			string txt1 = this.txtSearch1.Text.Equals(string.Empty) ? string.Empty : objectCol + " LIKE '%" + EscapeLikeValue(this.txtSearch1.Text) + "%'";

			//まずは全部クリア
			dv.RowFilter = string.Empty;

			//引数が入っていたらフィルタをかける
			dv.RowFilter = StringConcateAnd(dv.RowFilter, txt1);
			
			//フィルタ後の数
			int cntFilter = dv.Count;

			//データビュー表示
			this.dgv1.DataSource = dv;

			//個数の書き込み
			this.lblCount.Text = cntFilter.ToString() + "/" + allcnt.ToString();

			//各領域幅調整
			if (cmbSearch1.SelectedIndex == 0)
			{
				// Widths are set by column name; the else branch covers index 2, the card table.
				dgv1.Columns[CouponColumnNames[0]].Width = 80;
				dgv1.Columns[CouponColumnNames[1]].Width = 120;
				dgv1.Columns[CouponColumnNames[2]].Width = 40;
			}
			else if (cmbSearch1.SelectedIndex == 1)
			{
				dgv1.Columns[GoshipColumnNames[0]].Width = 240;
			}
			else
			{
				dgv1.Columns[CardColumnNames[0]].Width = 80;
				dgv1.Columns[CardColumnNames[1]].Width = 60;
				dgv1.Columns[CardColumnNames[2]].Width = 100;
			}

			//ヘッダの置き換え
			for (int resetHeader = 0; resetHeader < dt.Columns.Count; resetHeader++)
			{
				dgv1.Columns[resetHeader].HeaderText = dt.Columns[resetHeader].Caption;
			}

			//Focus
			this.Activate();
		}

		/// <summary>
		/// LIKE条件に入れる文字列の特殊文字をエスケープ
		/// </summary>
		/// <param name="value">検索文字列</param>
		internal static string EscapeLikeValue(string value)
		{
			// Quotes are doubled to stay inside the filter's string literal, and wildcard and
			// bracket characters are wrapped in brackets to match literally. Example: 50%[a]
			// becomes 50[%][[]a[]].
			StringBuilder sb = new StringBuilder();
			foreach (char c in value)
			{
				switch (c)
				{
					case '\'':
						sb.Append("''");
						break;

					case '[':
					case ']':
					case '*':
					case '%':
						sb.Append('[').Append(c).Append(']');
						break;

					default:
						sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}



		/// <summary>
		/// シナリオカード検索用データベース作成
		/// </summary>
		private void MakeDt2()
		{
			//ダイアログに引き継いだフォルダを検索
			PrepareNewDt2();

			//プログレスの開始
			StartProgress();
			// Same progress protocol as MakeDt: start, wait for the dialog to load, then report.
			WaitProgress();

			//カード数すごそう
			progress.Message = "シナリオからデータを読み出し中です。";
			progress.Maximum = 100;
			progress.Minimum = 0;
			progress.Value = 0;

			DataTable dataTable = ds.Tables["CardData"];

			FileInfo[] widFiles = null;

			// A path starting with a quote is treated as a CAB reference; the progress dialog is
			// closed before the form closes itself from inside the Shown handler.
			if (folderPath.StartsWith("\""))
			{
				//cab
				MessageDlg.ShowInfoDialog("CABファイルは現在直接扱えません。");
				progress.Value = 100;

				//プログレス終了
				EndProgress();

				this.Close();
				return;
			}
			else
			{
				DirectoryInfo di = new DirectoryInfo(folderPath);

				// Only .wid files directly in the folder are read, not subfolders.
				widFiles = di.GetFiles("*.wid", SearchOption.TopDirectoryOnly);

				//プロパティ格納用リストの初期化
				cardList = new List<WidCard>();

				//読み出し用
				WidCard card = null;

				//テーブルの行格納
				DataRow dr = null;

				// j counts only accepted files. Each accepted card is appended to cardList just
				// before its row is added, so cardList index i matches table row i, which the
				// double-click handler relies on when it passes the row index.
				int j = 0;
				foreach (FileInfo file in widFiles)
				{
					//データ行の作成
					dr = dataTable.NewRow();

					//カードデータの読みだし
					dr[0] = "シナリオ";

					// The file-name prefix alone decides the card type; any other file is skipped
					// without a row or a count.
					if (file.Name.StartsWith("Skill"))
					{
						card = new WidCard(WidIDtype.Skill);
						card.Read(file.FullName);
						dr[1] = "スキル";
					}
					else if (file.Name.StartsWith("Item"))
					{
						card = new WidCard(WidIDtype.Item);
						card.Read(file.FullName);
						dr[1] = "アイテム";
					}
					else if (file.Name.StartsWith("Beast"))
					{
						card = new WidCard(WidIDtype.Beast);
						card.Read(file.FullName);
						dr[1] = "召喚獣";

					}
					else
					{
						//それ以外は対象外
						continue;
					}

					//スキル、アイテム、召喚獣をいったん格納して・・・
					cardList.Add(card);
					//dataTableをDataViewにして取り出したときに格納した順番が保持されるかどうか不明なのでこうしておく
					dr[2] = card.CardName;

					//データ行をデータテーブルへ
					dataTable.Rows.Add(dr);

					//読み込み状況報告
					j++;
					// Example: 10 .wid files and the third accepted one gives 100 * 3 / 10 = 30;
					// skipped files keep the value below 100 until the explicit set afterwards.
					progress.Value = 100 * j / widFiles.Length;
				}
			}

			progress.Value = 100;

			//プログレス終了
			EndProgress();
		}

		/// <summary>
		/// 変数、データを全部クリア
		/// </summary>
		private void PrepareNewDt2()
		{
			//データセットのクリア
			this.ds.Clear();

			//カード用テーブル作成
			DataTable dt1 = new DataTable("CardData");
			// Same card schema as in PrepareNewDt, but only this one table.
			dt1.CaseSensitive = true;

			DataColumn dc;
			for (int i = 0; i < this.CardColumnNames.Length; i++)
			{
				dc = new DataColumn();
				dc.ColumnName = this.CardColumnNames[i];
				dc.Caption = this.CardCaptions[i];
				dc.DataType = typeof(string);
				dc.DefaultValue = string.Empty;
				dt1.Columns.Add(dc);
			}
			this.ds.Tables.Add(dt1);
		}

		/// <summary>
		/// DataGridViewにデータ表示
		/// </summary>
		private void DispDt2()
		{
			//素データテーブルの作成
			DataTable dt = new DataTable();

			// No filter is applied, so the count label always shows equal numbers, e.g. 12/12.
			dt = this.ds.Tables["CardData"];

			//全データ数
			int allcnt = dt.Rows.Count;

			DataView dv = new DataView(dt);

			//まずは全部クリア
			dv.RowFilter = string.Empty;

			//フィルタ後の数
			int cntFilter = dv.Count;

			//データビュー表示
			this.dgv1.DataSource = dv;

			//個数の書き込み
			this.lblCount.Text = cntFilter.ToString() + "/" + allcnt.ToString();

			//各領域幅調整
			dgv1.Columns[CardColumnNames[0]].Width = 80;
			dgv1.Columns[CardColumnNames[1]].Width = 60;
			dgv1.Columns[CardColumnNames[2]].Width = 100;

			//ヘッダの置き換え
			for (int resetHeader = 0; resetHeader < dt.Columns.Count; resetHeader++)
			{
				dgv1.Columns[resetHeader].HeaderText = dt.Columns[resetHeader].Caption;
			}

			//Focus
			this.Activate();
		}

        /// <summary>
		/// DataGridViewに案テキスト置換対象データ表示
		/// </summary>
		private void DispDt3()
		{
			//素データテーブルの作成
			DataTable dt = new DataTable();

			// Shows the caller's CardData table as given; it must contain the RepColumnNames
			// columns for the width settings below.
			dt = this.ds.Tables["CardData"];

			//全データ数
			int allcnt = dt.Rows.Count;

			DataView dv = new DataView(dt);

			//まずは全部クリア
			dv.RowFilter = string.Empty;

			//フィルタ後の数
			int cntFilter = dv.Count;

			//データビュー表示
			this.dgv1.DataSource = dv;

			//個数の書き込み
			this.lblCount.Text = cntFilter.ToString() + "/" + allcnt.ToString();

			//各領域幅調整
			dgv1.Columns[RepColumnNames[0]].Width = 120;
			dgv1.Columns[RepColumnNames[1]].Width = 60;
			dgv1.Columns[RepColumnNames[2]].Width = 40;
			dgv1.Columns[RepColumnNames[3]].Width = 200;
			dgv1.Columns[RepColumnNames[4]].Width = 200;
			dgv1.Columns[RepColumnNames[5]].Width = 100;

			//ヘッダの置き換え
			for (int resetHeader = 0; resetHeader < dt.Columns.Count; resetHeader++)
			{
				dgv1.Columns[resetHeader].HeaderText = dt.Columns[resetHeader].Caption;
			}

			//Focus
			this.Activate();
		}


		/// <summary>
		/// 事前に合体して渡された文字列を、不要部分を除いて合体してandで連結して渡す
		/// </summary>
		/// <param name="baseStr">最初の文字、空の場合は検索対象なし</param>
		/// <param name="addStr">続けたい文字</param>
		private string StringConcateAnd(string baseStr, string addStr)
		{
			// Joins the two filter parts with AND, dropping empty parts. Examples: ("", "X") gives
			// X, ("A", "") gives A, ("A", "B") gives A AND B.
			if (!baseStr.Equals(string.Empty))
			{
				if (!addStr.Equals(string.Empty))
				{
					return baseStr + " AND " + addStr;
				}
				else
				{
					return baseStr;
				}
			}
			else
			{
				return addStr;
			}
		}

		/// <summary>
		/// 終了しようとするとき
		/// </summary>
		private void TextSearchDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// キー操作、Keypreviewを有効にしているので有効
		/// </summary>
		private void TextSearchDlg_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see these keys before the grid; they only scroll the view
			// and leave the selection alone.
			int maxRow = dgv1.Rows.Count;
			if (maxRow == 0) return;

			if (e.KeyCode == Keys.Prior)
			{
				//PageUp
				if (dgv1.FirstDisplayedScrollingRowIndex - 15 > 0)
				{
					// Scrolls up 15 rows, clamped at 0. Example: first shown row 10 gives 10 - 15
					// < 0, so 0.
					dgv1.FirstDisplayedScrollingRowIndex -= 15;
				}
				else
				{
					dgv1.FirstDisplayedScrollingRowIndex = 0;
				}

				// Handled keeps the grid from also acting on the key.
				e.Handled = true;
				return;
			}
			else if (e.KeyCode == Keys.Next)
			{
				//PageDown
				if (maxRow - 1 > dgv1.FirstDisplayedScrollingRowIndex + 15)
				{
					dgv1.FirstDisplayedScrollingRowIndex += 15;
				}
				else
				{
					dgv1.FirstDisplayedScrollingRowIndex = maxRow - 1;
				}

				e.Handled = true;
				return;
			}
			else if (e.KeyCode == Keys.Home)
			{
				//Home
				dgv1.FirstDisplayedScrollingRowIndex = 0;

				e.Handled = true;
				return;
			}
			else if (e.KeyCode == Keys.End)
			{
				//End
				dgv1.FirstDisplayedScrollingRowIndex = maxRow - 1;

				e.Handled = true;
				return;
			}
		}

		/// <summary>
		/// 宿ゴシップ検索ボタン押下時
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
            // Rebinds for the current mode; in text-search mode DispDt reapplies the filter from
            // the combo box and text box. The button is the AcceptButton, so Enter does the same.
            if (scenarioFlag)
            {
                //シナリオ抽出データの表示
                DispDt2();
            }
            else if (replaceFlag)
            {
                //置換え時のテスト
                DispDt3();
            }
            else
            {
                //宿テキスト抽出データの表示
                DispDt();
            }
		}

		/// <summary>
		/// スレッド外で担当すべきこと
		/// </summary>
		private void StartProgress()
		{
			// CancelAsync only sets a flag; the loop then waits for any earlier run, which ends
			// when its progress dialog closes, before a new run can start.
			this.backgroundWorker1.CancelAsync();
            while (this.backgroundWorker1.IsBusy)
			{
                Thread.Sleep(1);
			}

			this.backgroundWorker1.RunWorkerAsync();
		}

		/// <summary>
		/// スレッドが無事立ち上がったかチェック
		/// </summary>
		private void WaitProgress()
		{
			// Spins until the progress dialog reports it has loaded and its handle exists;
			// progress is volatile, so the instance created on the worker thread is read fresh on
			// each pass.
			do
			{

			} while (!(progress.LoadOn && progress.IsHandleCreated));
		}

		/// <summary>
		/// プログレス終了
		/// </summary>
		private void EndProgress()
		{
			//終了処理
			progress.CloseDialog();

			// Returns focus to this form once the progress dialog is gone.
			this.Activate();
		}

		/// <summary>
		/// バックグラウンドで実行
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// The dialog is created on the worker thread, and ShowDialog runs its own message loop
			// there, keeping DoWork busy until CloseDialog is called.
			progress = new ProgressDlg(this);
			progress.ShowDialog();
		}

		/// <summary>
		/// バックグラウンド終了
		/// </summary>
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs after DoWork returns, that is after the dialog has closed.
			progress.Dispose();
		}

		/// <summary>
		/// DBクリックすると対象のカード情報表示、テキスト調査時のみ
		/// </summary>
		private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
            //何も表示されていないところでダブルクリックをした場合でもこのイベントが走ることがある

            //指定セル（０始まり）が実際の表示範囲内にあるかどうか、該当外ならなにもしない
            if (e.RowIndex >= 0 && e.RowIndex <= this.dgv1.Rows.Count - 1)
            {
                //シナリオデータを検索してあるかどうか
                if (scenarioFlag)
                {
                    //カード情報の確認ダイアログ
                    using (CardInfoDialog dlg = new CardInfoDialog(this.inn, this.cardList, e.RowIndex))
                    {
                        //ダイアログの起動
                        dlg.ShowDialog();
                    }
                }
                else if (replaceFlag)
                {
                    // In replacement mode column 2 of the caller's table holds a bool, and the
                    // candidate paths come from matchList at the same row index.
                    bool ret = (bool)ds.Tables["CardData"].Rows[e.RowIndex][2];
                    List<string> paths = matchList[e.RowIndex];

                    if (ret && paths.Count > 0)
                    {
                        // The selection dialog lists the candidate paths; ExceptIndexList holds
                        // the indexes it marks as having no image.
                        using (var bmpSelectDlg = new BmpSelectDlg(paths,true))
                        {
                            if (bmpSelectDlg.ShowDialog() == DialogResult.OK)
                            {
                                // The chosen file is copied over the temp-folder file named in
                                // grid cell 5, overwriting it.
                                int index = bmpSelectDlg.SelectedIndex;
                                //選択した項目がimageなし一覧の中に含まれていたら処理しない
                                if (bmpSelectDlg.ExceptIndexList.Contains(index))
                                {
                                    MessageDlg.ShowInfoDialog("imageがないので置換え出来ません。");
                                    return;
                                }
                                
                                //ダイアログで指定したcardにコピー
                                File.Copy(paths[index],inn.TempFolder+"\\"+dgv1.Rows[e.RowIndex].Cells[5].Value.ToString(),true);
                                MessageDlg.ShowInfoDialog(paths[index]+"に置き換えました。");
                                
                            }
                        }
                    }
                    else
                    {
                        // Reached when the row's bool is false or it has no candidate paths.
                        MessageDlg.ShowInfoDialog("宿にカードがないので置換え出来ません。");
                        return;
                    }

                }else if (yadoSelectFlg)
                {
                    //テキスト取得
                    SelectedText = (string)dgv1.Rows[e.RowIndex].Cells[0].Value;
                    // SelectedText is set only here, from the name in cell 0; closing the dialog
                    // another way leaves it unset.
                    Close();

                }
            }
		}


    }
}
