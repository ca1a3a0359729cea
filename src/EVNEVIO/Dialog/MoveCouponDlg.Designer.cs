namespace EVNEVIO.Dialog
{
    partial class MoveCouponDlg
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveCouponDlg));
            this.btnEnd = new System.Windows.Forms.Button();
            this.dgvCoupon1 = new System.Windows.Forms.DataGridView();
            this.dgvCoupon2 = new System.Windows.Forms.DataGridView();
            this.lblChara1 = new System.Windows.Forms.Label();
            this.lblChara2 = new System.Windows.Forms.Label();
            this.btn1to2 = new System.Windows.Forms.Button();
            this.btn2to1 = new System.Windows.Forms.Button();
            this.btnNew1 = new System.Windows.Forms.Button();
            this.btnNew2 = new System.Windows.Forms.Button();
            this.btnCopy1to2 = new System.Windows.Forms.Button();
            this.btnCopy2to1 = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDelete1 = new System.Windows.Forms.Button();
            this.btnDelete2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoupon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoupon2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEnd
            // 
            this.btnEnd.BackColor = System.Drawing.Color.Silver;
            this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEnd.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEnd.Location = new System.Drawing.Point(322, 409);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(59, 23);
            this.btnEnd.TabIndex = 22;
            this.btnEnd.Text = "閉じる";
            this.btnEnd.UseVisualStyleBackColor = false;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // dgvCoupon1
            // 
            this.dgvCoupon1.AllowUserToAddRows = false;
            this.dgvCoupon1.AllowUserToDeleteRows = false;
            this.dgvCoupon1.AllowUserToOrderColumns = true;
            this.dgvCoupon1.AllowUserToResizeRows = false;
            this.dgvCoupon1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCoupon1.ColumnHeadersVisible = false;
            this.dgvCoupon1.Location = new System.Drawing.Point(12, 45);
            this.dgvCoupon1.Name = "dgvCoupon1";
            this.dgvCoupon1.RowHeadersVisible = false;
            this.dgvCoupon1.RowTemplate.Height = 21;
            this.dgvCoupon1.Size = new System.Drawing.Size(260, 351);
            this.dgvCoupon1.TabIndex = 3;
            this.dgvCoupon1.Visible = false;
            this.dgvCoupon1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvCoupon_CellValidating);
            // 
            // dgvCoupon2
            // 
            this.dgvCoupon2.AllowUserToAddRows = false;
            this.dgvCoupon2.AllowUserToDeleteRows = false;
            this.dgvCoupon2.AllowUserToOrderColumns = true;
            this.dgvCoupon2.AllowUserToResizeRows = false;
            this.dgvCoupon2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCoupon2.ColumnHeadersVisible = false;
            this.dgvCoupon2.Location = new System.Drawing.Point(362, 45);
            this.dgvCoupon2.Name = "dgvCoupon2";
            this.dgvCoupon2.RowHeadersVisible = false;
            this.dgvCoupon2.RowTemplate.Height = 21;
            this.dgvCoupon2.Size = new System.Drawing.Size(260, 351);
            this.dgvCoupon2.TabIndex = 13;
            this.dgvCoupon2.Visible = false;
            this.dgvCoupon2.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvCoupon_CellValidating);
            // 
            // lblChara1
            // 
            this.lblChara1.AutoSize = true;
            this.lblChara1.Location = new System.Drawing.Point(12, 19);
            this.lblChara1.Name = "lblChara1";
            this.lblChara1.Size = new System.Drawing.Size(51, 12);
            this.lblChara1.TabIndex = 78;
            this.lblChara1.Text = "キャラ名１";
            // 
            // lblChara2
            // 
            this.lblChara2.AutoSize = true;
            this.lblChara2.Location = new System.Drawing.Point(360, 19);
            this.lblChara2.Name = "lblChara2";
            this.lblChara2.Size = new System.Drawing.Size(51, 12);
            this.lblChara2.TabIndex = 79;
            this.lblChara2.Text = "キャラ名２";
            // 
            // btn1to2
            // 
            this.btn1to2.BackColor = System.Drawing.Color.Silver;
            this.btn1to2.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn1to2.Location = new System.Drawing.Point(96, 409);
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
            // btnNew1
            // 
            this.btnNew1.BackColor = System.Drawing.Color.Silver;
            this.btnNew1.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNew1.Location = new System.Drawing.Point(170, 14);
            this.btnNew1.Name = "btnNew1";
            this.btnNew1.Size = new System.Drawing.Size(48, 23);
            this.btnNew1.TabIndex = 1;
            this.btnNew1.Text = "新規";
            this.btnNew1.UseVisualStyleBackColor = false;
            this.btnNew1.Click += new System.EventHandler(this.btnNew1_Click);
            // 
            // btnNew2
            // 
            this.btnNew2.BackColor = System.Drawing.Color.Silver;
            this.btnNew2.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNew2.Location = new System.Drawing.Point(521, 14);
            this.btnNew2.Name = "btnNew2";
            this.btnNew2.Size = new System.Drawing.Size(48, 23);
            this.btnNew2.TabIndex = 11;
            this.btnNew2.Text = "新規";
            this.btnNew2.UseVisualStyleBackColor = false;
            this.btnNew2.Click += new System.EventHandler(this.btnNew2_Click);
            // 
            // btnCopy1to2
            // 
            this.btnCopy1to2.BackColor = System.Drawing.Color.Silver;
            this.btnCopy1to2.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCopy1to2.Location = new System.Drawing.Point(12, 409);
            this.btnCopy1to2.Name = "btnCopy1to2";
            this.btnCopy1to2.Size = new System.Drawing.Size(65, 23);
            this.btnCopy1to2.TabIndex = 4;
            this.btnCopy1to2.Text = "→コピー";
            this.btnCopy1to2.UseVisualStyleBackColor = false;
            this.btnCopy1to2.Click += new System.EventHandler(this.btnCopy1to2_Click);
            // 
            // btnCopy2to1
            // 
            this.btnCopy2to1.BackColor = System.Drawing.Color.Silver;
            this.btnCopy2to1.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCopy2to1.Location = new System.Drawing.Point(485, 409);
            this.btnCopy2to1.Name = "btnCopy2to1";
            this.btnCopy2to1.Size = new System.Drawing.Size(65, 23);
            this.btnCopy2to1.TabIndex = 14;
            this.btnCopy2to1.Text = "←コピー";
            this.btnCopy2to1.UseVisualStyleBackColor = false;
            this.btnCopy2to1.Click += new System.EventHandler(this.btnCopy2to1_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Silver;
            this.btnOK.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.Location = new System.Drawing.Point(259, 409);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(48, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "決定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDelete1
            // 
            this.btnDelete1.BackColor = System.Drawing.Color.Silver;
            this.btnDelete1.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDelete1.Location = new System.Drawing.Point(224, 14);
            this.btnDelete1.Name = "btnDelete1";
            this.btnDelete1.Size = new System.Drawing.Size(48, 23);
            this.btnDelete1.TabIndex = 2;
            this.btnDelete1.Text = "削除";
            this.btnDelete1.UseVisualStyleBackColor = false;
            this.btnDelete1.Click += new System.EventHandler(this.btnDelete1_Click);
            // 
            // btnDelete2
            // 
            this.btnDelete2.BackColor = System.Drawing.Color.Silver;
            this.btnDelete2.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDelete2.Location = new System.Drawing.Point(575, 14);
            this.btnDelete2.Name = "btnDelete2";
            this.btnDelete2.Size = new System.Drawing.Size(48, 23);
            this.btnDelete2.TabIndex = 12;
            this.btnDelete2.Text = "削除";
            this.btnDelete2.UseVisualStyleBackColor = false;
            this.btnDelete2.Click += new System.EventHandler(this.btnDelete2_Click);
            // 
            // MoveCouponDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Peru;
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.ControlBox = false;
            this.Controls.Add(this.btnDelete2);
            this.Controls.Add(this.btnDelete1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCopy2to1);
            this.Controls.Add(this.btnCopy1to2);
            this.Controls.Add(this.btnNew2);
            this.Controls.Add(this.btnNew1);
            this.Controls.Add(this.btn2to1);
            this.Controls.Add(this.btn1to2);
            this.Controls.Add(this.lblChara2);
            this.Controls.Add(this.lblChara1);
            this.Controls.Add(this.dgvCoupon2);
            this.Controls.Add(this.dgvCoupon1);
            this.Controls.Add(this.btnEnd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 480);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "MoveCouponDlg";
            this.Text = "クーポン移動ダイアログ";
            this.Load += new System.EventHandler(this.MoveCouponDlg_Load);
            this.Shown += new System.EventHandler(this.MoveCouponDlg_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MoveCouponDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoupon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoupon2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.DataGridView dgvCoupon1;
        private System.Windows.Forms.DataGridView dgvCoupon2;
        private System.Windows.Forms.Label lblChara1;
        private System.Windows.Forms.Label lblChara2;
        private System.Windows.Forms.Button btn1to2;
        private System.Windows.Forms.Button btn2to1;
        private System.Windows.Forms.Button btnNew1;
        private System.Windows.Forms.Button btnNew2;
        private System.Windows.Forms.Button btnCopy1to2;
        private System.Windows.Forms.Button btnCopy2to1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDelete1;
        private System.Windows.Forms.Button btnDelete2;
    }
}
