namespace EVNEVIO.Dialog
{
	partial class ExtHandWindow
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
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtHandWindow));
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnToPartyBag = new System.Windows.Forms.Button();
			this.btnToYadoCard = new System.Windows.Forms.Button();
			this.tabYado = new System.Windows.Forms.TabControl();
			this.tabYadoCard = new System.Windows.Forms.TabPage();
			this.pnlYadoCard = new System.Windows.Forms.Panel();
			this.tabPartyBag = new System.Windows.Forms.TabPage();
			this.pnlPartyBag = new System.Windows.Forms.Panel();
			this.tabCharacter1 = new System.Windows.Forms.TabPage();
			this.grpBeast1 = new System.Windows.Forms.GroupBox();
			this.pnlBeast1 = new System.Windows.Forms.Panel();
			this.grpItem1 = new System.Windows.Forms.GroupBox();
			this.pnlItem1 = new System.Windows.Forms.Panel();
			this.grpSkill1 = new System.Windows.Forms.GroupBox();
			this.pnlSkill1 = new System.Windows.Forms.Panel();
			this.tabCharacter2 = new System.Windows.Forms.TabPage();
			this.grpBeast2 = new System.Windows.Forms.GroupBox();
			this.pnlBeast2 = new System.Windows.Forms.Panel();
			this.grpItem2 = new System.Windows.Forms.GroupBox();
			this.pnlItem2 = new System.Windows.Forms.Panel();
			this.grpSkill2 = new System.Windows.Forms.GroupBox();
			this.pnlSkill2 = new System.Windows.Forms.Panel();
			this.tabCharacter3 = new System.Windows.Forms.TabPage();
			this.grpBeast3 = new System.Windows.Forms.GroupBox();
			this.pnlBeast3 = new System.Windows.Forms.Panel();
			this.grpItem3 = new System.Windows.Forms.GroupBox();
			this.pnlItem3 = new System.Windows.Forms.Panel();
			this.grpSkill3 = new System.Windows.Forms.GroupBox();
			this.pnlSkill3 = new System.Windows.Forms.Panel();
			this.tabCharacter4 = new System.Windows.Forms.TabPage();
			this.grpBeast4 = new System.Windows.Forms.GroupBox();
			this.pnlBeast4 = new System.Windows.Forms.Panel();
			this.grpItem4 = new System.Windows.Forms.GroupBox();
			this.pnlItem4 = new System.Windows.Forms.Panel();
			this.grpSkill4 = new System.Windows.Forms.GroupBox();
			this.pnlSkill4 = new System.Windows.Forms.Panel();
			this.tabCharacter5 = new System.Windows.Forms.TabPage();
			this.grpBeast5 = new System.Windows.Forms.GroupBox();
			this.pnlBeast5 = new System.Windows.Forms.Panel();
			this.grpItem5 = new System.Windows.Forms.GroupBox();
			this.pnlItem5 = new System.Windows.Forms.Panel();
			this.grpSkill5 = new System.Windows.Forms.GroupBox();
			this.pnlSkill5 = new System.Windows.Forms.Panel();
			this.tabCharacter6 = new System.Windows.Forms.TabPage();
			this.grpBeast6 = new System.Windows.Forms.GroupBox();
			this.pnlBeast6 = new System.Windows.Forms.Panel();
			this.grpItem6 = new System.Windows.Forms.GroupBox();
			this.pnlItem6 = new System.Windows.Forms.Panel();
			this.grpSkill6 = new System.Windows.Forms.GroupBox();
			this.pnlSkill6 = new System.Windows.Forms.Panel();
			this.btnSort = new System.Windows.Forms.Button();
			this.cmbOrder = new System.Windows.Forms.ComboBox();
			this.cmbSend = new System.Windows.Forms.ComboBox();
			this.tabYado.SuspendLayout();
			this.tabYadoCard.SuspendLayout();
			this.tabPartyBag.SuspendLayout();
			this.tabCharacter1.SuspendLayout();
			this.grpBeast1.SuspendLayout();
			this.grpItem1.SuspendLayout();
			this.grpSkill1.SuspendLayout();
			this.tabCharacter2.SuspendLayout();
			this.grpBeast2.SuspendLayout();
			this.grpItem2.SuspendLayout();
			this.grpSkill2.SuspendLayout();
			this.tabCharacter3.SuspendLayout();
			this.grpBeast3.SuspendLayout();
			this.grpItem3.SuspendLayout();
			this.grpSkill3.SuspendLayout();
			this.tabCharacter4.SuspendLayout();
			this.grpBeast4.SuspendLayout();
			this.grpItem4.SuspendLayout();
			this.grpSkill4.SuspendLayout();
			this.tabCharacter5.SuspendLayout();
			this.grpBeast5.SuspendLayout();
			this.grpItem5.SuspendLayout();
			this.grpSkill5.SuspendLayout();
			this.tabCharacter6.SuspendLayout();
			this.grpBeast6.SuspendLayout();
			this.grpItem6.SuspendLayout();
			this.grpSkill6.SuspendLayout();
			this.SuspendLayout();
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Silver;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnClose.Location = new System.Drawing.Point(299, 426);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(53, 23);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnEnd_Click);
			// 
			// btnToPartyBag
			// 
			this.btnToPartyBag.BackColor = System.Drawing.Color.Silver;
			this.btnToPartyBag.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnToPartyBag.Location = new System.Drawing.Point(7, 426);
			this.btnToPartyBag.Name = "btnToPartyBag";
			this.btnToPartyBag.Size = new System.Drawing.Size(72, 23);
			this.btnToPartyBag.TabIndex = 2;
			this.btnToPartyBag.Text = "荷物袋 へ ";
			this.btnToPartyBag.UseVisualStyleBackColor = false;
			this.btnToPartyBag.Click += new System.EventHandler(this.btnAllMove_Click);
			// 
			// btnToYadoCard
			// 
			this.btnToYadoCard.BackColor = System.Drawing.Color.Silver;
			this.btnToYadoCard.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnToYadoCard.Location = new System.Drawing.Point(85, 425);
			this.btnToYadoCard.Name = "btnToYadoCard";
			this.btnToYadoCard.Size = new System.Drawing.Size(86, 23);
			this.btnToYadoCard.TabIndex = 3;
			this.btnToYadoCard.Text = "カード置場へ";
			this.btnToYadoCard.UseVisualStyleBackColor = false;
			this.btnToYadoCard.Click += new System.EventHandler(this.btnAllInn_Click);
			// 
			// tabYado
			// 
			this.tabYado.AllowDrop = true;
			this.tabYado.Controls.Add(this.tabYadoCard);
			this.tabYado.Controls.Add(this.tabPartyBag);
			this.tabYado.Controls.Add(this.tabCharacter1);
			this.tabYado.Controls.Add(this.tabCharacter2);
			this.tabYado.Controls.Add(this.tabCharacter3);
			this.tabYado.Controls.Add(this.tabCharacter4);
			this.tabYado.Controls.Add(this.tabCharacter5);
			this.tabYado.Controls.Add(this.tabCharacter6);
			this.tabYado.ItemSize = new System.Drawing.Size(74, 17);
			this.tabYado.Location = new System.Drawing.Point(7, 7);
			this.tabYado.Name = "tabYado";
			this.tabYado.SelectedIndex = 0;
			this.tabYado.Size = new System.Drawing.Size(620, 412);
			this.tabYado.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabYado.TabIndex = 1;
			this.tabYado.SelectedIndexChanged += new System.EventHandler(this.tabYado_SelectedIndexChanged);
			this.tabYado.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabYado_DragDrop);
			this.tabYado.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.tabYado.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabYado_DragEnter);
			this.tabYado.DragOver += new System.Windows.Forms.DragEventHandler(this.tabYado_DragEnter);
			this.tabYado.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.tabYado_QueryContinueDrag);
			// 
			// tabYadoCard
			// 
			this.tabYadoCard.BackColor = System.Drawing.Color.Peru;
			this.tabYadoCard.Controls.Add(this.pnlYadoCard);
			this.tabYadoCard.Location = new System.Drawing.Point(4, 21);
			this.tabYadoCard.Name = "tabYadoCard";
			this.tabYadoCard.Padding = new System.Windows.Forms.Padding(3);
			this.tabYadoCard.Size = new System.Drawing.Size(612, 387);
			this.tabYadoCard.TabIndex = 0;
			this.tabYadoCard.Text = "カード置場";
			// 
			// pnlYadoCard
			// 
			this.pnlYadoCard.AllowDrop = true;
			this.pnlYadoCard.AutoScroll = true;
			this.pnlYadoCard.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlYadoCard.BackColor = System.Drawing.Color.Peru;
			this.pnlYadoCard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlYadoCard.Location = new System.Drawing.Point(3, 3);
			this.pnlYadoCard.Name = "pnlYadoCard";
			this.pnlYadoCard.Size = new System.Drawing.Size(606, 381);
			this.pnlYadoCard.TabIndex = 2;
			this.pnlYadoCard.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlYadoCard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlYadoCard.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlYadoCard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlYadoCard.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlYadoCard.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlYadoCard.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// tabPartyBag
			// 
			this.tabPartyBag.BackColor = System.Drawing.Color.Peru;
			this.tabPartyBag.Controls.Add(this.pnlPartyBag);
			this.tabPartyBag.Location = new System.Drawing.Point(4, 21);
			this.tabPartyBag.Name = "tabPartyBag";
			this.tabPartyBag.Padding = new System.Windows.Forms.Padding(3);
			this.tabPartyBag.Size = new System.Drawing.Size(612, 387);
			this.tabPartyBag.TabIndex = 1;
			this.tabPartyBag.Text = "荷物袋";
			// 
			// pnlPartyBag
			// 
			this.pnlPartyBag.AllowDrop = true;
			this.pnlPartyBag.AutoScroll = true;
			this.pnlPartyBag.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlPartyBag.BackColor = System.Drawing.Color.Peru;
			this.pnlPartyBag.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPartyBag.Location = new System.Drawing.Point(3, 3);
			this.pnlPartyBag.Name = "pnlPartyBag";
			this.pnlPartyBag.Size = new System.Drawing.Size(606, 381);
			this.pnlPartyBag.TabIndex = 2;
			this.pnlPartyBag.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlPartyBag.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlPartyBag.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlPartyBag.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlPartyBag.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlPartyBag.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlPartyBag.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// tabCharacter1
			// 
			this.tabCharacter1.BackColor = System.Drawing.Color.Peru;
			this.tabCharacter1.Controls.Add(this.grpBeast1);
			this.tabCharacter1.Controls.Add(this.grpItem1);
			this.tabCharacter1.Controls.Add(this.grpSkill1);
			this.tabCharacter1.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tabCharacter1.Location = new System.Drawing.Point(4, 21);
			this.tabCharacter1.Name = "tabCharacter1";
			this.tabCharacter1.Padding = new System.Windows.Forms.Padding(3);
			this.tabCharacter1.Size = new System.Drawing.Size(612, 387);
			this.tabCharacter1.TabIndex = 2;
			this.tabCharacter1.Text = "キャラクタ１";
			// 
			// grpBeast1
			// 
			this.grpBeast1.Controls.Add(this.pnlBeast1);
			this.grpBeast1.Location = new System.Drawing.Point(414, 6);
			this.grpBeast1.Name = "grpBeast1";
			this.grpBeast1.Size = new System.Drawing.Size(192, 375);
			this.grpBeast1.TabIndex = 6;
			this.grpBeast1.TabStop = false;
			this.grpBeast1.Text = "召喚獣カード";
			// 
			// pnlBeast1
			// 
			this.pnlBeast1.AllowDrop = true;
			this.pnlBeast1.AutoScroll = true;
			this.pnlBeast1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlBeast1.BackColor = System.Drawing.Color.Peru;
			this.pnlBeast1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBeast1.Location = new System.Drawing.Point(3, 15);
			this.pnlBeast1.Name = "pnlBeast1";
			this.pnlBeast1.Size = new System.Drawing.Size(186, 357);
			this.pnlBeast1.TabIndex = 3;
			this.pnlBeast1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlBeast1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlBeast1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlBeast1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlBeast1.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlBeast1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlBeast1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// grpItem1
			// 
			this.grpItem1.Controls.Add(this.pnlItem1);
			this.grpItem1.Location = new System.Drawing.Point(210, 6);
			this.grpItem1.Name = "grpItem1";
			this.grpItem1.Size = new System.Drawing.Size(198, 375);
			this.grpItem1.TabIndex = 5;
			this.grpItem1.TabStop = false;
			this.grpItem1.Text = "アイテムカード";
			// 
			// pnlItem1
			// 
			this.pnlItem1.AllowDrop = true;
			this.pnlItem1.AutoScroll = true;
			this.pnlItem1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlItem1.BackColor = System.Drawing.Color.Peru;
			this.pnlItem1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlItem1.Location = new System.Drawing.Point(3, 15);
			this.pnlItem1.Name = "pnlItem1";
			this.pnlItem1.Size = new System.Drawing.Size(192, 357);
			this.pnlItem1.TabIndex = 3;
			this.pnlItem1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlItem1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlItem1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SIPnl_MouseDoubleClick);
			this.pnlItem1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlItem1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlItem1.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlItem1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlItem1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// grpSkill1
			// 
			this.grpSkill1.Controls.Add(this.pnlSkill1);
			this.grpSkill1.Location = new System.Drawing.Point(6, 6);
			this.grpSkill1.Name = "grpSkill1";
			this.grpSkill1.Size = new System.Drawing.Size(198, 375);
			this.grpSkill1.TabIndex = 4;
			this.grpSkill1.TabStop = false;
			this.grpSkill1.Text = "技能カード";
			// 
			// pnlSkill1
			// 
			this.pnlSkill1.AllowDrop = true;
			this.pnlSkill1.AutoScroll = true;
			this.pnlSkill1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlSkill1.BackColor = System.Drawing.Color.Peru;
			this.pnlSkill1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSkill1.Location = new System.Drawing.Point(3, 15);
			this.pnlSkill1.Name = "pnlSkill1";
			this.pnlSkill1.Size = new System.Drawing.Size(192, 357);
			this.pnlSkill1.TabIndex = 3;
			this.pnlSkill1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlSkill1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlSkill1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SIPnl_MouseDoubleClick);
			this.pnlSkill1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlSkill1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlSkill1.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlSkill1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlSkill1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// tabCharacter2
			// 
			this.tabCharacter2.BackColor = System.Drawing.Color.Peru;
			this.tabCharacter2.Controls.Add(this.grpBeast2);
			this.tabCharacter2.Controls.Add(this.grpItem2);
			this.tabCharacter2.Controls.Add(this.grpSkill2);
			this.tabCharacter2.Location = new System.Drawing.Point(4, 21);
			this.tabCharacter2.Name = "tabCharacter2";
			this.tabCharacter2.Padding = new System.Windows.Forms.Padding(3);
			this.tabCharacter2.Size = new System.Drawing.Size(612, 387);
			this.tabCharacter2.TabIndex = 3;
			this.tabCharacter2.Text = "キャラクタ２";
			// 
			// grpBeast2
			// 
			this.grpBeast2.Controls.Add(this.pnlBeast2);
			this.grpBeast2.Location = new System.Drawing.Point(414, 6);
			this.grpBeast2.Name = "grpBeast2";
			this.grpBeast2.Size = new System.Drawing.Size(192, 375);
			this.grpBeast2.TabIndex = 9;
			this.grpBeast2.TabStop = false;
			this.grpBeast2.Text = "召喚獣カード";
			// 
			// pnlBeast2
			// 
			this.pnlBeast2.AllowDrop = true;
			this.pnlBeast2.AutoScroll = true;
			this.pnlBeast2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlBeast2.BackColor = System.Drawing.Color.Peru;
			this.pnlBeast2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBeast2.Location = new System.Drawing.Point(3, 15);
			this.pnlBeast2.Name = "pnlBeast2";
			this.pnlBeast2.Size = new System.Drawing.Size(186, 357);
			this.pnlBeast2.TabIndex = 3;
			this.pnlBeast2.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlBeast2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlBeast2.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlBeast2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlBeast2.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlBeast2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlBeast2.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// grpItem2
			// 
			this.grpItem2.Controls.Add(this.pnlItem2);
			this.grpItem2.Location = new System.Drawing.Point(210, 6);
			this.grpItem2.Name = "grpItem2";
			this.grpItem2.Size = new System.Drawing.Size(198, 375);
			this.grpItem2.TabIndex = 8;
			this.grpItem2.TabStop = false;
			this.grpItem2.Text = "アイテムカード";
			// 
			// pnlItem2
			// 
			this.pnlItem2.AllowDrop = true;
			this.pnlItem2.AutoScroll = true;
			this.pnlItem2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlItem2.BackColor = System.Drawing.Color.Peru;
			this.pnlItem2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlItem2.Location = new System.Drawing.Point(3, 15);
			this.pnlItem2.Name = "pnlItem2";
			this.pnlItem2.Size = new System.Drawing.Size(192, 357);
			this.pnlItem2.TabIndex = 3;
			this.pnlItem2.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlItem2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlItem2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SIPnl_MouseDoubleClick);
			this.pnlItem2.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlItem2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlItem2.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlItem2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlItem2.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// grpSkill2
			// 
			this.grpSkill2.Controls.Add(this.pnlSkill2);
			this.grpSkill2.Location = new System.Drawing.Point(6, 6);
			this.grpSkill2.Name = "grpSkill2";
			this.grpSkill2.Size = new System.Drawing.Size(198, 375);
			this.grpSkill2.TabIndex = 7;
			this.grpSkill2.TabStop = false;
			this.grpSkill2.Text = "技能カード";
			// 
			// pnlSkill2
			// 
			this.pnlSkill2.AllowDrop = true;
			this.pnlSkill2.AutoScroll = true;
			this.pnlSkill2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlSkill2.BackColor = System.Drawing.Color.Peru;
			this.pnlSkill2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSkill2.Location = new System.Drawing.Point(3, 15);
			this.pnlSkill2.Name = "pnlSkill2";
			this.pnlSkill2.Size = new System.Drawing.Size(192, 357);
			this.pnlSkill2.TabIndex = 3;
			this.pnlSkill2.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlSkill2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlSkill2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SIPnl_MouseDoubleClick);
			this.pnlSkill2.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlSkill2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlSkill2.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlSkill2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlSkill2.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// tabCharacter3
			// 
			this.tabCharacter3.BackColor = System.Drawing.Color.Peru;
			this.tabCharacter3.Controls.Add(this.grpBeast3);
			this.tabCharacter3.Controls.Add(this.grpItem3);
			this.tabCharacter3.Controls.Add(this.grpSkill3);
			this.tabCharacter3.Location = new System.Drawing.Point(4, 21);
			this.tabCharacter3.Name = "tabCharacter3";
			this.tabCharacter3.Padding = new System.Windows.Forms.Padding(3);
			this.tabCharacter3.Size = new System.Drawing.Size(612, 387);
			this.tabCharacter3.TabIndex = 4;
			this.tabCharacter3.Text = "キャラクタ３";
			// 
			// grpBeast3
			// 
			this.grpBeast3.Controls.Add(this.pnlBeast3);
			this.grpBeast3.Location = new System.Drawing.Point(414, 6);
			this.grpBeast3.Name = "grpBeast3";
			this.grpBeast3.Size = new System.Drawing.Size(192, 375);
			this.grpBeast3.TabIndex = 9;
			this.grpBeast3.TabStop = false;
			this.grpBeast3.Text = "召喚獣カード";
			// 
			// pnlBeast3
			// 
			this.pnlBeast3.AllowDrop = true;
			this.pnlBeast3.AutoScroll = true;
			this.pnlBeast3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlBeast3.BackColor = System.Drawing.Color.Peru;
			this.pnlBeast3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBeast3.Location = new System.Drawing.Point(3, 15);
			this.pnlBeast3.Name = "pnlBeast3";
			this.pnlBeast3.Size = new System.Drawing.Size(186, 357);
			this.pnlBeast3.TabIndex = 3;
			this.pnlBeast3.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlBeast3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlBeast3.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlBeast3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlBeast3.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlBeast3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlBeast3.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// grpItem3
			// 
			this.grpItem3.Controls.Add(this.pnlItem3);
			this.grpItem3.Location = new System.Drawing.Point(210, 6);
			this.grpItem3.Name = "grpItem3";
			this.grpItem3.Size = new System.Drawing.Size(198, 375);
			this.grpItem3.TabIndex = 8;
			this.grpItem3.TabStop = false;
			this.grpItem3.Text = "アイテムカード";
			// 
			// pnlItem3
			// 
			this.pnlItem3.AllowDrop = true;
			this.pnlItem3.AutoScroll = true;
			this.pnlItem3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlItem3.BackColor = System.Drawing.Color.Peru;
			this.pnlItem3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlItem3.Location = new System.Drawing.Point(3, 15);
			this.pnlItem3.Name = "pnlItem3";
			this.pnlItem3.Size = new System.Drawing.Size(192, 357);
			this.pnlItem3.TabIndex = 3;
			this.pnlItem3.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlItem3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlItem3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SIPnl_MouseDoubleClick);
			this.pnlItem3.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlItem3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlItem3.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlItem3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlItem3.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// grpSkill3
			// 
			this.grpSkill3.Controls.Add(this.pnlSkill3);
			this.grpSkill3.Location = new System.Drawing.Point(6, 6);
			this.grpSkill3.Name = "grpSkill3";
			this.grpSkill3.Size = new System.Drawing.Size(198, 375);
			this.grpSkill3.TabIndex = 7;
			this.grpSkill3.TabStop = false;
			this.grpSkill3.Text = "技能カード";
			// 
			// pnlSkill3
			// 
			this.pnlSkill3.AllowDrop = true;
			this.pnlSkill3.AutoScroll = true;
			this.pnlSkill3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlSkill3.BackColor = System.Drawing.Color.Peru;
			this.pnlSkill3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSkill3.Location = new System.Drawing.Point(3, 15);
			this.pnlSkill3.Name = "pnlSkill3";
			this.pnlSkill3.Size = new System.Drawing.Size(192, 357);
			this.pnlSkill3.TabIndex = 3;
			this.pnlSkill3.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlSkill3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlSkill3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SIPnl_MouseDoubleClick);
			this.pnlSkill3.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlSkill3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlSkill3.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlSkill3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlSkill3.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// tabCharacter4
			// 
			this.tabCharacter4.BackColor = System.Drawing.Color.Peru;
			this.tabCharacter4.Controls.Add(this.grpBeast4);
			this.tabCharacter4.Controls.Add(this.grpItem4);
			this.tabCharacter4.Controls.Add(this.grpSkill4);
			this.tabCharacter4.Location = new System.Drawing.Point(4, 21);
			this.tabCharacter4.Name = "tabCharacter4";
			this.tabCharacter4.Padding = new System.Windows.Forms.Padding(3);
			this.tabCharacter4.Size = new System.Drawing.Size(612, 387);
			this.tabCharacter4.TabIndex = 5;
			this.tabCharacter4.Text = "キャラクタ４";
			// 
			// grpBeast4
			// 
			this.grpBeast4.Controls.Add(this.pnlBeast4);
			this.grpBeast4.Location = new System.Drawing.Point(414, 6);
			this.grpBeast4.Name = "grpBeast4";
			this.grpBeast4.Size = new System.Drawing.Size(192, 375);
			this.grpBeast4.TabIndex = 9;
			this.grpBeast4.TabStop = false;
			this.grpBeast4.Text = "召喚獣カード";
			// 
			// pnlBeast4
			// 
			this.pnlBeast4.AllowDrop = true;
			this.pnlBeast4.AutoScroll = true;
			this.pnlBeast4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlBeast4.BackColor = System.Drawing.Color.Peru;
			this.pnlBeast4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBeast4.Location = new System.Drawing.Point(3, 15);
			this.pnlBeast4.Name = "pnlBeast4";
			this.pnlBeast4.Size = new System.Drawing.Size(186, 357);
			this.pnlBeast4.TabIndex = 3;
			this.pnlBeast4.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlBeast4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlBeast4.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlBeast4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlBeast4.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlBeast4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlBeast4.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// grpItem4
			// 
			this.grpItem4.Controls.Add(this.pnlItem4);
			this.grpItem4.Location = new System.Drawing.Point(210, 6);
			this.grpItem4.Name = "grpItem4";
			this.grpItem4.Size = new System.Drawing.Size(198, 375);
			this.grpItem4.TabIndex = 8;
			this.grpItem4.TabStop = false;
			this.grpItem4.Text = "アイテムカード";
			// 
			// pnlItem4
			// 
			this.pnlItem4.AllowDrop = true;
			this.pnlItem4.AutoScroll = true;
			this.pnlItem4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlItem4.BackColor = System.Drawing.Color.Peru;
			this.pnlItem4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlItem4.Location = new System.Drawing.Point(3, 15);
			this.pnlItem4.Name = "pnlItem4";
			this.pnlItem4.Size = new System.Drawing.Size(192, 357);
			this.pnlItem4.TabIndex = 3;
			this.pnlItem4.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlItem4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlItem4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SIPnl_MouseDoubleClick);
			this.pnlItem4.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlItem4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlItem4.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlItem4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlItem4.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// grpSkill4
			// 
			this.grpSkill4.Controls.Add(this.pnlSkill4);
			this.grpSkill4.Location = new System.Drawing.Point(6, 6);
			this.grpSkill4.Name = "grpSkill4";
			this.grpSkill4.Size = new System.Drawing.Size(198, 375);
			this.grpSkill4.TabIndex = 7;
			this.grpSkill4.TabStop = false;
			this.grpSkill4.Text = "技能カード";
			// 
			// pnlSkill4
			// 
			this.pnlSkill4.AllowDrop = true;
			this.pnlSkill4.AutoScroll = true;
			this.pnlSkill4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlSkill4.BackColor = System.Drawing.Color.Peru;
			this.pnlSkill4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSkill4.Location = new System.Drawing.Point(3, 15);
			this.pnlSkill4.Name = "pnlSkill4";
			this.pnlSkill4.Size = new System.Drawing.Size(192, 357);
			this.pnlSkill4.TabIndex = 3;
			this.pnlSkill4.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlSkill4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlSkill4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SIPnl_MouseDoubleClick);
			this.pnlSkill4.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlSkill4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlSkill4.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlSkill4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlSkill4.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// tabCharacter5
			// 
			this.tabCharacter5.BackColor = System.Drawing.Color.Peru;
			this.tabCharacter5.Controls.Add(this.grpBeast5);
			this.tabCharacter5.Controls.Add(this.grpItem5);
			this.tabCharacter5.Controls.Add(this.grpSkill5);
			this.tabCharacter5.Location = new System.Drawing.Point(4, 21);
			this.tabCharacter5.Name = "tabCharacter5";
			this.tabCharacter5.Padding = new System.Windows.Forms.Padding(3);
			this.tabCharacter5.Size = new System.Drawing.Size(612, 387);
			this.tabCharacter5.TabIndex = 6;
			this.tabCharacter5.Text = "キャラクタ５";
			// 
			// grpBeast5
			// 
			this.grpBeast5.Controls.Add(this.pnlBeast5);
			this.grpBeast5.Location = new System.Drawing.Point(414, 6);
			this.grpBeast5.Name = "grpBeast5";
			this.grpBeast5.Size = new System.Drawing.Size(192, 375);
			this.grpBeast5.TabIndex = 9;
			this.grpBeast5.TabStop = false;
			this.grpBeast5.Text = "召喚獣カード";
			// 
			// pnlBeast5
			// 
			this.pnlBeast5.AllowDrop = true;
			this.pnlBeast5.AutoScroll = true;
			this.pnlBeast5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlBeast5.BackColor = System.Drawing.Color.Peru;
			this.pnlBeast5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBeast5.Location = new System.Drawing.Point(3, 15);
			this.pnlBeast5.Name = "pnlBeast5";
			this.pnlBeast5.Size = new System.Drawing.Size(186, 357);
			this.pnlBeast5.TabIndex = 3;
			this.pnlBeast5.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlBeast5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlBeast5.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlBeast5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlBeast5.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlBeast5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlBeast5.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// grpItem5
			// 
			this.grpItem5.Controls.Add(this.pnlItem5);
			this.grpItem5.Location = new System.Drawing.Point(210, 6);
			this.grpItem5.Name = "grpItem5";
			this.grpItem5.Size = new System.Drawing.Size(198, 375);
			this.grpItem5.TabIndex = 8;
			this.grpItem5.TabStop = false;
			this.grpItem5.Text = "アイテムカード";
			// 
			// pnlItem5
			// 
			this.pnlItem5.AllowDrop = true;
			this.pnlItem5.AutoScroll = true;
			this.pnlItem5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlItem5.BackColor = System.Drawing.Color.Peru;
			this.pnlItem5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlItem5.Location = new System.Drawing.Point(3, 15);
			this.pnlItem5.Name = "pnlItem5";
			this.pnlItem5.Size = new System.Drawing.Size(192, 357);
			this.pnlItem5.TabIndex = 3;
			this.pnlItem5.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlItem5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlItem5.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SIPnl_MouseDoubleClick);
			this.pnlItem5.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlItem5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlItem5.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlItem5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlItem5.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// grpSkill5
			// 
			this.grpSkill5.Controls.Add(this.pnlSkill5);
			this.grpSkill5.Location = new System.Drawing.Point(6, 6);
			this.grpSkill5.Name = "grpSkill5";
			this.grpSkill5.Size = new System.Drawing.Size(198, 375);
			this.grpSkill5.TabIndex = 7;
			this.grpSkill5.TabStop = false;
			this.grpSkill5.Text = "技能カード";
			// 
			// pnlSkill5
			// 
			this.pnlSkill5.AllowDrop = true;
			this.pnlSkill5.AutoScroll = true;
			this.pnlSkill5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlSkill5.BackColor = System.Drawing.Color.Peru;
			this.pnlSkill5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSkill5.Location = new System.Drawing.Point(3, 15);
			this.pnlSkill5.Name = "pnlSkill5";
			this.pnlSkill5.Size = new System.Drawing.Size(192, 357);
			this.pnlSkill5.TabIndex = 3;
			this.pnlSkill5.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlSkill5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlSkill5.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SIPnl_MouseDoubleClick);
			this.pnlSkill5.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlSkill5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlSkill5.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlSkill5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlSkill5.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// tabCharacter6
			// 
			this.tabCharacter6.BackColor = System.Drawing.Color.Peru;
			this.tabCharacter6.Controls.Add(this.grpBeast6);
			this.tabCharacter6.Controls.Add(this.grpItem6);
			this.tabCharacter6.Controls.Add(this.grpSkill6);
			this.tabCharacter6.Location = new System.Drawing.Point(4, 21);
			this.tabCharacter6.Name = "tabCharacter6";
			this.tabCharacter6.Padding = new System.Windows.Forms.Padding(3);
			this.tabCharacter6.Size = new System.Drawing.Size(612, 387);
			this.tabCharacter6.TabIndex = 7;
			this.tabCharacter6.Text = "キャラクタ６";
			// 
			// grpBeast6
			// 
			this.grpBeast6.Controls.Add(this.pnlBeast6);
			this.grpBeast6.Location = new System.Drawing.Point(414, 6);
			this.grpBeast6.Name = "grpBeast6";
			this.grpBeast6.Size = new System.Drawing.Size(192, 375);
			this.grpBeast6.TabIndex = 9;
			this.grpBeast6.TabStop = false;
			this.grpBeast6.Text = "召喚獣カード";
			// 
			// pnlBeast6
			// 
			this.pnlBeast6.AllowDrop = true;
			this.pnlBeast6.AutoScroll = true;
			this.pnlBeast6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlBeast6.BackColor = System.Drawing.Color.Peru;
			this.pnlBeast6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBeast6.Location = new System.Drawing.Point(3, 15);
			this.pnlBeast6.Name = "pnlBeast6";
			this.pnlBeast6.Size = new System.Drawing.Size(186, 357);
			this.pnlBeast6.TabIndex = 3;
			this.pnlBeast6.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlBeast6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlBeast6.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlBeast6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlBeast6.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlBeast6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlBeast6.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// grpItem6
			// 
			this.grpItem6.Controls.Add(this.pnlItem6);
			this.grpItem6.Location = new System.Drawing.Point(210, 6);
			this.grpItem6.Name = "grpItem6";
			this.grpItem6.Size = new System.Drawing.Size(198, 375);
			this.grpItem6.TabIndex = 8;
			this.grpItem6.TabStop = false;
			this.grpItem6.Text = "アイテムカード";
			// 
			// pnlItem6
			// 
			this.pnlItem6.AllowDrop = true;
			this.pnlItem6.AutoScroll = true;
			this.pnlItem6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlItem6.BackColor = System.Drawing.Color.Peru;
			this.pnlItem6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlItem6.Location = new System.Drawing.Point(3, 15);
			this.pnlItem6.Name = "pnlItem6";
			this.pnlItem6.Size = new System.Drawing.Size(192, 357);
			this.pnlItem6.TabIndex = 3;
			this.pnlItem6.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlItem6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlItem6.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SIPnl_MouseDoubleClick);
			this.pnlItem6.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlItem6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlItem6.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlItem6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlItem6.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// grpSkill6
			// 
			this.grpSkill6.Controls.Add(this.pnlSkill6);
			this.grpSkill6.Location = new System.Drawing.Point(6, 6);
			this.grpSkill6.Name = "grpSkill6";
			this.grpSkill6.Size = new System.Drawing.Size(198, 375);
			this.grpSkill6.TabIndex = 7;
			this.grpSkill6.TabStop = false;
			this.grpSkill6.Text = "技能カード";
			// 
			// pnlSkill6
			// 
			this.pnlSkill6.AllowDrop = true;
			this.pnlSkill6.AutoScroll = true;
			this.pnlSkill6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlSkill6.BackColor = System.Drawing.Color.Peru;
			this.pnlSkill6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSkill6.Location = new System.Drawing.Point(3, 15);
			this.pnlSkill6.Name = "pnlSkill6";
			this.pnlSkill6.Size = new System.Drawing.Size(192, 357);
			this.pnlSkill6.TabIndex = 3;
			this.pnlSkill6.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Pnl_QueryContinueDrag);
			this.pnlSkill6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseMove);
			this.pnlSkill6.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SIPnl_MouseDoubleClick);
			this.pnlSkill6.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pnl_DragDrop);
			this.pnlSkill6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseDown);
			this.pnlSkill6.DragLeave += new System.EventHandler(this.pnl_DragLeave);
			this.pnlSkill6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pnl_MouseUp);
			this.pnlSkill6.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pnl_DragEnter);
			// 
			// btnSort
			// 
			this.btnSort.BackColor = System.Drawing.Color.Silver;
			this.btnSort.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSort.Location = new System.Drawing.Point(562, 424);
			this.btnSort.Name = "btnSort";
			this.btnSort.Size = new System.Drawing.Size(65, 23);
			this.btnSort.TabIndex = 6;
			this.btnSort.Text = "せいとん";
			this.btnSort.UseVisualStyleBackColor = false;
			this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
			// 
			// cmbOrder
			// 
			this.cmbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOrder.Items.AddRange(new object[] {
            "アイテム－スキル－召喚獣",
            "スキル－アイテム－召喚獣",
            "アイテム－召喚獣－スキル",
            "スキル－召喚獣－アイテム",
            "召喚獣－アイテム－スキル",
            "召喚獣－スキル－アイテム"});
			this.cmbOrder.Location = new System.Drawing.Point(388, 426);
			this.cmbOrder.MaxDropDownItems = 6;
			this.cmbOrder.Name = "cmbOrder";
			this.cmbOrder.Size = new System.Drawing.Size(168, 20);
			this.cmbOrder.TabIndex = 5;
			// 
			// cmbSend
			// 
			this.cmbSend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSend.Location = new System.Drawing.Point(177, 426);
			this.cmbSend.MaxDropDownItems = 10;
			this.cmbSend.Name = "cmbSend";
			this.cmbSend.Size = new System.Drawing.Size(104, 20);
			this.cmbSend.TabIndex = 7;
			// 
			// ExtHandWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Peru;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(632, 453);
			this.Controls.Add(this.cmbSend);
			this.Controls.Add(this.cmbOrder);
			this.Controls.Add(this.btnSort);
			this.Controls.Add(this.tabYado);
			this.Controls.Add(this.btnToYadoCard);
			this.Controls.Add(this.btnToPartyBag);
			this.Controls.Add(this.btnClose);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "ExtHandWindow";
			this.Text = "ハンドウインドウ";
			this.Load += new System.EventHandler(this.ExtHandWindow_Load);
			this.ResizeBegin += new System.EventHandler(this.ExtHandWindow_ResizeBegin);
			this.Shown += new System.EventHandler(this.ExtHandWindow_Shown);
			this.Resize += new System.EventHandler(this.ExtHandWindow_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExtHandWindow_KeyDown);
			this.ResizeEnd += new System.EventHandler(this.ExtHandWindow_ResizeEnd);
			this.tabYado.ResumeLayout(false);
			this.tabYadoCard.ResumeLayout(false);
			this.tabPartyBag.ResumeLayout(false);
			this.tabCharacter1.ResumeLayout(false);
			this.grpBeast1.ResumeLayout(false);
			this.grpItem1.ResumeLayout(false);
			this.grpSkill1.ResumeLayout(false);
			this.tabCharacter2.ResumeLayout(false);
			this.grpBeast2.ResumeLayout(false);
			this.grpItem2.ResumeLayout(false);
			this.grpSkill2.ResumeLayout(false);
			this.tabCharacter3.ResumeLayout(false);
			this.grpBeast3.ResumeLayout(false);
			this.grpItem3.ResumeLayout(false);
			this.grpSkill3.ResumeLayout(false);
			this.tabCharacter4.ResumeLayout(false);
			this.grpBeast4.ResumeLayout(false);
			this.grpItem4.ResumeLayout(false);
			this.grpSkill4.ResumeLayout(false);
			this.tabCharacter5.ResumeLayout(false);
			this.grpBeast5.ResumeLayout(false);
			this.grpItem5.ResumeLayout(false);
			this.grpSkill5.ResumeLayout(false);
			this.tabCharacter6.ResumeLayout(false);
			this.grpBeast6.ResumeLayout(false);
			this.grpItem6.ResumeLayout(false);
			this.grpSkill6.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private const int CNUM_DEFAULT = 2;

		int disp_num_x = 7;	//横図列数
		int disp_cnum_x = 2;		//横図列数

		System.Windows.Forms.FormWindowState oldState = System.Windows.Forms.FormWindowState.Normal;
		int old_num_x = 7;
		int old_cnum_x = 2;
		int grpWidth = 0;
		int grpHeight = 0;

		private System.ComponentModel.BackgroundWorker backgroundWorker1;

		private InnData inn;
		private System.Windows.Forms.Form owner;

		private int mouseDownIndex = -1;
		private System.Windows.Forms.Panel mouseDownPanel = null;
		private System.Drawing.Point mouseDownPoint = System.Drawing.Point.Empty;

        private System.Collections.Generic.List<int> maxSkillNum = new System.Collections.Generic.List<int>();
        private System.Collections.Generic.List<int> maxItemNum = new System.Collections.Generic.List<int>();
        private System.Collections.Generic.List<int> maxBeastNum = new System.Collections.Generic.List<int>();

		private int characterCount;
		private int index;

		private static volatile ProgressDlg progress;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnToPartyBag;
		private System.Windows.Forms.Button btnToYadoCard;
		private System.Windows.Forms.TabControl tabYado;
		private System.Windows.Forms.TabPage tabYadoCard;
		private System.Windows.Forms.TabPage tabPartyBag;
		private System.Windows.Forms.Panel pnlYadoCard;
		private System.Windows.Forms.Panel pnlPartyBag;
		private System.Windows.Forms.TabPage tabCharacter1;
		private System.Windows.Forms.TabPage tabCharacter2;
		private System.Windows.Forms.TabPage tabCharacter3;
		private System.Windows.Forms.TabPage tabCharacter4;
		private System.Windows.Forms.TabPage tabCharacter5;
		private System.Windows.Forms.TabPage tabCharacter6;
		private System.Windows.Forms.Panel pnlSkill1;
		private System.Windows.Forms.GroupBox grpItem1;
		private System.Windows.Forms.Panel pnlItem1;
		private System.Windows.Forms.GroupBox grpSkill1;
		private System.Windows.Forms.GroupBox grpBeast1;
		private System.Windows.Forms.Panel pnlBeast1;
		private System.Windows.Forms.GroupBox grpBeast2;
		private System.Windows.Forms.Panel pnlBeast2;
		private System.Windows.Forms.GroupBox grpItem2;
		private System.Windows.Forms.Panel pnlItem2;
		private System.Windows.Forms.GroupBox grpSkill2;
		private System.Windows.Forms.Panel pnlSkill2;
		private System.Windows.Forms.GroupBox grpBeast3;
		private System.Windows.Forms.Panel pnlBeast3;
		private System.Windows.Forms.GroupBox grpItem3;
		private System.Windows.Forms.Panel pnlItem3;
		private System.Windows.Forms.GroupBox grpSkill3;
		private System.Windows.Forms.Panel pnlSkill3;
		private System.Windows.Forms.GroupBox grpBeast4;
		private System.Windows.Forms.Panel pnlBeast4;
		private System.Windows.Forms.GroupBox grpItem4;
		private System.Windows.Forms.Panel pnlItem4;
		private System.Windows.Forms.GroupBox grpSkill4;
		private System.Windows.Forms.Panel pnlSkill4;
		private System.Windows.Forms.GroupBox grpBeast5;
		private System.Windows.Forms.Panel pnlBeast5;
		private System.Windows.Forms.GroupBox grpItem5;
		private System.Windows.Forms.Panel pnlItem5;
		private System.Windows.Forms.GroupBox grpSkill5;
		private System.Windows.Forms.Panel pnlSkill5;
		private System.Windows.Forms.GroupBox grpBeast6;
		private System.Windows.Forms.Panel pnlBeast6;
		private System.Windows.Forms.GroupBox grpItem6;
		private System.Windows.Forms.Panel pnlItem6;
		private System.Windows.Forms.GroupBox grpSkill6;
		private System.Windows.Forms.Panel pnlSkill6;
		private System.Windows.Forms.Button btnSort;
		private System.Windows.Forms.ComboBox cmbOrder;
		private System.Windows.Forms.ComboBox cmbSend;

		private System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
		private System.Collections.Generic.List<System.Windows.Forms.TabPage> list = new System.Collections.Generic.List<System.Windows.Forms.TabPage>();

		private PartyMaker _pm = null;
	}
}
