/*
 * Shows the waiting PCs of two inns side by side as grids of DispCard controls, the current inn's
 * on the right and the other inn's on the left. The user moves or swaps PCs by drag and drop
 * within and between the grids, or moves everyone at once with the two buttons. Each change is
 * made on the InnData model first (SwapOtherPCAndPC, SwapCharacter, the move-all calls) and then
 * mirrored on the panels by rebinding cards with SetCd, moving existing cards or creating new
 * ones. A card's position always comes from its index in its panel: column index % disp_num_x, row
 * index / disp_num_x, with disp_num_x recomputed from the panel width on resize. Longer steps run
 * between StartProgress and EndProgress, which show a ProgressDlg on a BackgroundWorker thread
 * while the UI thread works; Shown links the other inn's characters into inn, and FormClosing
 * unlinks them and hands the remaining cards back through YadoPCs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CWIDatas;

namespace EVNEVIO.Dialog {
	public partial class MovePCDlg : Form {
		/// <summary>
		/// Last WindowState seen by MovePCDlg_Resize; maximize and restore change the state without
		/// raising ResizeEnd, so a mismatch here is what triggers the full relayout.
		/// </summary>
		FormWindowState oldState;
		InnData inn;
		/// <summary>
		/// Cards for the current inn's PCs passed in by the caller; Shown places them in pnlYadoPC,
		/// and FormClosing replaces this list with the cards left in that panel, in panel order.
		/// </summary>
		List<DispCard> yadoPCs;
		public List<DispCard> YadoPCs {
			get {
				return yadoPCs;
			}
			set {
				yadoPCs = value;
			}
		}

		// 3件分の表示幅
		int disp_num_x = 3;
		/// <summary>
		/// Column count saved by MovePCDlg_ResizeBegin when a drag-resize starts.
		/// </summary>
		int old_num_x = 3;
		InnData otherInn;
		/// <summary>
		/// Shared scratch index: the loading, move-all and relayout code reset it to 0 as a running
		/// card counter, and the MouseDown and DragDrop handlers overwrite it with the hit-tested
		/// grid index; every user assigns it before reading it.
		/// </summary>
		int index;

		/// <summary>
		/// Grid index of the card last pressed with the left button, or -1 when the press missed
		/// every card; MouseMove uses it to pick the dragged card and DragDrop uses it as the
		/// source index.
		/// </summary>
		int mouseDownIndex = -1;
		/// <summary>
		/// Panel that last got a left press, on a card or on empty space; it stays set after
		/// release and decides which panel keys and the wheel scroll and which side a drop came
		/// from.
		/// </summary>
		Panel mouseDownPanel;
		/// <summary>
		/// Press point that arms a drag; Point.Empty means no drag is pending, and MouseUp or the
		/// start of a drag resets it.
		/// </summary>
		Point mouseDownPoint = Point.Empty;

		// プログレスバー
		static volatile ProgressDlg progress;

		/// <summary>
		/// Passed on to PcDetailDlg when a PC is right-clicked.
		/// </summary>
		PartyMaker _pm;

		public MovePCDlg() {
			InitializeComponent();
			this.MouseWheel += new MouseEventHandler(Inn_MouseWheel);
			// Gives progress an instance so it is not null before the first StartProgress; DoWork
			// replaces it with a fresh dialog each time.
			progress = new ProgressDlg(this);
		}

		/// <summary>
		/// Load and Shown read inn and otherInn, so the dialog has to be built with this
		/// constructor before it is shown.
		/// </summary>
		public MovePCDlg(PartyMaker pm, InnData inn, List<DispCard> yadoPCs, InnData otherInn) {
			InitializeComponent();
			this.MouseWheel += new MouseEventHandler(Inn_MouseWheel);
			progress = new ProgressDlg(this);
			this.inn = inn;
			this.yadoPCs = yadoPCs;
			this.otherInn = otherInn;
			this._pm = pm;
		}

		private void MovePCDlg_Load(object sender, EventArgs e) {
			// Headings start at a count of 0; Shown fills in the real counts once the cards are
			// placed.
			this.grpYadoPC.Text = inn.Name + " 待機PC(0)";
			this.grpOtherInn.Text = otherInn.Name + " 待機PC(0)";
			this.btnAllInn.Text = inn.Name + " へ";
			this.btnAllMove.Text = otherInn.Name + " へ";

			// 画面位置
			Rectangle bounds = Screen.PrimaryScreen.Bounds;
			// Puts the form's centre halfway to the right and bottom edges of the primary screen's
			// bounds before maximizing.
			int hCenter = bounds.Right / 2;
			bounds = Screen.PrimaryScreen.Bounds;
			int vCenter = bounds.Bottom / 2;
			Location = new Point(hCenter - this.Width / 2, vCenter - this.Height / 2);

			this.WindowState = FormWindowState.Maximized;

			// Runs the size-dependent layout once by hand so the panel sizes and disp_num_x match
			// the maximized form before Shown places any card.
			MovePCDlg_Resize(sender, e);
		}

		private void MovePCDlg_Shown(object sender, EventArgs e) {
			// Starts the progress dialog and blocks until it is up, so the progress properties set
			// next reach a live dialog.
			this.StartProgress();
			this.WaitProgress();
			progress.Message = otherInn.Name + " 待機PCを読み込み中です。";
			progress.Maximum = 100;
			progress.Minimum = 0;
			progress.Value = 0;
			// Links the other inn's characters into inn; from here on they are read through
			// inn.OtherInn, while otherInn supplies only the name used in headings and messages.
			inn.SetOtherInnCharacter(otherInn);
			index = 0;
			foreach (DispCard card in yadoPCs) {
				// Cards go in row by row: with disp_num_x = 3, the card at index 4 lands in column
				// 1 of row 1, at (DispCard_Width, DispCard_Height).
				card.Location = new Point(CWData.DispCard_Width * (index % disp_num_x), CWData.DispCard_Height * (index / disp_num_x));
				index++;
				this.pnlYadoPC.Controls.Add(card);
			}
			// The count comes from inn.Characters, not from the cards placed, so yadoPCs is
			// expected to hold one card per character.
			this.grpYadoPC.Text = inn.Name + " 待機PC(" + inn.Characters.Count.ToString() + ")";
			// SetUpOtherInn carries the bar on from 50 to 100 as it adds the other inn's cards.
			progress.Value = 50;
			SetUpOtherInn();
			progress.Value = 100;
			this.EndProgress();
		}

		private void MovePCDlg_FormClosing(object sender, FormClosingEventArgs e) {
			// Collects the cards still in pnlYadoPC, in panel order, so a caller reading YadoPCs
			// after the dialog closes gets the current set.
			List<DispCard> list = new List<DispCard>();
			foreach (Control ctrl in pnlYadoPC.Controls) {
				list.Add(ctrl as DispCard);
			}
			yadoPCs = list;
			// Undoes the link to the other inn made by SetOtherInnCharacter in Shown.
			inn.ClearOtherInnCharacter();
		}

		/// <summary>
		/// Keys scroll the panel that last got a left press, or pnlYadoPC if none has; KeyPreview
		/// lets the form see them before the focused control. Ctrl+Up/Down and PageUp/PageDown move
		/// 100 pixels, Home and End the full height of all rows, which the scroll methods clamp to
		/// the content.
		/// </summary>
		private void MovePCDlg_KeyDown(object sender, KeyEventArgs e) {
			if ((e.Modifiers & (Keys.Control)) == Keys.Control) {
				if (e.KeyCode == Keys.Up) {
					if (mouseDownPanel == pnlOtherInn) {
						ScrollPnl(this.pnlOtherInn, -100);
					} else {
						ScrollPnl(this.pnlYadoPC, -100);
					}
					e.Handled = true;
				} else if (e.KeyCode == Keys.Down) {
					if (mouseDownPanel == pnlOtherInn) {
						ScrollPnl(this.pnlOtherInn, 100);
					} else {
						ScrollPnl(this.pnlYadoPC, 100);
					}
					e.Handled = true;
				}
			}
			if (e.KeyCode == Keys.PageUp) {
				if (mouseDownPanel == pnlOtherInn) {
					ScrollPnl(this.pnlOtherInn, -100);
				} else {
					ScrollPnl(this.pnlYadoPC, -100);
				}
				e.Handled = true;
			} else if (e.KeyCode == Keys.PageDown) {
				if (mouseDownPanel == pnlOtherInn) {
					ScrollPnl(this.pnlOtherInn, 100);
				} else {
					ScrollPnl(this.pnlYadoPC, 100);
				}
				e.Handled = true;
			} else if (e.KeyCode == Keys.Home) {
				if (mouseDownPanel == pnlOtherInn) {
					// Row count is (count - 1) / disp_num_x + 1: 7 cards in 3 columns give 6 / 3 +
					// 1 = 3 rows, and an empty panel gives 1 because -1 / 3 truncates to 0.
					ScrollPnl(this.pnlOtherInn, -CWData.HAND_CARD_HEIGHT * ((pnlOtherInn.Controls.Count - 1) / disp_num_x + 1));
				} else {
					ScrollPnl(this.pnlYadoPC, -CWData.HAND_CARD_HEIGHT * ((pnlYadoPC.Controls.Count - 1) / disp_num_x + 1));
				}
				e.Handled = true;
			} else if (e.KeyCode == Keys.End) {
				if (mouseDownPanel == pnlOtherInn) {
					ScrollPnl(this.pnlOtherInn, CWData.HAND_CARD_HEIGHT * ((pnlOtherInn.Controls.Count - 1) / disp_num_x + 1));
				} else {
					ScrollPnl(this.pnlYadoPC, CWData.HAND_CARD_HEIGHT * ((pnlYadoPC.Controls.Count - 1) / disp_num_x + 1));
				}
				e.Handled = true;
			}
		}

		private void MovePCDlg_Resize(object sender, EventArgs e) {
			// Works only while the form is at least the minimum size; below it the controls keep
			// their last layout.
			if (this.Width >= CWData.FORM_MIN_WIDTH && this.Height >= CWData.FORM_MIN_HEIGHT) {
				// oldState is updated before ResizeEnd is called, and ResizeEnd calls back into
				// this method; with the states now equal the nested call skips this branch, so the
				// two do not recurse.
				if (this.oldState != this.WindowState) {
					this.oldState = this.WindowState;
					MovePCDlg_ResizeEnd(sender, e);
				}
				// Splits the form into halves, one group each: a 1280-wide form gives width 640,
				// groups 630 wide with the current inn's group starting at x = 640, and panels 614
				// wide.
				int width = this.Width / 2;
				this.grpOtherInn.Width = width - 10;
				this.grpOtherInn.Height = this.Height - 63;
				this.grpYadoPC.Location = new Point(width, this.grpYadoPC.Location.Y);
				this.grpYadoPC.Width = width - 10;
				this.grpYadoPC.Height = this.Height - 63;

				this.pnlOtherInn.Width = width - 26;
				this.pnlOtherInn.Height = this.Height - 86;
				this.pnlYadoPC.Width = width - 26;
				this.pnlYadoPC.Height = this.Height - 86;

				// Buttons sit 28 pixels above the client bottom: move-all-to-other at the right
				// edge, move-all-to-current at its designer X, close centred.
				this.btnAllMove.Location = new Point(this.ClientSize.Width - btnAllMove.Width - 12, this.ClientSize.Height - 28);
				this.btnAllInn.Location = new Point(this.btnAllInn.Location.X, this.ClientSize.Height - 28);
				this.btnEnd.Location = new Point((this.ClientSize.Width - this.btnEnd.Width) / 2, this.ClientSize.Height - 28);

				// Columns that fit in the panel after 16 pixels are set aside, counted in
				// HAND_CARD_WIDTH steps; every placement and hit test uses this value.
				disp_num_x = (pnlYadoPC.Width - 6 - 10) / CWData.HAND_CARD_WIDTH;

			}
		}

		/// <summary>
		/// Recomputes the layout and disp_num_x first, then moves every card in both panels onto
		/// the grid for the new column count.
		/// </summary>
		private void MovePCDlg_ResizeEnd(object sender, EventArgs e) {
			if (this.Width >= CWData.FORM_MIN_WIDTH && this.Height >= CWData.FORM_MIN_HEIGHT) {
				MovePCDlg_Resize(sender, e);
				SetLocationPnlYadoPC();
				SetLocationPnlOtherInn();
			}
		}

		private void MovePCDlg_ResizeBegin(object sender, EventArgs e) {
			old_num_x = disp_num_x;
		}

		private void btnEnd_Click(object sender, EventArgs e) {
			this.Close();
		}

		private void btnAllInn_Click(object sender, EventArgs e) {
			// Taken before the move, this is the number of PCs MoveAllOtherInnPC shifts into inn;
			// the loop below treats the last count entries of inn.Characters as those PCs.
			int count = inn.OtherInn.Characters.Count;
			if (count > 0) {
				this.StartProgress();
				this.WaitProgress();
				progress.Message = "全員 " + inn.Name + " に移動中です。";
				progress.Maximum = 100;
				progress.Minimum = 0;
				progress.Value = 0;
				inn.MoveAllOtherInnPC();
				// Reuses the other inn's card controls instead of creating new ones: copied out,
				// removed from pnlOtherInn, added to pnlYadoPC and rebound to their new
				// characters.
				Control[] controls = new Control[this.pnlOtherInn.Controls.Count];
				this.pnlOtherInn.Controls.CopyTo(controls, 0);
				this.pnlOtherInn.Controls.Clear();
				this.grpOtherInn.Text = otherInn.Name + " 待機PC(0)";

				// AutoScrollPosition reads back negative offsets but is set with positive ones,
				// hence the negation; scrolling to the top while cards are placed keeps their
				// Locations from being shifted by the current offset, and the saved position is
				// restored after.
				Point pnt = pnlYadoPC.AutoScrollPosition;
				int x = -pnt.X;
				pnt = pnlYadoPC.AutoScrollPosition;
				int y = -pnt.Y;
				pnlYadoPC.AutoScrollPosition = new Point(0, 0);

				progress.Value = 50;
				pnlYadoPC.Controls.AddRange(controls);
				index = 0;
				// i walks the moved PCs' slots in inn.Characters so they follow the cards already
				// there: with 5 PCs before and count = 4, i runs 5 to 8 and the first moved card
				// takes grid slot 5; the bar reads 50 + 2 * 50 / 4 = 75 after two.
				for (int i = inn.Characters.Count - count; i < inn.Characters.Count; i++) {
					progress.Message = otherInn.Name + " 待機PC：" + (index + 1).ToString() + "人目を移動しています。";
					DispCard card = (DispCard)controls[index];
					card.SetCd(inn.Characters[i]);
					card.Location = new Point(CWData.DispCard_Width * (i % disp_num_x), CWData.DispCard_Height * (i / disp_num_x));
					index++;
					progress.Value = 50 + index * 50 / count;
				}
				this.grpYadoPC.Text = inn.Name + " 待機PC(" + inn.Characters.Count.ToString() + ")";

				pnlYadoPC.AutoScrollPosition = new Point(x, y);

				this.EndProgress();
			}
		}

		/// <summary>
		/// Mirror of btnAllInn_Click: all of inn's PCs move to the other inn, and their cards move
		/// from pnlYadoPC to pnlOtherInn and are rebound to the last count entries of
		/// inn.OtherInn.Characters.
		/// </summary>
		private void btnAllMove_Click(object sender, EventArgs e) {
			int count = inn.Characters.Count;
			if (count > 0) {
				this.StartProgress();
				this.WaitProgress();
				progress.Message = "全員 " + otherInn.Name + " に移動中です。";
				progress.Maximum = 100;
				progress.Minimum = 0;
				progress.Value = 0;
				inn.MoveAllPCToOtherInn();
				Control[] controls = new Control[this.pnlYadoPC.Controls.Count];
				this.pnlYadoPC.Controls.CopyTo(controls, 0);
				this.pnlYadoPC.Controls.Clear();
				this.grpYadoPC.Text = inn.Name + " 待機PC(0)";

				Point pnt = pnlOtherInn.AutoScrollPosition;
				int x = -pnt.X;
				pnt = pnlOtherInn.AutoScrollPosition;
				int y = -pnt.Y;
				pnlOtherInn.AutoScrollPosition = new Point(0, 0);

				progress.Value = 50;
				pnlOtherInn.Controls.AddRange(controls);
				index = 0;
				for (int i = inn.OtherInn.Characters.Count - count; i < inn.OtherInn.Characters.Count; i++) {
					progress.Message = "待機PC：" + (index + 1).ToString() + "人目を移動しています。";
					DispCard card = (DispCard)controls[index];
					card.SetCd(inn.OtherInn.Characters[i]);
					card.Location = new Point(CWData.DispCard_Width * (i % disp_num_x), CWData.DispCard_Height * (i / disp_num_x));
					index++;
					progress.Value = 50 + index * 50 / count;
				}
				this.grpOtherInn.Text = otherInn.Name + " 待機PC(" + inn.OtherInn.Characters.Count.ToString() + ")";

				pnlOtherInn.AutoScrollPosition = new Point(x, y);

				this.EndProgress();
			}
		}

		// プログレスバーのスレッド開始
		private void StartProgress() {
			// RunWorkerAsync throws while the worker is still busy, so a new StartProgress needs
			// the previous dialog's DoWork to have finished.
			this.backgroundWorker1.RunWorkerAsync();
		}

		// プログレスバー起動待ち
		private void WaitProgress() {
			// Busy-waits on the UI thread until progress reports LoadOn and has a window handle;
			// progress is volatile, so each pass rereads the field and sees the instance DoWork
			// assigns.
			do {
			} while (!progress.LoadOn || !progress.IsHandleCreated);
		}

		// プログレスバー終了
		private void EndProgress() {
			// Once the dialog's ShowDialog returns, DoWork ends and RunWorkerCompleted disposes
			// it; Activate brings this form back to the front.
			progress.CloseDialog();
			this.Activate();
		}

		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
			// Runs on a thread-pool thread: a new ProgressDlg built with this form is shown
			// modally there, so it keeps drawing while the UI thread is busy, and this call blocks
			// until it closes.
			progress = new ProgressDlg(this);
			progress.ShowDialog();
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
			// Raised on the UI thread after DoWork returns, so the closed dialog is disposed here.
			progress.Dispose();
		}

		// 別宿PCの表示
		private void SetUpOtherInn() {
			// Rebuilds pnlOtherInn from scratch with a new DispCard per character in inn.OtherInn;
			// scrolling to the top first keeps the computed Locations unshifted.
			this.pnlOtherInn.Controls.Clear();
			this.pnlOtherInn.AutoScrollPosition = new Point(0, 0);

			// 待機PC
			int count = inn.OtherInn.Characters.Count;
			if (count != 0) {
				progress.Message = otherInn.Name + " 待機PCを表示中です。";
				this.pnlOtherInn.SuspendLayout();

				index = 0;
				foreach (CharacterData cd in inn.OtherInn.Characters) {
					progress.Message = otherInn.Name + " 待機PC：" + (index + 1).ToString() + "人目を移動しています。";
					DispCard card = new DispCard(cd);
					card.Location = new Point(CWData.DispCard_Width * (index % disp_num_x), CWData.DispCard_Height * (index / disp_num_x));
					index++;
					this.pnlOtherInn.Controls.Add(card);
					// The bar follows the cards from 50 to 100: 50 + 3 * 50 / 4 = 87 after the
					// third of four.
					progress.Value = 50 + index * 50 / count;
				}
				this.pnlOtherInn.ResumeLayout();
			}

			// With no characters the panel stays empty and the heading shows 0.
			this.grpOtherInn.Text = otherInn.Name + " 待機PC(" + count.ToString() + ")";
		}

		#region PCの配置指定
		private void SetLocationPnlYadoPC() {
			// Repacks every card in order onto the current grid while keeping the scroll position:
			// saved, set to the top while Locations are written, then restored.
			Point pnt = pnlYadoPC.AutoScrollPosition;
			int x = -pnt.X;
			pnt = pnlYadoPC.AutoScrollPosition;
			int y = -pnt.Y;
			pnlYadoPC.AutoScrollPosition = new Point(0, 0);
			index = 0;
			foreach (DispCard card in pnlYadoPC.Controls) {
				card.Location = new Point(CWData.DispCard_Width * (index % disp_num_x), CWData.DispCard_Height * (index / disp_num_x));
				index++;
			}
			pnlYadoPC.AutoScrollPosition = new Point(x, y);
		}

		/// <summary>
		/// Same repacking as SetLocationPnlYadoPC, for the other inn's panel.
		/// </summary>
		private void SetLocationPnlOtherInn() {
			Point pnt = pnlOtherInn.AutoScrollPosition;
			int x = -pnt.X;
			pnt = pnlOtherInn.AutoScrollPosition;
			int y = -pnt.Y;
			pnlOtherInn.AutoScrollPosition = new Point(0, 0);
			index = 0;
			foreach (DispCard card in pnlOtherInn.Controls) {
				card.Location = new Point(CWData.DispCard_Width * (index % disp_num_x), CWData.DispCard_Height * (index / disp_num_x));
				index++;
			}
			pnlOtherInn.AutoScrollPosition = new Point(x, y);
		}
		#endregion

		#region スクロール
		// パネルのスクロール
		private void ScrollPnl(Panel pnl, int delta) {
			// Any panel other than pnlOtherInn scrolls pnlYadoPC.
			if (pnl == pnlOtherInn) {
				ScrollPnlOtherInn(delta);
			} else {
				ScrollPnlYadoPC(delta);
			}
		}

		//キーボードスクロール
		private void ScrollPnlYadoPC(int delta) {
			// Moves the vertical scroll by delta pixels, keeping x, and clamps it between 0 and
			// the height of all rows: 7 cards in 3 columns clamp at 3 * DispCard_Height.
			Point pnt = pnlYadoPC.AutoScrollPosition;
			int x = -pnt.X;
			pnt = pnlYadoPC.AutoScrollPosition;
			int y = -pnt.Y;
			y += delta;
			if (y < 0) {
				y = 0;
			}
			if (y > CWData.DispCard_Height * ((pnlYadoPC.Controls.Count - 1) / disp_num_x + 1)) {
				y = CWData.DispCard_Height * ((pnlYadoPC.Controls.Count - 1) / disp_num_x + 1);
			}
			pnlYadoPC.AutoScrollPosition = new Point(x, y);
		}

		/// <summary>
		/// Same clamped vertical scroll, for pnlOtherInn.
		/// </summary>
		private void ScrollPnlOtherInn(int delta) {
			Point pnt = pnlOtherInn.AutoScrollPosition;
			int x = -pnt.X;
			pnt = pnlOtherInn.AutoScrollPosition;
			int y = -pnt.Y;
			y += delta;
			if (y < 0) {
				y = 0;
			}
			if (y > CWData.DispCard_Height * ((pnlOtherInn.Controls.Count - 1) / disp_num_x + 1)) {
				y = CWData.DispCard_Height * ((pnlOtherInn.Controls.Count - 1) / disp_num_x + 1);
			}
			pnlOtherInn.AutoScrollPosition = new Point(x, y);
		}
		#endregion

		#region ドラッグ＆ドロップ
		// PC移動の表示
		private void DisplayPCMove(InnData inn, Panel oldPanel, int oldIndex) {
			// Shows one PC moved by SwapOtherPCAndPC with -1: its card leaves oldPanel at
			// oldIndex, the cards after it close the gap, and a new card for the last character of
			// the destination list joins the other panel; both scroll positions are saved, set to
			// the top during placement and restored.
			Point pnt = pnlYadoPC.AutoScrollPosition;
			int yx = -pnt.X;
			pnt = pnlYadoPC.AutoScrollPosition;
			int yy = -pnt.Y;
			pnt = pnlOtherInn.AutoScrollPosition;
			int ox = -pnt.X;
			pnt = pnlOtherInn.AutoScrollPosition;
			int oy = -pnt.Y;
			pnlYadoPC.AutoScrollPosition = new Point(0, 0);
			pnlOtherInn.AutoScrollPosition = new Point(0, 0);
			int i;
			// This local hides the shared index field, which stays untouched here.
			int index;
			DispCard card;
			if (oldPanel == pnlOtherInn) {
				// 他宿PC中からPCへ移動
				this.pnlOtherInn.Controls.RemoveAt(oldIndex);
				// 待機PC表現を取り出したことで、 Location が前詰めになるように修正。
				for (i = oldIndex; i < pnlOtherInn.Controls.Count; i++) {
					// Closing the gap: removing index 1 of 5 cards in 3 columns moves the cards
					// now at 1, 2 and 3 back one slot, the one at 3 wrapping to column 0 of row 1.
					pnlOtherInn.Controls[i].Location = new Point(CWData.DispCard_Width * (i % disp_num_x), CWData.DispCard_Height * (i / disp_num_x));
				}
				// 宿PC側に加える際
				index = inn.Characters.Count - 1;
				// The moved PC is read from the end of inn.Characters, so the model call has to
				// have appended it there.
				card = new DispCard(inn.Characters[index]);
				card.Location = new Point(CWData.DispCard_Width * (index % disp_num_x), CWData.DispCard_Height * (index / disp_num_x));
				this.pnlYadoPC.Controls.Add(card);
			} else {
				this.pnlYadoPC.Controls.RemoveAt(oldIndex);
				// 待機PC表現を取り出したことで、 Location が前詰めになるように修正。
				for (i = oldIndex; i < pnlYadoPC.Controls.Count; i++) {
					pnlYadoPC.Controls[i].Location = new Point(CWData.DispCard_Width * (i % disp_num_x), CWData.DispCard_Height * (i / disp_num_x));
				}
				// 別宿に加える際
				index = inn.OtherInn.Characters.Count - 1;
				// Same as above for the other inn: the moved PC is taken from the end of
				// inn.OtherInn.Characters.
				card = new DispCard(inn.OtherInn.Characters[index]);
				card.Location = new Point(CWData.DispCard_Width * (index % disp_num_x), CWData.DispCard_Height * (index / disp_num_x));
				this.pnlOtherInn.Controls.Add(card);
			}
			// Both headings are refreshed, since one count went down and the other up.
			grpYadoPC.Text = inn.Name + " 待機PC(" + inn.Characters.Count.ToString() + ")";
			grpOtherInn.Text = otherInn.Name + " 待機PC(" + inn.OtherInn.Characters.Count.ToString() + ")";
			pnlYadoPC.AutoScrollPosition = new Point(yx, yy);
			pnlOtherInn.AutoScrollPosition = new Point(ox, oy);
		}

		/// <summary>
		/// Hit-tests the press against the grid after adding the scroll offset; if DispCard_Width
		/// were 100, an unscrolled press at x = 250 is column 2. A right press opens PcDetailDlg on
		/// the hit PC, or on index 0 if no card was hit; a left press on a card arms a drag, and
		/// one on empty space only marks the panel for scrolling.
		/// </summary>
		private void PnlYadoPC_MouseDown(object sender, MouseEventArgs e) {
			this.mouseDownIndex = -1;
			Point pnt = pnlYadoPC.AutoScrollPosition;
			int x = (-pnt.X + e.X) / CWData.DispCard_Width;
			pnt = pnlYadoPC.AutoScrollPosition;
			int y = (-pnt.Y + e.Y) / CWData.DispCard_Height;
			index = y * disp_num_x + x;
			// x past the last column catches presses right of the grid, which would otherwise map
			// to the first card of the next row.
			if (x >= disp_num_x || index >= pnlYadoPC.Controls.Count) {
				if (e.Button == MouseButtons.Right) {
					using (PcDetailDlg card = new PcDetailDlg(_pm, this.inn, this.inn.Characters, 0)) {
						card.ShowDialog();
					}
				} else if (e.Button == MouseButtons.Left) {
					this.mouseDownPanel = pnlYadoPC;
					return;
				}
			} else {
				if (e.Button == MouseButtons.Right) {
					using (PcDetailDlg card = new PcDetailDlg(_pm, this.inn, this.inn.Characters, index)) {
						card.ShowDialog();
					}
				} else if (e.Button == MouseButtons.Left) {
					this.mouseDownIndex = index;
					this.mouseDownPanel = pnlYadoPC;
					this.mouseDownPoint = new Point(e.X, e.Y);
				}
			}
		}

		/// <summary>
		/// Same hit test and button handling as PnlYadoPC_MouseDown, against the other inn's cards.
		/// </summary>
		private void PnlOtherInn_MouseDown(object sender, MouseEventArgs e) {
			this.mouseDownIndex = -1;
			Point pnt = pnlOtherInn.AutoScrollPosition;
			int x = (-pnt.X + e.X) / CWData.DispCard_Width;
			pnt = pnlOtherInn.AutoScrollPosition;
			int y = (-pnt.Y + e.Y) / CWData.DispCard_Height;
			index = y * disp_num_x + x;
			if (x >= disp_num_x || index >= pnlOtherInn.Controls.Count) {
				if (e.Button == MouseButtons.Right) {
					using (PcDetailDlg card = new PcDetailDlg(_pm, this.inn, this.inn.OtherInn.Characters, 0)) {
						card.ShowDialog();
					}
				} else if (e.Button == MouseButtons.Left) {
					this.mouseDownPanel = pnlOtherInn;
					return;
				}
			} else {
				if (e.Button == MouseButtons.Right) {
					using (PcDetailDlg card = new PcDetailDlg(_pm, this.inn, this.inn.OtherInn.Characters, index)) {
						card.ShowDialog();
					}
				} else if (e.Button == MouseButtons.Left) {
					this.mouseDownIndex = index;
					this.mouseDownPanel = pnlOtherInn;
					this.mouseDownPoint = new Point(e.X, e.Y);
				}
			}
		}

		private void PnlYadoPC_MouseMove(object sender, MouseEventArgs e) {
			if (this.mouseDownPoint != Point.Empty) {
				Rectangle rect = new Rectangle(
						 mouseDownPoint.X - SystemInformation.DragSize.Width / 2,
						 mouseDownPoint.Y - SystemInformation.DragSize.Height / 2,
						 SystemInformation.DragSize.Width,
						 SystemInformation.DragSize.Height);

				// The drag starts only after the pointer leaves the system drag rectangle centred
				// on the press point, so a plain click never starts a drag.
				// mouseDownPoint is cleared first: under Mono DoDragDrop pumps the mouse moves
				// that would start the drag again.
				if (!rect.Contains(e.X, e.Y)) {
					this.mouseDownPoint = Point.Empty;
					// DoDragDrop does not return until the drop ends, so the cards take drops only
					// for this one drag.
					this.CardsTakeDrops(true);
					DispCard card = (DispCard)pnlYadoPC.Controls[this.mouseDownIndex];
					card.DoDragDrop(card, DragDropEffects.All);
					this.CardsTakeDrops(false);
				}
			}
		}

		/// <summary>
		/// Same drag start as PnlYadoPC_MouseMove, for a card in pnlOtherInn.
		/// </summary>
		private void PnlOtherInn_MouseMove(object sender, MouseEventArgs e) {
			if (this.mouseDownPoint != Point.Empty) {
				Rectangle rect = new Rectangle(
						 mouseDownPoint.X - SystemInformation.DragSize.Width / 2,
						 mouseDownPoint.Y - SystemInformation.DragSize.Height / 2,
						 SystemInformation.DragSize.Width,
						 SystemInformation.DragSize.Height);

				if (!rect.Contains(e.X, e.Y)) {
					this.mouseDownPoint = Point.Empty;
					this.CardsTakeDrops(true);
					DispCard card = (DispCard)pnlOtherInn.Controls[this.mouseDownIndex];
					card.DoDragDrop(card, DragDropEffects.All);
					this.CardsTakeDrops(false);
				}
			}
		}

		// Under Mono a drop reaches only the control under the cursor, so for the time of a drag the
		// cards take drops for the panel that holds them at the time of the drop (the move-all
		// buttons hand cards over), and are let go after it.
		private void CardsTakeDrops(bool take) {
			// Both panels' cards are switched together, since a drag from one panel may end on a
			// card of either.
			PartyMaker.CardsTakeDrops(pnlYadoPC, PnlYadoPC_DragEnter, Card_DragDrop, take);
			PartyMaker.CardsTakeDrops(pnlOtherInn, PnlYadoPC_DragEnter, Card_DragDrop, take);
		}

		private void Card_DragDrop(object sender, DragEventArgs e) {
			// Control.Contains also checks nested children, so the drop goes to the handler of
			// whichever panel holds the card now.
			if (pnlOtherInn.Contains((Control)sender)) {
				PnlOtherInn_DragDrop(sender, e);
			} else {
				PnlYadoPC_DragDrop(sender, e);
			}
		}

		private void PnlOtherInn_MouseUp(object sender, MouseEventArgs e) {
			// Releasing the button disarms a pending drag; mouseDownIndex and mouseDownPanel are
			// kept.
			this.mouseDownPoint = Point.Empty;
		}

		private void PnlYadoPC_MouseUp(object sender, MouseEventArgs e) {
			this.mouseDownPoint = Point.Empty;
		}

		private void Inn_MouseWheel(object sender, MouseEventArgs e) {
			// Scrolls the panel that last got a left press and does nothing before any press;
			// Delta is negated so turning the wheel away from the user scrolls up, e.g. one notch
			// of 120 moves 120 pixels.
			if (mouseDownPanel == pnlOtherInn) {
				ScrollPnlOtherInn(-e.Delta);
			} else if (mouseDownPanel == pnlYadoPC) {
				ScrollPnlYadoPC(-e.Delta);
			}
		}

		private void PnlOtherInn_DragEnter(object sender, DragEventArgs e) {
			// Accepts only drags carrying a DispCard, and then as a copy.
			if (e.Data.GetDataPresent(typeof(DispCard))) {
				e.Effect = DragDropEffects.Copy;
			} else {
				e.Effect = DragDropEffects.None;
			}
		}

		private void PnlOtherInn_DragDrop(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(typeof(DispCard))) {
				// e.X and e.Y are screen coordinates, converted to the panel's client area for the
				// same hit test as MouseDown. A drop past the last card from the other panel moves
				// that PC to the end of this inn; a drop on a card swaps it with the dragged one;
				// a drop on empty space from this panel changes nothing.
				Point point = this.pnlOtherInn.PointToClient(new Point(e.X, e.Y));
				Point pnt = pnlOtherInn.AutoScrollPosition;
				int x = (-pnt.X + point.X) / CWData.DispCard_Width;
				pnt = pnlOtherInn.AutoScrollPosition;
				int y = (-pnt.Y + point.Y) / CWData.DispCard_Height;
				index = y * disp_num_x + x;
				if (x >= disp_num_x || index >= pnlOtherInn.Controls.Count) {
					if (mouseDownPanel == pnlYadoPC) {
						// The first argument is the other inn's index and the second the current
						// inn's, as in every call here; -1 marks the side where no target card was
						// hit.
						inn.SwapOtherPCAndPC(-1, mouseDownIndex);
						DisplayPCMove(inn, pnlYadoPC, mouseDownIndex);
					}
				} else {
					// Swaps only rebind the two affected cards with SetCd; no card control moves.
					if (mouseDownPanel == pnlYadoPC) {
						// 宿とのPC交換
						inn.SwapOtherPCAndPC(index, mouseDownIndex);
						((DispCard)pnlOtherInn.Controls[index]).SetCd(inn.OtherInn.Characters[index]);
						((DispCard)pnlYadoPC.Controls[mouseDownIndex]).SetCd(inn.Characters[mouseDownIndex]);
					} else {
						// 別宿内のPC交換
						inn.SwapOtherInnCharacter(mouseDownIndex, index);
						((DispCard)pnlOtherInn.Controls[mouseDownIndex]).SetCd(inn.OtherInn.Characters[mouseDownIndex]);
						((DispCard)pnlOtherInn.Controls[index]).SetCd(inn.OtherInn.Characters[index]);
					}
				}
			}
		}

		private void PnlYadoPC_DragEnter(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(typeof(DispCard))) {
				e.Effect = DragDropEffects.Copy;
			} else {
				e.Effect = DragDropEffects.None;
			}
		}

		private void PnlYadoPC_DragDrop(object sender, DragEventArgs e) {
			// Mirror of PnlOtherInn_DragDrop for drops on the current inn's panel.
			if (e.Data.GetDataPresent(typeof(DispCard))) {
				Point point = this.pnlYadoPC.PointToClient(new Point(e.X, e.Y));
				Point pnt = pnlYadoPC.AutoScrollPosition;
				int x = (-pnt.X + point.X) / CWData.DispCard_Width;
				pnt = pnlYadoPC.AutoScrollPosition;
				int y = (-pnt.Y + point.Y) / CWData.DispCard_Height;
				index = y * disp_num_x + x;
				if (x >= disp_num_x || index >= pnlYadoPC.Controls.Count) {
					if (mouseDownPanel == pnlOtherInn) {
						// -1 on the current-inn side: the other inn's PC goes to the end of
						// inn.Characters, where DisplayPCMove reads it.
						inn.SwapOtherPCAndPC(mouseDownIndex, -1);
						DisplayPCMove(inn, pnlOtherInn, mouseDownIndex);
					}
				} else {
					if (mouseDownPanel == pnlOtherInn) {
						// 別宿とのPC交換
						inn.SwapOtherPCAndPC(mouseDownIndex, index);
						((DispCard)pnlOtherInn.Controls[mouseDownIndex]).SetCd(inn.OtherInn.Characters[mouseDownIndex]);
						((DispCard)pnlYadoPC.Controls[index]).SetCd(inn.Characters[index]);
					} else {
						// 宿内のPC交換
						inn.SwapCharacter(mouseDownIndex, index);
						((DispCard)pnlYadoPC.Controls[mouseDownIndex]).SetCd(inn.Characters[mouseDownIndex]);
						((DispCard)pnlYadoPC.Controls[index]).SetCd(inn.Characters[index]);
					}
				}
			}
		}

		private void PnlOtherInn_QueryContinueDrag(object sender, QueryContinueDragEventArgs e) {
			// Bit 2 of KeyState is the right mouse button, so pressing it during the drag cancels
			// it.
			if ((e.KeyState & 2) == 2) {
				e.Action = DragAction.Cancel;
			}
		}

		private void PnlYadoPC_QueryContinueDrag(object sender, QueryContinueDragEventArgs e) {
			if ((e.KeyState & 2) == 2) {
				e.Action = DragAction.Cancel;
			}
		}
		#endregion
	}
}
