namespace EVNEVIO.Dialog
{
	partial class TextSearchDlg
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextSearchDlg));
			this.btnEnd = new System.Windows.Forms.Button();
			this.txtSearch1 = new System.Windows.Forms.TextBox();
			this.dgv1 = new System.Windows.Forms.DataGridView();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.btnSearch = new System.Windows.Forms.Button();
			this.cmbSearch1 = new System.Windows.Forms.ComboBox();
			this.lblCount = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnEnd
			// 
			this.btnEnd.BackColor = System.Drawing.Color.Silver;
			this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnEnd.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnEnd.Location = new System.Drawing.Point(118, 418);
			this.btnEnd.Name = "btnEnd";
			this.btnEnd.Size = new System.Drawing.Size(53, 23);
			this.btnEnd.TabIndex = 5;
			this.btnEnd.Text = "閉じる";
			this.btnEnd.UseVisualStyleBackColor = false;
			this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
			// 
			// txtSearch1
			// 
			this.txtSearch1.Location = new System.Drawing.Point(104, 6);
			this.txtSearch1.Name = "txtSearch1";
			this.txtSearch1.Size = new System.Drawing.Size(116, 19);
			this.txtSearch1.TabIndex = 2;
			// 
			// dgv1
			// 
			this.dgv1.AllowUserToAddRows = false;
			this.dgv1.AllowUserToDeleteRows = false;
			this.dgv1.AllowUserToResizeRows = false;
			this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv1.Location = new System.Drawing.Point(15, 33);
			this.dgv1.Name = "dgv1";
			this.dgv1.ReadOnly = true;
			this.dgv1.RowHeadersVisible = false;
			this.dgv1.RowTemplate.Height = 21;
			this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv1.Size = new System.Drawing.Size(264, 379);
			this.dgv1.TabIndex = 4;
			this.dgv1.TabStop = false;
			this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// btnSearch
			// 
			this.btnSearch.BackColor = System.Drawing.Color.Silver;
			this.btnSearch.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSearch.Location = new System.Drawing.Point(226, 4);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(53, 23);
			this.btnSearch.TabIndex = 3;
			this.btnSearch.Text = "検索";
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// cmbSearch1
			// 
			this.cmbSearch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSearch1.FormattingEnabled = true;
			this.cmbSearch1.Location = new System.Drawing.Point(15, 6);
			this.cmbSearch1.Name = "cmbSearch1";
			this.cmbSearch1.Size = new System.Drawing.Size(88, 20);
			this.cmbSearch1.TabIndex = 1;
			// 
			// lblCount
			// 
			this.lblCount.AutoSize = true;
			this.lblCount.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCount.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblCount.Location = new System.Drawing.Point(13, 423);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(83, 12);
			this.lblCount.TabIndex = 79;
			this.lblCount.Text = "######/######";
			// 
			// TextSearchDlg
			// 
			this.AcceptButton = this.btnSearch;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Peru;
			this.CancelButton = this.btnEnd;
			this.ClientSize = new System.Drawing.Size(294, 455);
			this.ControlBox = false;
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.cmbSearch1);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.dgv1);
			this.Controls.Add(this.txtSearch1);
			this.Controls.Add(this.btnEnd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(640, 480);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 480);
			this.Name = "TextSearchDlg";
			this.Text = "宿テキスト検索";
			this.Load += new System.EventHandler(this.TextSearchDlg_Load);
			this.Shown += new System.EventHandler(this.TextSearchDlg_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TextSearchDlg_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextSearchDlg_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnEnd;
		private System.Windows.Forms.TextBox txtSearch1;
		private System.Windows.Forms.DataGridView dgv1;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.ComboBox cmbSearch1;
		private System.Windows.Forms.Label lblCount;
	}
}
