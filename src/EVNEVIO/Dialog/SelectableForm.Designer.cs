namespace EVNEVIO.Dialog
{
	partial class SelectableForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SystemPanel = new System.Windows.Forms.Panel();
			this.BtnLast = new EVNEVIO.Button.PanelButtonRepeat();
			this.BtnNext = new EVNEVIO.Button.PanelButtonRepeat();
			this.CoverPanel = new System.Windows.Forms.Panel();
			this.BtnSelect = new EVNEVIO.Button.PanelButtonTabkey();
			this.BtnCancel = new EVNEVIO.Button.PanelButtonTabkey();
			this.BtnPrev = new EVNEVIO.Button.PanelButtonRepeat();
			this.BtnFirst = new EVNEVIO.Button.PanelButtonRepeat();
			this.ViewPanel = new System.Windows.Forms.Panel();
			this.btnTimer = new System.Windows.Forms.Timer(this.components);
			this.SystemPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BtnLast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnNext)).BeginInit();
			this.CoverPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BtnSelect)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnPrev)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnFirst)).BeginInit();
			this.SuspendLayout();
			// 
			// SystemPanel
			// 
			this.SystemPanel.BackColor = System.Drawing.SystemColors.Control;
			this.SystemPanel.Controls.Add(this.BtnLast);
			this.SystemPanel.Controls.Add(this.BtnNext);
			this.SystemPanel.Controls.Add(this.CoverPanel);
			this.SystemPanel.Controls.Add(this.BtnPrev);
			this.SystemPanel.Controls.Add(this.BtnFirst);
			this.SystemPanel.Location = new System.Drawing.Point(0, 240);
			this.SystemPanel.Name = "SystemPanel";
			this.SystemPanel.Size = new System.Drawing.Size(311, 28);
			this.SystemPanel.TabIndex = 0;
			// 
			// BtnLast
			// 
			this.BtnLast.Location = new System.Drawing.Point(280, 0);
			this.BtnLast.Name = "BtnLast";
			this.BtnLast.Size = new System.Drawing.Size(30, 28);
			this.BtnLast.TabIndex = 4;
			this.BtnLast.TabStop = false;
			// 
			// BtnNext
			// 
			this.BtnNext.Location = new System.Drawing.Point(250, 0);
			this.BtnNext.Name = "BtnNext";
			this.BtnNext.Size = new System.Drawing.Size(30, 28);
			this.BtnNext.TabIndex = 3;
			this.BtnNext.TabStop = false;
			// 
			// CoverPanel
			// 
			this.CoverPanel.BackColor = System.Drawing.SystemColors.Control;
			this.CoverPanel.Controls.Add(this.BtnSelect);
			this.CoverPanel.Controls.Add(this.BtnCancel);
			this.CoverPanel.Location = new System.Drawing.Point(66, 0);
			this.CoverPanel.Name = "CoverPanel";
			this.CoverPanel.Size = new System.Drawing.Size(188, 28);
			this.CoverPanel.TabIndex = 6;
			this.CoverPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.VisuPanel_Paint);
			// 
			// BtnSelect
			// 
			this.BtnSelect.Location = new System.Drawing.Point(3, 2);
			this.BtnSelect.Name = "BtnSelect";
			this.BtnSelect.Size = new System.Drawing.Size(53, 23);
			this.BtnSelect.TabIndex = 0;
			this.BtnSelect.TabStop = false;
			this.BtnSelect.Click += new System.EventHandler(this.Select_Click);
			// 
			// BtnCancel
			// 
			this.BtnCancel.Location = new System.Drawing.Point(65, 2);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(53, 23);
			this.BtnCancel.TabIndex = 1;
			this.BtnCancel.TabStop = false;
			this.BtnCancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// BtnPrev
			// 
			this.BtnPrev.Location = new System.Drawing.Point(30, 0);
			this.BtnPrev.Name = "BtnPrev";
			this.BtnPrev.Size = new System.Drawing.Size(30, 28);
			this.BtnPrev.TabIndex = 2;
			this.BtnPrev.TabStop = false;
			this.BtnPrev.WaitOnLoad = true;
			// 
			// BtnFirst
			// 
			this.BtnFirst.Location = new System.Drawing.Point(0, 0);
			this.BtnFirst.Name = "BtnFirst";
			this.BtnFirst.Size = new System.Drawing.Size(30, 28);
			this.BtnFirst.TabIndex = 5;
			this.BtnFirst.TabStop = false;
			this.BtnFirst.WaitOnLoad = true;
			// 
			// ViewPanel
			// 
			this.ViewPanel.Cursor = System.Windows.Forms.Cursors.SizeNESW;
			this.ViewPanel.Location = new System.Drawing.Point(0, 0);
			this.ViewPanel.Name = "ViewPanel";
			this.ViewPanel.Size = new System.Drawing.Size(268, 133);
			this.ViewPanel.TabIndex = 1;
			this.ViewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewPanel_Paint);
			this.ViewPanel.MouseLeave += new System.EventHandler(this.ViewPanel_MouseLeave);
			this.ViewPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ViewPanel_MouseMove);
			this.ViewPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ViewPanel_MouseUp);
			// 
			// SelectableForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(310, 271);
			this.ControlBox = false;
			this.Controls.Add(this.ViewPanel);
			this.Controls.Add(this.SystemPanel);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SelectableForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SelectableForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectableForm_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectableForm_KeyDown);
			this.SystemPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BtnLast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnNext)).EndInit();
			this.CoverPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BtnSelect)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnPrev)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BtnFirst)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected System.Windows.Forms.Panel ViewPanel;
		protected System.Windows.Forms.Panel SystemPanel;
		protected EVNEVIO.Button.PanelButtonTabkey BtnSelect;
		protected EVNEVIO.Button.PanelButtonTabkey BtnCancel;
		protected EVNEVIO.Button.PanelButtonRepeat BtnNext;
		protected EVNEVIO.Button.PanelButtonRepeat BtnPrev;
		protected EVNEVIO.Button.PanelButtonRepeat BtnLast;
		protected EVNEVIO.Button.PanelButtonRepeat BtnFirst;
		private System.Windows.Forms.Timer btnTimer;
		protected System.Windows.Forms.Panel CoverPanel;
	}
}
