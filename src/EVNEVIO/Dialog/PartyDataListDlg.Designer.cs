namespace EVNEVIO.Dialog
{
    partial class PartyDataListDlg
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVNEVIO.Dialog.PartyDataListDlg));
            this.pnlPartyData = new System.Windows.Forms.Panel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.btnEnd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pnlPartyData
            // 
            this.pnlPartyData.AllowDrop = true;
            this.pnlPartyData.AutoScroll = true;
            this.pnlPartyData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlPartyData.BackColor = System.Drawing.Color.Peru;
            this.pnlPartyData.Location = new System.Drawing.Point(10, 10);
            this.pnlPartyData.Name = "pnlPartyData";
            this.pnlPartyData.Size = new System.Drawing.Size(610, 410);
            this.pnlPartyData.TabIndex = 0;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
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
            // PartyDataListDlg
            // 
            this.AcceptButton = this.btnEnd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Peru;
            this.CancelButton = this.btnEnd;
            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.Add(this.pnlPartyData);
            this.Controls.Add(this.btnEnd);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "PartyDataListDlg";
            this.Text = "パーティーデータ一覧";
            this.Load += new System.EventHandler(this.PartyDataListDlg_Load);
            this.Shown += new System.EventHandler(this.PartyDataListDlg_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PartyDataListDlg_FormClosing);
            this.Resize += new System.EventHandler(this.PartyDataListDlg_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlPartyData;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button btnEnd;
    }
}
