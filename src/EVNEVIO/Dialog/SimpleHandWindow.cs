/*
 * Lets the user move cards between the inn's card store (inn.BankBoxCards, left grid dgvCard1) and
 * either the current party's bag or one party member's hand (right grid dgvCard2), and reorder or
 * sort them. cmbSend picks the right-hand target: item 0 is the bag, item k ≥ 1 is
 * Characters[k-1], and -1 means there is no party. Each handler first changes the InnData model,
 * then mirrors the change in the DataTables bound to the grids, either by editing rows in place or
 * by rebuilding a table with SetYadoCard, SetPartyCard or SetCharaCard. A member's hand is shown
 * as one list of skills, then items, then beasts, so handlers turn a grid row into an index within
 * one kind's list by subtracting the counts of the earlier kinds. During Load, a progress dialog
 * runs modally on the background worker's thread while the tables fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using EVNEVIO.Card;
using CWIDatas;

namespace EVNEVIO.Dialog
{
    public partial class SimpleHandWindow : Form
    {
        /// <summary>
        /// The model that every handler reads and changes. Only the two-argument constructor sets
        /// it, and Load and all handlers need it to be non-null.
        /// </summary>
        private InnData inn;
        /// <summary>
        /// The denominator for the progress percentage in SetYadoCard and SetPartyCard. Load
        /// replaces it with the number of cards it is about to list. With an empty store and no
        /// party it becomes 0, but then neither loop body runs, so nothing is divided by it.
        /// </summary>
        private int maxCount = 99999;
        /// <summary>
        /// Static and volatile because backgroundWorker1_DoWork assigns it on the worker thread
        /// while WaitProgress polls it from the UI thread. Being static, it is shared by every
        /// instance of this form.
        /// </summary>
        private static volatile ProgressDlg progress;  //プログレス
        /// <summary>
        /// The running count of rows added while progress is reported. SetYadoCard and SetPartyCard
        /// share it, so the percentage keeps rising across both loads. It starts at 0 and is only
        /// ever incremented.
        /// </summary>
        private int countNow = 0;

        /// <summary>
        /// Builds the controls and a progress dialog, but leaves inn and _owner unset.
        /// </summary>
        public SimpleHandWindow()
        {
            InitializeComponent();
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Inn_MouseWheel);
            progress = new ProgressDlg(this);
        }

        /// <summary>
        /// The constructor used with a model. It stores inn and the owner, and centres this form
        /// over the owner.
        /// </summary>
        public SimpleHandWindow(Form owner, InnData inn)
        {
            InitializeComponent();
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Inn_MouseWheel);

            progress = new ProgressDlg(this);
            this.inn = inn;
            _owner = owner;
            // A manual start position is needed for the Left and Top values below to take effect.
            // Example: an owner at Left 100 and 800 wide, with this 640-wide form, gives Left =
            // 100 + (800 - 640) / 2 = 180.
            this.StartPosition = FormStartPosition.Manual;
            this.Left = _owner.Left + (_owner.Width - this.Width) / 2;
            this.Top = _owner.Top + (_owner.Height - this.Height) / 2;
        }

        /// <summary>
        /// Order matters here. The progress dialog is started and awaited before its Message and
        /// Value are written. The tables get their columns before the grids bind to them. maxCount
        /// is set before the first table is filled, so the percentage uses the right total.
        /// </summary>
        private void SimpleHandWindow_Load(object sender, EventArgs e)
        {
            // Shows the progress dialog on the worker thread, then waits until it has a window, so
            // the property writes below reach a live dialog.
            StartProgress();
            WaitProgress();

            progress.Message = "初期設定中です。";
            progress.Maximum = 100;
            progress.Minimum = 0;
            progress.Value = 0;

            inn.ResetWidCard();

            // Index 0 gives the sort buttons a valid ソート種類 to cast to.
            cmbOrder.SelectedIndex = 0;

            string[] text = { "カード名", "種別" };

            dgvCard1.RowHeadersVisible = false;
            dgvCard1.ColumnHeadersVisible = true;
            dgvCard2.RowHeadersVisible = false;
            dgvCard2.ColumnHeadersVisible = true;

            // Both tables get the same two string columns: card name and kind text. Row order in
            // each table must match the order of its model list, because handlers pass grid row
            // indexes straight to InnData.
            dtCard1 = new System.Data.DataTable();
            dtCard2 = new System.Data.DataTable();

            DataColumn rcol;

            //列の追加
            rcol = new DataColumn();
            rcol.ColumnName = text[0];
            rcol.DataType = typeof(string);
            dtCard1.Columns.Add(rcol);
            rcol = new DataColumn();
            rcol.ColumnName = text[1];
            rcol.DataType = typeof(string);
            dtCard1.Columns.Add(rcol);

            rcol = new DataColumn();
            rcol.ColumnName = text[0];
            rcol.DataType = typeof(string);
            dtCard2.Columns.Add(rcol);
            rcol = new DataColumn();
            rcol.ColumnName = text[1];
            rcol.DataType = typeof(string);
            dtCard2.Columns.Add(rcol);

            // cmbSend is rebuilt here. Item 0 is the bag, followed by one entry per party member,
            // so item i ≥ 1 refers to Characters[i-1].
            cmbSend.Items.Clear();
            if (this.inn.CurrentParty != null)
            {
                // Under the progress dialog, the store is listed and so is the bag (through the
                // SelectedIndexChanged event raised below), so the denominator is their sum.
                // Example: 30 store cards plus 20 bag cards give 50.
                maxCount = inn.BankBoxCards.Count + inn.CurrentParty.BagCards.Count;
                dgvCard2.Enabled = true;
                btn2to1.Enabled = true;
                btnPartyUp.Enabled = true;
                btnPartyDown.Enabled = true;
                btnPartyToFirst.Enabled = true;
                btnPartyToEnd.Enabled = true;
                btnPartySort.Enabled = true;
                cmbSend.Items.Add("荷物袋");
                for (int i = 0; i < this.inn.CurrentParty.Characters.Count; ++i)
                {
                    cmbSend.Items.Add(this.inn.CurrentParty.Characters[i].CardName);
                }
                cmbSend.Enabled = true;
                // Changing the index from -1 to 0 raises cmbSend_SelectedIndexChanged. That fills
                // dtCard2 with the bag while the progress dialog is still up.
                cmbSend.SelectedIndex = 0;
            }
            else
            {
                // Without a party, only the store can be worked on. Every control that acts on the
                // right-hand side is disabled, and cmbSend stays at -1, which SetPartyCount and
                // cmbSend_SelectedIndexChanged both skip.
                maxCount = inn.BankBoxCards.Count;
                dgvCard2.Enabled = false;
                cmbSend.Enabled = false;
                btn1to2.Enabled = false;
                btnAllToYado.Enabled = false;
                btn2to1.Enabled = false;
                btnPartyUp.Enabled = false;
                btnPartyDown.Enabled = false;
                btnPartyToFirst.Enabled = false;
                btnPartyToEnd.Enabled = false;
                btnPartySort.Enabled = false;
                cmbSend.SelectedIndex = -1;
            }

            // Binding after the columns exist lets the grid generate its two columns. They are
            // then sized and made unsortable, so clicking a header cannot reorder the rows away
            // from the model's order.
            dgvCard2.DataSource = dtCard2;
            dgvCard2.Visible = true;

            dgvCard2.Columns[text[0]].Width = 170;
            dgvCard2.Columns[text[1]].Width = 70;
            dgvCard2.Columns[text[0]].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvCard2.Columns[text[1]].SortMode = DataGridViewColumnSortMode.NotSortable;

            // The store table is filled before dgvCard1 is bound, so its grid first appears
            // already populated.
            SetYadoCard();

            dgvCard1.DataSource = dtCard1;
            dgvCard1.Visible = true;
            dgvCard1.Columns[text[0]].Width = 170;
            dgvCard1.Columns[text[1]].Width = 70;
            dgvCard1.Columns[text[0]].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvCard1.Columns[text[1]].SortMode = DataGridViewColumnSortMode.NotSortable;

            SetYadoCount();
            SetPartyCount();

            // Marks the dialog complete just before EndProgress closes it.
            progress.Value = 100;

            EndProgress();
        }

        private void SimpleHandWindow_Shown(object sender, EventArgs e)
        {
        }

        private void SimpleHandWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Each handler changes inn as it goes, so closing has nothing left to commit and only
        /// reports OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Moves the selected store card to the right-hand target. For the bag, the model call is
        /// mirrored by moving the row to the end of dtCard2. For a party member, the kind text
        /// picks the hand list, and the right grid is rebuilt, because it groups cards by kind and
        /// the new row's position depends on that kind.
        /// </summary>
        private void btn1to2_Click(object sender, EventArgs e)
        {
            if (dgvCard1.SelectedRows.Count > 0)
            {
                int selectedIdx = 0;

                if(cmbSend.SelectedIndex == 0)
                {
                    selectedIdx = dgvCard1.SelectedRows[0].Index;
                    // The store index is passed as the second argument and -1 as the first. The
                    // table update below appends the row to dtCard2, so the grid assumes the card
                    // joins the end of the bag.
                    inn.SwapPartyBagCardAndCard(-1, selectedIdx);

                    // Name and kind are read from the selected row before RemoveAt, because
                    // removing the row changes which row is selected.
                    string strCard = dgvCard1.SelectedRows[0].Cells[0].Value.ToString();
                    string strCardKind = dgvCard1.SelectedRows[0].Cells[1].Value.ToString();
                    dtCard1.Rows.RemoveAt(selectedIdx);

                    DataRow Row = dtCard2.NewRow();
                    Row[0] = strCard;
                    Row[1] = strCardKind;
                    dtCard2.Rows.Add(Row);
                }
                else  //キャラカード
                {
                    selectedIdx = dgvCard1.SelectedRows[0].Index;
                    // cmbSend item k ≥ 1 maps to Characters[k-1].
                    int charaIdx = cmbSend.SelectedIndex - 1;
                    CharacterData charaData = this.inn.CurrentParty.Characters[charaIdx];
                   
                    // The kind text in column 1 picks the hand list. This comparison relies on
                    // Util3.KindToText, used in SetYadoCard, producing the same text as the CWData
                    // constants.
                    EVNEVIO.Card.手札種類 unsel = 手札種類.所持スキル;
                    if (dgvCard1.Rows[selectedIdx].Cells[1].Value.ToString().Equals(CWIDatas.CWData.SKILL))
                    {
                        unsel = 手札種類.所持スキル;
                    }
                    else if (dgvCard1.Rows[selectedIdx].Cells[1].Value.ToString().Equals(CWIDatas.CWData.ITEM))
                    {
                        unsel = 手札種類.所持アイテム;
                    }
                    else if (dgvCard1.Rows[selectedIdx].Cells[1].Value.ToString().Equals(CWIDatas.CWData.BEAST))
                    {
                        unsel = 手札種類.所有召喚獣;
                    }
                    else
                    {
                        PartyMaker.CWIErrorMessage("該当するカード種別はありません。(SimpleHandWindow)");
                    }
                    // A false return means the member cannot hold more cards. The tables are left
                    // unchanged in that case, so they still match the model.
                    if(!this.inn.SwapCharacterCardAndCard(charaIdx, unsel, -1, selectedIdx))
                    {
                        MessageDlg.ShowInfoDialog("最大枚数を超えて所持できません。");
                        return;
                    }

                    string strCard = dgvCard1.SelectedRows[0].Cells[0].Value.ToString();
                    string strCardKind = dgvCard1.SelectedRows[0].Cells[1].Value.ToString();
                    
                    dtCard1.Rows.RemoveAt(selectedIdx);

                    // Rebuilds dtCard2 from the model so the card appears inside its kind's block.
                    SetCharaCard(); 
                }
                // Both counts change, because a card left one side and joined the other.
                SetYadoCount();
                SetPartyCount();
            }
        }

        /// <summary>
        /// Moves the selected right-hand card back to the store and appends its row to dtCard1. For
        /// a party member, the combined row index is first turned into an index within the card's
        /// own kind list.
        /// </summary>
        private void btn2to1_Click(object sender, EventArgs e)
        {
            int selectedIdx = 0;

            if (dgvCard2.SelectedRows.Count > 0)
            {
                if (cmbSend.SelectedIndex == 0)
                {
                    selectedIdx = dgvCard2.SelectedRows[0].Index;
                    inn.SwapPartyBagCardAndCard(selectedIdx, -1);

                    string strCard = dgvCard2.SelectedRows[0].Cells[0].Value.ToString();
                    string strCardKind = dgvCard2.SelectedRows[0].Cells[1].Value.ToString();
                    dtCard2.Rows.RemoveAt(selectedIdx);

                    DataRow Row = dtCard1.NewRow();
                    Row[0] = strCard;
                    Row[1] = strCardKind;
                    dtCard1.Rows.Add(Row);

                }
                else  //キャラカード
                {
                    int charaIdx = cmbSend.SelectedIndex - 1;
                    CharacterData charaData = this.inn.CurrentParty.Characters[charaIdx];
                    int firstIdx = -1, lastIdx = -1;
                    手札種類 type = 手札種類.所持スキル;

                    selectedIdx = dgvCard2.SelectedRows[0].Index;
                    // A member's grid holds the skills, then the items, then the beasts. firstIdx
                    // and lastIdx bound the rows of the matching kind in that combined order.
                    if (dgvCard2.Rows[selectedIdx].Cells[1].Value.ToString().Equals(CWIDatas.CWData.SKILL))
                    {
                        firstIdx = 0;
                        lastIdx = charaData.Skills.Count - 1;
                        type = 手札種類.所持スキル;
                    }
                    else if (dgvCard2.Rows[selectedIdx].Cells[1].Value.ToString().Equals(CWIDatas.CWData.ITEM))
                    {
                        firstIdx = charaData.Skills.Count;
                        lastIdx = charaData.Skills.Count + charaData.Items.Count - 1;
                        type = 手札種類.所持アイテム;
                    }
                    else if (dgvCard2.Rows[selectedIdx].Cells[1].Value.ToString().Equals(CWIDatas.CWData.BEAST))
                    {
                        firstIdx = charaData.Skills.Count + charaData.Items.Count;
                        lastIdx = charaData.Skills.Count + charaData.Items.Count + charaData.Beasts.Count - 1;
                        type = 手札種類.所有召喚獣;
                    }
                    else
                    {
                        PartyMaker.CWIErrorMessage("該当するカード種別はありません。(SimpleHandWindow)");
                    }
                    if(selectedIdx < firstIdx || selectedIdx > lastIdx)
                    {
                        PartyMaker.CWIErrorMessage("範囲がおかしいです。(SimpleHandWindow)");
                    }
                    // Example: with 3 skills, 2 items and 1 beast, rows 0–2 are skills, rows 3–4
                    // are items and row 5 is the beast. Selecting row 4 gives firstIdx 3, and 4 -
                    // 3 = 1, the second item.
                    this.inn.SwapCharacterCardAndCard(charaIdx, type, selectedIdx - firstIdx, -1);

                    string strCard = dgvCard2.SelectedRows[0].Cells[0].Value.ToString();
                    string strCardKind = dgvCard2.SelectedRows[0].Cells[1].Value.ToString();

                    // Here the row is removed locally instead of rebuilding the table. Taking out
                    // one card leaves all other rows of the member's grid in the same order.
                    dtCard2.Rows.RemoveAt(selectedIdx);

                    DataRow Row = dtCard1.NewRow();
                    Row[0] = strCard;
                    Row[1] = strCardKind;
                    dtCard1.Rows.Add(Row);
                }

                SetYadoCount();
                SetPartyCount();
            }
        }

        /// <summary>
        /// Empties the whole right-hand target into the store. dtCard2 is cleared, and dtCard1 is
        /// rebuilt from the model, because the positions of the new store rows are not worked out
        /// locally.
        /// </summary>
        private void btnAllToYado_Click(object sender, EventArgs e)
        {
            if (cmbSend.SelectedIndex == 0)
            {
                inn.MoveAllCardFromPartyBag();
            }
            else  //キャラカード
            {
                int charaIdx = cmbSend.SelectedIndex - 1;
                inn.MoveAllCharacterCardToYado(charaIdx);
            }
            dtCard2.Rows.Clear();
            SetYadoCard();
            SetYadoCount();
            SetPartyCount();
        }

        /// <summary>
        /// Swaps the selected store card with the one above it in the model. The grid then swaps
        /// the two rows' cell values in place rather than moving rows, so the row count and binding
        /// stay the same. The selection follows the card.
        /// </summary>
        private void btnYadoUp_Click(object sender, EventArgs e)
        {
            if (dgvCard1.SelectedRows.Count > 0)
            {
                int idx1 = dgvCard1.SelectedRows[0].Index;
                int idx2 = idx1 - 1;
                // The first row has nothing above it.
                if (idx2 < 0) return;

                inn.SwapCard(idx1, idx2);
              
                //上のカードと入れ替え
                string cardName = dgvCard1.Rows[idx1].Cells[0].Value.ToString();
                string cardKind = dgvCard1.Rows[idx1].Cells[1].Value.ToString();

                dgvCard1.Rows[idx1].Cells[0].Value = dgvCard1.Rows[idx2].Cells[0].Value;
                dgvCard1.Rows[idx1].Cells[1].Value = dgvCard1.Rows[idx2].Cells[1].Value;

                dgvCard1.Rows[idx2].Cells[0].Value = cardName;
                dgvCard1.Rows[idx2].Cells[1].Value = cardKind;

                dgvCard1.Rows[idx2].Selected = true;

                // Scrolls up one row so the moved card stays in view, unless the grid is already
                // at the top.
                if (dgvCard1.FirstDisplayedScrollingRowIndex > 0)
                {
                    dgvCard1.FirstDisplayedScrollingRowIndex = dgvCard1.FirstDisplayedScrollingRowIndex - 1;
                }
            }
        }

        private void btnYadoDown_Click(object sender, EventArgs e)
        {
            if (dgvCard1.SelectedRows.Count > 0)
            {
                int idx1 = dgvCard1.SelectedRows[0].Index;
                int idx2 = idx1 + 1;
                // Under the table/model order rule, BankBoxCards.Count equals the number of rows
                // in dtCard1, so this stops at the last row.
                if (idx2 >= this.inn.BankBoxCards.Count) return;

                this.inn.SwapCard(idx1, idx2);

                //下のカードと入れ替え
                string cardName = dgvCard1.Rows[idx1].Cells[0].Value.ToString();
                string cardKind = dgvCard1.Rows[idx1].Cells[1].Value.ToString();

                dgvCard1.Rows[idx1].Cells[0].Value = dgvCard1.Rows[idx2].Cells[0].Value;
                dgvCard1.Rows[idx1].Cells[1].Value = dgvCard1.Rows[idx2].Cells[1].Value;

                dgvCard1.Rows[idx2].Cells[0].Value = cardName;
                dgvCard1.Rows[idx2].Cells[1].Value = cardKind;

                dgvCard1.Rows[idx2].Selected = true;

                // Scrolls down one row to follow the card, as long as the top visible row is not
                // already the last one.
                if (dgvCard1.FirstDisplayedScrollingRowIndex < dtCard1.Rows.Count - 1)
                {
                    dgvCard1.FirstDisplayedScrollingRowIndex = dgvCard1.FirstDisplayedScrollingRowIndex + 1;
                }

            }
        }

        /// <summary>
        /// Moves the selected store card to the top. The model is changed first, then the table
        /// mirrors it by removing the row and inserting a new row with the same values at index 0.
        /// </summary>
        private void btnYadoToFirst_Click(object sender, EventArgs e)
        {
            if (dgvCard1.SelectedRows.Count > 0)
            {
                int idx1 = dgvCard1.SelectedRows[0].Index;
                int idx2 = 0;
                // Nothing to do when the card is already first.
                if (idx1 <= idx2) return;

                this.inn.MoveCard(idx1, idx2);

                //カードを先頭へ移動
                string cardName = dgvCard1.Rows[idx1].Cells[0].Value.ToString();
                // The values are copied out before RemoveAt, because the new row at the target
                // position is built from them.
                string cardKind = dgvCard1.Rows[idx1].Cells[1].Value.ToString();

                dtCard1.Rows.RemoveAt(idx1);

                DataRow row = dtCard1.NewRow();
                row[0] = cardName;
                row[1] = cardKind;
                dtCard1.Rows.InsertAt(row, idx2);

                dgvCard1.Rows[idx2].Selected = true;

                dgvCard1.FirstDisplayedScrollingRowIndex = idx2;
            }
        }

        private void btnYadoToEnd_Click(object sender, EventArgs e)
        {
            if (dgvCard1.SelectedRows.Count > 0)
            {
                int idx1 = dgvCard1.SelectedRows[0].Index;
                int idx2 = dtCard1.Rows.Count -1;
                if (idx1 >= idx2) return;

                // The model receives idx2 + 1, one past the last index, as the target, while the
                // table simply appends. Example: with 5 cards and row 1 selected, the call is
                // MoveCard(1, 5), and the row ends at table index 4.
                this.inn.MoveCard(idx1, idx2 + 1);

                //カードを末尾へ移動
                string cardName = dgvCard1.Rows[idx1].Cells[0].Value.ToString();
                string cardKind = dgvCard1.Rows[idx1].Cells[1].Value.ToString();

                dtCard1.Rows.RemoveAt(idx1);

                DataRow row = dtCard1.NewRow();
                row[0] = cardName;
                row[1] = cardKind;
                dtCard1.Rows.Add(row);

                // idx2 is the last row, where the appended row now sits.
                dgvCard1.Rows[idx2].Selected = true;

                dgvCard1.FirstDisplayedScrollingRowIndex = idx2;
            }
        }

        /// <summary>
        /// Moves the selected right-hand card up one place. The bag is handled like the store,
        /// editing cells in place. A member's card can only swap within its own kind's block, and
        /// the grid is rebuilt afterwards.
        /// </summary>
        private void btnPartyUp_Click(object sender, EventArgs e)
        {
            if (dgvCard2.SelectedRows.Count > 0)
            {
                //荷物袋
                if (cmbSend.SelectedIndex == 0)
                {
                    int idx1 = dgvCard2.SelectedRows[0].Index;
                    int idx2 = idx1 - 1;
                    if (idx2 < 0) return;

                    this.inn.SwapPartyBagCard(idx1, idx2);

                    //上のカードと入れ替え
                    string cardName = dgvCard2.Rows[idx1].Cells[0].Value.ToString();
                    string cardKind = dgvCard2.Rows[idx1].Cells[1].Value.ToString();

                    dgvCard2.Rows[idx1].Cells[0].Value = dgvCard2.Rows[idx2].Cells[0].Value;
                    dgvCard2.Rows[idx1].Cells[1].Value = dgvCard2.Rows[idx2].Cells[1].Value;

                    dgvCard2.Rows[idx2].Cells[0].Value = cardName;
                    dgvCard2.Rows[idx2].Cells[1].Value = cardKind;

                    dgvCard2.Rows[idx2].Selected = true;

                    if (dgvCard2.FirstDisplayedScrollingRowIndex > 0)
                    {
                        dgvCard2.FirstDisplayedScrollingRowIndex = dgvCard2.FirstDisplayedScrollingRowIndex - 1;
                    }
                }
                else
                {
                    int charaIdx = cmbSend.SelectedIndex - 1;
                    CharacterData charaData = this.inn.CurrentParty.Characters[charaIdx];
                    int firstIdx = -1, lastIdx = -1;
                    手札種類 type = 手札種類.所持スキル;

                    int selectedIdx = dgvCard2.SelectedRows[0].Index;


                    if (dgvCard2.Rows[selectedIdx].Cells[1].Value.ToString().Equals(CWIDatas.CWData.SKILL))
                    {
                        firstIdx = 0;
                        lastIdx = charaData.Skills.Count - 1;
                        type = 手札種類.所持スキル;
                    }
                    else if (dgvCard2.Rows[selectedIdx].Cells[1].Value.ToString().Equals(CWIDatas.CWData.ITEM))
                    {
                        firstIdx = charaData.Skills.Count;
                        lastIdx = charaData.Skills.Count + charaData.Items.Count - 1;
                        type = 手札種類.所持アイテム;
                    }
                    else if (dgvCard2.Rows[selectedIdx].Cells[1].Value.ToString().Equals(CWIDatas.CWData.BEAST))
                    {
                        firstIdx = charaData.Skills.Count + charaData.Items.Count;
                        lastIdx = charaData.Skills.Count + charaData.Items.Count + charaData.Beasts.Count - 1;
                        type = 手札種類.所有召喚獣;
                    }
                    else
                    {
                        PartyMaker.CWIErrorMessage("該当するカード種別はありません。(SimpleHandWindow)");
                    }
                    if (selectedIdx < firstIdx || selectedIdx > lastIdx)
                    {
                        PartyMaker.CWIErrorMessage("範囲がおかしいです。(SimpleHandWindow)");
                    }
                    // A card cannot cross into another kind's block. Example: with 3 skills, the
                    // first item is row 3 with firstIdx 3, so idx2 2 is below firstIdx and the
                    // handler returns.
                    int idx2 = selectedIdx - 1;
                    if (idx2 < firstIdx) return;

                    // Passing the same member index twice keeps the swap inside one hand. Both
                    // positions are given relative to the kind's list. The table is rebuilt
                    // because the swap was made only in the model.
                    this.inn.SwapCharacterCard(charaIdx, charaIdx, type, selectedIdx - firstIdx, idx2 - firstIdx);

                    SetCharaCard();

                    // After the rebuild, the moved card sits at idx2, so that row is selected.
                    dgvCard2.Rows[idx2].Selected = true;

                    if (dgvCard2.FirstDisplayedScrollingRowIndex > 0)
                    {
                        dgvCard2.FirstDisplayedScrollingRowIndex = dgvCard2.FirstDisplayedScrollingRowIndex - 1;
                    }
                }
            }
            
        }

        /// <summary>
        /// Moves the selected right-hand card down one place, using the same bag and member
        /// branches as btnPartyUp_Click.
        /// </summary>
        private void btnPartyDown_Click(object sender, EventArgs e)
        {
            if (dgvCard2.SelectedRows.Count > 0)
            {
                //荷物袋
                if (cmbSend.SelectedIndex == 0)
                {
                    int idx1 = dgvCard2.SelectedRows[0].Index;
                    int idx2 = idx1 + 1;
                    // Under the table/model order rule, BagCards.Count equals the number of rows
                    // in dtCard2.
                    if (idx2 >= this.inn.CurrentParty.BagCards.Count) return;

                    this.inn.SwapPartyBagCard(idx1, idx2);

                    //下のカードと入れ替え
                    string cardName = dgvCard2.Rows[idx1].Cells[0].Value.ToString();
                    string cardKind = dgvCard2.Rows[idx1].Cells[1].Value.ToString();

                    dgvCard2.Rows[idx1].Cells[0].Value = dgvCard2.Rows[idx2].Cells[0].Value;
                    dgvCard2.Rows[idx1].Cells[1].Value = dgvCard2.Rows[idx2].Cells[1].Value;

                    dgvCard2.Rows[idx2].Cells[0].Value = cardName;
                    dgvCard2.Rows[idx2].Cells[1].Value = cardKind;

                    dgvCard2.Rows[idx2].Selected = true;

                    if (dgvCard2.FirstDisplayedScrollingRowIndex < dtCard2.Rows.Count - 1)
                    {
                        dgvCard2.FirstDisplayedScrollingRowIndex = dgvCard2.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
                else
                {
                    int charaIdx = cmbSend.SelectedIndex - 1;
                    CharacterData charaData = this.inn.CurrentParty.Characters[charaIdx];
                    int firstIdx = -1, lastIdx = -1;
                    手札種類 type = 手札種類.所持スキル;

                    int selectedIdx = dgvCard2.SelectedRows[0].Index;
                    

                    if (dgvCard2.Rows[selectedIdx].Cells[1].Value.ToString().Equals(CWIDatas.CWData.SKILL))
                    {
                        firstIdx = 0;
                        lastIdx = charaData.Skills.Count - 1;
                        type = 手札種類.所持スキル;
                    }
                    else if (dgvCard2.Rows[selectedIdx].Cells[1].Value.ToString().Equals(CWIDatas.CWData.ITEM))
                    {
                        firstIdx = charaData.Skills.Count;
                        lastIdx = charaData.Skills.Count + charaData.Items.Count - 1;
                        type = 手札種類.所持アイテム;
                    }
                    else if (dgvCard2.Rows[selectedIdx].Cells[1].Value.ToString().Equals(CWIDatas.CWData.BEAST))
                    {
                        firstIdx = charaData.Skills.Count + charaData.Items.Count;
                        lastIdx = charaData.Skills.Count + charaData.Items.Count + charaData.Beasts.Count - 1;
                        type = 手札種類.所有召喚獣;
                    }
                    else
                    {
                        PartyMaker.CWIErrorMessage("該当するカード種別はありません。(SimpleHandWindow)");
                    }
                    if (selectedIdx < firstIdx || selectedIdx > lastIdx)
                    {
                        PartyMaker.CWIErrorMessage("範囲がおかしいです。(SimpleHandWindow)");
                    }
                    int idx2 = selectedIdx + 1;
                    // The card stops at the last row of its kind. Example: with 3 skills and 2
                    // items, item row 4 has lastIdx 4 and cannot move down into the beasts.
                    if (idx2 > lastIdx) return;

                    this.inn.SwapCharacterCard(charaIdx, charaIdx, type, selectedIdx - firstIdx, idx2 - firstIdx);

                    SetCharaCard();

                    dgvCard2.Rows[idx2].Selected = true;

                    if (dgvCard2.FirstDisplayedScrollingRowIndex < dtCard2.Rows.Count - 1)
                    {
                        dgvCard2.FirstDisplayedScrollingRowIndex = dgvCard2.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Moving to the first or last place applies only to the bag. For members,
        /// cmbSend_SelectedIndexChanged disables these buttons, and this condition rechecks the
        /// target.
        /// </summary>
        private void btnPartyToFirst_Click(object sender, EventArgs e)
        {
            if (cmbSend.SelectedIndex == 0 && dgvCard2.SelectedRows.Count > 0)
            {
                int idx1 = dgvCard2.SelectedRows[0].Index;
                int idx2 = 0;
                if (idx1 <= idx2) return;

                this.inn.MovePartyBagCard(idx1, idx2);

                //カードを先頭へ移動
                string cardName = dgvCard2.Rows[idx1].Cells[0].Value.ToString();
                string cardKind = dgvCard2.Rows[idx1].Cells[1].Value.ToString();

                dtCard2.Rows.RemoveAt(idx1);

                DataRow row = dtCard2.NewRow();
                row[0] = cardName;
                row[1] = cardKind;
                dtCard2.Rows.InsertAt(row, idx2);

                dgvCard2.Rows[idx2].Selected = true;

                dgvCard2.FirstDisplayedScrollingRowIndex = idx2;
            }
        }

        private void btnPartyToEnd_Click(object sender, EventArgs e)
        {
            if (cmbSend.SelectedIndex == 0 && dgvCard2.SelectedRows.Count > 0)
            {
                int idx1 = dgvCard2.SelectedRows[0].Index;
                int idx2 = dtCard2.Rows.Count - 1;
                if (idx1 >= idx2) return;

                // As with the store, the model target is one past the last index while the table
                // appends.
                this.inn.MovePartyBagCard(idx1, idx2 + 1);

                //カードを末尾へ移動
                string cardName = dgvCard2.Rows[idx1].Cells[0].Value.ToString();
                string cardKind = dgvCard2.Rows[idx1].Cells[1].Value.ToString();

                dtCard2.Rows.RemoveAt(idx1);

                DataRow row = dtCard2.NewRow();
                row[0] = cardName;
                row[1] = cardKind;
                dtCard2.Rows.Add(row);

                dgvCard2.Rows[idx2].Selected = true;

                dgvCard2.FirstDisplayedScrollingRowIndex = idx2;
            }
        }

        /// <summary>
        /// Sorts the store in the model by the order chosen in cmbOrder, then rebuilds dtCard1. The
        /// combo's item index is cast directly to ソート種類, so the order of its items must match that
        /// enum's values.
        /// </summary>
        private void btnYadoSort_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbOrder.SelectedIndex < 0 && cmbOrder.SelectedIndex > 5)
                {
                    MessageDlg.ShowInfoDialog("ソート種類の選択に誤りがあります。");
                    return;
                }

                // An empty store is left untouched.
                if(inn.BankBoxCards.Count>0)
                {
                    this.inn.SortCards(ソート対象.カード置場, (ソート種類)cmbOrder.SelectedIndex);
                    GC.Collect();

                    SetYadoCard();
                }
            }
            catch (Exception er)
            {
                PartyMaker.CWIErrorMessage("システムエラー（ソート）\r\n" + er.ToString());
            }
        }

        private void btnPartySort_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbOrder.SelectedIndex < 0 && cmbOrder.SelectedIndex > 5)
                {
                    MessageDlg.ShowInfoDialog("ソート種類の選択に誤りがあります。");
                    return;
                }

                // The bag is sorted only when there is a party and its bag holds cards.
                if (inn.CurrentParty != null && inn.CurrentParty.BagCards.Count > 0)
                {
                    this.inn.SortCards(ソート対象.荷物袋, (ソート種類)cmbOrder.SelectedIndex);
                    GC.Collect();

                    SetPartyCard();
                }
            }
            catch (Exception er)
            {
                PartyMaker.CWIErrorMessage("システムエラー（ソート）\r\n" + er.ToString());
            }
        }


        /// <summary>
        /// Runs DoWork on a worker thread. It must be followed by WaitProgress before touching the
        /// dialog, and by EndProgress when the work is done.
        /// </summary>
        void StartProgress()
        {
            backgroundWorker1.RunWorkerAsync();//プログレス開始
        }

        /// <summary>
        /// Blocks the UI thread in a busy loop until the dialog created by DoWork reports LoadOn
        /// and has a window handle.
        /// </summary>
        void WaitProgress()
        {
            //プログレスの表示が開始するまで制御を戻さない
            while (progress.LoadOn == false || progress.IsHandleCreated == false)
            {
            }
        }

        /// <summary>
        /// Closing the dialog lets ShowDialog in DoWork return, which finishes the worker and leads
        /// to RunWorkerCompleted.
        /// </summary>
        void EndProgress()
        {
            progress.CloseDialog();   //プログレス終了
            this.Activate();    //※親ウィンドウの方に実行を戻さないと親フォームが
                                //　小さくなる現象が起こるので
        }

        /// <summary>
        /// Creates the dialog on the worker thread and shows it modally there. ShowDialog blocks
        /// until EndProgress closes it, so the UI thread stays free to fill the tables.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            progress = new ProgressDlg(this);
            progress.ShowDialog();//ここでフリーズしたりすることを想定
        }

        /// <summary>
        /// Raised on the UI thread once DoWork returns, and releases the closed dialog.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progress.Dispose();   //プログレスフォームをメモリ解放
        }

        private void Inn_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        private void dgvCard1_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void dgvCard2_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds dtCard1 from inn.BankBoxCards in model order, looking up each card's indexed
        /// data for its name and kind text. Progress is reported only while the dialog reports
        /// LoadOn and has a handle, as during Load.
        /// </summary>
        private void SetYadoCard()
        {
            // The check is made once, so the dialog is either updated for every row or for none.
            bool progubn = (progress != null && progress.LoadOn && progress.IsHandleCreated);
            dtCard1.Rows.Clear();
            if (progubn)
            {
                progress.Message = "カード置場のカードを読み込み中です。";
            }
            foreach (RenamedCardData data in this.inn.BankBoxCards)
            {
                IndexCardData card = inn.FindIndexedCardData(data);

                DataRow Row = dtCard1.NewRow();
                Row[0] = card.CardData.Name;
                Row[1] = Util3.KindToText(card.CardData.CardKind);

                dtCard1.Rows.Add(Row);

                if (progubn)
                {
                    countNow++;
                    // Multiplying before dividing keeps integer division from rounding every step
                    // to 0. Example: with maxCount 200, the 50th row gives 50 * 100 / 200 = 25.
                    progress.Value = (countNow*100)/maxCount;
                }

            }
        }

        private void SetYadoCount()
        {
            lblYadoCount.Text = this.inn.BankBoxCards.Count.ToString();
        }
        
        /// <summary>
        /// Rebuilds dtCard2 from the current party's bag in model order. CurrentParty must be
        /// non-null, which its callers ensure. Unlike SetYadoCard, it clears the progress message
        /// when it finishes.
        /// </summary>
        private void SetPartyCard()
        {
            bool progubn = (progress != null && progress.LoadOn && progress.IsHandleCreated);
            dtCard2.Rows.Clear();
            if (progubn)
            {
                progress.Message = "荷物袋のカードを読み込み中です。";
            }

            foreach (RenamedCardData data in this.inn.CurrentParty.BagCards)
            {
                IndexCardData card = inn.FindIndexedCardData(data);

                DataRow Row = dtCard2.NewRow();
                Row[0] = card.CardData.Name;
                Row[1] = Util3.KindToText(card.CardData.CardKind);

                dtCard2.Rows.Add(Row);
                if (progubn)
                {
                    countNow++;
                    progress.Value = (countNow*100)/maxCount;
                }

            }
            if (progubn)
            {
                progress.Message = "";
            }
        }

        private void SetPartyCount()
        {
            // Index -1 occurs when there is no party, and there is no count to show. Index 0 shows
            // the bag count. Otherwise the label shows the counts as skills/items/beasts, for
            // example "3/2/1".
            if (cmbSend.SelectedIndex < 0)
            {
                return;
            }
            if (cmbSend.SelectedIndex == 0)
            {
                this.lblPartyCount.Text = this.inn.CurrentParty.BagCards.Count.ToString();
            }
            else  //キャラカード
            {
                int charaIdx = cmbSend.SelectedIndex - 1;
                CharacterData charaData = this.inn.CurrentParty.Characters[charaIdx];
                this.lblPartyCount.Text = charaData.Skills.Count.ToString()
                   + "/" + charaData.Items.Count.ToString() + "/" + charaData.Beasts.Count.ToString();
            }
        }

        /// <summary>
        /// Switches the right grid between the bag and a party member, then refreshes the count
        /// label. Moving to first or last place and sorting work only on the bag, so they are
        /// disabled for members. Index -1, as after Items.Clear in Load, is ignored.
        /// </summary>
        private void cmbSend_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSend.SelectedIndex >= 0)
            {
                if (cmbSend.SelectedIndex == 0)
                {
                    SetPartyCard();
                    btnPartyToFirst.Enabled = true;
                    btnPartyToEnd.Enabled = true;
                    btnPartySort.Enabled = true;
                }
                else  //キャラカード
                {
                    SetCharaCard();
                    btnPartyToFirst.Enabled = false;
                    btnPartyToEnd.Enabled = false;
                    btnPartySort.Enabled = false;
                }
                SetPartyCount();
            }

        }

        /// <summary>
        /// Rebuilds dtCard2 for the selected member as skills, then items, then beasts. The
        /// firstIdx/lastIdx and offset arithmetic in the handlers depends on this order. cmbSend
        /// must be at 1 or above.
        /// </summary>
        private void SetCharaCard()
        {
            dtCard2.Rows.Clear();
            int index = cmbSend.SelectedIndex - 1;
            CharacterData charaData = this.inn.CurrentParty.Characters[index];

            foreach (WidCard data in charaData.Skills)
            {
                DataRow Row = dtCard2.NewRow();
                Row[0] = data.CardName;
                Row[1] = CWIDatas.CWData.SKILL;
                dtCard2.Rows.Add(Row);
            }
            foreach (WidCard data in charaData.Items)
            {
                DataRow Row = dtCard2.NewRow();
                Row[0] = data.CardName;
                Row[1] = CWIDatas.CWData.ITEM;
                dtCard2.Rows.Add(Row);
            }
            foreach (WidCard data in charaData.Beasts)
            {
                DataRow Row = dtCard2.NewRow();
                Row[0] = data.CardName;
                Row[1] = CWIDatas.CWData.BEAST;
                dtCard2.Rows.Add(Row);
            }
        }

        /// <summary>
        /// Passes the dialog every store card in model order, so e.RowIndex is also the index into
        /// the list. Afterwards the grid selects and scrolls to the card the dialog ended on. A
        /// RowIndex of -1, the header row, is ignored.
        /// </summary>
        private void dgvCard1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                List<EVNEVIO.Card.HandCard> cards = new List<EVNEVIO.Card.HandCard>();

                foreach (RenamedCardData data in this.inn.BankBoxCards)
                {
                    cards.Add(inn.FindIndexedCardData(data).HandCard);
                }

                using (CardInfoDialog dialog = new CardInfoDialog(cards, e.RowIndex))
                {
                    dialog.ShowDialog();

                    dgvCard1.Rows[dialog.SelectedIndex].Selected = true;
                    dgvCard1.FirstDisplayedScrollingRowIndex = dialog.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// For a party member, only the cards of the clicked kind are passed, so the row index is
        /// reduced by offset, and the offset is added back when the selection is restored. Example:
        /// with 3 skills and 2 items, clicking row 4 passes item index 1, and dialog index j
        /// selects row j + 3.
        /// </summary>
        private void dgvCard2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                int rowIndex = e.RowIndex;
                List<EVNEVIO.Card.HandCard> cards = new List<EVNEVIO.Card.HandCard>();
                int offset = 0;

                if (cmbSend.SelectedIndex > 0)
                {
                    int charaIndex = cmbSend.SelectedIndex - 1;
                    CharacterData charaData = this.inn.CurrentParty.Characters[charaIndex];
                    if(dgvCard2.Rows[rowIndex].Cells[1].Value.ToString().Equals(CWIDatas.CWData.SKILL))
                    {
                        offset = 0;

                        foreach (WidCard data in charaData.Skills)
                        {
                            // Skill cards are coloured from the member's body and mind factors,
                            // and also by their remaining uses against the maximum GameParam gives
                            // for the member's and the card's levels.
                            SkillHandCard card = new SkillHandCard(data);
                            card.UpdateImage(GameParam.GetCardFacterColor(charaData, card.widData.BodyFacter, card.widData.MindFacter),
                                GameParam.GetSkillRemainColor(card.widData.SkillRemainUseCount, GameParam.GetMaxSkillUseCount(charaData.Level, card.widData.Level)));
                            cards.Add(card);
                        }
                     }
                    else if (dgvCard2.Rows[rowIndex].Cells[1].Value.ToString().Equals(CWIDatas.CWData.ITEM))
                    {
                        offset = charaData.Skills.Count;
                        
                        foreach (WidCard data in charaData.Items)
                        {
                            ItemHandCard card = new ItemHandCard(data);
                            card.UpdateImage(GameParam.GetCardFacterColor(charaData, card.widData.BodyFacter, card.widData.MindFacter));
                            cards.Add(card);
                        }
                    }
                    else if (dgvCard2.Rows[rowIndex].Cells[1].Value.ToString().Equals(CWIDatas.CWData.BEAST))
                    {
                        offset = charaData.Skills.Count + charaData.Items.Count;
                        
                        foreach (WidCard data in charaData.Beasts)
                        {
                            EVNEVIO.Card.BeastHandCard card = new BeastHandCard(data);
                            card.UpdateImage(GameParam.GetCardFacterColor(charaData, card.widData.BodyFacter, card.widData.MindFacter));
                            cards.Add(card);
                        }
                    }
                    else
                    {
                        PartyMaker.CWIErrorMessage("該当するカード種別はありません。(SimpleHandWindow)");
                    }
                    rowIndex = rowIndex - offset;
                }
                else
                {
                    // For the bag, offset stays 0, so grid rows and list indexes are the same.
                    foreach (RenamedCardData data in this.inn.CurrentParty.BagCards)
                    {
                        cards.Add(inn.FindIndexedCardData(data).HandCard);
                    }
                }

                using (CardInfoDialog dialog = new CardInfoDialog(cards, rowIndex))
                {
                    dialog.ShowDialog();

                    dgvCard2.Rows[dialog.SelectedIndex + offset].Selected = true;
                    dgvCard2.FirstDisplayedScrollingRowIndex = dialog.SelectedIndex + offset;
                }
            }
        }
    }
}
