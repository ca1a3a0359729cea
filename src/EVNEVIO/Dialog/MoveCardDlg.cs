/*
 * Lets the user move cards between the bank box of `inn` and that of another inn, each shown as a
 * grid of DispCard controls. The left panel (pnlOtherInn) shows inn.OtherInn, filled by
 * SetOtherInnCard when the form is shown. The right panel (pnlYadoCard) shows inn's own cards.
 * Child control order in each panel matches its BankBoxCards list, so a grid cell index is also a
 * list index. Every move changes InnData first and then swaps, refreshes or re-adds controls. Long
 * steps show a ProgressDlg on a BackgroundWorker thread, bracketed by StartProgress, WaitProgress
 * and EndProgress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CWIDatas;
using EVNEVIO.Card;

namespace EVNEVIO.Dialog
{
    public partial class MoveCardDlg : Form
    {
        /// <summary>
        /// Last WindowState seen by MoveCardDlg_Resize. A change, such as maximize or restore, is
        /// not a border drag, so it does not raise ResizeBegin or ResizeEnd; Resize then runs the
        /// ResizeEnd relayout itself.
        /// </summary>
        private FormWindowState oldState;

        /// <summary>
        /// Its BankBoxCards fill the right panel, and its OtherInn property holds the card set
        /// shown on the left.
        /// </summary>
        private InnData inn = null;
        /// <summary>
        /// Used here for its Name in captions and as the argument to SetOtherInnCard; the cards
        /// shown on the left are read from inn.OtherInn.
        /// </summary>
        private InnData otherInn = null;
        /// <summary>
        /// Number of card columns in both grids, recomputed from the panel width in
        /// MoveCardDlg_Resize. Every Location, hit test and scroll bound divides or takes a
        /// remainder by it, so it must be at least 1 whenever cards are laid out.
        /// </summary>
        private int disp_num_x = 3;
        private int old_num_x = 3;
        /// <summary>
        /// Scratch cell index shared by the layout loops, hit tests and drop handlers. Each user
        /// overwrites it, so no value carries from one handler to the next.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Cell index of the card under the last press, or -1 when the press missed a card. The
        /// drag and drop handlers use it as the source position.
        /// </summary>
        private int mouseDownIndex = -1;
        /// <summary>
        /// Panel last pressed. It decides the source of a drop and the target of scroll keys, the
        /// wheel and sorting. It is null until the first press; keys and wheel then act on
        /// pnlYadoCard, and sorting does nothing.
        /// </summary>
        private Panel mouseDownPanel = null;
        /// <summary>
        /// Where a left press on a card happened, in panel coordinates. The MouseMove handlers
        /// compare the cursor against the system drag rectangle around this point.
        /// </summary>
        private Point mouseDownPoint = Point.Empty;

        /// <summary>
        /// Shared with the BackgroundWorker thread, which replaces it in backgroundWorker1_DoWork
        /// with the dialog it actually shows. The UI thread reads it after that swap, so the field
        /// is volatile.
        /// </summary>
        static volatile ProgressDlg progress;

        /// <summary>
        /// Builds the designer controls, hooks the form-level wheel handler and creates an initial
        /// progress dialog. It leaves inn and otherInn null.
        /// </summary>
        public MoveCardDlg()
        {
            InitializeComponent();
            MouseWheel += new MouseEventHandler(OtherInn_MouseWheel);
            progress = new ProgressDlg(this);
        }
            
        /// <summary>
        /// Same setup as the parameterless constructor, plus the two inns whose bank boxes the
        /// dialog shows and changes.
        /// </summary>
        public MoveCardDlg(InnData inn, InnData otherInn)
        {
            InitializeComponent();
            MouseWheel += new MouseEventHandler(OtherInn_MouseWheel);
            progress = new ProgressDlg(this);

            this.inn = inn;
            this.otherInn = otherInn;
        }

        /// <summary>
        /// ロード時の処理
        /// </summary>
        private void MoveCardDlg_Load(object sender, EventArgs e)
        {
            // Captions start with a count of zero. SetUpYadoCard and SetUpOtherInn overwrite them
            // only when there is at least one card.
            grpOtherInn.Text = otherInn.Name + " カード置場(0)";
            grpYadoCard.Text = inn.Name + " カード置場(0)";
            btnAllInn.Text = inn.Name + " へ";
            btnAllMove.Text = otherInn.Name + " へ";

            //ダイアログの表示位置を画面中央にする
            Point xy = new Point(Screen.PrimaryScreen.Bounds.Right / 2,
                                 Screen.PrimaryScreen.Bounds.Bottom / 2);
            // Centers the form on the primary screen. For example, a 1920x1080 screen and a
            // 640x480 form give a location of (960-320, 540-240) = (640, 300).
            this.Location = new Point((int)xy.X - this.Width / 2,
                                      (int)xy.Y - this.Height / 2);

            // Preselects the first ordering, so btnSort_Click has an index to cast to the sort
            // kind.
            cmbOrder.SelectedIndex = 0;
            // The form is maximized and the layout is then run directly, so group sizes, button
            // positions and disp_num_x fit the window before Shown builds the grids.
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            MoveCardDlg_Resize(sender, e);
        }

        /// <summary>
        /// 表示直後の処理
        /// </summary>
        private void MoveCardDlg_Shown(object sender, EventArgs e)
        {
            // Shows the progress dialog on the worker thread and spins until its handle exists.
            // The progress property writes below depend on that.
            StartProgress();
            WaitProgress();

            progress.Message = otherInn.Name + " カード置場を読み込み中です。";
            progress.Maximum = 100;
            progress.Minimum = 0;
            progress.Value = 0;

            //元の宿へ移動カードをコピー
            inn.SetOtherInnCard(otherInn);
            // SetOtherInnCard has to run before SetUpOtherInn, which reads
            // inn.OtherInn.BankBoxCards. The bar is split as 0-20 for loading, 20-60 for
            // pnlYadoCard and 60-100 for pnlOtherInn, and each SetUp method writes values only
            // inside its own range.
            progress.Value = 20;

            //左にカード置場を表示する
            SetUpYadoCard();
            progress.Value = 60;

            //右に他宿カード置場を表示する
            SetUpOtherInn();
            progress.Value = 100;

            // Closes the progress dialog and reactivates this form once both grids are filled.
            EndProgress();
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            // Close goes through MoveCardDlg_FormClosing, so the other inn's cards are released
            // from inn on this path too.
            Close();
        }

        /// <summary>
        /// ダイアログが閉じられる時の処理（×ボタンで閉じる場合もここに来る）
        /// </summary>
        private void MoveCardDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Undoes the SetOtherInnCard call made in Shown. Nothing here cancels the close.
            inn.ClearOtherInnCard();
        }

        /// <summary>
        /// ダイアログのサイズが変更された時の処理
        /// </summary>
        private void MoveCardDlg_Resize(object sender, EventArgs e)
        {
            // Below the minimum size the layout is left unchanged. This also keeps disp_num_x from
            // being taken from a too-narrow panel.
            if (this.Width >= CWData.FORM_MIN_WIDTH && this.Height >= CWData.FORM_MIN_HEIGHT)
            {
                // oldState is updated before ResizeEnd is called. ResizeEnd calls this method
                // again, and because the states now match, the nested call does not call ResizeEnd
                // a second time.
                if (oldState != WindowState)
                {
                    oldState = WindowState;

                    MoveCardDlg_ResizeEnd(sender, e);
                }

                // Each half of the form holds one group. For example, a 1280-wide form gives width
                // 640: both groups are 630 wide, the right group starts at x=640, and each panel
                // is 614 wide.
                int width = this.Width / 2;

                grpOtherInn.Width = width - 10;
                grpOtherInn.Height = this.Height - 63;
                grpYadoCard.Location = new Point(width, grpYadoCard.Location.Y);
                grpYadoCard.Width = width - 10;
                grpYadoCard.Height = this.Height - 63;

                pnlOtherInn.Width = width - 16 - 10;
                pnlOtherInn.Height = this.Height - 86;

                pnlYadoCard.Width = width - 16 - 10;
                pnlYadoCard.Height = this.Height - 86;

                // The bottom row of buttons sits 28 pixels above the client bottom. btnEnd is
                // centered, btnSort is right-aligned, and cmbOrder is placed 174 pixels to the
                // left of btnSort.
                btnAllMove.Location = new Point(btnAllMove.Location.X, ClientSize.Height - 28);
                btnAllInn.Location = new Point(btnAllInn.Location.X, ClientSize.Height - 28);

                btnEnd.Location = new Point((ClientSize.Width - btnEnd.Width) / 2, ClientSize.Height - 28);

                btnSort.Location = new Point(ClientSize.Width - 85, ClientSize.Height - 28);
                cmbOrder.Location = new Point((ClientSize.Width - 85) - 174, ClientSize.Height - 26);

                // Columns that fit the right panel after a 16-pixel margin. For example, a
                // 614-wide panel and a card width of 80 give (614-16)/80 = 7. Both panels have the
                // same width, so one count serves both grids.
                disp_num_x = (pnlYadoCard.Width - 6 - 10) / CWData.HAND_CARD_WIDTH;
            }
        }

        /// <summary>
        /// ダイアログのリサイズが始まった時の処理
        /// </summary>
        private void MoveCardDlg_ResizeBegin(object sender, EventArgs e)
        {
            old_num_x = disp_num_x;
        }

        /// <summary>
        /// ダイアログのリサイズが終わった時の処理
        /// </summary>
        private void MoveCardDlg_ResizeEnd(object sender, EventArgs e)
        {
            // Runs after a user border drag, and from MoveCardDlg_Resize when the window state
            // changes. It redoes the layout and then repositions every card for the possibly new
            // column count.
            if (this.Width >= CWData.FORM_MIN_WIDTH && this.Height >= CWData.FORM_MIN_HEIGHT)
            {
                MoveCardDlg_Resize(sender, e);

                // Both grids are re-flowed because disp_num_x is shared. For example, going from 7
                // to 5 columns moves card 6 from row 0 to column 1 of row 1.
                SetLocationPnlYadoCard();
                SetLocationPnlOtherInn();
            }
        }

        /// <summary>
        /// ダイアログでキーが押されたときの処理
        /// </summary>
        private void MoveCardDlg_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even while a child has focus. Each
            // key acts on the panel last pressed, or on pnlYadoCard if pnlOtherInn was not the
            // last one.
            if (((e.Modifiers & Keys.Control) == Keys.Control))
            {
                // Ctrl+Up and Ctrl+Down move 100 pixels, like PageUp and PageDown below. ScrollPnl
                // clamps the result to the grid.
                if (e.KeyCode == Keys.Up)
                {
                    if (mouseDownPanel == pnlOtherInn)
                    {
                        ScrollPnl(pnlOtherInn, -100);
                    }
                    else
                    {
                        ScrollPnl(pnlYadoCard, -100);
                    }
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (mouseDownPanel == pnlOtherInn)
                    {
                        ScrollPnl(pnlOtherInn, 100);
                    }
                    else
                    {
                        ScrollPnl(pnlYadoCard, 100);
                    }
                    e.Handled = true;
                }
            }

            if (e.KeyCode == Keys.Prior)
            {
                if (mouseDownPanel == pnlOtherInn)
                {
                    ScrollPnl(pnlOtherInn, -100);
                }
                else
                {
                    ScrollPnl(pnlYadoCard, -100);
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Next)
            {
                if (mouseDownPanel == pnlOtherInn)
                {
                    ScrollPnl(pnlOtherInn, 100);
                }
                else
                {
                    ScrollPnl(pnlYadoCard, 100);
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Home)
            {
                // Home scrolls up by the full grid height, which ScrollPnl clamps to 0. End
                // scrolls down by the same amount, which ScrollPnl clamps to that height. For
                // example, 10 cards in 3 columns give (10-1)/3+1 = 4 rows.
                if (mouseDownPanel == pnlOtherInn)
                {
                    ScrollPnl(pnlOtherInn, -CWData.HAND_CARD_HEIGHT * ((pnlOtherInn.Controls.Count - 1) / disp_num_x + 1));
                }
                else
                {
                    ScrollPnl(pnlYadoCard, -CWData.HAND_CARD_HEIGHT * ((pnlYadoCard.Controls.Count - 1) / disp_num_x + 1));
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.End)
            {
                if (mouseDownPanel == pnlOtherInn)
                {
                    ScrollPnl(pnlOtherInn, CWData.HAND_CARD_HEIGHT * ((pnlOtherInn.Controls.Count - 1) / disp_num_x + 1));
                }
                else
                {
                    ScrollPnl(pnlYadoCard, CWData.HAND_CARD_HEIGHT * ((pnlYadoCard.Controls.Count - 1) / disp_num_x + 1));
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// 右に表示している他宿カード置場を全部左の宿のカード置場に移動する処理
        /// </summary>
        private void btnAllInn_Click(object sender, EventArgs e)
        {
            // Counts the other inn's cards before the move. After MoveAllOtherInnCard they are
            // read back as the last cnt entries of inn.BankBoxCards.
            int cnt = inn.OtherInn.BankBoxCards.Count;

            if (cnt > 0)
            {
                StartProgress();
                WaitProgress();

                progress.Message = "全カード " + inn.Name + " に移動中です。";
                progress.Maximum = 100;
                progress.Minimum = 0;
                progress.Value = 0;

                //対象宿へのカード全部移動
                inn.MoveAllOtherInnCard();

                //画面にコントロールをコピーする
                Control[] controls = new Control[pnlOtherInn.Controls.Count];
                // The existing DispCard controls are carried over to pnlYadoCard rather than
                // rebuilt; only their card and position change below.
                pnlOtherInn.Controls.CopyTo(controls, 0);

                //他宿の表示を全部消去
                pnlOtherInn.Controls.Clear();
                // The count drops to zero because the panel has just been emptied.
                grpOtherInn.Text = otherInn.Name + " カード置場(0)";

                // AutoScrollPosition reads back negative offsets but is set with positive ones, so
                // the values are negated so they can be restored later.
                Point point = pnlYadoCard.AutoScrollPosition;
                int old_x = -point.X;
                int old_y = -point.Y;

                // The scroll is reset to the origin so the Locations set below are measured from
                // the top-left of the whole grid, not from the visible area.
                pnlYadoCard.AutoScrollPosition = new Point(0, 0);
                progress.Value = 50;

                //対象宿のコントロールを今の宿にセットする
                pnlYadoCard.Controls.AddRange(controls);

                //カードの画像を変更しコントロールの位置を並び直す
                index = 0;
                // i is the card's position in inn's list and gives its grid cell, while index
                // walks the carried-over controls in order. For example, if inn had 4 cards and 2
                // arrive with 3 columns, i = 4 and 5 land at columns 1 and 2 of row 1.
                for (int i = inn.BankBoxCards.Count - cnt; i < inn.BankBoxCards.Count; i++)
                {
                    progress.Message = otherInn.Name + " カード置場：" + (index + 1).ToString() + "枚目を移動しています。";

                    IndexCardData ici = inn.FindIndexedCardData(inn.BankBoxCards[i]);

                    DispCard dc = (DispCard)controls[index];
                    dc.SetHc(ici.HandCard);
                    dc.Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x),
                                            CWData.HAND_CARD_HEIGHT * (i / disp_num_x));
                    index++;

                    // Fills the second half of the bar. For example, cnt 4 gives 62, 75, 87 and
                    // 100.
                    progress.Value = 50 + (index * 50 / cnt);
                }

                grpYadoCard.Text = inn.Name + " カード置場(" + inn.BankBoxCards.Count + ")";

                // Restores the earlier scroll so the view stays where the user left it.
                pnlYadoCard.AutoScrollPosition = new Point(old_x, old_y);

                EndProgress();
            }
        }

        /// <summary>
        /// 左に表示しているカード置場を全部右の宿のカード置場に移動する処理
        /// </summary>
        private void btnAllMove_Click(object sender, EventArgs e)
        {
            // Mirror of btnAllInn_Click in the other direction: inn's cards go to the end of
            // inn.OtherInn, and their controls move to pnlOtherInn.
            int cnt = inn.BankBoxCards.Count;

            if (cnt > 0)
            {
                StartProgress();
                WaitProgress();

                progress.Message = "全カード " + otherInn.Name + " に移動中です。";
                progress.Maximum = 100;
                progress.Minimum = 0;
                progress.Value = 0;

                //対象宿へカード全部移動
                inn.MoveAllCardToOtherInn();

                //画面にコントロールをコピーする
                Control[] controls = new Control[pnlYadoCard.Controls.Count];
                pnlYadoCard.Controls.CopyTo(controls, 0);

                //今の宿の表示を全部消去
                pnlYadoCard.Controls.Clear();
                grpYadoCard.Text = inn.Name + " カード置場(0)";

                Point point = pnlOtherInn.AutoScrollPosition;
                int old_x = -point.X;
                int old_y = -point.Y;

                pnlOtherInn.AutoScrollPosition = new Point(0, 0);
                progress.Value = 50;

                //今の宿のコントロールを対象宿にセットする
                pnlOtherInn.Controls.AddRange(controls);

                //カードの画像を変更しコントロールの位置を並び直す
                index = 0;
                // Uses the same index scheme as btnAllInn_Click, with the last cnt entries read
                // from inn.OtherInn's list.
                for (int i = inn.OtherInn.BankBoxCards.Count - cnt; i < inn.OtherInn.BankBoxCards.Count; i++)
                {
                    progress.Message = "カード置場：" + (index + 1).ToString() + "枚目を移動しています。";

                    IndexCardData ici = inn.OtherInn.FindIndexedCardData(inn.OtherInn.BankBoxCards[i]);

                    DispCard dc = (DispCard)controls[index];
                    dc.SetHc(ici.HandCard);
                    dc.Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x),
                                            CWData.HAND_CARD_HEIGHT * (i / disp_num_x));
                    index++;

                    progress.Value = 50 + (index * 50 / cnt);
                }

                // The caption shows the count of inn.OtherInn, which now includes the moved cards.
                grpOtherInn.Text = otherInn.Name + " カード置場(" + inn.OtherInn.BankBoxCards.Count + ")";

                pnlOtherInn.AutoScrollPosition = new Point(old_x, old_y);

                EndProgress();
            }
        }

        /// <summary>
        /// ソートボタンのクリック時の処理
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            // Any exception while sorting or refreshing is reported through
            // PartyMaker.EVNEVIOErrorMessage instead of leaving the click handler.
            try
            {
                if (cmbOrder.SelectedIndex < 0 && cmbOrder.SelectedIndex > 5)
                {
                    MessageDlg.ShowInfoDialog("ソート種類の選択に誤りがあります。");
                    return;
                }

                // Sorting starts only on an explicit Yes.
                if (System.Windows.Forms.DialogResult.Yes !=
                     MessageDlg.ShowYesNoDialog("ソートは時間がかかる場合があります。\r\n 実行してよろしいですか？"))
                {
                    return;
                }

                // Sorts the panel last pressed. If neither panel has been pressed yet, nothing
                // happens.
                if (mouseDownPanel == pnlYadoCard)
                {
                    int cnt = inn.BankBoxCards.Count;

                    if (cnt > 0)
                    {
                        StartProgress();
                        WaitProgress();

                        progress.Message = "カード置場をソート中です。";
                        progress.Maximum = 100;
                        progress.Minimum = 0;
                        progress.Value = 0;

                        // SelectedIndex is cast directly to ソート種類, so the order of the designer's
                        // item list has to follow that enum's numbering.
                        inn.SortCards(ソート対象.カード置場, (ソート種類)cmbOrder.SelectedIndex);
                        // Forces a generation-2 collection after the sort and before the display
                        // pass.
                        GC.Collect(2);
                        progress.Value = 50;

                        Point point = pnlYadoCard.AutoScrollPosition;
                        int old_x = -point.X;
                        int old_y = -point.Y;
                        pnlYadoCard.AutoScrollPosition = new Point(0, 0);

                        // A sort changes order but not count, so control i simply gets card i. No
                        // Location needs to change.
                        for(int i = 0; i < cnt; i++)
                        {
                            progress.Message = "カード置場：" + (i + 1).ToString() + "枚目を表示しています。";

                            IndexCardData ici = inn.FindIndexedCardData(inn.BankBoxCards[i]);
                            ((DispCard)pnlYadoCard.Controls[i]).SetHc(ici.HandCard);

                            // For example, cnt 3 gives 66, 83 and 100.
                            progress.Value = 50 + ((i + 1) * 50 / cnt);
                        }

                        pnlYadoCard.AutoScrollPosition = new Point(old_x, old_y);

                        EndProgress();
                    }
                }
                else if (mouseDownPanel == pnlOtherInn)
                {
                    // Same steps as the pnlYadoCard branch, applied to inn.OtherInn and
                    // pnlOtherInn.
                    int cnt = inn.OtherInn.BankBoxCards.Count;

                    if (cnt > 0)
                    {
                        StartProgress();
                        WaitProgress();

                        progress.Message = otherInn.Name + " カード置場をソート中です。";
                        progress.Maximum = 100;
                        progress.Minimum = 0;
                        progress.Value = 0;

                        inn.OtherInn.SortCards(ソート対象.カード置場, (ソート種類)cmbOrder.SelectedIndex);
                        GC.Collect(2);
                        progress.Value = 50;

                        Point point = pnlOtherInn.AutoScrollPosition;
                        int old_x = -point.X;
                        int old_y = -point.Y;
                        pnlOtherInn.AutoScrollPosition = new Point(0, 0);

                        for (int i = 0; i < cnt; i++)
                        {
                            progress.Message = otherInn.Name + " カード置場：" + (i + 1).ToString() + "枚目を表示しています。";

                            IndexCardData ici = inn.OtherInn.FindIndexedCardData(inn.OtherInn.BankBoxCards[i]);
                            ((DispCard)pnlOtherInn.Controls[i]).SetHc(ici.HandCard);

                            progress.Value = 50 + ((i + 1) * 50 / cnt);
                        }

                        pnlOtherInn.AutoScrollPosition = new Point(old_x, old_y);

                        EndProgress();
                    }
                }
            }
            catch (Exception xc)
            {
                PartyMaker.EVNEVIOErrorMessage("システムエラー（ソート）\r\n" + xc);
            }
        }

        /// <summary>
        /// プログレスバーの表示
        /// </summary>
        private void StartProgress()
        {
            // RunWorkerAsync runs backgroundWorker1_DoWork on a pool thread. It throws
            // InvalidOperationException while the worker is still busy, so the previous progress
            // dialog must have closed and the worker finished before the next call.
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// プログレスバーの表示完了待ち
        /// </summary>
        private void WaitProgress()
        {
            while (!progress.LoadOn || !progress.IsHandleCreated) ;                //別スレッドでダイアログが表示されるのを待つ
        }

        /// <summary>
        /// プログレスバーの終了
        /// </summary>
        private void EndProgress()
        {
            //プログレスバーを消す
            progress.CloseDialog();
            // Once the progress dialog has closed, Activate brings this form back to the
            // foreground.
            Activate();
        }

        /// <summary>
        /// バックグラウンドプロセスの処理
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Creates a fresh dialog on the worker thread and replaces the shared field.
            // ShowDialog blocks this thread until CloseDialog ends it, and only then is
            // RunWorkerCompleted raised.
            progress = new ProgressDlg(this);
            progress.ShowDialog();
        }
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Disposes the dialog after its modal loop ends. RunWorkerCompleted is raised on the
            // thread that started the worker, here the UI thread.
            progress.Dispose();
        }

        /// <summary>
        /// 宿のカードを並べる
        /// </summary>
        private void SetUpYadoCard()
        {
            // Rebuilds the whole grid from inn.BankBoxCards. Clearing first and resetting the
            // scroll keeps control order equal to list order and Locations unscrolled.
            pnlYadoCard.Controls.Clear();
            pnlYadoCard.AutoScrollPosition = new Point(0, 0);

            int cnt = inn.BankBoxCards.Count;
            if (cnt != 0)
            {
                progress.Message = inn.Name + " カード置場を表示中です。";
                // Suspends layout so adding many cards does not lay out the panel after each one;
                // layout resumes after the loop.
                pnlYadoCard.SuspendLayout();

                index = 0;
                foreach (RenamedCardData rc in inn.BankBoxCards)
                {
                    progress.Message = inn.Name + " カード置場：" + (index + 1).ToString() + "枚目を移動しています。";

                    IndexCardData ici = inn.FindIndexedCardData(rc);

                    DispCard dc = new DispCard(ici.HandCard);
                    // Places cards in row-major order. For example, with 3 columns card 4 lands at
                    // column 1, row 1.
                    dc.Location = new Point(CWData.HAND_CARD_WIDTH * (index % disp_num_x),
                                            CWData.HAND_CARD_HEIGHT * (index / disp_num_x));
                    index++;
                    pnlYadoCard.Controls.Add(dc);

                    // Maps this grid onto the 20-60 part of the bar. For example, cnt 8 after the
                    // second card gives 20 + 80/8 = 30.
                    progress.Value = 20 + (index * 40 / cnt);
                }

                // Updates the count only here, inside the non-empty branch; an empty box keeps the
                // caption set in Load.
                grpYadoCard.Text = inn.Name + " カード置場(" + inn.BankBoxCards.Count + ")";

                pnlYadoCard.ResumeLayout();
            }
        }

        /// <summary>
        /// 他宿のカードを並べる
        /// </summary>
        private void SetUpOtherInn()
        {
            // Same as SetUpYadoCard, but for inn.OtherInn and pnlOtherInn, with the bar covering
            // 60-100.
            pnlOtherInn.Controls.Clear();
            pnlOtherInn.AutoScrollPosition = new Point(0, 0);

            int cnt = inn.OtherInn.BankBoxCards.Count;
            if (cnt != 0)
            {
                progress.Message = otherInn.Name + " カード置場を表示中です。";
                pnlOtherInn.SuspendLayout();

                index = 0;
                foreach (RenamedCardData rc in inn.OtherInn.BankBoxCards)
                {
                    progress.Message = otherInn.Name + " カード置場：" + (index + 1).ToString() + "枚目を移動しています。";

                    IndexCardData ici = inn.OtherInn.FindIndexedCardData(rc);

                    DispCard dc = new DispCard(ici.HandCard);
                    dc.Location = new Point(CWData.HAND_CARD_WIDTH * (index % disp_num_x),
                                            CWData.HAND_CARD_HEIGHT * (index / disp_num_x));
                    index++;
                    pnlOtherInn.Controls.Add(dc);

                    // For example, cnt 4 after the first card gives 60 + 40/4 = 70.
                    progress.Value = 60 + (index * 40 / cnt);
                }

                grpOtherInn.Text = otherInn.Name + " カード置場(" + inn.OtherInn.BankBoxCards.Count + ")";

                pnlOtherInn.ResumeLayout();
            }
        }

        /// <summary>
        /// 宿のパネルのスクロールリセットと、配置変更
        /// </summary>
        private void SetLocationPnlYadoCard()
        {
            //パネルの現在の位置を取得する
            Point point = pnlYadoCard.AutoScrollPosition;
            // Negated because AutoScrollPosition reports negative offsets but is set with positive
            // ones.
            int old_x = -point.X;
            int old_y = -point.Y;

            //パネルを左上に移動
            pnlYadoCard.AutoScrollPosition = new Point(0, 0);

            //カードを並びなおす
            index = 0;
            // Every child here is a DispCard, so the foreach cast holds. Positions follow child
            // order, which matches list order.
            foreach (DispCard dc in pnlYadoCard.Controls)
            {
                dc.Location = new Point(CWData.HAND_CARD_WIDTH * (index % disp_num_x),
                                        CWData.HAND_CARD_HEIGHT * (index / disp_num_x));
                index++;
            }

            //パネル移動
            pnlYadoCard.AutoScrollPosition = new Point(old_x, old_y);
        }

        /// <summary>
        /// 他宿のパネルのスクロールリセットと、配置変更
        /// </summary>
        private void SetLocationPnlOtherInn()
        {
            //パネルの現在の位置を取得する
            Point point = pnlOtherInn.AutoScrollPosition;
            // Negated because AutoScrollPosition reports negative offsets but is set with positive
            // ones.
            int old_x = -point.X;
            int old_y = -point.Y;

            //パネルを左上に移動
            pnlOtherInn.AutoScrollPosition = new Point(0, 0);

            //カードを並びなおす
            index = 0;
            // Same row-major re-flow as SetLocationPnlYadoCard, using the current disp_num_x.
            foreach (DispCard dc in pnlOtherInn.Controls)
            {
                dc.Location = new Point(CWData.HAND_CARD_WIDTH * (index % disp_num_x),
                                        CWData.HAND_CARD_HEIGHT * (index / disp_num_x));
                index++;
            }

            //パネル移動
            pnlOtherInn.AutoScrollPosition = new Point(old_x, old_y);
        }

        /// <summary>
        /// パネルのスクロール
        /// </summary>
        /// <param name="pnl">対象のパネル</param>
        /// <param name="delta">スクロール量</param>
        private void ScrollPnl(Panel pnl, int delta)
        {
            // A null panel is ignored.
            if (pnl != null)
            {
                Point point = pnl.AutoScrollPosition;
                int old_x = -point.X;
                int old_y = -point.Y;

                // A positive delta scrolls down; a result above the top is clamped to 0.
                old_y += delta;
                if (old_y < 0)
                {
                    old_y = 0;
                }

                // The lower bound set below applies only to the two card grids.
                if (pnl == pnlYadoCard || pnl == pnlOtherInn)
                {
                    //下端の位置がコントロールの配置状況より下方に位置しないよう調整
                    int y = 0;
                    // The limit is the total grid height, with rows = (Count-1)/disp_num_x + 1.
                    // For 7 cards and 3 columns that is 3 rows. With no cards, C# integer division
                    // of -1 by 3 gives 0, so the limit is one row.
                    y = CWData.HAND_CARD_HEIGHT * ((pnl.Controls.Count - 1) / disp_num_x + 1);

                    if (old_y > y)
                    {
                        old_y = y;
                    }
                }

                // Keeps the horizontal position and sets only the new vertical one.
                pnl.AutoScrollPosition = new Point(old_x, old_y);
            }
        }

        /// <summary>
        /// カードの移動を表示に反映する
        /// </summary>
        /// <param name="inn">自分の宿データ</param>
        /// <param name="oldPanel">カードが移動される前のパネル</param>
        /// <param name="oldIndex">カードが移動される前のコントロールの位置</param>
        private void DisplayCardMove(InnData inn, Panel oldPanel, int oldIndex)
        {
            //今のパネルの位置を保存
            Point point = pnlYadoCard.AutoScrollPosition;
            // Both scroll positions are saved and reset because this method changes controls in
            // both panels.
            int old_x_yado = -point.X;
            int old_y_yado = -point.Y;
            point = pnlOtherInn.AutoScrollPosition;
            int old_x_other = -point.X;
            int old_y_other = -point.Y;

            //パネルを左上に移動
            pnlYadoCard.AutoScrollPosition = new Point(0, 0);
            pnlOtherInn.AutoScrollPosition = new Point(0, 0);

            int i;

            //元のパネルからコントロールを削除して位置を並びなおす
            if (oldPanel == pnlOtherInn)
            {
                // After the source control is removed, each later control shifts back one cell.
                // For example, removing cell 2 of 6 with 3 columns moves the old cell 3 from
                // column 0 of row 1 to column 2 of row 0.
                pnlOtherInn.Controls.RemoveAt(oldIndex);
                for (i = oldIndex; i < pnlOtherInn.Controls.Count; i++)
                {
                    pnlOtherInn.Controls[i].Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x),
                                                                 CWData.HAND_CARD_HEIGHT * (i / disp_num_x));
                }

                //移動先のパネルの末尾にコントロールを追加
                index = inn.BankBoxCards.Count - 1;
                // Reads the last card of the destination list, so it relies on the preceding
                // SwapOtherInnCardAndCard call having appended the moved card there. A new control
                // is created for it at that last cell.
                DispCard dc = new DispCard(inn.FindIndexedCardData(inn.BankBoxCards[index]).HandCard);
                dc.Location = new Point(CWData.HAND_CARD_WIDTH * (index % disp_num_x), 
                                        CWData.HAND_CARD_HEIGHT * (index / disp_num_x));
                pnlYadoCard.Controls.Add(dc);
            }
            else
            {
                pnlYadoCard.Controls.RemoveAt(oldIndex);
                for (i = oldIndex; i < pnlYadoCard.Controls.Count; i++)
                {
                    pnlYadoCard.Controls[i].Location = new Point(CWData.HAND_CARD_WIDTH * (i % disp_num_x),
                                                                 CWData.HAND_CARD_HEIGHT * (i / disp_num_x));
                }

                //移動先のパネルの末尾にコントロールを追加
                index = inn.OtherInn.BankBoxCards.Count - 1;
                DispCard dc = new DispCard(inn.OtherInn.FindIndexedCardData(inn.OtherInn.BankBoxCards[index]).HandCard);
                dc.Location = new Point(CWData.HAND_CARD_WIDTH * (index % disp_num_x),
                                        CWData.HAND_CARD_HEIGHT * (index / disp_num_x));
                pnlOtherInn.Controls.Add(dc);
            }

            // Both counts are refreshed because one panel lost a card and the other gained one.
            grpYadoCard.Text = inn.Name + " カード置場(" + inn.BankBoxCards.Count + ")";
            grpOtherInn.Text = otherInn.Name + " カード置場(" + inn.OtherInn.BankBoxCards.Count + ")";

            //パネルを移動
            pnlYadoCard.AutoScrollPosition = new Point(old_x_yado, old_y_yado);
            // Restores each panel's own saved scroll after the controls have changed.
            pnlOtherInn.AutoScrollPosition = new Point(old_x_other, old_y_other);
        }

        /// <summary>
        /// 宿のパネルのマウスダウン処理（右クリックでカード情報ダイアログを出す）
        /// </summary>
        private void PnlYadoCard_MouseDown(object sender, MouseEventArgs e)
        {
            // Every press clears the drag source index and makes this panel current for keys,
            // wheel and sorting, even when it misses a card.
            mouseDownIndex = -1;
            mouseDownPanel = pnlYadoCard;

            //座標を取得してコントロールの位置を割り出す
            Point point = pnlYadoCard.AutoScrollPosition;
            // Adds the scroll offset to get grid coordinates. For example, scrolled two rows down
            // with e.Y half a card high gives yy = 2, and with xx = 1 and 3 columns that gives
            // index 7.
            int xx = (((int)(-point.X + e.X)) / CWData.HAND_CARD_WIDTH);
            int yy = (((int)(-point.Y + e.Y)) / CWData.HAND_CARD_HEIGHT);
            index = yy * disp_num_x + xx;

            //カードのところをクリックしてない
            if (xx >= disp_num_x || index >= pnlYadoCard.Controls.Count)
            {
                // A right-click off any card opens the info dialog on this panel's cards, starting
                // at the first one.
                if (e.Button == MouseButtons.Right)
                {
                    List<Card.HandCard> hands = new List<EVNEVIO.Card.HandCard>();
                    foreach (DispCard dc in pnlYadoCard.Controls)
                    {
                        hands.Add(dc.hc);
                    }
                    using (CardInfoDialog dlg = new CardInfoDialog(hands, 0))
                    {
                        dlg.ShowDialog();
                    }
                }
                else if(e.Button == MouseButtons.Left)
                {
                    mouseDownPanel = pnlYadoCard;
                }
            }
            //カードのところをクリックした
            else
            {
                // A right-click on a card opens the same dialog, starting at that card's position
                // in the list.
                if (e.Button == MouseButtons.Right)
                {
                    List<EVNEVIO.Card.HandCard> hands = new List<EVNEVIO.Card.HandCard>();
                    foreach (DispCard dc in pnlYadoCard.Controls)
                    {
                        hands.Add(dc.hc);
                    }
                    using (CardInfoDialog dlg = new CardInfoDialog(hands, index))
                    {
                        dlg.ShowDialog();
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    // A left press on a card arms a drag. MouseMove starts it once the cursor
                    // leaves the drag rectangle.
                    mouseDownIndex = index;
                    mouseDownPanel = pnlYadoCard;
                    mouseDownPoint = new Point(e.X, e.Y);
                }
                else if (e.Button == MouseButtons.Middle)
                {
                    // A middle press moves the card straight to the end of the other inn's box,
                    // with no drag. In SwapOtherInnCardAndCard the first argument is a position in
                    // inn.OtherInn and the second a position in inn; -1 marks the end.
                    mouseDownIndex = index;
                    inn.SwapOtherInnCardAndCard(-1, mouseDownIndex);
                    DisplayCardMove(inn, pnlYadoCard, mouseDownIndex);
                }
            }
        }

        /// <summary>
        /// 他宿のパネルのマウスダウン処理（右クリックでカード情報ダイアログを出す）
        /// </summary>
        private void PnlOtherInn_MouseDown(object sender, MouseEventArgs e)
        {
            // Mirror of PnlYadoCard_MouseDown for pnlOtherInn.
            mouseDownIndex = -1;
            mouseDownPanel = pnlOtherInn;

            //座標を取得してコントロールの位置を割り出す
            Point point = pnlOtherInn.AutoScrollPosition;
            int xx = (((int)(-point.X + e.X)) / CWData.HAND_CARD_WIDTH);
            int yy = (((int)(-point.Y + e.Y)) / CWData.HAND_CARD_HEIGHT);

            index = yy * disp_num_x + xx;

            //カードのところでクリックしてない
            if (xx >= disp_num_x || index >= pnlOtherInn.Controls.Count)
            {
                if (e.Button == MouseButtons.Right)
                {
                    List<Card.HandCard> hands = new List<EVNEVIO.Card.HandCard>();
                    foreach (DispCard dc in pnlOtherInn.Controls)
                    {
                        hands.Add(dc.hc);
                    }
                    using (CardInfoDialog dlg = new CardInfoDialog(hands, 0))
                    {
                        dlg.ShowDialog();
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    mouseDownPanel = pnlOtherInn;
                }
            }
            //カードのところをクリックした
            else
            {
                if (e.Button == MouseButtons.Right)
                {
                    List<Card.HandCard> hands = new List<EVNEVIO.Card.HandCard>();
                    foreach (DispCard dc in pnlOtherInn.Controls)
                    {
                        hands.Add(dc.hc);
                    }
                    using (CardInfoDialog dlg = new CardInfoDialog(hands, index))
                    {
                        dlg.ShowDialog();
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    mouseDownIndex = index;
                    mouseDownPanel = pnlOtherInn;
                    mouseDownPoint = new Point(e.X, e.Y);
                }
                else if (e.Button == MouseButtons.Middle)
                {
                    mouseDownIndex = index;
                    // The middle press here sends the card to the end of inn's own box, so -1 goes
                    // in the second argument.
                    inn.SwapOtherInnCardAndCard(mouseDownIndex, -1);
                    DisplayCardMove(inn, pnlOtherInn, mouseDownIndex);
                }
            }
        }

        /// <summary>
        /// 宿のカードのドラッグ処理
        /// </summary>
        private void PnlYadoCard_MouseMove(object sender, MouseEventArgs e)
        {
            // Point.Empty is used as the "no pending drag" marker. It is cleared on MouseUp and
            // when a drag starts.
            if (mouseDownPoint != Point.Empty)
            {
                //ドラッグ対象となるカードをドラッグ中のマウスの位置が抜けたら
                //ドラッグドロップ開始
                Rectangle dragRect = new Rectangle(
                                    mouseDownPoint.X - (SystemInformation.DragSize.Width / 2),
                                    mouseDownPoint.Y - (SystemInformation.DragSize.Height / 2),
                                    SystemInformation.DragSize.Width,
                                    SystemInformation.DragSize.Height);

                // The rectangle is DragSize centered on the press point; moves inside it are
                // treated as click jitter.
                if (!dragRect.Contains(e.X, e.Y))
                {
                    // mouseDownPoint is cleared first: under Mono DoDragDrop pumps the mouse moves
                    // that would start the drag again. mouseDownIndex and mouseDownPanel still
                    // describe the source while the DragDrop handlers run.
                    mouseDownPoint = Point.Empty;
                    CardsTakeDrops(true);
                    DispCard card = (DispCard)pnlYadoCard.Controls[mouseDownIndex];
                    // DoDragDrop does not return until the drop or cancel, so the DragDrop
                    // handlers have already run when CardsTakeDrops(false) is called.
                    card.DoDragDrop(card, DragDropEffects.All);
                    CardsTakeDrops(false);
                }
            }
        }

        /// <summary>
        /// 他宿のカードのドラッグ処理
        /// </summary>
        private void PnlOtherInn_MouseMove(object sender, MouseEventArgs e)
        {
            // Same as PnlYadoCard_MouseDown's drag start, for pnlOtherInn.
            if (mouseDownPoint != Point.Empty)
            {
                //ドラッグ対象となるカードをドラッグ中のマウスの位置が抜けたら
                //ドラッグドロップ開始
                Rectangle dragRect = new Rectangle(
                                    mouseDownPoint.X - (SystemInformation.DragSize.Width / 2),
                                    mouseDownPoint.Y - (SystemInformation.DragSize.Height / 2),
                                    SystemInformation.DragSize.Width,
                                    SystemInformation.DragSize.Height);

                if (!dragRect.Contains(e.X, e.Y))
                {
                    mouseDownPoint = Point.Empty;
                    CardsTakeDrops(true);
                    // mouseDownIndex is a real cell here, because only a left press on a card sets
                    // mouseDownPoint.
                    DispCard card = (DispCard)pnlOtherInn.Controls[mouseDownIndex];
                    card.DoDragDrop(card, DragDropEffects.All);
                    CardsTakeDrops(false);
                }
            }
        }

        /// <summary>
        /// Under Mono a drop reaches only the control under the cursor, so for the time of a drag
        /// the cards take drops for their panel, and are let go after it.
        /// </summary>
        private void CardsTakeDrops(bool take)
        {
            // Both panels are switched together, since a card may be dropped on either one.
            PartyMaker.CardsTakeDrops(pnlYadoCard, PnlYadoCard_DragEnter, PnlYadoCard_DragDrop, take);
            PartyMaker.CardsTakeDrops(pnlOtherInn, PnlOtherInn_DragEnter, PnlOtherInn_DragDrop, take);
        }

        /// <summary>
        /// 他宿カードパネルのMouseUp処理
        /// </summary>
        private void PnlOtherInn_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button without a drag ends only the pending drag; mouseDownIndex and
            // mouseDownPanel stay set.
            mouseDownPoint = Point.Empty;
        }

        /// <summary>
        /// 宿のカードパネルのMouseUp処理
        /// </summary>
        private void PnlYadoCard_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the pending drag for pnlYadoCard, like PnlOtherInn_MouseUp.
            mouseDownPoint = Point.Empty;
        }

        /// <summary>
        /// マウスホイールの処理
        /// </summary>
        private void OtherInn_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel is hooked on the form. e.Delta is positive when the wheel is rolled away
            // from the user, so it is negated to scroll up; one notch usually gives 120 pixels
            // here.
            if (mouseDownPanel == pnlOtherInn)
            {
                ScrollPnl(pnlOtherInn, -e.Delta);
            }
            else
            {
                ScrollPnl(pnlYadoCard, -e.Delta);
            }
        }

        /// <summary>
        /// 他宿カードパネルにカードのドロップが入った処理
        /// パネル上にカードが進入してきたときカード以外は禁止
        /// </summary>
        private void PnlOtherInn_DragEnter(object sender, DragEventArgs e)
        {
            //ドロップされたデータがDispCardか調べる
            if (e.Data.GetDataPresent(typeof(DispCard)))
            {
                //DispCardならドロップするのを許可する
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                //DispCard以外ならドロップしない
                e.Effect = DragDropEffects.None;
            }
        }
        
        /// <summary>
        /// 他宿パネルのドラッグ＆ドロップ処理
        /// </summary>
        private void PnlOtherInn_DragDrop(object sender, DragEventArgs e)
        {
            // The drop point arrives in screen coordinates and is converted to panel client
            // coordinates before the same grid hit test as MouseDown.
            if (e.Data.GetDataPresent(typeof(DispCard)))
            {
                //カードのDrop位置のコントロールを検索する
                Point point = pnlOtherInn.PointToClient(new Point(e.X, e.Y));
                Point offset = pnlOtherInn.AutoScrollPosition;
                int xx = (((int)(-offset.X + point.X)) / CWData.HAND_CARD_WIDTH);
                int yy = (((int)(-offset.Y + point.Y)) / CWData.HAND_CARD_HEIGHT);
                index = yy * disp_num_x + xx;

                //何も無いとこにDropされたら末尾に移動
                if (xx >= disp_num_x || index >= pnlOtherInn.Controls.Count)
                {
                    // A card from pnlYadoCard dropped on empty space moves to the end of the other
                    // inn's box. A card from this same panel dropped on empty space stays where it
                    // is.
                    if (mouseDownPanel == pnlYadoCard)
                    {
                        inn.SwapOtherInnCardAndCard(-1, mouseDownIndex);
                        DisplayCardMove(inn, pnlYadoCard, mouseDownIndex);
                    }
                }
                else
                {
                    if (mouseDownPanel == pnlYadoCard)
                    {
                        // A card from pnlYadoCard dropped on a card swaps the two between the
                        // inns. Counts and positions do not change, so only the two controls'
                        // images are refreshed.
                        inn.SwapOtherInnCardAndCard(index, mouseDownIndex);

                        IndexCardData ici = inn.OtherInn.FindIndexedCardData(inn.OtherInn.BankBoxCards[index]);
                        ((DispCard)pnlOtherInn.Controls[index]).SetHc(ici.HandCard);

                        ici = inn.FindIndexedCardData(inn.BankBoxCards[mouseDownIndex]);
                        ((DispCard)pnlYadoCard.Controls[mouseDownIndex]).SetHc(ici.HandCard);
                    }
                    else
                    {
                        // Dropping within this panel reorders inn.OtherInn, and the two cells
                        // involved are refreshed.
                        inn.OtherInn.SwapCard(mouseDownIndex, index);

                        IndexCardData ici = inn.OtherInn.FindIndexedCardData(inn.OtherInn.BankBoxCards[mouseDownIndex]);
                        ((DispCard)pnlOtherInn.Controls[mouseDownIndex]).SetHc(ici.HandCard);

                        ici = inn.OtherInn.FindIndexedCardData(inn.OtherInn.BankBoxCards[index]);
                        ((DispCard)pnlOtherInn.Controls[index]).SetHc(ici.HandCard);
                    }
                }
            }
        }

        /// <summary>
        /// 宿パネルにカードのドロップが入った処理
        /// パネル上にカードが進入してきたときカード以外は禁止
        /// </summary>
        private void PnlYadoCard_DragEnter(object sender, DragEventArgs e)
        {
            //ドロップされたデータがDispCardか調べる
            if (e.Data.GetDataPresent(typeof(DispCard)))
            {
                //DispCardならドロップするのを許可する
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                //DispCard以外ならドロップしない
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// 宿パネルのドラッグ＆ドロップ処理
        /// </summary>
        private void PnlYadoCard_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DispCard)))
            {
                //カードのDrop位置のコントロールを検索する
                Point point = pnlYadoCard.PointToClient(new Point(e.X, e.Y));
                Point offset = pnlYadoCard.AutoScrollPosition;
                int xx = (((int)(-offset.X + point.X)) / CWData.HAND_CARD_WIDTH);
                int yy = (((int)(-offset.Y + point.Y)) / CWData.HAND_CARD_HEIGHT);
                index = yy * disp_num_x + xx;

                //何も無いところにDropされたら末尾に移動
                if (xx >= disp_num_x || index >= pnlYadoCard.Controls.Count)
                {
                    // Mirror of the pnlOtherInn drop: a card from pnlOtherInn dropped on empty
                    // space goes to the end of inn's box.
                    if (mouseDownPanel == pnlOtherInn)
                    {
                        inn.SwapOtherInnCardAndCard(mouseDownIndex, -1);
                        DisplayCardMove(inn, pnlOtherInn, mouseDownIndex);
                    }
                }
                else
                {
                    if (mouseDownPanel == pnlOtherInn)
                    {
                        // Swaps the dragged other-inn card with the inn card under the drop point,
                        // then refreshes both controls.
                        inn.SwapOtherInnCardAndCard(mouseDownIndex, index);

                        IndexCardData ici = inn.OtherInn.FindIndexedCardData(inn.OtherInn.BankBoxCards[mouseDownIndex]);
                        ((DispCard)pnlOtherInn.Controls[mouseDownIndex]).SetHc(ici.HandCard);

                        ici = inn.FindIndexedCardData(inn.BankBoxCards[index]);
                        ((DispCard)pnlYadoCard.Controls[index]).SetHc(ici.HandCard);
                    }
                    else
                    {
                        // Dropping within this panel reorders inn's own list.
                        inn.SwapCard(mouseDownIndex, index);

                        IndexCardData ici = inn.FindIndexedCardData(inn.BankBoxCards[mouseDownIndex]);
                        ((DispCard)pnlYadoCard.Controls[mouseDownIndex]).SetHc(ici.HandCard);

                        ici = inn.FindIndexedCardData(inn.BankBoxCards[index]);
                        ((DispCard)pnlYadoCard.Controls[index]).SetHc(ici.HandCard);
                    }
                }
            }
        }

        /// <summary>
        /// 他宿カードパネルのドラッグが続いている間の処理
        /// </summary>
        private void PnlOtherInn_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Bit 2 of KeyState is the right mouse button; pressing it during a drag cancels the
            // drag.
            if ((e.KeyState & 2) == 2)
            {
                e.Action = DragAction.Cancel;
            }
        }

        /// <summary>
        /// 宿カードパネルのドラッグが続いている間の処理
        /// </summary>
        private void PnlYadoCard_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Same right-button cancel as PnlOtherInn_QueryContinueDrag.
            if ((e.KeyState & 2) == 2)
            {
                e.Action = DragAction.Cancel;
            }
        }
    }
}
