namespace EVNEVIO.Dialog
{
    partial class MoveCardDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveCardDlg));
            this.grpYadoCard = new System.Windows.Forms.GroupBox();
            this.pnlYadoCard = new System.Windows.Forms.Panel();
            this.grpOtherInn = new System.Windows.Forms.GroupBox();
            this.pnlOtherInn = new System.Windows.Forms.Panel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.btnEnd = new System.Windows.Forms.Button();
            this.btnAllInn = new System.Windows.Forms.Button();
            this.btnAllMove = new System.Windows.Forms.Button();
            this.cmbOrder = new System.Windows.Forms.ComboBox();
            this.btnSort = new System.Windows.Forms.Button();
            this.grpYadoCard.SuspendLayout();
            this.grpOtherInn.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpYadoCard
            // 
            this.grpYadoCard.BackColor = System.Drawing.Color.Transparent;
            this.grpYadoCard.Controls.Add(this.pnlYadoCard);
            this.grpYadoCard.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpYadoCard.Location = new System.Drawing.Point(320, 2);
            this.grpYadoCard.Name = "grpYadoCard";
            this.grpYadoCard.Size = new System.Drawing.Size(310, 417);
            this.grpYadoCard.TabIndex = 4;
            this.grpYadoCard.TabStop = false;
            this.grpYadoCard.Text = "宿 カード置場";
            // 
            // pnlYadoCard
            // 
            this.pnlYadoCard.AllowDrop = true;
            this.pnlYadoCard.AutoScroll = true;
            this.pnlYadoCard.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlYadoCard.BackColor = System.Drawing.Color.Peru;
            this.pnlYadoCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlYadoCard.Location = new System.Drawing.Point(3, 15);
            this.pnlYadoCard.Name = "pnlYadoCard";
            this.pnlYadoCard.Size = new System.Drawing.Size(304, 399);
            this.pnlYadoCard.TabIndex = 0;
            this.pnlYadoCard.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.PnlYadoCard_QueryContinueDrag);
            this.pnlYadoCard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PnlYadoCard_MouseMove);
            this.pnlYadoCard.DragDrop += new System.Windows.Forms.DragEventHandler(this.PnlYadoCard_DragDrop);
            this.pnlYadoCard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PnlYadoCard_MouseDown);
            this.pnlYadoCard.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PnlYadoCard_MouseUp);
            this.pnlYadoCard.DragEnter += new System.Windows.Forms.DragEventHandler(this.PnlYadoCard_DragEnter);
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
            this.grpOtherInn.Text = "他宿 カード置場";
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
            this.btnAllInn.Text = "宿へ";
            this.btnAllInn.UseVisualStyleBackColor = false;
            this.btnAllInn.Click += new System.EventHandler(this.btnAllInn_Click);
            // 
            // btnAllMove
            // 
            this.btnAllMove.BackColor = System.Drawing.Color.Silver;
            this.btnAllMove.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllMove.Location = new System.Drawing.Point(110, 425);
            this.btnAllMove.Name = "btnAllMove";
            this.btnAllMove.Size = new System.Drawing.Size(92, 23);
            this.btnAllMove.TabIndex = 25;
            this.btnAllMove.Text = "他宿へ";
            this.btnAllMove.UseVisualStyleBackColor = false;
            this.btnAllMove.Click += new System.EventHandler(this.btnAllMove_Click);
            // 
            // cmbOrder
            // 
            this.cmbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrder.FormattingEnabled = true;
            this.cmbOrder.Items.AddRange(new object[] {
            "アイテム－スキル－召喚獣",
            "スキル－アイテム－召喚獣",
            "アイテム－召喚獣－スキル",
            "スキル－召喚獣－アイテム",
            "召喚獣－アイテム－スキル",
            "召喚獣－スキル－アイテム"});
            this.cmbOrder.Location = new System.Drawing.Point(375, 425);
            this.cmbOrder.Name = "cmbOrder";
            this.cmbOrder.Size = new System.Drawing.Size(168, 20);
            this.cmbOrder.TabIndex = 29;
            // 
            // btnSort
            // 
            this.btnSort.BackColor = System.Drawing.Color.Silver;
            this.btnSort.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSort.Location = new System.Drawing.Point(558, 425);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(65, 23);
            this.btnSort.TabIndex = 30;
            this.btnSort.Text = "せいとん";
            this.btnSort.UseVisualStyleBackColor = false;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // MoveCardDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Peru;
            this.CancelButton = this.btnEnd;
            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.Add(this.btnSort);
            this.Controls.Add(this.cmbOrder);
            this.Controls.Add(this.btnAllMove);
            this.Controls.Add(this.btnAllInn);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.grpOtherInn);
            this.Controls.Add(this.grpYadoCard);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "MoveCardDlg";
            this.Text = "カード宿間移動";
            this.Load += new System.EventHandler(this.MoveCardDlg_Load);
            this.ResizeBegin += new System.EventHandler(this.MoveCardDlg_ResizeBegin);
            this.Shown += new System.EventHandler(this.MoveCardDlg_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MoveCardDlg_FormClosing);
            this.Resize += new System.EventHandler(this.MoveCardDlg_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MoveCardDlg_KeyDown);
            this.ResizeEnd += new System.EventHandler(this.MoveCardDlg_ResizeEnd);
            this.grpYadoCard.ResumeLayout(false);
            this.grpOtherInn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpYadoCard;
        private System.Windows.Forms.Panel pnlYadoCard;
        private System.Windows.Forms.GroupBox grpOtherInn;
        private System.Windows.Forms.Panel pnlOtherInn;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Button btnAllInn;
        private System.Windows.Forms.Button btnAllMove;
        private System.Windows.Forms.ComboBox cmbOrder;
        private System.Windows.Forms.Button btnSort;
    }
}
