namespace EVNEVIO.Dialog
{
    partial class BGMSelectDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblOkiniri = new System.Windows.Forms.Label();
            this.cmbOkiniri = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvSlot = new System.Windows.Forms.DataGridView();
            this.colSlot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlot)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOkiniri
            // 
            this.lblOkiniri.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOkiniri.Location = new System.Drawing.Point(10, 9);
            this.lblOkiniri.Name = "lblOkiniri";
            this.lblOkiniri.Size = new System.Drawing.Size(72, 16);
            this.lblOkiniri.TabIndex = 0;
            this.lblOkiniri.Text = "お気に入り";
            // 
            // cmbOkiniri
            // 
            this.cmbOkiniri.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbOkiniri.Location = new System.Drawing.Point(88, 6);
            this.cmbOkiniri.Name = "cmbOkiniri";
            this.cmbOkiniri.Size = new System.Drawing.Size(240, 20);
            this.cmbOkiniri.TabIndex = 1;
            this.cmbOkiniri.SelectedIndexChanged += new System.EventHandler(this.cmbOkiniri_SelectedIndexChanged);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Silver;
            this.btnSave.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSave.Location = new System.Drawing.Point(336, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(53, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "登録";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvSlot
            // 
            this.dgvSlot.AllowUserToAddRows = false;
            this.dgvSlot.AllowUserToDeleteRows = false;
            this.dgvSlot.AllowUserToResizeRows = false;
            this.dgvSlot.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSlot.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSlot,
            this.colFile});
            this.dgvSlot.Location = new System.Drawing.Point(10, 34);
            this.dgvSlot.MultiSelect = false;
            this.dgvSlot.Name = "dgvSlot";
            this.dgvSlot.ReadOnly = true;
            this.dgvSlot.RowHeadersVisible = false;
            this.dgvSlot.RowTemplate.Height = 21;
            this.dgvSlot.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSlot.Size = new System.Drawing.Size(440, 240);
            this.dgvSlot.TabIndex = 3;
            this.dgvSlot.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSlot_CellDoubleClick);
            // 
            // colSlot
            // 
            this.colSlot.HeaderText = "曲";
            this.colSlot.Name = "colSlot";
            this.colSlot.ReadOnly = true;
            this.colSlot.Width = 110;
            // 
            // colFile
            // 
            this.colFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFile.HeaderText = "ファイル";
            this.colFile.Name = "colFile";
            this.colFile.ReadOnly = true;
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.Silver;
            this.btnSelect.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSelect.Location = new System.Drawing.Point(10, 282);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(53, 23);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "選択";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Silver;
            this.btnOK.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.Location = new System.Drawing.Point(338, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(53, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "決定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.BackColor = System.Drawing.Color.Silver;
            this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEnd.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEnd.Location = new System.Drawing.Point(397, 282);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(53, 23);
            this.btnEnd.TabIndex = 6;
            this.btnEnd.Text = "中止";
            this.btnEnd.UseVisualStyleBackColor = false;
            // 
            // BGMSelectDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Peru;
            this.CancelButton = this.btnEnd;
            this.ClientSize = new System.Drawing.Size(460, 314);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.dgvSlot);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbOkiniri);
            this.Controls.Add(this.lblOkiniri);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BGMSelectDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "BGMの選択";
            this.Load += new System.EventHandler(this.BGMSelectDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlot)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Label lblOkiniri;
        private System.Windows.Forms.ComboBox cmbOkiniri;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgvSlot;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSlot;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFile;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnEnd;
    }
}
