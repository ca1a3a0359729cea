/*
 * Shows one party's characters as a scrolling list of labels and card images, and runs a progress
 * dialog on a worker thread while it builds them. When the form is shown, ShowPartyPanel fills the
 * panel. For each character it adds a name label, then for each hand type it adds a type label
 * followed by that type's cards in a grid of disp_num_x columns. On resize, the column count is
 * worked out again, and SetLocationPnlObject moves the existing controls by walking the panel's
 * Controls in the order they were added. Mouse wheel input on the form scrolls the panel, limited
 * by PartyTotalHeight. ShowPartyPanel, SetLocationPnlObject and PartyTotalHeight must agree on the
 * same layout.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using EVNEVIO.Card;
using CWIDatas;

namespace EVNEVIO.Dialog
{
    public partial class PartyDataListDlg : Form
    {
        /// <summary>
        /// Column count for every card grid and for HeightCount. It starts at 8 and
        /// PartyDataListDlg_Resize recomputes it from the panel width.
        /// </summary>
        int disp_num_x = 8; //一行に表示するカードの数
        private const int FORM_MIN_WIDTH = 640;
        private const int FORM_MIN_HEIGHT = 480;
        private const int LABEL_HEIGHT = 20;

        /// <summary>
        /// Shared between the UI thread, which sets progress values, and the worker thread, which
        /// creates and shows the dialog. DoWork replaces the instance each time the worker runs.
        /// </summary>
        volatile private static ProgressDlg progress;          // 進捗ダイアログ

        /// <summary>
        /// When null, ShowPartyPanel shows only the plain title and PartyTotalHeight returns 0.
        /// </summary>
        private PartyData current;  //表示するパーティー

        /// <summary>
        /// Leaves current null, so the panel stays empty. The wheel handler is attached to the form
        /// itself, and it scrolls the panel.
        /// </summary>
        public PartyDataListDlg()
        {
            InitializeComponent();

            progress = new ProgressDlg(this);
            // パーティーペインのマウスホイールに反応
            this.MouseWheel += new MouseEventHandler(PartyData_MouseWheel);
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but keeps the party that ShowPartyPanel and
        /// the layout methods read.
        /// </summary>
        public PartyDataListDlg(PartyData current)
        {
            InitializeComponent();

            progress = new ProgressDlg(this);
            // パーティーペインのマウスホイールに反応
            this.MouseWheel += new MouseEventHandler(PartyData_MouseWheel);

            this.current = current;
        }

        // Form最表示パーティーリストダイアログ 
        private void PartyDataListDlg_Load(object sender, EventArgs e)
        {
            // ダイアログを表示するディスプレイの中心点を求める
            Point center_screen = new Point(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Right / 2,
                                            System.Windows.Forms.Screen.PrimaryScreen.Bounds.Bottom / 2);
            // Centres the form on the midpoint of the primary screen's bounds, whatever screen the
            // form is on.
            this.Location = new Point(center_screen.X - this.Width / 2, center_screen.Y - this.Height / 2);
        }

        // 表示パーティーリストダイアログがShownされた際の処理
        private void PartyDataListDlg_Shown(object sender, System.EventArgs e)
        {
            // The panel is filled before maximizing. Maximizing raises Resize, which can then
            // recompute the columns and move the controls that already exist.
            ShowPartyPanel();

            // ディスプレイ最大サイズにする
            this.WindowState = FormWindowState.Maximized;
        }

        public void ShowPartyPanel()
        {
            StartProgress();                    // 進捗状況表示更新開始
            // Spins until the worker's dialog has loaded and has a handle, so the progress
            // settings below reach a live dialog.
            WaitProgress();                     // 進捗状況表示更新開始待ち

            // 進捗情報初期化
            progress.Message = "画像を読み込み中です。";
            progress.Maximum = 100;
            progress.Minimum = 0;
            progress.Value = 0;

            // Child locations are relative to the scrolled view, so the scroll is reset first to
            // make y count from the panel's top.
            pnlPartyData.AutoScrollPosition = new Point(0, 0);
            // Removes the previous cards. From here, the order of Add calls is the order that
            // SetLocationPnlObject depends on.
            pnlPartyData.Controls.Clear();

            // パーティーデータを表示する領域に、パーティー内カードの画像ファイルを表示
            Label label = null;
            if (current != null)
            {
                this.Text = "パーティーデータ一覧 " + current.PartyName;

                // Running top edge for the next label or grid row, counted down through all
                // characters.
                int y = 0;
                int index = 0;
                int pos_num = current.Characters.Count;
                foreach (CharacterData widChar in current.Characters)
                {
                    // キャラクター名表示
                    label = new Label();
                    label.ForeColor = Color.WhiteSmoke;
                    label.Height = LABEL_HEIGHT;
                    label.Text = widChar.CardName;
                    label.TextAlign = ContentAlignment.MiddleLeft;
                    label.Location = new Point(0, y);
                    y += LABEL_HEIGHT;
                    pnlPartyData.Controls.Add(label);

                    // 表示位置カウンタ
                    int i = 0;

                    // 手札ごとのラベルと表示
                    for (byte j = (byte)EVNEVIO.Card.手札種類.SKILL; j <= (byte)EVNEVIO.Card.手札種類.BEAST; j++)
                    {
                        // 手札ラベル表示
                        label = new Label();
                        label.Height = LABEL_HEIGHT;
                        // The type label is the enum member name with its first two characters
                        // dropped.
                        label.Text = ((EVNEVIO.Card.手札種類)j).ToString().Substring(2);
                        label.TextAlign = ContentAlignment.MiddleLeft;
                        label.Location = new Point(0, y);
                        y += LABEL_HEIGHT;
                        pnlPartyData.Controls.Add(label);

                        // カード表示
                        DispCard disp = null;
                        HandCard card = null;
                        i = 0;

                        switch (j)
                        {
                            case (byte)EVNEVIO.Card.手札種類.SKILL:
                                foreach (CWIDatas.WidCard widCard in widChar.Skills)
                                {
                                    // Skill images get two colours: one from the character and the
                                    // card's body and mind factors, and one from the remaining
                                    // uses against a maximum taken from the character and card
                                    // levels. Items and beasts get only the factor colour.
                                    card = new SkillHandCard(widCard);

                                    // カードの画像を更新 not 成功率
                                    ((SkillHandCard)card).UpdateImage(
                                        GameParam.GetCardFacterColor(widChar, 
                                                                    ((SkillHandCard)card).widData.BodyFacter, 
                                                                    ((SkillHandCard)card).widData.MindFacter),
                                        GameParam.GetSkillRemainColor(((SkillHandCard)card).widData.SkillRemainUseCount, 
                                                                      GameParam.GetMaxSkillUseCount(widChar.Level,
                                                                                                   ((SkillHandCard)card).widData.Level))
                                        );

                                    // カード表示
                                    disp = new DispCard(card);
                                    // Column is i mod disp_num_x and row is i div disp_num_x. With
                                    // 8 columns, the 11th card (i=10) goes to column 2, row 1.
                                    disp.Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x), y + CWData.HAND_CARD_HEIGHT * (i / disp_num_x));
                                    pnlPartyData.Controls.Add(disp);
                                    i++;
                                }
                                // Moves y past the rows this grid used. An empty grid adds
                                // nothing, so the next label follows directly.
                                y += CWData.HAND_CARD_HEIGHT * HeightCount(widChar.Skills.Count);
                                break;

                            case (byte)EVNEVIO.Card.手札種類.ITEM:
                                foreach (CWIDatas.WidCard widCard in widChar.Items)
                                {
                                    card = new ItemHandCard(widCard);

                                    // カードの画像を更新 not 成功率
                                    ((ItemHandCard)card).UpdateImage(
                                        GameParam.GetCardFacterColor(widChar,
                                                                    ((ItemHandCard)card).widData.BodyFacter,
                                                                    ((ItemHandCard)card).widData.MindFacter)
                                        );

                                    // カード表示
                                    disp = new DispCard(card);
                                    disp.Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x), y + CWData.HAND_CARD_HEIGHT * (i / disp_num_x));
                                    pnlPartyData.Controls.Add(disp);
                                    i++;
                                }
                                y += CWData.HAND_CARD_HEIGHT * HeightCount(widChar.Items.Count);
                                break;

                            case (byte)EVNEVIO.Card.手札種類.BEAST:

                                foreach (CWIDatas.WidCard widCard in widChar.Beasts)
                                {
                                    card = new BeastHandCard(widCard);

                                    // カードの画像を更新 not 成功率
                                    ((BeastHandCard)card).UpdateImage(
                                        GameParam.GetCardFacterColor(widChar,
                                                                    ((BeastHandCard)card).widData.BodyFacter,
                                                                    ((BeastHandCard)card).widData.MindFacter)
                                        );

                                    // カード表示
                                    disp = new DispCard(card);
                                    disp.Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x), y + CWData.HAND_CARD_HEIGHT * (i / disp_num_x));
                                    pnlPartyData.Controls.Add(disp);
                                    i++;
                                }
                                y += CWData.HAND_CARD_HEIGHT * HeightCount(widChar.Beasts.Count);
                                break;       
                        }
                    }
                    // Percentage of characters done. For 3 characters this gives 33, 66 and 100.
                    // An empty party never enters the loop, so there is no division by zero.
                    progress.Value =  (100 * (++index)) / pos_num;
                }
            }
            else this.Text = "パーティーデータ一覧";

            // Also covers a null or empty party before the dialog closes.
            progress.Value = 100;
            EndProgress();
        }
        int HeightCount(int count)
        {
            // Rows needed for count cards. With 8 columns, 8 cards give (7/8)+1=1 row, 9 cards
            // give 2, and 0 cards give 0.
            if (count == 0) return 0;
            else return (count - 1) / disp_num_x + 1;
        }
        private void PartyDataListDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void PartyDataListDlg_Resize(object sender, EventArgs e)
        {
            // Below the minimum size the layout is left as it is.
            if (Width >= CWData.FORM_MIN_WIDTH && Height >= CWData.FORM_MIN_HEIGHT)
            {
                // The panel keeps a 30-pixel margin across and a 70-pixel margin down, leaving
                // room for the centred close button 28 pixels above the client bottom.
                pnlPartyData.Width = this.Width - 30;
                pnlPartyData.Height = this.Height - 70;

                btnEnd.Location = new Point((ClientSize.Width - btnEnd.Width) / 2, this.ClientSize.Height - 28);


                int pre_disp_num_x = disp_num_x;
                // As many whole cards as fit in the panel width less 10 pixels.
                disp_num_x = (pnlPartyData.Width - 10) / CWData.HAND_CARD_WIDTH;

                // Controls are moved only when the column count changes, so plain height changes
                // cost nothing.
                if (pre_disp_num_x != disp_num_x) SetLocationPnlObject();
            }
        }
        #region 進捗状況表示に関するメソッド

        // 画像ロードバーの表示
        private void StartProgress()
        {
            // RunWorkerAsync would throw if the worker were still busy. So any running worker is
            // cancelled and waited out before it is started again.
            backgroundWorker1.CancelAsync();    // バックグラウンド処理の停止
            while (backgroundWorker1.IsBusy) Thread.Sleep(1); // バックグラウンド処理が止まるのを待つ
            backgroundWorker1.RunWorkerAsync(); // バックグラウンド処理開始
        }

        // 画像ロードバーの表示開始待ち
        private void WaitProgress()
        {
            /*進捗状況ダイアログの表示開始+ハンドル生成まで待つ*/
            do{} while (!progress.LoadOn || !progress.IsHandleCreated);
        }

        // 画像ロードバーの非表示
        private void EndProgress()
        {
            // CloseDialog lets ShowDialog return on the worker thread. That ends DoWork and leads
            // to RunWorkerCompleted.
            progress.CloseDialog();     // 進捗状況ダイアログを閉じる
            this.Activate();            // 元ダイアログ再表示
        }

        // バックグラウンド処理スレッド開始
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The dialog is created and shown modally on the worker thread, so it stays responsive
            // while the UI thread builds cards. ShowDialog blocks here until EndProgress closes
            // it.
            progress = new ProgressDlg(this);   // 進捗状況ダイアログ初期化
            progress.ShowDialog();              // 進捗状況ダイアログを表示する
        }

        // バックグラウンド処理スレッドが終了した時の処理
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork returns, which frees the dialog instance that was just closed.
            progress.Dispose();                 // 進捗状況ダイアログを破棄する
        }

        #endregion
        private void SetLocationPnlObject()
        {
            //pnlPartyDataポジションの保存
            Point panel_pos = pnlPartyData.AutoScrollPosition;
            // AutoScrollPosition reads back as negative offsets but is set with positive ones, so
            // the saved values are negated.
            int scroll_x = -panel_pos.X;
            int scroll_y = -panel_pos.Y;

            // Locations are set from an unscrolled origin, matching ShowPartyPanel. The saved
            // scroll is applied again at the end.
            pnlPartyData.AutoScrollPosition = new Point(0, 0);
            // パーティーデータを表示する領域に、パーティー内カードの画像ファイルを表示
            if (current != null)
            {
                int index = 0;
                int y = 0;
                foreach (CharacterData widChar in current.Characters)
                {
                    // Walks Controls in the order ShowPartyPanel added them, per character: name
                    // label, skill label, skills, item label, items, beast label, beasts. Any
                    // change to that order must be made in both methods.
                    pnlPartyData.Controls[index++].Location = new Point(0, y);   //キャラクターラベルの位置
                    y += LABEL_HEIGHT;
                    pnlPartyData.Controls[index++].Location = new Point(0, y);   //スキルラベルの位置
                    y += LABEL_HEIGHT;
                    for (int i = 0; i < widChar.Skills.Count; i++)
                        pnlPartyData.Controls[index++].Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x), y + CWData.HAND_CARD_HEIGHT * (i / disp_num_x));

                    y += CWData.HAND_CARD_HEIGHT * HeightCount(widChar.Skills.Count);
                    pnlPartyData.Controls[index++].Location = new Point(0, y);   //アイテムラベルの位置
                    y += LABEL_HEIGHT;
                    for (int i = 0; i < widChar.Items.Count; i++)
                        pnlPartyData.Controls[index++].Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x), y + CWData.HAND_CARD_HEIGHT * (i / disp_num_x));

                    y += CWData.HAND_CARD_HEIGHT * HeightCount(widChar.Items.Count);
                    pnlPartyData.Controls[index++].Location = new Point(0, y);   //ビーストラベルの位置
                    y += LABEL_HEIGHT;
                    for (int i = 0; i < widChar.Beasts.Count; i++)
                        pnlPartyData.Controls[index++].Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x), y + CWData.HAND_CARD_HEIGHT * (i / disp_num_x));

                    y += CWData.HAND_CARD_HEIGHT * HeightCount(widChar.Beasts.Count);
                }
            }

            //pnlPartyDataポジションの復元
            pnlPartyData.AutoScrollPosition = new Point(scroll_x, scroll_y);
        }

        /// マウスホイールを回転した時の処理
        private void ScrollPnlPartyData(int delta)
        {
            //カレントポジションの保存
            Point panel_pos = pnlPartyData.AutoScrollPosition;
            int x = -panel_pos.X;
            int y = -panel_pos.Y;

            // The wheel delta arrives negated. One notch toward the user (Delta -120) moves the
            // view down by 120 pixels.
            y += delta;

            if (y < 0) y = 0;
            // The scroll stays between 0 and the total content height.
            if (y > PartyTotalHeight(current)) y = PartyTotalHeight(current);

            pnlPartyData.AutoScrollPosition = new Point(x, y);
        }
        // パーティーの高さの総計を求める
        private int PartyTotalHeight(PartyData current)
        {
            // パーティーデータを表示する領域に、パーティー内カードの画像ファイルを表示
            int height = 0;
            if (current != null)
            {
                foreach (CharacterData widChar in current.Characters)
                {
                    // Each character has four labels (name plus three type labels) and the rows of
                    // its three card grids. This matches the y steps in ShowPartyPanel.
                    height += (LABEL_HEIGHT * 4) + CWData.HAND_CARD_HEIGHT * 
                            (HeightCount(widChar.Skills.Count) + HeightCount(widChar.Items.Count) + HeightCount(widChar.Beasts.Count));
                }
            }
            return height; 
        }


        /// マウスホイールが回転した時
        private void PartyData_MouseWheel(object sender, MouseEventArgs e)
        {
            // パーティーペインスクロール
            ScrollPnlPartyData(-e.Delta);
        }
    }
}
