namespace EVNEVIO.Dialog
{
	partial class BmpSelectDlg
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
			this.components = new System.ComponentModel.Container();
			this.lvBitmaps = new System.Windows.Forms.ListView();
			this.imgBitmaps = new System.Windows.Forms.ImageList(this.components);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnEnd = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvBitmaps
			// 
			this.lvBitmaps.BackColor = System.Drawing.Color.Peru;
			this.lvBitmaps.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lvBitmaps.HideSelection = false;
			this.lvBitmaps.LargeImageList = this.imgBitmaps;
			this.lvBitmaps.Location = new System.Drawing.Point(8, 8);
			this.lvBitmaps.MultiSelect = false;
			this.lvBitmaps.Name = "lvBitmaps";
			this.lvBitmaps.Size = new System.Drawing.Size(504, 346);
			this.lvBitmaps.TabIndex = 0;
			this.lvBitmaps.UseCompatibleStateImageBehavior = false;
			this.lvBitmaps.DoubleClick += new System.EventHandler(this.btnOK_Click);
			// 
			// imgBitmaps
			// 
			this.imgBitmaps.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgBitmaps.ImageSize = new System.Drawing.Size(74, 94);
			this.imgBitmaps.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.Silver;
			this.btnOK.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnOK.Location = new System.Drawing.Point(196, 362);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(53, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "決定";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnEnd
			// 
			this.btnEnd.BackColor = System.Drawing.Color.Silver;
			this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnEnd.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnEnd.Location = new System.Drawing.Point(271, 362);
			this.btnEnd.Name = "btnEnd";
			this.btnEnd.Size = new System.Drawing.Size(53, 23);
			this.btnEnd.TabIndex = 2;
			this.btnEnd.Text = "中止";
			this.btnEnd.UseVisualStyleBackColor = false;
			this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
			// 
			// BmpSelectDlg
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Peru;
			this.CancelButton = this.btnEnd;
			this.ClientSize = new System.Drawing.Size(520, 393);
			this.Controls.Add(this.lvBitmaps);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnEnd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BmpSelectDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "画像の選択";
			this.ResumeLayout(false);

		}
		#endregion
		private System.Windows.Forms.ListView lvBitmaps;
		private System.Windows.Forms.ImageList imgBitmaps;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnEnd;
	}
}
