namespace EVNEVIO.Dialog
{
	partial class CardInfoDialog
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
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
			this.SystemPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BtnSelect)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnNext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnPrev)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnLast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnFirst)).BeginInit();
			this.CoverPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ViewPanel
			// 
			this.ViewPanel.BackColor = System.Drawing.Color.Peru;
			// 
			// CardInfoDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(420, 271);
			this.Name = "CardInfoDialog";
			this.Text = "カード情報";
			this.Shown += new System.EventHandler(this.CardInfoDialog_Shown);
			this.SystemPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BtnSelect)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnNext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnPrev)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnLast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnFirst)).EndInit();
			this.CoverPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
