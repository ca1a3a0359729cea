namespace EVNEVIO.Dialog
{
    partial class SimpleHandWindow
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleHandWindow));
            this.dgvCard1 = new System.Windows.Forms.DataGridView();
            this.dgvCard2 = new System.Windows.Forms.DataGridView();
            this.lblCard1 = new System.Windows.Forms.Label();
            this.btn1to2 = new System.Windows.Forms.Button();
            this.btn2to1 = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnYadoUp = new System.Windows.Forms.Button();
            this.btnYadoDown = new System.Windows.Forms.Button();
            this.btnPartyDown = new System.Windows.Forms.Button();
            this.btnPartyUp = new System.Windows.Forms.Button();
            this.cmbSend = new System.Windows.Forms.ComboBox();
            this.btnYadoToFirst = new System.Windows.Forms.Button();
            this.btnYadoToEnd = new System.Windows.Forms.Button();
            this.btnPartyToEnd = new System.Windows.Forms.Button();
            this.btnPartyToFirst = new System.Windows.Forms.Button();
            this.cmbOrder = new System.Windows.Forms.ComboBox();
            this.btnPartySort = new System.Windows.Forms.Button();
            this.btnYadoSort = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lblYadoCount = new System.Windows.Forms.Label();
            this.lblPartyCount = new System.Windows.Forms.Label();
            this.btnAllToYado = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCard2)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCard1
            // 
            this.dgvCard1.AllowUserToAddRows = false;
            this.dgvCard1.AllowUserToDeleteRows = false;
            this.dgvCard1.AllowUserToResizeColumns = false;
            this.dgvCard1.AllowUserToResizeRows = false;
            this.dgvCard1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCard1.ColumnHeadersVisible = false;
            this.dgvCard1.Location = new System.Drawing.Point(12, 45);
            this.dgvCard1.MultiSelect = false;
            this.dgvCard1.Name = "dgvCard1";
            this.dgvCard1.ReadOnly = true;
            this.dgvCard1.RowHeadersVisible = false;
            this.dgvCard1.RowTemplate.Height = 21;
            this.dgvCard1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCard1.Size = new System.Drawing.Size(260, 351);
            this.dgvCard1.TabIndex = 3;
            this.dgvCard1.Visible = false;
            this.dgvCard1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCard1_CellDoubleClick);
            this.dgvCard1.SelectionChanged += new System.EventHandler(this.dgvCard1_SelectionChanged);
            // 
            // dgvCard2
            // 
            this.dgvCard2.AllowUserToAddRows = false;
            this.dgvCard2.AllowUserToDeleteRows = false;
            this.dgvCard2.AllowUserToResizeColumns = false;
            this.dgvCard2.AllowUserToResizeRows = false;
            this.dgvCard2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCard2.ColumnHeadersVisible = false;
            this.dgvCard2.Location = new System.Drawing.Point(335, 45);
            this.dgvCard2.MultiSelect = false;
            this.dgvCard2.Name = "dgvCard2";
            this.dgvCard2.ReadOnly = true;
            this.dgvCard2.RowHeadersVisible = false;
            this.dgvCard2.RowTemplate.Height = 21;
            this.dgvCard2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCard2.Size = new System.Drawing.Size(260, 351);
            this.dgvCard2.TabIndex = 13;
            this.dgvCard2.Visible = false;
            this.dgvCard2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCard2_CellDoubleClick);
            this.dgvCard2.SelectionChanged += new System.EventHandler(this.dgvCard2_SelectionChanged);
            // 
            // lblCard1
            // 
            this.lblCard1.AutoSize = true;
            this.lblCard1.Location = new System.Drawing.Point(12, 19);
            this.lblCard1.Name = "lblCard1";
            this.lblCard1.Size = new System.Drawing.Size(57, 12);
            this.lblCard1.TabIndex = 78;
            this.lblCard1.Text = "カード置場";
            // 
            // btn1to2
            // 
            this.btn1to2.BackColor = System.Drawing.Color.Silver;
            this.btn1to2.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn1to2.Location = new System.Drawing.Point(14, 409);
            this.btn1to2.Name = "btn1to2";
            this.btn1to2.Size = new System.Drawing.Size(55, 23);
            this.btn1to2.TabIndex = 5;
            this.btn1to2.Text = "→移動";
            this.btn1to2.UseVisualStyleBackColor = false;
            this.btn1to2.Click += new System.EventHandler(this.btn1to2_Click);
            // 
            // btn2to1
            // 
            this.btn2to1.BackColor = System.Drawing.Color.Silver;
            this.btn2to1.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn2to1.Location = new System.Drawing.Point(567, 409);
            this.btn2to1.Name = "btn2to1";
            this.btn2to1.Size = new System.Drawing.Size(55, 23);
            this.btn2to1.TabIndex = 15;
            this.btn2to1.Text = "←移動";
            this.btn2to1.UseVisualStyleBackColor = false;
            this.btn2to1.Click += new System.EventHandler(this.btn2to1_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Silver;
            this.btnOK.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.Location = new System.Drawing.Point(267, 409);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(51, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "閉じる";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnYadoUp
            // 
            this.btnYadoUp.BackColor = System.Drawing.Color.Silver;
            this.btnYadoUp.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnYadoUp.Location = new System.Drawing.Point(272, 67);
            this.btnYadoUp.Name = "btnYadoUp";
            this.btnYadoUp.Size = new System.Drawing.Size(20, 22);
            this.btnYadoUp.TabIndex = 80;
            this.btnYadoUp.Text = "↑";
            this.btnYadoUp.UseVisualStyleBackColor = false;
            this.btnYadoUp.Click += new System.EventHandler(this.btnYadoUp_Click);
            // 
            // btnYadoDown
            // 
            this.btnYadoDown.BackColor = System.Drawing.Color.Silver;
            this.btnYadoDown.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnYadoDown.Location = new System.Drawing.Point(272, 352);
            this.btnYadoDown.Name = "btnYadoDown";
            this.btnYadoDown.Size = new System.Drawing.Size(20, 22);
            this.btnYadoDown.TabIndex = 81;
            this.btnYadoDown.Text = "↓";
            this.btnYadoDown.UseVisualStyleBackColor = false;
            this.btnYadoDown.Click += new System.EventHandler(this.btnYadoDown_Click);
            // 
            // btnPartyDown
            // 
            this.btnPartyDown.BackColor = System.Drawing.Color.Silver;
            this.btnPartyDown.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPartyDown.Location = new System.Drawing.Point(595, 352);
            this.btnPartyDown.Name = "btnPartyDown";
            this.btnPartyDown.Size = new System.Drawing.Size(20, 22);
            this.btnPartyDown.TabIndex = 83;
            this.btnPartyDown.Text = "↓";
            this.btnPartyDown.UseVisualStyleBackColor = false;
            this.btnPartyDown.Click += new System.EventHandler(this.btnPartyDown_Click);
            // 
            // btnPartyUp
            // 
            this.btnPartyUp.BackColor = System.Drawing.Color.Silver;
            this.btnPartyUp.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPartyUp.Location = new System.Drawing.Point(595, 67);
            this.btnPartyUp.Name = "btnPartyUp";
            this.btnPartyUp.Size = new System.Drawing.Size(20, 22);
            this.btnPartyUp.TabIndex = 82;
            this.btnPartyUp.Text = "↑";
            this.btnPartyUp.UseVisualStyleBackColor = false;
            this.btnPartyUp.Click += new System.EventHandler(this.btnPartyUp_Click);
            // 
            // cmbSend
            // 
            this.cmbSend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSend.Location = new System.Drawing.Point(335, 16);
            this.cmbSend.MaxDropDownItems = 10;
            this.cmbSend.Name = "cmbSend";
            this.cmbSend.Size = new System.Drawing.Size(104, 20);
            this.cmbSend.TabIndex = 84;
            this.cmbSend.SelectedIndexChanged += new System.EventHandler(this.cmbSend_SelectedIndexChanged);
            // 
            // btnYadoToFirst
            // 
            this.btnYadoToFirst.BackColor = System.Drawing.Color.Silver;
            this.btnYadoToFirst.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnYadoToFirst.Location = new System.Drawing.Point(272, 45);
            this.btnYadoToFirst.Name = "btnYadoToFirst";
            this.btnYadoToFirst.Size = new System.Drawing.Size(20, 22);
            this.btnYadoToFirst.TabIndex = 85;
            this.btnYadoToFirst.Text = "S";
            this.btnYadoToFirst.UseVisualStyleBackColor = false;
            this.btnYadoToFirst.Click += new System.EventHandler(this.btnYadoToFirst_Click);
            // 
            // btnYadoToEnd
            // 
            this.btnYadoToEnd.BackColor = System.Drawing.Color.Silver;
            this.btnYadoToEnd.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnYadoToEnd.Location = new System.Drawing.Point(272, 374);
            this.btnYadoToEnd.Name = "btnYadoToEnd";
            this.btnYadoToEnd.Size = new System.Drawing.Size(20, 22);
            this.btnYadoToEnd.TabIndex = 86;
            this.btnYadoToEnd.Text = "E";
            this.btnYadoToEnd.UseVisualStyleBackColor = false;
            this.btnYadoToEnd.Click += new System.EventHandler(this.btnYadoToEnd_Click);
            // 
            // btnPartyToEnd
            // 
            this.btnPartyToEnd.BackColor = System.Drawing.Color.Silver;
            this.btnPartyToEnd.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPartyToEnd.Location = new System.Drawing.Point(595, 374);
            this.btnPartyToEnd.Name = "btnPartyToEnd";
            this.btnPartyToEnd.Size = new System.Drawing.Size(20, 22);
            this.btnPartyToEnd.TabIndex = 87;
            this.btnPartyToEnd.Text = "E";
            this.btnPartyToEnd.UseVisualStyleBackColor = false;
            this.btnPartyToEnd.Click += new System.EventHandler(this.btnPartyToEnd_Click);
            // 
            // btnPartyToFirst
            // 
            this.btnPartyToFirst.BackColor = System.Drawing.Color.Silver;
            this.btnPartyToFirst.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPartyToFirst.Location = new System.Drawing.Point(595, 45);
            this.btnPartyToFirst.Name = "btnPartyToFirst";
            this.btnPartyToFirst.Size = new System.Drawing.Size(20, 22);
            this.btnPartyToFirst.TabIndex = 88;
            this.btnPartyToFirst.Text = "S";
            this.btnPartyToFirst.UseVisualStyleBackColor = false;
            this.btnPartyToFirst.Click += new System.EventHandler(this.btnPartyToFirst_Click);
            // 
            // cmbOrder
            // 
            this.cmbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrder.Items.AddRange(new object[] {
            "アイテム－スキル－召喚獣",
            "スキル－アイテム－召喚獣",
            "アイテム－召喚獣－スキル",
            "スキル－召喚獣－アイテム",
            "召喚獣－アイテム－スキル",
            "召喚獣－スキル－アイテム"});
            this.cmbOrder.Location = new System.Drawing.Point(324, 410);
            this.cmbOrder.MaxDropDownItems = 6;
            this.cmbOrder.Name = "cmbOrder";
            this.cmbOrder.Size = new System.Drawing.Size(168, 20);
            this.cmbOrder.TabIndex = 89;
            // 
            // btnPartySort
            // 
            this.btnPartySort.BackColor = System.Drawing.Color.Silver;
            this.btnPartySort.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPartySort.Location = new System.Drawing.Point(498, 409);
            this.btnPartySort.Name = "btnPartySort";
            this.btnPartySort.Size = new System.Drawing.Size(65, 23);
            this.btnPartySort.TabIndex = 90;
            this.btnPartySort.Text = "せいとん";
            this.btnPartySort.UseVisualStyleBackColor = false;
            this.btnPartySort.Click += new System.EventHandler(this.btnPartySort_Click);
            // 
            // btnYadoSort
            // 
            this.btnYadoSort.BackColor = System.Drawing.Color.Silver;
            this.btnYadoSort.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnYadoSort.Location = new System.Drawing.Point(75, 409);
            this.btnYadoSort.Name = "btnYadoSort";
            this.btnYadoSort.Size = new System.Drawing.Size(65, 23);
            this.btnYadoSort.TabIndex = 91;
            this.btnYadoSort.Text = "せいとん";
            this.btnYadoSort.UseVisualStyleBackColor = false;
            this.btnYadoSort.Click += new System.EventHandler(this.btnYadoSort_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // lblYadoCount
            // 
            this.lblYadoCount.AutoSize = true;
            this.lblYadoCount.Location = new System.Drawing.Point(75, 19);
            this.lblYadoCount.Name = "lblYadoCount";
            this.lblYadoCount.Size = new System.Drawing.Size(41, 12);
            this.lblYadoCount.TabIndex = 92;
            this.lblYadoCount.Text = "#####0";
            // 
            // lblPartyCount
            // 
            this.lblPartyCount.AutoSize = true;
            this.lblPartyCount.Location = new System.Drawing.Point(451, 19);
            this.lblPartyCount.Name = "lblPartyCount";
            this.lblPartyCount.Size = new System.Drawing.Size(41, 12);
            this.lblPartyCount.TabIndex = 93;
            this.lblPartyCount.Text = "#####0";
            // 
            // btnAllToYado
            // 
            this.btnAllToYado.BackColor = System.Drawing.Color.Silver;
            this.btnAllToYado.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllToYado.Location = new System.Drawing.Point(550, 14);
            this.btnAllToYado.Name = "btnAllToYado";
            this.btnAllToYado.Size = new System.Drawing.Size(65, 23);
            this.btnAllToYado.TabIndex = 94;
            this.btnAllToYado.Text = "←全移動";
            this.btnAllToYado.UseVisualStyleBackColor = false;
            this.btnAllToYado.Click += new System.EventHandler(this.btnAllToYado_Click);
            // 
            // SimpleHandWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Peru;
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.ControlBox = false;
            this.Controls.Add(this.btnAllToYado);
            this.Controls.Add(this.lblPartyCount);
            this.Controls.Add(this.lblYadoCount);
            this.Controls.Add(this.btnYadoSort);
            this.Controls.Add(this.cmbOrder);
            this.Controls.Add(this.btnPartySort);
            this.Controls.Add(this.btnPartyToFirst);
            this.Controls.Add(this.btnPartyToEnd);
            this.Controls.Add(this.btnYadoToEnd);
            this.Controls.Add(this.btnYadoToFirst);
            this.Controls.Add(this.cmbSend);
            this.Controls.Add(this.btnPartyDown);
            this.Controls.Add(this.btnPartyUp);
            this.Controls.Add(this.btnYadoDown);
            this.Controls.Add(this.btnYadoUp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btn2to1);
            this.Controls.Add(this.btn1to2);
            this.Controls.Add(this.lblCard1);
            this.Controls.Add(this.dgvCard2);
            this.Controls.Add(this.dgvCard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 480);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "SimpleHandWindow";
            this.Text = "カード移動ダイアログ";
            this.Load += new System.EventHandler(this.SimpleHandWindow_Load);
            this.Shown += new System.EventHandler(this.SimpleHandWindow_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimpleHandWindow_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCard2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvCard1;
        private System.Windows.Forms.DataGridView dgvCard2;
        private System.Windows.Forms.Label lblCard1;
        private System.Windows.Forms.Button btn1to2;
        private System.Windows.Forms.Button btn2to1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnYadoUp;
        private System.Windows.Forms.Button btnYadoDown;
        private System.Windows.Forms.Button btnPartyDown;
        private System.Windows.Forms.Button btnPartyUp;
        private System.Windows.Forms.ComboBox cmbSend;
        private System.Data.DataTable dtCard1;
        private System.Data.DataTable dtCard2;
        private System.Windows.Forms.Button btnYadoToFirst;
        private System.Windows.Forms.Button btnYadoToEnd;
        private System.Windows.Forms.Button btnPartyToEnd;
        private System.Windows.Forms.Button btnPartyToFirst;
        private System.Windows.Forms.ComboBox cmbOrder;
        private System.Windows.Forms.Button btnPartySort;
        private System.Windows.Forms.Button btnYadoSort;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Form _owner;
        private System.Windows.Forms.Label lblYadoCount;
        private System.Windows.Forms.Label lblPartyCount;
        private System.Windows.Forms.Button btnAllToYado;
    }
}
