namespace EVNEVIO.Dialog {
	partial class MovePCDlg {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MovePCDlg));
			this.grpYadoPC = new System.Windows.Forms.GroupBox();
			this.pnlYadoPC = new System.Windows.Forms.Panel();
			this.grpOtherInn = new System.Windows.Forms.GroupBox();
			this.pnlOtherInn = new System.Windows.Forms.Panel();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.btnEnd = new System.Windows.Forms.Button();
			this.btnAllInn = new System.Windows.Forms.Button();
			this.btnAllMove = new System.Windows.Forms.Button();
			this.grpYadoPC.SuspendLayout();
			this.grpOtherInn.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpYadoPC
			// 
			this.grpYadoPC.BackColor = System.Drawing.Color.Transparent;
			this.grpYadoPC.Controls.Add(this.pnlYadoPC);
			this.grpYadoPC.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.grpYadoPC.Location = new System.Drawing.Point(320, 2);
			this.grpYadoPC.Name = "grpYadoPC";
			this.grpYadoPC.Size = new System.Drawing.Size(310, 417);
			this.grpYadoPC.TabIndex = 4;
			this.grpYadoPC.TabStop = false;
			this.grpYadoPC.Text = "宿 待機PC";
			// 
			// pnlYadoPC
			// 
			this.pnlYadoPC.AllowDrop = true;
			this.pnlYadoPC.AutoScroll = true;
			this.pnlYadoPC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlYadoPC.BackColor = System.Drawing.Color.Peru;
			this.pnlYadoPC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlYadoPC.Location = new System.Drawing.Point(3, 15);
			this.pnlYadoPC.Name = "pnlYadoPC";
			this.pnlYadoPC.Size = new System.Drawing.Size(304, 399);
			this.pnlYadoPC.TabIndex = 0;
			this.pnlYadoPC.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.PnlYadoPC_QueryContinueDrag);
			this.pnlYadoPC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PnlYadoPC_MouseMove);
			this.pnlYadoPC.DragDrop += new System.Windows.Forms.DragEventHandler(this.PnlYadoPC_DragDrop);
			this.pnlYadoPC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PnlYadoPC_MouseDown);
			this.pnlYadoPC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PnlYadoPC_MouseUp);
			this.pnlYadoPC.DragEnter += new System.Windows.Forms.DragEventHandler(this.PnlYadoPC_DragEnter);
			// 
			// grpOtherInn
			// 
			this.grpOtherInn.BackColor = System.Drawing.Color.Transparent;
			this.grpOtherInn.Controls.Add(this.pnlOtherInn);
			this.grpOtherInn.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.grpOtherInn.Location = new System.Drawing.Point(3, 2);
			this.grpOtherInn.Name = "grpOtherInn";
			this.grpOtherInn.Size = new System.Drawing.Size(310, 417);
			this.grpOtherInn.TabIndex = 16;
			this.grpOtherInn.TabStop = false;
			this.grpOtherInn.Text = "他宿 待機PC";
			// 
			// pnlOtherInn
			// 
			this.pnlOtherInn.AllowDrop = true;
			this.pnlOtherInn.AutoScroll = true;
			this.pnlOtherInn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlOtherInn.BackColor = System.Drawing.Color.Peru;
			this.pnlOtherInn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlOtherInn.Location = new System.Drawing.Point(3, 15);
			this.pnlOtherInn.Name = "pnlOtherInn";
			this.pnlOtherInn.Size = new System.Drawing.Size(304, 399);
			this.pnlOtherInn.TabIndex = 1;
			this.pnlOtherInn.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.PnlOtherInn_QueryContinueDrag);
			this.pnlOtherInn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PnlOtherInn_MouseMove);
			this.pnlOtherInn.DragDrop += new System.Windows.Forms.DragEventHandler(this.PnlOtherInn_DragDrop);
			this.pnlOtherInn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PnlOtherInn_MouseDown);
			this.pnlOtherInn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PnlOtherInn_MouseUp);
			this.pnlOtherInn.DragEnter += new System.Windows.Forms.DragEventHandler(this.PnlOtherInn_DragEnter);
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// btnEnd
			// 
			this.btnEnd.BackColor = System.Drawing.Color.Silver;
			this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnEnd.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnEnd.Location = new System.Drawing.Point(290, 425);
			this.btnEnd.Name = "btnEnd";
			this.btnEnd.Size = new System.Drawing.Size(53, 23);
			this.btnEnd.TabIndex = 23;
			this.btnEnd.Text = "閉じる";
			this.btnEnd.UseVisualStyleBackColor = false;
			this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
			// 
			// btnAllInn
			// 
			this.btnAllInn.BackColor = System.Drawing.Color.Silver;
			this.btnAllInn.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnAllInn.Location = new System.Drawing.Point(12, 425);
			this.btnAllInn.Name = "btnAllInn";
			this.btnAllInn.Size = new System.Drawing.Size(92, 23);
			this.btnAllInn.TabIndex = 24;
			this.btnAllInn.Text = "現宿へ";
			this.btnAllInn.UseVisualStyleBackColor = false;
			this.btnAllInn.Click += new System.EventHandler(this.btnAllInn_Click);
			// 
			// btnAllMove
			// 
			this.btnAllMove.BackColor = System.Drawing.Color.Silver;
			this.btnAllMove.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnAllMove.Location = new System.Drawing.Point(531, 425);
			this.btnAllMove.Name = "btnAllMove";
			this.btnAllMove.Size = new System.Drawing.Size(92, 23);
			this.btnAllMove.TabIndex = 25;
			this.btnAllMove.Text = "他宿へ";
			this.btnAllMove.UseVisualStyleBackColor = false;
			this.btnAllMove.Click += new System.EventHandler(this.btnAllMove_Click);
			// 
			// MovePCDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Peru;
			this.CancelButton = this.btnEnd;
			this.ClientSize = new System.Drawing.Size(634, 455);
			this.Controls.Add(this.btnAllMove);
			this.Controls.Add(this.btnAllInn);
			this.Controls.Add(this.btnEnd);
			this.Controls.Add(this.grpOtherInn);
			this.Controls.Add(this.grpYadoPC);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "MovePCDlg";
			this.Text = "PC宿間移動";
			this.Load += new System.EventHandler(this.MovePCDlg_Load);
			this.ResizeBegin += new System.EventHandler(this.MovePCDlg_ResizeBegin);
			this.Shown += new System.EventHandler(this.MovePCDlg_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MovePCDlg_FormClosing);
			this.Resize += new System.EventHandler(this.MovePCDlg_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MovePCDlg_KeyDown);
			this.ResizeEnd += new System.EventHandler(this.MovePCDlg_ResizeEnd);
			this.grpYadoPC.ResumeLayout(false);
			this.grpOtherInn.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grpYadoPC;
		private System.Windows.Forms.Panel pnlYadoPC;
		private System.Windows.Forms.GroupBox grpOtherInn;
		private System.Windows.Forms.Panel pnlOtherInn;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.Button btnEnd;
		private System.Windows.Forms.Button btnAllInn;
		private System.Windows.Forms.Button btnAllMove;
	}
}
