namespace EVNEVIO.Dialog
{
	partial class ExpressionDlg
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
			this.txtExp = new System.Windows.Forms.TextBox();
			this.pnlTable = new System.Windows.Forms.Panel();
			this.btnEnd = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtExp
			// 
			this.txtExp.BackColor = System.Drawing.Color.White;
			this.txtExp.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtExp.Location = new System.Drawing.Point(8, 8);
			this.txtExp.Multiline = true;
			this.txtExp.Name = "txtExp";
			this.txtExp.ReadOnly = true;
			this.txtExp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtExp.Size = new System.Drawing.Size(464, 200);
			this.txtExp.TabIndex = 1;
			this.txtExp.TabStop = false;
			// 
			// pnlTable
			// 
			this.pnlTable.BackColor = System.Drawing.Color.Peru;
			this.pnlTable.Location = new System.Drawing.Point(8, 216);
			this.pnlTable.Name = "pnlTable";
			this.pnlTable.Size = new System.Drawing.Size(464, 124);
			this.pnlTable.TabIndex = 2;
			this.pnlTable.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTable_Paint);
			// 
			// btnEnd
			// 
			this.btnEnd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnEnd.BackColor = System.Drawing.Color.Silver;
			this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnEnd.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnEnd.Location = new System.Drawing.Point(213, 348);
			this.btnEnd.Name = "btnEnd";
			this.btnEnd.Size = new System.Drawing.Size(53, 23);
			this.btnEnd.TabIndex = 0;
			this.btnEnd.Text = "閉じる";
			this.btnEnd.UseVisualStyleBackColor = false;
			// 
			// ExpressionDlg
			// 
			this.AcceptButton = this.btnEnd;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Peru;
			this.CancelButton = this.btnEnd;
			this.ClientSize = new System.Drawing.Size(480, 379);
			this.Controls.Add(this.txtExp);
			this.Controls.Add(this.pnlTable);
			this.Controls.Add(this.btnEnd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExpressionDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "説明";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private System.Windows.Forms.TextBox txtExp;
		private System.Windows.Forms.Panel pnlTable;
		private System.Windows.Forms.Button btnEnd;
	}
}
