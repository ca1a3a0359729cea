namespace EVNEVIO.Dialog
{
	partial class JukuBoxDlg
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JukuBoxDlg));
			this.btnEnd = new System.Windows.Forms.Button();
			this.txtSearch1 = new System.Windows.Forms.TextBox();
			this.dgv1 = new System.Windows.Forms.DataGridView();
			this.btnCache = new System.Windows.Forms.Button();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.btnSearch = new System.Windows.Forms.Button();
			this.lblCount = new System.Windows.Forms.Label();
			this.btnCSV = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.cmbSearch1 = new System.Windows.Forms.ComboBox();
			this.btnCopyMidi = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnEnd
			// 
			this.btnEnd.BackColor = System.Drawing.Color.Silver;
			this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnEnd.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnEnd.Location = new System.Drawing.Point(166, 426);
			this.btnEnd.Name = "btnEnd";
			this.btnEnd.Size = new System.Drawing.Size(53, 23);
			this.btnEnd.TabIndex = 7;
			this.btnEnd.Text = "閉じる";
			this.btnEnd.UseVisualStyleBackColor = false;
			this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
			// 
			// txtSearch1
			// 
			this.txtSearch1.Location = new System.Drawing.Point(215, 6);
			this.txtSearch1.Name = "txtSearch1";
			this.txtSearch1.Size = new System.Drawing.Size(96, 19);
			this.txtSearch1.TabIndex = 4;
			// 
			// dgv1
			// 
			this.dgv1.AllowUserToAddRows = false;
			this.dgv1.AllowUserToDeleteRows = false;
			this.dgv1.AllowUserToResizeRows = false;
			this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv1.Location = new System.Drawing.Point(10, 33);
			this.dgv1.Name = "dgv1";
			this.dgv1.ReadOnly = true;
			this.dgv1.RowHeadersVisible = false;
			this.dgv1.RowTemplate.Height = 21;
			this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv1.Size = new System.Drawing.Size(376, 380);
			this.dgv1.TabIndex = 6;
			this.dgv1.TabStop = false;
			this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
			// 
			// btnCache
			// 
			this.btnCache.BackColor = System.Drawing.Color.Silver;
			this.btnCache.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCache.Location = new System.Drawing.Point(66, 4);
			this.btnCache.Name = "btnCache";
			this.btnCache.Size = new System.Drawing.Size(50, 23);
			this.btnCache.TabIndex = 2;
			this.btnCache.Text = "読込";
			this.btnCache.UseVisualStyleBackColor = false;
			this.btnCache.Click += new System.EventHandler(this.btnCache_Click);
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
			this.btnSearch.Location = new System.Drawing.Point(317, 4);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(50, 23);
			this.btnSearch.TabIndex = 5;
			this.btnSearch.Text = "検索";
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// lblCount
			// 
			this.lblCount.AutoSize = true;
			this.lblCount.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCount.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblCount.Location = new System.Drawing.Point(12, 431);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(83, 12);
			this.lblCount.TabIndex = 73;
			this.lblCount.Text = "######/######";
			// 
			// btnCSV
			// 
			this.btnCSV.BackColor = System.Drawing.Color.Silver;
			this.btnCSV.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCSV.Location = new System.Drawing.Point(333, 426);
			this.btnCSV.Name = "btnCSV";
			this.btnCSV.Size = new System.Drawing.Size(53, 23);
			this.btnCSV.TabIndex = 9;
			this.btnCSV.Text = "CSV";
			this.btnCSV.UseVisualStyleBackColor = false;
			this.btnCSV.Click += new System.EventHandler(this.btnCSV_Click);
			// 
			// btnStop
			// 
			this.btnStop.BackColor = System.Drawing.Color.Silver;
			this.btnStop.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnStop.Location = new System.Drawing.Point(10, 4);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(50, 23);
			this.btnStop.TabIndex = 1;
			this.btnStop.Text = "停止";
			this.btnStop.UseVisualStyleBackColor = false;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// cmbSearch1
			// 
			this.cmbSearch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSearch1.FormattingEnabled = true;
			this.cmbSearch1.Location = new System.Drawing.Point(122, 5);
			this.cmbSearch1.Name = "cmbSearch1";
			this.cmbSearch1.Size = new System.Drawing.Size(88, 20);
			this.cmbSearch1.TabIndex = 3;
			// 
			// btnCopyMidi
			// 
			this.btnCopyMidi.BackColor = System.Drawing.Color.Silver;
			this.btnCopyMidi.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCopyMidi.Location = new System.Drawing.Point(241, 426);
			this.btnCopyMidi.Name = "btnCopyMidi";
			this.btnCopyMidi.Size = new System.Drawing.Size(86, 23);
			this.btnCopyMidi.TabIndex = 8;
			this.btnCopyMidi.Text = "Data\\Midiへ";
			this.btnCopyMidi.UseVisualStyleBackColor = false;
			this.btnCopyMidi.Click += new System.EventHandler(this.btnCopyMidi_Click);
			// 
			// JukuBoxDlg
			// 
			this.AcceptButton = this.btnSearch;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Peru;
			this.CancelButton = this.btnEnd;
			this.ClientSize = new System.Drawing.Size(398, 455);
			this.Controls.Add(this.btnCopyMidi);
			this.Controls.Add(this.cmbSearch1);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnCSV);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.btnCache);
			this.Controls.Add(this.dgv1);
			this.Controls.Add(this.txtSearch1);
			this.Controls.Add(this.btnEnd);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(406, 482);
			this.Name = "JukuBoxDlg";
			this.Text = "ジュークボックス";
			this.Load += new System.EventHandler(this.JukuBoxDlg_Load);
			this.Shown += new System.EventHandler(this.JukuBoxDlg_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JukuBoxDlg_FormClosing);
			this.Resize += new System.EventHandler(this.JukuBoxDlg_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JukuBoxDlg_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btnEnd;
		private System.Windows.Forms.TextBox txtSearch1;
		private System.Windows.Forms.DataGridView dgv1;
		private System.Windows.Forms.Button btnCache;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Label lblCount;
		private System.Windows.Forms.Button btnCSV;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.ComboBox cmbSearch1;
		private System.Windows.Forms.Button btnCopyMidi;
	}
}
