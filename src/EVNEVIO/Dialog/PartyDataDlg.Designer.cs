namespace EVNEVIO.Dialog
{
    partial class PartyDataDlg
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
            this.PartyName = new System.Windows.Forms.TextBox();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.lblPartyName = new System.Windows.Forms.Label();
            this.lblMoney = new System.Windows.Forms.Label();
            this.LblPartyMoney = new System.Windows.Forms.Label();
            this.pnl = new System.Windows.Forms.Panel();
            this.LblYadoMoney = new System.Windows.Forms.Label();
            this.hSBMoney = new System.Windows.Forms.HScrollBar();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // PartyName
            // 
            this.PartyName.Font = new System.Drawing.Font("MS UI Gothic", 12.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.PartyName.Location = new System.Drawing.Point(38, 33);
            this.PartyName.Name = "PartyName";
            this.PartyName.Size = new System.Drawing.Size(241, 24);
            this.PartyName.TabIndex = 0;
            this.PartyName.TextChanged += new System.EventHandler(this.PartyName_TextChanged);
            // 
            // BtnOK
            // 
            this.BtnOK.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnOK.Location = new System.Drawing.Point(40, 161);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(101, 31);
            this.BtnOK.TabIndex = 2;
            this.BtnOK.Text = "決定";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnCancel.Location = new System.Drawing.Point(172, 161);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(101, 31);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "中止";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // lblPartyName
            // 
            this.lblPartyName.AutoSize = true;
            this.lblPartyName.BackColor = System.Drawing.SystemColors.Control;
            this.lblPartyName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPartyName.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPartyName.Location = new System.Drawing.Point(112, 11);
            this.lblPartyName.Name = "lblPartyName";
            this.lblPartyName.Size = new System.Drawing.Size(109, 12);
            this.lblPartyName.TabIndex = 5;
            this.lblPartyName.Text = "パーティーの呼称";
            this.lblPartyName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMoney
            // 
            this.lblMoney.AutoSize = true;
            this.lblMoney.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMoney.Location = new System.Drawing.Point(107, 69);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(122, 12);
            this.lblMoney.TabIndex = 6;
            this.lblMoney.Text = "パーティーの所持金";
            this.lblMoney.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblPartyMoney
            // 
            this.LblPartyMoney.BackColor = System.Drawing.Color.Navy;
            this.LblPartyMoney.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblPartyMoney.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPartyMoney.ForeColor = System.Drawing.Color.White;
            this.LblPartyMoney.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblPartyMoney.Location = new System.Drawing.Point(178, 101);
            this.LblPartyMoney.Name = "LblPartyMoney";
            this.LblPartyMoney.Size = new System.Drawing.Size(121, 30);
            this.LblPartyMoney.TabIndex = 8;
            this.LblPartyMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnl
            // 
            this.pnl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnl.Controls.Add(this.LblYadoMoney);
            this.pnl.Controls.Add(this.hSBMoney);
            this.pnl.Location = new System.Drawing.Point(14, 91);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(157, 56);
            this.pnl.TabIndex = 13;
            // 
            // LblYadoMoney
            // 
            this.LblYadoMoney.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(69)))), ((int)(((byte)(0)))));
            this.LblYadoMoney.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblYadoMoney.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblYadoMoney.ForeColor = System.Drawing.Color.White;
            this.LblYadoMoney.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblYadoMoney.Location = new System.Drawing.Point(7, 6);
            this.LblYadoMoney.Name = "LblYadoMoney";
            this.LblYadoMoney.Size = new System.Drawing.Size(101, 18);
            this.LblYadoMoney.TabIndex = 14;
            this.LblYadoMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hSBMoney
            // 
            this.hSBMoney.LargeChange = 1;
            this.hSBMoney.Location = new System.Drawing.Point(7, 35);
            this.hSBMoney.Maximum = 10;
            this.hSBMoney.Name = "hSBMoney";
            this.hSBMoney.Size = new System.Drawing.Size(145, 14);
            this.hSBMoney.TabIndex = 1;
            this.hSBMoney.TabStop = true;
            this.hSBMoney.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hSBMoney_Scroll);
            // 
            // PartyDataDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 201);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.LblPartyMoney);
            this.Controls.Add(this.lblMoney);
            this.Controls.Add(this.lblPartyName);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PartyName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PartyDataDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "パーティー情報";
            this.Shown += new System.EventHandler(this.PartyDataDlg_Shown);
            this.pnl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox PartyName;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Label lblPartyName;
        private System.Windows.Forms.Label lblMoney;
        public System.Windows.Forms.Label LblPartyMoney;
        private System.Windows.Forms.Panel pnl;
        public System.Windows.Forms.Label LblYadoMoney;
        private System.Windows.Forms.HScrollBar hSBMoney;
    }
}
