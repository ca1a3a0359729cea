namespace EVNEVIO.Dialog {
    partial class TeamSelectDlg {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コード エディタで変更してはいけません。
        /// </summary>
        private void InitializeComponent() {
            this.BtnNew = new EVNEVIO.Button.PanelButtonTabkey();
            this.SystemPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnPrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnFirst)).BeginInit();
            this.CoverPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnNew)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(125, 2);
            // 
            // CoverPanel
            // 
            this.CoverPanel.Controls.Add(this.BtnNew);
            this.CoverPanel.Controls.SetChildIndex(this.BtnNew, 0);
            this.CoverPanel.Controls.SetChildIndex(this.BtnCancel, 0);
            this.CoverPanel.Controls.SetChildIndex(this.BtnSelect, 0);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(62, 0);
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.Size = new System.Drawing.Size(57, 28);
            this.BtnNew.TabIndex = 2;
            this.BtnNew.TabStop = false;
            this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
            // 
            // TeamSelectDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 308);
            this.ControlBox = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TeamSelectDlg";
            this.Text = "TeamSelectDlg";
            this.Shown += new System.EventHandler(this.TeamSelectDlgShown);
            this.SystemPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BtnSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnPrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnFirst)).EndInit();
            this.CoverPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BtnNew)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EVNEVIO.Button.PanelButtonTabkey BtnNew;
    }
}
