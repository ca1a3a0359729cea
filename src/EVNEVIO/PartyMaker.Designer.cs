namespace EVNEVIO
{
using System;
using System.Drawing;
using System.Windows.Forms;

public partial class PartyMaker : Form
        {
        /// <summary>
        /// Builds the form's layout and wires every handler; the three group boxes suspend layout
        /// until the end.
        /// </summary>
        private void InitializeComponent()
        		{
            components = new System.ComponentModel.Container();
       		    System.ComponentModel.ComponentResourceManager b = new System.ComponentModel.ComponentResourceManager(typeof(PartyMaker));
           	    lblYado = new System.Windows.Forms.Label();
            	grpYadoPc = new System.Windows.Forms.GroupBox();
            	pnlPc = new System.Windows.Forms.Panel();
            	btnYado = new System.Windows.Forms.Button();
            	lblParty = new System.Windows.Forms.Label();
            	btnPartySelect = new System.Windows.Forms.Button();
            	lblYadoMoney = new System.Windows.Forms.Label();
            	lblPartyMoney = new System.Windows.Forms.Label();
            	grpParty = new System.Windows.Forms.GroupBox();
            	pnlParty = new System.Windows.Forms.Panel();
            	btnScenario = new System.Windows.Forms.Button();
            	btnItemFromShelf = new System.Windows.Forms.Button();
            	btnPartyBreakUp = new System.Windows.Forms.Button();
            	btnNewParty = new System.Windows.Forms.Button();
            	btnPartyMoney = new System.Windows.Forms.Button();
            	btnSave = new System.Windows.Forms.Button();
            	grpRemove = new System.Windows.Forms.GroupBox();
            	pnlRemove = new System.Windows.Forms.Panel();
            	btnEnd = new System.Windows.Forms.Button();
            	backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            	btnCard = new System.Windows.Forms.Button();
            	btnMove = new System.Windows.Forms.Button();
            	btnPartyMove = new System.Windows.Forms.Button();
            	btnItem = new System.Windows.Forms.Button();
            	btnExtend = new System.Windows.Forms.Button();
            	btnF9 = new System.Windows.Forms.Button();
            	btnNewCharacter = new System.Windows.Forms.Button();
            	btnSearch = new System.Windows.Forms.Button();
            	btnBmpGet = new System.Windows.Forms.Button();
            	btnPCtoParty = new System.Windows.Forms.Button();
            	btnAllBreakUp = new System.Windows.Forms.Button();
            	btnMakeShelf = new System.Windows.Forms.Button();
            	btnCWExec = new System.Windows.Forms.Button();
            	btnInnString = new System.Windows.Forms.Button();
            	timer1 = new System.Windows.Forms.Timer(components);
            	btnMusic = new System.Windows.Forms.Button();
            	btnBGM = new System.Windows.Forms.Button();
            	btnFontVariant = new System.Windows.Forms.Button();
            	btnRyune = new System.Windows.Forms.Button();
            	btnExtend2 = new System.Windows.Forms.Button();
            	btnCharaCoupon = new System.Windows.Forms.Button();
            	btnPartyLeft = new System.Windows.Forms.Button();
            	btnPartyRight = new System.Windows.Forms.Button();
            	cmbExtend = new System.Windows.Forms.ComboBox();
            	btnExtendExec = new System.Windows.Forms.Button();
            	btnAbort = new System.Windows.Forms.Button();
            	cmbPartyMake = new System.Windows.Forms.ComboBox();
            	label1 = new System.Windows.Forms.Label();
            	grpYadoPc.SuspendLayout();
            	grpParty.SuspendLayout();
            	grpRemove.SuspendLayout();
            	SuspendLayout();
            	// 
            	// lblYado
            	// 
            	lblYado.BackColor = System.Drawing.Color.Transparent;
            	lblYado.Location = new System.Drawing.Point(12, 12);
            	lblYado.Name = "lblYado";
            	lblYado.Size = new System.Drawing.Size(139, 19);
            	lblYado.TabIndex = 0;
            	lblYado.Text = "宿名：";
                // 
            	// grpYadoPc
            	// 
            	grpYadoPc.BackColor = System.Drawing.Color.Transparent;
            	grpYadoPc.Controls.Add(pnlPc);
            	grpYadoPc.Location = new System.Drawing.Point(9, 224);
            	grpYadoPc.Name = "grpYadoPc";
            	grpYadoPc.Size = new System.Drawing.Size(608, 217);
            	grpYadoPc.TabIndex = 17;
            	grpYadoPc.TabStop = false;
            	grpYadoPc.Text = "待機PC";
            	// 
            	// pnlPc
            	// 
            	pnlPc.AllowDrop = true;
            	pnlPc.AutoScroll = true;
            	pnlPc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            	pnlPc.BackColor = System.Drawing.Color.Peru;
            	pnlPc.Location = new System.Drawing.Point(11, 17);
            	pnlPc.Name = "pnlPc";
            	pnlPc.Size = new System.Drawing.Size(591, 185);
            	pnlPc.TabIndex = 0;
            	pnlPc.DragDrop += new System.Windows.Forms.DragEventHandler(pnlPc_DragDrop);
            	pnlPc.DragEnter += new System.Windows.Forms.DragEventHandler(pnlPc_DragEnter);
            	pnlPc.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(pnlPc_GiveFeedback);
            	pnlPc.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(pnlPc_QueryContinueDrag);
            	pnlPc.MouseDown += new System.Windows.Forms.MouseEventHandler(pnlPc_MouseDown);
            	pnlPc.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlPc_MouseMove);
            	pnlPc.MouseUp += new System.Windows.Forms.MouseEventHandler(pnlPc_MouseUp);
            	// 
            	// btnYado
            	// 
            	btnYado.BackColor = System.Drawing.Color.Silver;
            	btnYado.Location = new System.Drawing.Point(149, 7);
            	btnYado.Name = "btnYado";
            	btnYado.Size = new System.Drawing.Size(46, 23);
            	btnYado.TabIndex = 1;
            	btnYado.Text = "選択";
            	btnYado.UseVisualStyleBackColor = false;
            	btnYado.Click += new System.EventHandler(btnYado_Click);
            	// 
            	// lblParty
            	// 
            	lblParty.BackColor = System.Drawing.Color.Transparent;
            	lblParty.Location = new System.Drawing.Point(203, 12);
            	lblParty.Name = "lblParty";
            	lblParty.Size = new System.Drawing.Size(161, 19);
            	lblParty.TabIndex = 8;
            	lblParty.Text = "パーティー名：";
             	// 
            	// btnPartySelect
            	// 
            	btnPartySelect.BackColor = System.Drawing.Color.Silver;
            	btnPartySelect.Location = new System.Drawing.Point(370, 8);
            	btnPartySelect.Name = "btnPartySelect";
            	btnPartySelect.Size = new System.Drawing.Size(46, 23);
            	btnPartySelect.TabIndex = 4;
            	btnPartySelect.Text = "選択";
            	btnPartySelect.UseVisualStyleBackColor = false;
            	btnPartySelect.Click += new System.EventHandler(btnPartySelect_Click);
            	// 
            	// lblYadoMoney
            	// 
            	lblYadoMoney.BackColor = System.Drawing.Color.Transparent;
            	lblYadoMoney.Location = new System.Drawing.Point(12, 43);
            	lblYadoMoney.Name = "lblYadoMoney";
            	lblYadoMoney.Size = new System.Drawing.Size(139, 18);
            	lblYadoMoney.TabIndex = 12;
            	lblYadoMoney.Text = "宿所持金：";
            	// 
            	// lblPartyMoney
            	// 
            	lblPartyMoney.BackColor = System.Drawing.Color.Transparent;
            	lblPartyMoney.Location = new System.Drawing.Point(203, 43);
            	lblPartyMoney.Name = "lblPartyMoney";
            	lblPartyMoney.Size = new System.Drawing.Size(161, 18);
            	lblPartyMoney.TabIndex = 14;
            	lblPartyMoney.Text = "パーティー所持金：";
            	// 
            	// grpParty
            	// 
            	grpParty.BackColor = System.Drawing.Color.Transparent;
            	grpParty.Controls.Add(pnlParty);
            	grpParty.Location = new System.Drawing.Point(9, 65);
            	grpParty.Name = "grpParty";
            	grpParty.Size = new System.Drawing.Size(531, 153);
            	grpParty.TabIndex = 15;
            	grpParty.TabStop = false;
            	grpParty.Text = "カレントパーティー";
            	// 
            	// pnlParty
            	// 
            	pnlParty.AllowDrop = true;
            	pnlParty.AutoScroll = true;
            	pnlParty.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            	pnlParty.BackColor = System.Drawing.Color.Peru;
            	pnlParty.Location = new System.Drawing.Point(11, 17);
            	pnlParty.Name = "pnlParty";
            	pnlParty.Size = new System.Drawing.Size(510, 130);
            	pnlParty.TabIndex = 1;
            	pnlParty.DragDrop += new System.Windows.Forms.DragEventHandler(pnlParty_DragDrop);
            	pnlParty.DragEnter += new System.Windows.Forms.DragEventHandler(pnlParty_DragEnter);
            	pnlParty.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(pnlParty_GiveFeedback);
            	pnlParty.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(pnlParty_QueryContinueDrag);
            	pnlParty.MouseDown += new System.Windows.Forms.MouseEventHandler(pnlParty_MouseDown);
            	pnlParty.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlParty_MouseMove);
                pnlParty.MouseUp += new System.Windows.Forms.MouseEventHandler(pnlParty_MouseUp);
            	// 
            	// btnScenario
            	// 
            	btnScenario.BackColor = System.Drawing.Color.Silver;
            	btnScenario.Location = new System.Drawing.Point(308, 48);
            	btnScenario.Name = "btnScenario";
            	btnScenario.Size = new System.Drawing.Size(19, 19);
            	btnScenario.TabIndex = 21;
            	btnScenario.Text = "貼り紙";
            	btnScenario.UseVisualStyleBackColor = false;
            	btnScenario.Visible = false;
            	btnScenario.Click += new System.EventHandler(btnSenario_Click);
            	// 
            	// btnItemFromShelf
            	// 
            	btnItemFromShelf.BackColor = System.Drawing.Color.Silver;
            	btnItemFromShelf.Location = new System.Drawing.Point(337, 25);
            	btnItemFromShelf.Name = "btnItemFromShelf";
            	btnItemFromShelf.Size = new System.Drawing.Size(15, 18);
            	btnItemFromShelf.TabIndex = 38;
            	btnItemFromShelf.Text = "取出し";
            	btnItemFromShelf.UseVisualStyleBackColor = false;
            	btnItemFromShelf.Visible = false;
            	btnItemFromShelf.Click += new System.EventHandler(btnItemFromShelf_Click);
            	// 
            	// btnPartyBreakUp
            	// 
            	btnPartyBreakUp.BackColor = System.Drawing.Color.Silver;
            	btnPartyBreakUp.Location = new System.Drawing.Point(474, 7);
            	btnPartyBreakUp.Name = "btnPartyBreakUp";
            	btnPartyBreakUp.Size = new System.Drawing.Size(46, 23);
            	btnPartyBreakUp.TabIndex = 6;
            	btnPartyBreakUp.Text = "解散";
            	btnPartyBreakUp.UseVisualStyleBackColor = false;
            	btnPartyBreakUp.Click += new System.EventHandler(btnPartyBreakUp_Click);
            	// 
            	// btnNewParty
            	// 
            	btnNewParty.BackColor = System.Drawing.Color.Silver;
            	btnNewParty.Location = new System.Drawing.Point(399, 26);
            	btnNewParty.Name = "btnNewParty";
            	btnNewParty.Size = new System.Drawing.Size(17, 20);
            	btnNewParty.TabIndex = 5;
            	btnNewParty.Text = "新規P";
            	btnNewParty.UseVisualStyleBackColor = false;
            	btnNewParty.Visible = false;
            	btnNewParty.Click += new System.EventHandler(btnNewParty_Click);
            	// 
            	// btnPartyMoney
            	// 
            	btnPartyMoney.BackColor = System.Drawing.Color.Silver;
            	btnPartyMoney.Location = new System.Drawing.Point(370, 38);
            	btnPartyMoney.Name = "btnPartyMoney";
            	btnPartyMoney.Size = new System.Drawing.Size(46, 23);
            	btnPartyMoney.TabIndex = 9;
            	btnPartyMoney.Text = "情報";
            	btnPartyMoney.UseVisualStyleBackColor = false;
            	btnPartyMoney.Click += new System.EventHandler(btnPartyMoney_Click);
            	// 
            	// btnSave
            	// 
            	btnSave.BackColor = System.Drawing.Color.Silver;
            	btnSave.Location = new System.Drawing.Point(149, 38);
            	btnSave.Name = "btnSave";
            	btnSave.Size = new System.Drawing.Size(46, 23);
            	btnSave.TabIndex = 2;
            	btnSave.Text = "保存";
            	btnSave.UseVisualStyleBackColor = false;
                btnSave.Click += new System.EventHandler(btnSave_Click);
            	// 
            	// grpRemove
            	// 
            	grpRemove.BackColor = System.Drawing.Color.Transparent;
            	grpRemove.Controls.Add(pnlRemove);
            	grpRemove.Location = new System.Drawing.Point(546, 65);
            	grpRemove.Name = "grpRemove";
            	grpRemove.Size = new System.Drawing.Size(71, 103);
            	grpRemove.TabIndex = 16;
            	grpRemove.TabStop = false;
            	grpRemove.Text = "離脱";
            	// 
            	// pnlRemove
            	// 
            	pnlRemove.AllowDrop = true;
            	pnlRemove.AutoScroll = true;
            	pnlRemove.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            	pnlRemove.BackColor = System.Drawing.Color.Peru;
            	pnlRemove.Location = new System.Drawing.Point(6, 17);
            	pnlRemove.Name = "pnlRemove";
            	pnlRemove.Size = new System.Drawing.Size(59, 80);
            	pnlRemove.TabIndex = 2;
            	pnlRemove.DragDrop += new System.Windows.Forms.DragEventHandler(pnlRemove_DragDrop);
            	pnlRemove.DragEnter += new System.Windows.Forms.DragEventHandler(pnlRemove_DragEnter);
            	// 
            	// btnEnd
            	// 
            	btnEnd.BackColor = System.Drawing.Color.Silver;
            	btnEnd.Location = new System.Drawing.Point(578, 38);
            	btnEnd.Name = "btnEnd";
            	btnEnd.Size = new System.Drawing.Size(46, 23);
            	btnEnd.TabIndex = 13;
            	btnEnd.Text = "終了";
            	btnEnd.UseVisualStyleBackColor = false;
            	btnEnd.Click += new System.EventHandler(btnEnd_Click);
            	// 
            	// backgroundWorker1
            	// 
            	backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker1_DoWork);
            	backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            	// 
            	// btnCard
            	// 
            	btnCard.BackColor = System.Drawing.Color.Silver;
            	btnCard.Location = new System.Drawing.Point(552, 16);
            	btnCard.Name = "btnCard";
            	btnCard.Size = new System.Drawing.Size(10, 16);
            	btnCard.TabIndex = 24;
            	btnCard.Text = "置場";
            	btnCard.UseVisualStyleBackColor = false;
            	btnCard.Visible = false;
            	btnCard.Click += new System.EventHandler(btnCard_Click);
            	// 
            	// btnMove
            	// 
            	btnMove.BackColor = System.Drawing.Color.Silver;
            	btnMove.Location = new System.Drawing.Point(561, 27);
            	btnMove.Name = "btnMove";
            	btnMove.Size = new System.Drawing.Size(11, 10);
            	btnMove.TabIndex = 25;
            	btnMove.Text = "入替";
            	btnMove.UseVisualStyleBackColor = false;
            	btnMove.Visible = false;
            	btnMove.Click += new System.EventHandler(btnMove_Click);
            	// 
            	// btnPartyMove
            	// 
            	btnPartyMove.BackColor = System.Drawing.Color.Silver;
            	btnPartyMove.Location = new System.Drawing.Point(474, 21);
            	btnPartyMove.Name = "btnPartyMove";
            	btnPartyMove.Size = new System.Drawing.Size(14, 21);
            	btnPartyMove.TabIndex = 26;
            	btnPartyMove.Text = "P移動";
            	btnPartyMove.UseVisualStyleBackColor = false;
            	btnPartyMove.Visible = false;
            	btnPartyMove.Click += new System.EventHandler(btnPartyMove_Click);
            	// 
            	// btnItem
            	// 
            	btnItem.BackColor = System.Drawing.Color.Silver;
            	btnItem.Location = new System.Drawing.Point(422, 38);
            	btnItem.Name = "btnItem";
            	btnItem.Size = new System.Drawing.Size(46, 23);
            	btnItem.TabIndex = 10;
            	btnItem.Text = "ｱｲﾃﾑ";
            	btnItem.UseVisualStyleBackColor = false;
            	btnItem.Click += new System.EventHandler(btnItem_Click);
            	// 
            	// btnExtend
            	// 
            	btnExtend.BackColor = System.Drawing.Color.Silver;
            	btnExtend.Location = new System.Drawing.Point(201, 48);
            	btnExtend.Name = "btnExtend";
            	btnExtend.Size = new System.Drawing.Size(14, 23);
            	btnExtend.TabIndex = 7;
            	btnExtend.Text = "拡張";
            	btnExtend.UseVisualStyleBackColor = false;
            	btnExtend.Visible = false;
            	btnExtend.Click += new System.EventHandler(btnExtend_Click);
            	// 
            	// btnF9
            	// 
            	btnF9.BackColor = System.Drawing.Color.Silver;
            	btnF9.Location = new System.Drawing.Point(446, 21);
            	btnF9.Name = "btnF9";
            	btnF9.Size = new System.Drawing.Size(12, 22);
            	btnF9.TabIndex = 30;
            	btnF9.Text = "F9";
            	btnF9.UseVisualStyleBackColor = false;
            	btnF9.Visible = false;
            	btnF9.Click += new System.EventHandler(btnF9_Click);
            	// 
            	// btnNewCharacter
            	// 
            	btnNewCharacter.BackColor = System.Drawing.Color.Silver;
           		btnNewCharacter.Location = new System.Drawing.Point(474, 38);
            	btnNewCharacter.Name = "btnNewCharacter";
            	btnNewCharacter.Size = new System.Drawing.Size(46, 23);
            	btnNewCharacter.TabIndex = 11;
            	btnNewCharacter.Text = "新規C";
            	btnNewCharacter.UseVisualStyleBackColor = false;
            	btnNewCharacter.Click += new System.EventHandler(btnNewCharacter_Click);
            	// 
            	// btnSearch
            	// 
            	btnSearch.BackColor = System.Drawing.Color.Silver;
            	btnSearch.Location = new System.Drawing.Point(377, 24);
            	btnSearch.Name = "btnSearch";
            	btnSearch.Size = new System.Drawing.Size(16, 22);
            	btnSearch.TabIndex = 11;
            	btnSearch.Text = "検索";
            	btnSearch.UseVisualStyleBackColor = false;
            	btnSearch.Visible = false;
            	btnSearch.Click += new System.EventHandler(btnSearch_Click);
            	// 
            	// btnBmpGet
            	// 
            	btnBmpGet.BackColor = System.Drawing.Color.Silver;
            	btnBmpGet.Location = new System.Drawing.Point(422, 26);
            	btnBmpGet.Name = "btnBmpGet";
            	btnBmpGet.Size = new System.Drawing.Size(18, 20);
            	btnBmpGet.TabIndex = 33;
            	btnBmpGet.Text = "収集";
            	btnBmpGet.UseVisualStyleBackColor = false;
            	btnBmpGet.Visible = false;
            	btnBmpGet.Click += new System.EventHandler(btnBmpGet_Click);
            	// 
            	// btnPCtoParty
            	// 
            	btnPCtoParty.BackColor = System.Drawing.Color.Silver;
            	btnPCtoParty.Location = new System.Drawing.Point(263, 20);
            	btnPCtoParty.Name = "btnPCtoParty";
            	btnPCtoParty.Size = new System.Drawing.Size(14, 23);
            	btnPCtoParty.TabIndex = 34;
            	btnPCtoParty.Text = "一括P";
            	btnPCtoParty.UseVisualStyleBackColor = false;
            	btnPCtoParty.Visible = false;
            	btnPCtoParty.Click += new System.EventHandler(btnPCtoParty_Click);
            	// 
            	// btnAllBreakUp
            	// 
            	btnAllBreakUp.BackColor = System.Drawing.Color.Silver;
            	btnAllBreakUp.Location = new System.Drawing.Point(359, 24);
            	btnAllBreakUp.Name = "btnAllBreakUp";
            	btnAllBreakUp.Size = new System.Drawing.Size(12, 19);
            	btnAllBreakUp.TabIndex = 35;
            	btnAllBreakUp.Text = "全解散";
            	btnAllBreakUp.UseVisualStyleBackColor = false;
            	btnAllBreakUp.Visible = false;
            	btnAllBreakUp.Click += new System.EventHandler(btnAllBreakUp_Click);
            	// 
            	// btnMakeShelf
            	// 
            	btnMakeShelf.BackColor = System.Drawing.Color.Silver;
            	btnMakeShelf.Location = new System.Drawing.Point(314, 24);
            	btnMakeShelf.Name = "btnMakeShelf";
            	btnMakeShelf.Size = new System.Drawing.Size(17, 19);
            	btnMakeShelf.TabIndex = 36;
            	btnMakeShelf.Text = "棚";
            	btnMakeShelf.UseVisualStyleBackColor = false;
            	btnMakeShelf.Visible = false;
            	btnMakeShelf.Click += new System.EventHandler(btnMakeShelf_Click);
            	// 
            	// btnCWExec
            	// 
            	btnCWExec.BackColor = System.Drawing.Color.Silver;
            	btnCWExec.Location = new System.Drawing.Point(526, 38);
            	btnCWExec.Name = "btnCWExec";
            	btnCWExec.Size = new System.Drawing.Size(46, 23);
            	btnCWExec.TabIndex = 12;
            	btnCWExec.Text = "CW動";
            	btnCWExec.UseVisualStyleBackColor = false;
            	btnCWExec.Click += new System.EventHandler(btnCWExec_Click);
            	// 
            	// btnInnString
            	// 
            	btnInnString.BackColor = System.Drawing.Color.Silver;
            	btnInnString.Location = new System.Drawing.Point(494, 21);
            	btnInnString.Name = "btnInnString";
            	btnInnString.Size = new System.Drawing.Size(14, 21);
            	btnInnString.TabIndex = 39;
            	btnInnString.Text = "宿文字";
            	btnInnString.UseVisualStyleBackColor = false;
            	btnInnString.Visible = false;
            	// 
            	// timer1
            	// 
            	timer1.Interval = 500;
            	timer1.Tick += new System.EventHandler(timer1_Tick);
            	// 
            	// btnMusic
            	// 
            	btnMusic.BackColor = System.Drawing.Color.Silver;
            	btnMusic.Location = new System.Drawing.Point(282, 24);
            	btnMusic.Name = "btnMusic";
            	btnMusic.Size = new System.Drawing.Size(17, 19);
            	btnMusic.TabIndex = 40;
            	btnMusic.Text = "音楽";
            	btnMusic.UseVisualStyleBackColor = false;
            	btnMusic.Visible = false;
            	btnMusic.Click += new System.EventHandler(btnMusic_Click);
            	// 
            	// btnBGM
            	// 
            	btnBGM.BackColor = System.Drawing.Color.Silver;
            	btnBGM.Location = new System.Drawing.Point(231, 24);
            	btnBGM.Name = "btnBGM";
            	btnBGM.Size = new System.Drawing.Size(26, 19);
            	btnBGM.TabIndex = 41;
            	btnBGM.Text = "BGM";
            	btnBGM.UseVisualStyleBackColor = false;
            	btnBGM.Visible = false;
            	btnBGM.Click += new System.EventHandler(btnBGM_Click);
            	// 
            	// btnFontVariant
            	// 
            	btnFontVariant.BackColor = System.Drawing.Color.Silver;
            	btnFontVariant.Location = new System.Drawing.Point(201, 23);
            	btnFontVariant.Name = "btnFontVariant";
            	btnFontVariant.Size = new System.Drawing.Size(26, 19);
            	btnFontVariant.TabIndex = 42;
            	btnFontVariant.Text = "フォントバリアント";
            	btnFontVariant.UseVisualStyleBackColor = false;
            	btnFontVariant.Visible = false;
            	btnFontVariant.Click += new System.EventHandler(btnFontVariant_Click);
            	// 
            	// btnRyune
            	// 
            	btnRyune.BackColor = System.Drawing.Color.Silver;
            	btnRyune.Location = new System.Drawing.Point(256, 43);
            	btnRyune.Name = "btnRyune";
            	btnRyune.Size = new System.Drawing.Size(26, 19);
            	btnRyune.TabIndex = 43;
            	btnRyune.Text = "いきなり交易都市";
            	btnRyune.UseVisualStyleBackColor = false;
            	btnRyune.Visible = false;
            	btnRyune.Click += new System.EventHandler(btnIkinari_Click);
            	// 
            	// btnExtend2
            	// 
            	btnExtend2.BackColor = System.Drawing.Color.Silver;
            	btnExtend2.Location = new System.Drawing.Point(221, 48);
            	btnExtend2.Name = "btnExtend2";
            	btnExtend2.Size = new System.Drawing.Size(14, 23);
            	btnExtend2.TabIndex = 8;
            	btnExtend2.Text = "拡張２";
            	btnExtend2.UseVisualStyleBackColor = false;
            	btnExtend2.Visible = false;
            	btnExtend2.Click += new System.EventHandler(btnExtend2_Click);
            	// 
            	// btnCharaCoupon
            	// 
            	btnCharaCoupon.BackColor = System.Drawing.Color.Silver;
            	btnCharaCoupon.Location = new System.Drawing.Point(288, 43);
            	btnCharaCoupon.Name = "btnCharaCoupon";
            	btnCharaCoupon.Size = new System.Drawing.Size(14, 23);
            	btnCharaCoupon.TabIndex = 45;
            	btnCharaCoupon.Text = "キャラクタクーポン移動";
            	btnCharaCoupon.UseVisualStyleBackColor = false;
            	btnCharaCoupon.Visible = false;
            	btnCharaCoupon.Click += new System.EventHandler(btnCharaCoupon_Click);
            	// 
            	// btnPartyLeft
            	// 
            	btnPartyLeft.BackColor = System.Drawing.Color.Silver;
            	btnPartyLeft.Location = new System.Drawing.Point(287, 7);
            	btnPartyLeft.Name = "btnPartyLeft";
            	btnPartyLeft.Size = new System.Drawing.Size(21, 11);
            	btnPartyLeft.TabIndex = 3;
            	btnPartyLeft.Text = "<";
            	btnPartyLeft.UseVisualStyleBackColor = false;
            	btnPartyLeft.Visible = false;
            	btnPartyLeft.Click += new System.EventHandler(btnPartyLeft_Click);
            	// 
            	// btnPartyRight
            	// 
            	btnPartyRight.BackColor = System.Drawing.Color.Silver;
            	btnPartyRight.Location = new System.Drawing.Point(314, 8);
            	btnPartyRight.Name = "btnPartyRight";
            	btnPartyRight.Size = new System.Drawing.Size(22, 10);
            	btnPartyRight.TabIndex = 5;
            	btnPartyRight.Text = ">";
            	btnPartyRight.UseVisualStyleBackColor = false;
            	btnPartyRight.Visible = false;
            	btnPartyRight.Click += new System.EventHandler(btnPartyRight_Click);
            	// 
            	// cmbExtend
            	// 
            	cmbExtend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            	cmbExtend.FormattingEnabled = true;
            	cmbExtend.Location = new System.Drawing.Point(526, 8);
            	cmbExtend.Name = "cmbExtend";
            	cmbExtend.Size = new System.Drawing.Size(65, 20);
            	cmbExtend.TabIndex = 46;
            	// 
            	// btnExtendExec
            	// 
            	btnExtendExec.BackColor = System.Drawing.Color.Silver;
            	btnExtendExec.Location = new System.Drawing.Point(598, 7);
            	btnExtendExec.Name = "btnExtendExec";
            	btnExtendExec.Size = new System.Drawing.Size(26, 23);
            	btnExtendExec.TabIndex = 8;
            	btnExtendExec.Text = "▼";
            	btnExtendExec.UseVisualStyleBackColor = false;
            	btnExtendExec.Click += new System.EventHandler(btnExtendExec_Click);
            	// 
            	// btnAbort
            	// 
            	btnAbort.BackColor = System.Drawing.Color.Silver;
            	btnAbort.Location = new System.Drawing.Point(422, 7);
            	btnAbort.Name = "btnAbort";
            	btnAbort.Size = new System.Drawing.Size(46, 23);
            	btnAbort.TabIndex = 5;
            	btnAbort.Text = "中断";
            	btnAbort.UseVisualStyleBackColor = false;
            	btnAbort.Click += new System.EventHandler(btnAbort_Click);
            	// 
            	// cmbPartyMake
            	// 
            	cmbPartyMake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            	cmbPartyMake.FormattingEnabled = true;
            	cmbPartyMake.Location = new System.Drawing.Point(546, 174);
            	cmbPartyMake.Name = "cmbPartyMake";
            	cmbPartyMake.Size = new System.Drawing.Size(71, 20);
            	cmbPartyMake.TabIndex = 47;
            	cmbPartyMake.SelectedIndexChanged += new System.EventHandler(cmbPartyMake_SelectedIndexChanged);
            	// 
            	// label1
            	// 
            	label1.BackColor = System.Drawing.Color.Transparent;
            	label1.Location = new System.Drawing.Point(546, 203);
            	label1.Name = "label1";
            	label1.Size = new System.Drawing.Size(76, 17);
            	label1.TabIndex = 48;
            	label1.Text = "でﾊﾟｰﾃｨｰﾒｲｸ";
            	// 
            	// PartyMaker
            	// 
            	AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            	  AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            	BackColor = System.Drawing.Color.Peru;
            	ClientSize = new System.Drawing.Size(632, 453);
            	Controls.Add(label1);
            	Controls.Add(cmbPartyMake);
            	Controls.Add(btnAbort);
            	Controls.Add(btnScenario);
            	Controls.Add(btnExtendExec);
            	Controls.Add(cmbExtend);
            	Controls.Add(btnPartyRight);
            	Controls.Add(btnPartyLeft);
            	Controls.Add(btnCharaCoupon);
            	Controls.Add(btnExtend2);
            	Controls.Add(btnRyune);
            	Controls.Add(btnFontVariant);
            	Controls.Add(btnBGM);
            	Controls.Add(btnMusic);
            	Controls.Add(btnInnString);
            	Controls.Add(btnPartyMove);
            	Controls.Add(btnItemFromShelf);
            	Controls.Add(btnMakeShelf);
            	Controls.Add(btnAllBreakUp);
            	Controls.Add(btnPCtoParty);
            	Controls.Add(btnBmpGet);
            	Controls.Add(btnSearch);
            	Controls.Add(btnF9);
            	Controls.Add(btnExtend);
            	Controls.Add(btnItem);
            	Controls.Add(btnMove);
            	Controls.Add(btnCard);
            	Controls.Add(grpRemove);
            	Controls.Add(btnSave);
            	Controls.Add(btnPartyMoney);
            	Controls.Add(btnNewParty);
            	Controls.Add(btnPartyBreakUp);
            	Controls.Add(grpParty);
            	Controls.Add(lblPartyMoney);
            	Controls.Add(lblYadoMoney);
            	Controls.Add(btnPartySelect);
            	Controls.Add(lblParty);
            	Controls.Add(btnYado);
            	Controls.Add(grpYadoPc);
            	Controls.Add(lblYado);
            	Controls.Add(btnEnd);
            	Controls.Add(btnCWExec);
            	Controls.Add(btnNewCharacter);
            	Icon = (System.Drawing.Icon)(b.GetObject("$this.Icon"));
            	KeyPreview = true;
            	MinimumSize = new System.Drawing.Size(640, 480);
            	Name = "PartyMaker";
            	Text = "パーティーメーカー";
            	FormClosing += new System.Windows.Forms.FormClosingEventHandler(PartyMaker_FormClosing);
            	FormClosed += new System.Windows.Forms.FormClosedEventHandler(PartyMaker_FormClosed);
            	Load += new System.EventHandler(PartyMaker_Load);
            	Shown += new System.EventHandler(PartyMaker_Shown);
            	KeyDown += new System.Windows.Forms.KeyEventHandler(PartyMaker_KeyDown);
            	Resize += new System.EventHandler(PartyMaker_Resize);
            	grpYadoPc.ResumeLayout(false);
            	grpParty.ResumeLayout(false);
            	grpRemove.ResumeLayout(false);
            	ResumeLayout(false);
        		}
    	}
}
