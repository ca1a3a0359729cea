/*
 * Lets the user edit two characters' coupon lists side by side, or edit a single string list of an
 * inn (finished scenarios, in-progress scenarios or gossips). Changes are written back only when
 * the OK button is pressed. The constructor that is chosen sets couponFlg. The Load handler then
 * reads it and builds either two two-column DataTables from list1 and list2, or one one-column
 * DataTable from the inn list picked by selectedType. Every copy, move, new and delete button
 * works only on these DataTables, through the grids bound to them. btnOK_Click then clears the
 * caller's lists or the inn's collection and refills them from the table rows, so closing with the
 * close button leaves the caller's data as it was.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EVNEVIO.Dialog
{
    /// <summary>
    /// クーポン・ゴシップ入替ダイアログ
    /// </summary>
    public partial class MoveCouponDlg : Form
    {
        #region 列挙
        /// <summary>
        /// ダイアログの表示タイプ
        /// </summary>
        public enum ListType
        {
            /// <summary>終了シナリオ一覧</summary>
            FinishList,
            /// <summary>進行中シナリオ一覧</summary>
            ProgressList,
            /// <summary>ゴシップ一覧</summary>
            GoshipList
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// キャラクター表の親Form
        /// </summary>
        private Form _owner;

        /// <summary>
        /// クーポンリスト
        /// </summary>
        private List<CWIDatas.CouponData> list1;
        /// <summary>
        /// クーポンリスト
        /// </summary>
        private List<CWIDatas.CouponData> list2;
        /// <summary>
        /// クーポン表示用テーブル
        /// </summary>
        private DataTable dtChara1;
        /// <summary>
        /// クーポン表示用テーブル
        /// </summary>
        private DataTable dtChara2;
        /// <summary>
        /// 出力対象の宿
        /// </summary>
        private InnData innInfo;
        /// <summary>
        /// 編集するリストの種類
        /// </summary>
        private ListType selectedType;
        /// <summary>
        /// クーポンのデータソースを操作しているか
        /// </summary>
        private bool couponFlg = true;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MoveCouponDlg()
        {
            // Only the designer layout is built here; no lists or inn are assigned.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ（終了済シナリオ・進行中シナリオ・ゴシップリストの編集）
        /// </summary>
        public MoveCouponDlg(Form owner, InnData inn, ListType type)
        {
            // Inn mode: Load, btnNew1_Click, btnOK_Click and the validation message all branch on
            // this flag.
            couponFlg = false;

            InitializeComponent();

            innInfo = inn;
            // The dialog shrinks to 300 pixels wide, so the OK and close buttons are moved into
            // the left half. With the designer values, btnOK gets 259 / 2 - 48 / 2 - 20 = 129 - 24
            // - 20 = 85, using integer division.
            btnOK.Location = new System.Drawing.Point(btnOK.Location.X / 2 - btnOK.Width / 2 - 20, btnOK.Location.Y);
            // btnEnd gets 322 / 2 + 59 / 2 - 20 = 161 + 29 - 20 = 170, which places the close
            // button to the right of OK.
            btnEnd.Location = new System.Drawing.Point(btnEnd.Location.X / 2 + btnEnd.Width / 2 - 20, btnEnd.Location.Y);
            // Setting the minimum and maximum to the same size fixes the window at 300 x 480,
            // which cuts off the right-hand grid area of the 640-wide layout.
            MinimumSize = new System.Drawing.Size(300, 480);
            MaximumSize = new System.Drawing.Size(300, 480);

            // Called after the size change, so the centring uses the narrowed Width.
            SetPosition(owner);

            //Designでチェック付けると無くなるので強制的に消しておく
            lblChara2.Visible = false;
            // Only the left grid and its new and delete buttons stay in use in this mode; every
            // control that acts on the second list or moves rows between lists is hidden.
            btnNew2.Visible = false;
            btnDelete2.Visible = false;
            btnCopy2to1.Visible = false;
            btn2to1.Visible = false;
            btnCopy1to2.Visible = false;
            btn1to2.Visible = false;
            dgvCoupon2.Visible = false;

            // The label shows the inn's name instead of a character name, and the title below
            // depends on which inn list is being edited.
            lblChara1.Text = inn.Name;
            switch (type)
            {
                case ListType.FinishList:
                    Text = "終了済リスト編集";
                    break;
                case ListType.ProgressList:
                    Text = "進行中リスト編集";
                    break;
                case ListType.GoshipList:
                    Text = "宿ゴシップ編集";
                    break;
            }
            // Stored for Load and btnOK_Click, which use it to pick the column header and the inn
            // collection to read and rewrite.
            selectedType = type;
        }

        /// <summary>
        /// コンストラクタ（クーポン同士の編集）
        /// </summary>
        public MoveCouponDlg(Form owner, string chara1Name, string chara2Name, List<CWIDatas.CouponData> list1, List<CWIDatas.CouponData> list2)
        {
            // Coupon mode: both grids, the transfer buttons and the point column are used.
            couponFlg = true;

            InitializeComponent();

            SetPosition(owner);

            lblChara1.Text = chara1Name;
            lblChara2.Text = chara2Name;

            // The references are kept, not copies. btnOK_Click clears and refills these same list
            // objects, which is how the edited coupons reach the caller.
            this.list1 = list1;
            this.list2 = list2;
        }
        #endregion

        #region 子画面作成
        /// <summary>
        /// 子ダイアログに親の場所を設定する
        /// </summary>
        /// <param name="owner">親ダイアログ</param>
        private void SetPosition(Form owner)
        {
            // The owner's bounds are read once, here at construction, to place the dialog.
            _owner = owner;

            //親Formの真ん中に表示する
            StartPosition = FormStartPosition.Manual;
            // Centres the dialog horizontally on the owner. For example, an owner with Left 100
            // and Width 800 and a dialog 640 wide gives 100 + (800 - 640) / 2 = 180. A dialog
            // wider than its owner gets a Left smaller than the owner's.
            Left = _owner.Left + ((_owner.Width - Width) / 2);
            // Centres the dialog vertically in the same way, using the current Height.
            Top = _owner.Top + ((_owner.Height - Height) / 2);
        }
        #endregion

        #region ダイアログイベント処理
        /// <summary>
        /// ダイアログロード時
        /// クーポンリストを作成する
        /// </summary>
        private void MoveCouponDlg_Load(object sender, EventArgs e)
        {
            // The designer hides column headers; they are turned on here, once the grids have data
            // to label.
            dgvCoupon1.RowHeadersVisible = false;
            dgvCoupon1.ColumnHeadersVisible = true;

            if (couponFlg)
            {
                dgvCoupon2.RowHeadersVisible = false;
                dgvCoupon2.ColumnHeadersVisible = true;

                // Each character gets its own table with a string name column and an int point
                // column. Because the column is typed int, the table itself rejects points that
                // are not integers.
                dtChara1 = new DataTable();
                dtChara2 = new DataTable();
                string[] listColumns = new string[] { "クーポン", "得点" };
                DataColumn newClm;
                DataRow newRow;

                newClm = new DataColumn();
                newClm.ColumnName = listColumns[0];
                newClm.DataType = typeof(string);
                dtChara1.Columns.Add(newClm);
                newClm = new DataColumn();
                newClm.ColumnName = listColumns[1];
                newClm.DataType = typeof(int);
                dtChara1.Columns.Add(newClm);
                newClm = new DataColumn();
                newClm.ColumnName = listColumns[0];
                newClm.DataType = typeof(string);
                dtChara2.Columns.Add(newClm);
                newClm = new DataColumn();
                newClm.ColumnName = listColumns[1];
                newClm.DataType = typeof(int);
                dtChara2.Columns.Add(newClm);

                // Rows are added in list order, so each grid first shows the coupons in their
                // stored order.
                foreach (CWIDatas.CouponData item in list1)
                {
                    newRow = dtChara1.NewRow();
                    newRow[0] = item.Name;
                    newRow[1] = item.Point;
                    dtChara1.Rows.Add(newRow);
                }
                foreach (CWIDatas.CouponData item in list2)
                {
                    newRow = dtChara2.NewRow();
                    newRow[0] = item.Name;
                    newRow[1] = item.Point;
                    dtChara2.Rows.Add(newRow);
                }
                // The tables are bound only after they are filled. The designer keeps the grids
                // hidden until this point, so empty grids are never shown first.
                dgvCoupon1.DataSource = dtChara1;
                dgvCoupon2.DataSource = dtChara2;

                dgvCoupon1.Visible = true;
                dgvCoupon2.Visible = true;
            }
            else
            {
                // Inn mode uses only dtChara1; dtChara2 stays unassigned, and the controls that
                // would use it are hidden.
                dtChara1 = new DataTable();

                string[] listColumns;
                // The single column's header names the inn list being edited.
                switch (selectedType)
                {
                    case ListType.FinishList:
                        listColumns = new string[] { "終了済シナリオ名" };
                        break;
                    case ListType.ProgressList:
                        listColumns = new string[] { "進行中シナリオ名" };
                        break;
                    case ListType.GoshipList:
                        listColumns = new string[] { "ゴシップ名" };
                        break;
                    default:
                        listColumns = null;
                        break;
                }
                {
                    DataRow newRow;
                    DataColumn newClm;

                    newClm = new DataColumn();
                    newClm.ColumnName = listColumns[0];
                    newClm.DataType = typeof(string);
                    dtChara1.Columns.Add(newClm);

                    // Each inn collection is read as strings, one row per entry, in its existing
                    // order.
                    switch (selectedType)
                    {
                        case ListType.FinishList:
                            foreach (string item in innInfo.FinishScenarios)
                            {
                                newRow = dtChara1.NewRow();
                                newRow[0] = item;
                                dtChara1.Rows.Add(newRow);
                            }
                            break;
                        case ListType.ProgressList:
                            foreach (string item in innInfo.ProgressScenarios)
                            {
                                newRow = dtChara1.NewRow();
                                newRow[0] = item;
                                dtChara1.Rows.Add(newRow);
                            }
                            break;
                        case ListType.GoshipList:
                            foreach (string item in innInfo.Gossips)
                            {
                                newRow = dtChara1.NewRow();
                                newRow[0] = item;
                                dtChara1.Rows.Add(newRow);
                            }
                            break;
                    }

                    dgvCoupon1.DataSource = dtChara1;
                    // The single column is stretched to nearly fill the grid: 260 - 20 = 240
                    // pixels with the designer width.
                    dgvCoupon1.Columns[0].Width = dgvCoupon1.Width - 20;

                    dgvCoupon1.Visible = true;
                }
            }
        }

        /// <summary>
        /// ダイアログ表示後
        /// </summary>
        private void MoveCouponDlg_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Esc/X/終了ボタン押下
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            // Only the DataTables were edited, so cancelling leaves list1, list2 and the inn
            // collections unchanged.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 決定ボタン押下
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (couponFlg)
            {
                // The caller's lists are emptied and rebuilt from the table rows. The result
                // follows the grid contents and order at this moment, including rows that were
                // copied, moved, added or renamed.
                list1.Clear();
                list2.Clear();

                CWIDatas.CouponData _pData;
                foreach (DataRow item in dtChara1.Rows)
                {
                    _pData = new CWIDatas.CouponData();
                    _pData.Name = item[0].ToString();
                    // Points go through text and int.Parse because the row value is an object. The
                    // column is typed int, and cell validation keeps each point within -999 to
                    // 999.
                    _pData.Point = int.Parse(item[1].ToString());
                    list1.Add(_pData);
                }
                foreach (DataRow item in dtChara2.Rows)
                {
                    _pData = new CWIDatas.CouponData();
                    _pData.Name = item[0].ToString();
                    _pData.Point = int.Parse(item[1].ToString());
                    list2.Add(_pData);
                }
            }
            else
            {
                // Only the collection that matches selectedType is rewritten; the inn's other
                // lists are not touched.
                switch (selectedType)
                {
                    case ListType.FinishList:
                        innInfo.FinishScenarios.Clear();
                        foreach (DataRow item in dtChara1.Rows)
                        {
                            innInfo.FinishScenarios.Add(item[0].ToString());
                        }
                        break;
                    case ListType.ProgressList:
                        innInfo.ProgressScenarios.Clear();
                        foreach (DataRow item in dtChara1.Rows)
                        {
                            innInfo.ProgressScenarios.Add(item[0].ToString());
                        }
                        break;
                    case ListType.GoshipList:
                        innInfo.Gossips.Clear();
                        foreach (DataRow item in dtChara1.Rows)
                        {
                            innInfo.Gossips.Add(item[0].ToString());
                        }
                        break;
                }
            }
            // OK tells the caller that its lists now hold the edited contents.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// ダイアログ終了時
        /// </summary>
        private void MoveCouponDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// 1→2移動ボタン押下
        /// </summary>
        private void btn1to2_Click(object sender, EventArgs e)
        {
            // A move is a copy followed by deletion of the source rows. If Copy12 refuses because
            // of a name clash, nothing is deleted.
            if (dgvCoupon1.SelectedRows != null)
            {
                if (!Copy12())
                    return;

                // Rows are removed from the bottom up, using the descending list from ReverseList,
                // so earlier deletions do not disturb the rows still to be deleted.
                foreach (DataGridViewRow item in ReverseList(dgvCoupon1, dgvCoupon1.SelectedCells))
                {
                    ((DataRowView)item.DataBoundItem).Row.Delete();
                }
            }
        }

        /// <summary>
        /// 選択しているセルを上からコピーしていくと上の行から削除できないので逆順にして返す
        /// </summary>
        /// <param name="dgv">データグリッドビュー</param>
        /// <param name="list">選択しているセルのリスト</param>
        /// <returns>選択している行のリスト（降順）</returns>
        private List<DataGridViewRow> ReverseList(DataGridView dgv, DataGridViewSelectedCellCollection list)
        {
            // Several selected cells can share a row, so each row index is collected only once.
            // For example, cells in rows 3, 1 and 3 give [3, 1], which is returned as rows 3 then
            // 1.
            List<DataGridViewRow> retList = new List<DataGridViewRow>();
            List<int> tempList = new List<int>();
            foreach (DataGridViewCell item in list)
            {
                if (!tempList.Contains(item.RowIndex))
                    tempList.Add(item.RowIndex);
                // Sort followed by Reverse leaves the indexes in descending order after each added
                // cell, so the final list is descending.
                tempList.Sort();
                tempList.Reverse();
            }
            foreach (int item in tempList)
            {
                retList.Add(dgv.Rows[item]);
            }
            return retList;
        }

        /// <summary>
        /// 1→2コピーボタン押下
        /// </summary>
        private void btnCopy1to2_Click(object sender, EventArgs e)
        {
            // Copy only: the rows stay in the left grid, and the bool result is ignored.
            Copy12();
        }

        private bool Copy12()
        {
            // Duplicate names are checked before anything is added, so a single clash stops all of
            // the selected rows from being copied, not just the clashing one.
            if (dgvCoupon1.SelectedCells != null)
            {
                //既存のクーポン名が含まれているか検証する
                foreach (DataGridViewCell item1 in dgvCoupon1.SelectedCells)
                {
                    foreach (DataRow item2 in dtChara2.Rows)
                    {
                        // Compares the column-0 name of each selected cell's row with every
                        // existing name on the right. The comparison is exact and case-sensitive.
                        if (item2[0].ToString().Equals(dgvCoupon1.Rows[item1.RowIndex].Cells[0].Value.ToString()))
                        {
                            MessageDlg.ShowInfoDialog("同じ名前のクーポンがあります。" + Environment.NewLine + item2[0].ToString());
                            return false;
                        }
                    }
                }

                // A cell selection can cover one row several times. Each row index is kept once
                // and sorted ascending, so the copied rows are appended in their left-hand order.
                List<int> selectedRowsIndex = new List<int>();
                foreach (DataGridViewCell item in dgvCoupon1.SelectedCells)
                {
                    if (!selectedRowsIndex.Contains(item.RowIndex))
                    {
                        selectedRowsIndex.Add(item.RowIndex);
                    }
                }
                selectedRowsIndex.Sort();

                foreach (int item in selectedRowsIndex)
                {
                    DataRow newrow = dtChara2.NewRow();
                    newrow[0] = dgvCoupon1.Rows[item].Cells[0].Value.ToString();
                    // The name and the point, as an int, go into a new row in dtChara2; the source
                    // row is left untouched.
                    newrow[1] = int.Parse(dgvCoupon1.Rows[item].Cells[1].Value.ToString());
                    dtChara2.Rows.Add(newrow);
                }
                // Reassigns the same table that is already bound to the right grid.
                dgvCoupon2.DataSource = dtChara2;
            }
            // Also returns true when nothing is selected; in that case no row is added.
            return true;
        }

        /// <summary>
        /// 2→1移動ボタン押下
        /// </summary>
        private void btn2to1_Click(object sender, EventArgs e)
        {
            // Mirror of btn1to2_Click: the copy into the left list must succeed before the
            // right-hand source rows are deleted.
            if (dgvCoupon2.SelectedRows != null)
            {
                if (!Copy21())
                    return;

                foreach (DataGridViewRow item in ReverseList(dgvCoupon2, dgvCoupon2.SelectedCells))
                {
                    ((DataRowView)item.DataBoundItem).Row.Delete();
                }
            }
        }

        /// <summary>
        /// 2→1コピーボタン押下
        /// </summary>
        private void btnCopy2to1_Click(object sender, EventArgs e)
        {
            Copy21();
        }

        private bool Copy21()
        {
            // Same steps as Copy12 with the roles swapped: names are checked against dtChara1, and
            // rows are appended to it.
            if (dgvCoupon2.SelectedCells != null)
            {
                //既存のクーポン名が含まれているか検証する
                foreach (DataGridViewCell item1 in dgvCoupon2.SelectedCells)
                {
                    foreach (DataRow item2 in dtChara1.Rows)
                    {
                        if (item2[0].ToString().Equals(dgvCoupon2.Rows[item1.RowIndex].Cells[0].Value.ToString()))
                        {
                            MessageDlg.ShowInfoDialog("同じ名前のクーポンがあります。" + Environment.NewLine + item2[0].ToString());
                            return false;
                        }
                    }
                }

                List<int> selectedRowsIndex = new List<int>();
                foreach (DataGridViewCell item in dgvCoupon2.SelectedCells)
                {
                    if (!selectedRowsIndex.Contains(item.RowIndex))
                    {
                        selectedRowsIndex.Add(item.RowIndex);
                    }
                }
                selectedRowsIndex.Sort();

                foreach (int item in selectedRowsIndex)
                {
                    DataRow newrow = dtChara1.NewRow();
                    newrow[0] = dgvCoupon2.Rows[item].Cells[0].Value.ToString();
                    newrow[1] = int.Parse(dgvCoupon2.Rows[item].Cells[1].Value.ToString());
                    dtChara1.Rows.Add(newrow);
                }
                dgvCoupon1.DataSource = dtChara1;
            }
            return true;
        }

        /// <summary>
        /// 新規ボタン押下
        /// </summary>
        private void btnNew1_Click(object sender, EventArgs e)
        {
            // In coupon mode the new row gets a unique default name and 0 points. In inn mode the
            // table has only one column, so only a name is set.
            DataRow newrow = dtChara1.NewRow();
            if (couponFlg)
            {
                newrow[0] = NewCouponName(dtChara1);
                newrow[1] = 0;
            }
            else
            {
                // The same default base name is used for all three inn list types.
                newrow[0] = NewGoshipName();
            }

            dtChara1.Rows.Add(newrow);
            dgvCoupon1.DataSource = dtChara1;
        }

        /// <summary>
        /// 新規ボタン押下
        /// </summary>
        private void btnNew2_Click(object sender, EventArgs e)
        {
            // This button is hidden in inn mode, so it only runs in coupon mode, where dtChara2
            // has the point column.
            DataRow newrow = dtChara2.NewRow();
            newrow[0] = NewCouponName(dtChara2);
            newrow[1] = 0;
            dtChara2.Rows.Add(newrow);
            dgvCoupon2.DataSource = dtChara2;
        }

        /// <summary>
        /// 新規クーポン名をつける
        /// </summary>
        /// <param name="table">追加先のテーブル</param>
        /// <returns>クーポン名</returns>
        private string NewCouponName(DataTable table)
        {
            // Tries the base name, then the base name with (2), (3) and so on, until no row in the
            // table has that name. For example, if rows exist for the base name and for the base
            // name with (2), the result is the base name with (3). The suffix (1) is never
            // produced because count is raised before its first use.
            string retText = "新規クーポン";
            string nowText = retText;
            int count = 1;
            bool end = false;
            bool flg = true;
            while (!end)
            {
                flg = true;
                // Each candidate name is checked against every row, so the cost grows with the
                // number of rows times the number of attempts.
                foreach (var item in table.Rows)
                {
                    if (((DataRow)item)[0].ToString().Equals(nowText))
                    {
                        flg = false;
                        break;
                    }
                }
                if (flg == true)
                {
                    end = true;
                }
                else
                {
                    count++;
                    nowText = retText + "(" + count.ToString() + ")";
                }
            }
            return nowText;
        }

        /// <summary>
        /// 新規ゴシップ名をつける
        /// </summary>
        /// <returns>ゴシップ名</returns>
        private string NewGoshipName()
        {
            // Same search as NewCouponName, but always against dtChara1 and with a different base
            // name.
            string retText = "新規ゴシップ";
            string nowText = retText;
            int count = 1;
            bool end = false;
            bool flg = true;
            while (!end)
            {
                flg = true;
                foreach (var item in dtChara1.Rows)
                {
                    if (((DataRow)item)[0].ToString().Equals(nowText))
                    {
                        flg = false;
                        break;
                    }
                }
                if (flg == true)
                {
                    end = true;
                }
                else
                {
                    count++;
                    nowText = retText + "(" + count.ToString() + ")";
                }
            }
            return nowText;
        }

        /// <summary>
        /// 削除ボタン押下
        /// </summary>
        private void btnDelete1_Click(object sender, EventArgs e)
        {
            // Row indexes are collected once each from the selected cells and deleted highest
            // first, so removing a row does not shift the indexes still waiting to be deleted.
            if (dgvCoupon1.SelectedCells != null)
            {
                List<int> selectedRowsIndex = new List<int>();
                foreach (DataGridViewCell item in dgvCoupon1.SelectedCells)
                {
                    if (!selectedRowsIndex.Contains(item.RowIndex))
                    {
                        selectedRowsIndex.Add(item.RowIndex);
                    }
                }
                selectedRowsIndex.Sort();
                selectedRowsIndex.Reverse();

                foreach (int item in selectedRowsIndex)
                {
                    ((DataRowView)dgvCoupon1.Rows[item].DataBoundItem).Row.Delete();
                }
            }
        }

        /// <summary>
        /// 削除ボタン押下
        /// </summary>
        private void btnDelete2_Click(object sender, EventArgs e)
        {
            // Same deletion as btnDelete1_Click, applied to the right grid and dtChara2.
            if (dgvCoupon2.SelectedCells != null)
            {
                List<int> selectedRowsIndex = new List<int>();
                foreach (DataGridViewCell item in dgvCoupon2.SelectedCells)
                {
                    if (!selectedRowsIndex.Contains(item.RowIndex))
                    {
                        selectedRowsIndex.Add(item.RowIndex);
                    }
                }
                selectedRowsIndex.Sort();
                selectedRowsIndex.Reverse();

                foreach (int item in selectedRowsIndex)
                {
                    ((DataRowView)dgvCoupon2.Rows[item].DataBoundItem).Row.Delete();
                }
            }
        }

        /// <summary>
        /// セルの編集終了後のチェック
        /// </summary>
        private void dgvCoupon_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Shared by both grids; the sender tells which grid is being edited. Setting e.Cancel
            // keeps the user in the cell until the value passes.
            DataGridView dgv = (DataGridView)sender;
            if (e.RowIndex >= 0 && e.RowIndex < dgv.Rows.Count)
            {
                DataGridViewCell cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                switch (e.ColumnIndex)
                {
                    //クーポン名は、同じクーポン名がないかチェックする
                    //ゴッシプ名は、同じゴシップ名がないかチェックする
                    case 0:
                        // EditedFormattedValue holds the text being typed rather than the
                        // committed Value, so the new name is checked before it reaches the table.
                        string text = cell.EditedFormattedValue.ToString();
                        bool flg = true;
                        foreach (DataGridViewRow item in dgv.Rows)
                        {
                            // The row being edited is skipped, so keeping a name unchanged does
                            // not count as a duplicate of itself.
                            if (e.RowIndex != item.Index && item.Cells[0].Value.ToString().Equals(text))
                            {
                                flg = false;
                                break;
                            }
                        }
                        if (!flg)
                        {
                            string meg;
                            // Only the message wording depends on the mode; the check itself is
                            // the same for coupons and inn lists.
                            if (couponFlg)
                                meg = "クーポン名が重なっています。";
                            else
                                meg = "ゴシップ名が重なっています。";
                            MessageDlg.ShowInfoDialog(meg);
                            e.Cancel = true;
                        }
                        break;
                    //-999～999の数値でない場合はエラー
                    case 1:
                        try
                        {
                            // Column 1 exists only in coupon mode. Text that is not a number makes
                            // int.Parse throw, and an out-of-range number throws explicitly, so
                            // both reach the catch. For example, 1000 and abc are rejected, while
                            // -999 and 999 are accepted.
                            int num = int.Parse(cell.EditedFormattedValue.ToString());
                            if (num < -999 || 999 < num)
                                throw new Exception();
                        }
                        catch (Exception)
                        {
                            MessageDlg.ShowInfoDialog("得点が範囲外です（-999～999）");
                            e.Cancel = true;
                        }
                        break;
                }
            }
        }
        #endregion

    }
}
