namespace EVNEVIO.Dialog {
    partial class YadoExtendDlg {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing ) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( YadoExtendDlg ) );
            this.btnEnd = new System.Windows.Forms.Button();
            this.cmbVersion = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numMessage = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numBack = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numCardAnime = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkEffect = new System.Windows.Forms.CheckBox();
            this.chkBGM = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbBack = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.numBoardColor = new System.Windows.Forms.NumericUpDown();
            this.chkDeco = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cmbScenario = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.chkHosei2 = new System.Windows.Forms.CheckBox();
            this.chkHosei1 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkSnt6 = new System.Windows.Forms.CheckBox();
            this.chkSnt5 = new System.Windows.Forms.CheckBox();
            this.chkSnt4 = new System.Windows.Forms.CheckBox();
            this.chkSnt3 = new System.Windows.Forms.CheckBox();
            this.chkSnt2 = new System.Windows.Forms.CheckBox();
            this.chkSnt1 = new System.Windows.Forms.CheckBox();
            this.chkGame = new System.Windows.Forms.CheckBox();
            this.btnGoship = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnProgress = new System.Windows.Forms.Button();
            this.btnInnString = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnYadoDelete = new System.Windows.Forms.Button();
            this.btnNewYado = new System.Windows.Forms.Button();
            this.txtYadoName = new System.Windows.Forms.TextBox();
            this.numCardBattle = new System.Windows.Forms.NumericUpDown();
            this.lblCardBattle = new System.Windows.Forms.Label();
            this.RdoDbg = new System.Windows.Forms.RadioButton();
            this.RdoGame = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCardAnime)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBoardColor)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCardBattle)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEnd
            // 
            this.btnEnd.BackColor = System.Drawing.Color.Silver;
            this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnEnd.Font = new System.Drawing.Font( "ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)) );
            this.btnEnd.Location = new System.Drawing.Point( 254, 406 );
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size( 77, 23 );
            this.btnEnd.TabIndex = 50;
            this.btnEnd.Text = "OK";
            this.btnEnd.UseVisualStyleBackColor = false;
            this.btnEnd.Click += new System.EventHandler( this.btnEnd_Click );
            // 
            // cmbVersion
            // 
            this.cmbVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVersion.FormattingEnabled = true;
            this.cmbVersion.Location = new System.Drawing.Point( 10, 17 );
            this.cmbVersion.Name = "cmbVersion";
            this.cmbVersion.Size = new System.Drawing.Size( 146, 20 );
            this.cmbVersion.TabIndex = 1;
            this.cmbVersion.SelectedIndexChanged += new System.EventHandler( this.cmbVersion_SelectedIndexChanged );
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.numMessage );
            this.groupBox1.Controls.Add( this.label3 );
            this.groupBox1.Controls.Add( this.numBack );
            this.groupBox1.Controls.Add( this.label2 );
            this.groupBox1.Controls.Add( this.numCardAnime );
            this.groupBox1.Controls.Add( this.label1 );
            this.groupBox1.Location = new System.Drawing.Point( 12, 53 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 165, 112 );
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "速度調整(0:速-8:遅)";
            // 
            // numMessage
            // 
            this.numMessage.Location = new System.Drawing.Point( 107, 59 );
            this.numMessage.Maximum = new decimal( new int[] { 8, 0, 0, 0 } );
            this.numMessage.Name = "numMessage";
            this.numMessage.Size = new System.Drawing.Size( 49, 19 );
            this.numMessage.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point( 10, 63 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 98, 15 );
            this.label3.TabIndex = 60;
            this.label3.Text = "メッセージの表示：";
            // 
            // numBack
            // 
            this.numBack.Location = new System.Drawing.Point( 107, 36 );
            this.numBack.Maximum = new decimal( new int[] { 8, 0, 0, 0 } );
            this.numBack.Name = "numBack";
            this.numBack.Size = new System.Drawing.Size( 49, 19 );
            this.numBack.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point( 10, 39 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 98, 15 );
            this.label2.TabIndex = 58;
            this.label2.Text = "背景の表示：";
            // 
            // numCardAnime
            // 
            this.numCardAnime.Location = new System.Drawing.Point( 107, 13 );
            this.numCardAnime.Maximum = new decimal( new int[] { 8, 0, 0, 0 } );
            this.numCardAnime.Name = "numCardAnime";
            this.numCardAnime.Size = new System.Drawing.Size( 49, 19 );
            this.numCardAnime.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point( 10, 17 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 98, 15 );
            this.label1.TabIndex = 56;
            this.label1.Text = "カードの動画：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add( this.chkEffect );
            this.groupBox2.Controls.Add( this.chkBGM );
            this.groupBox2.Location = new System.Drawing.Point( 12, 177 );
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size( 165, 59 );
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "音響効果";
            // 
            // chkEffect
            // 
            this.chkEffect.AutoSize = true;
            this.chkEffect.Location = new System.Drawing.Point( 11, 37 );
            this.chkEffect.Name = "chkEffect";
            this.chkEffect.Size = new System.Drawing.Size( 99, 16 );
            this.chkEffect.TabIndex = 6;
            this.chkEffect.Text = "効果音を鳴らす";
            this.chkEffect.UseVisualStyleBackColor = true;
            // 
            // chkBGM
            // 
            this.chkBGM.AutoSize = true;
            this.chkBGM.Location = new System.Drawing.Point( 11, 16 );
            this.chkBGM.Name = "chkBGM";
            this.chkBGM.Size = new System.Drawing.Size( 88, 16 );
            this.chkBGM.TabIndex = 5;
            this.chkBGM.Text = "BGMを鳴らす";
            this.chkBGM.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add( this.cmbBack );
            this.groupBox3.Location = new System.Drawing.Point( 12, 244 );
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size( 165, 43 );
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "背景の切り替え方式";
            // 
            // cmbBack
            // 
            this.cmbBack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBack.FormattingEnabled = true;
            this.cmbBack.Location = new System.Drawing.Point( 12, 15 );
            this.cmbBack.Name = "cmbBack";
            this.cmbBack.Size = new System.Drawing.Size( 144, 20 );
            this.cmbBack.TabIndex = 7;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add( this.numBoardColor );
            this.groupBox5.Controls.Add( this.chkDeco );
            this.groupBox5.Controls.Add( this.label6 );
            this.groupBox5.Location = new System.Drawing.Point( 12, 293 );
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size( 165, 72 );
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "メッセージボード";
            // 
            // numBoardColor
            // 
            this.numBoardColor.Location = new System.Drawing.Point( 107, 17 );
            this.numBoardColor.Maximum = new decimal( new int[] { 6, 0, 0, 0 } );
            this.numBoardColor.Name = "numBoardColor";
            this.numBoardColor.Size = new System.Drawing.Size( 49, 19 );
            this.numBoardColor.TabIndex = 8;
            // 
            // chkDeco
            // 
            this.chkDeco.AutoSize = true;
            this.chkDeco.Location = new System.Drawing.Point( 10, 44 );
            this.chkDeco.Name = "chkDeco";
            this.chkDeco.Size = new System.Drawing.Size( 133, 16 );
            this.chkDeco.TabIndex = 9;
            this.chkDeco.Text = "装飾フォントを使用する";
            this.chkDeco.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 8, 21 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 72, 12 );
            this.label6.TabIndex = 64;
            this.label6.Text = "明るさ（0 - 6）";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add( this.cmbScenario );
            this.groupBox6.Location = new System.Drawing.Point( 12, 371 );
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size( 165, 43 );
            this.groupBox6.TabIndex = 10;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "貼り紙の表示";
            // 
            // cmbScenario
            // 
            this.cmbScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScenario.FormattingEnabled = true;
            this.cmbScenario.Location = new System.Drawing.Point( 12, 15 );
            this.cmbScenario.Name = "cmbScenario";
            this.cmbScenario.Size = new System.Drawing.Size( 144, 20 );
            this.cmbScenario.TabIndex = 10;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add( this.cmbVersion );
            this.groupBox7.Location = new System.Drawing.Point( 12, 4 );
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size( 165, 43 );
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "バージョン";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add( this.chkHosei2 );
            this.groupBox8.Controls.Add( this.chkHosei1 );
            this.groupBox8.Location = new System.Drawing.Point( 188, 4 );
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size( 214, 59 );
            this.groupBox8.TabIndex = 21;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "カードの画像補正";
            // 
            // chkHosei2
            // 
            this.chkHosei2.AutoSize = true;
            this.chkHosei2.Location = new System.Drawing.Point( 12, 36 );
            this.chkHosei2.Name = "chkHosei2";
            this.chkHosei2.Size = new System.Drawing.Size( 162, 16 );
            this.chkHosei2.TabIndex = 22;
            this.chkHosei2.Text = "拡大カードの画像補正を行う";
            this.chkHosei2.UseVisualStyleBackColor = true;
            // 
            // chkHosei1
            // 
            this.chkHosei1.AutoSize = true;
            this.chkHosei1.Location = new System.Drawing.Point( 12, 15 );
            this.chkHosei1.Name = "chkHosei1";
            this.chkHosei1.Size = new System.Drawing.Size( 162, 16 );
            this.chkHosei1.TabIndex = 21;
            this.chkHosei1.Text = "縮小カードの画像補正を行う";
            this.chkHosei1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add( this.chkSnt6 );
            this.groupBox4.Controls.Add( this.chkSnt5 );
            this.groupBox4.Controls.Add( this.chkSnt4 );
            this.groupBox4.Controls.Add( this.chkSnt3 );
            this.groupBox4.Controls.Add( this.chkSnt2 );
            this.groupBox4.Controls.Add( this.chkSnt1 );
            this.groupBox4.Location = new System.Drawing.Point( 188, 70 );
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size( 214, 145 );
            this.groupBox4.TabIndex = 23;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "その他";
            // 
            // chkSnt6
            // 
            this.chkSnt6.AutoSize = true;
            this.chkSnt6.Location = new System.Drawing.Point( 12, 122 );
            this.chkSnt6.Name = "chkSnt6";
            this.chkSnt6.Size = new System.Drawing.Size( 144, 16 );
            this.chkSnt6.TabIndex = 28;
            this.chkSnt6.Text = "選択モードでの背景効果";
            this.chkSnt6.UseVisualStyleBackColor = true;
            // 
            // chkSnt5
            // 
            this.chkSnt5.AutoSize = true;
            this.chkSnt5.Location = new System.Drawing.Point( 12, 101 );
            this.chkSnt5.Name = "chkSnt5";
            this.chkSnt5.Size = new System.Drawing.Size( 131, 16 );
            this.chkSnt5.TabIndex = 27;
            this.chkSnt5.Text = "レベルを最大値に維持";
            this.chkSnt5.UseVisualStyleBackColor = true;
            // 
            // chkSnt4
            // 
            this.chkSnt4.AutoSize = true;
            this.chkSnt4.Location = new System.Drawing.Point( 12, 79 );
            this.chkSnt4.Name = "chkSnt4";
            this.chkSnt4.Size = new System.Drawing.Size( 199, 16 );
            this.chkSnt4.TabIndex = 26;
            this.chkSnt4.Text = "背景クリックによるイベント間のジャンプ";
            this.chkSnt4.UseVisualStyleBackColor = true;
            // 
            // chkSnt3
            // 
            this.chkSnt3.AutoSize = true;
            this.chkSnt3.Location = new System.Drawing.Point( 12, 58 );
            this.chkSnt3.Name = "chkSnt3";
            this.chkSnt3.Size = new System.Drawing.Size( 154, 16 );
            this.chkSnt3.TabIndex = 25;
            this.chkSnt3.Text = "所持金変更時の視覚効果";
            this.chkSnt3.UseVisualStyleBackColor = true;
            // 
            // chkSnt2
            // 
            this.chkSnt2.AutoSize = true;
            this.chkSnt2.Location = new System.Drawing.Point( 12, 36 );
            this.chkSnt2.Name = "chkSnt2";
            this.chkSnt2.Size = new System.Drawing.Size( 152, 16 );
            this.chkSnt2.TabIndex = 24;
            this.chkSnt2.Text = "背景クリックによるキャンセル";
            this.chkSnt2.UseVisualStyleBackColor = true;
            // 
            // chkSnt1
            // 
            this.chkSnt1.AutoSize = true;
            this.chkSnt1.Location = new System.Drawing.Point( 12, 15 );
            this.chkSnt1.Name = "chkSnt1";
            this.chkSnt1.Size = new System.Drawing.Size( 135, 16 );
            this.chkSnt1.TabIndex = 23;
            this.chkSnt1.Text = "パーティーのオートロード";
            this.chkSnt1.UseVisualStyleBackColor = true;
            // 
            // chkGame
            // 
            this.chkGame.AutoSize = true;
            this.chkGame.Location = new System.Drawing.Point( 190, 226 );
            this.chkGame.Name = "chkGame";
            this.chkGame.Size = new System.Drawing.Size( 172, 16 );
            this.chkGame.TabIndex = 31;
            this.chkGame.Text = "ON：ゲーム宿、OFF：デバッグ宿";
            this.chkGame.UseVisualStyleBackColor = true;
            // 
            // btnGoship
            // 
            this.btnGoship.BackColor = System.Drawing.Color.Silver;
            this.btnGoship.Location = new System.Drawing.Point( 190, 319 );
            this.btnGoship.Name = "btnGoship";
            this.btnGoship.Size = new System.Drawing.Size( 129, 23 );
            this.btnGoship.TabIndex = 34;
            this.btnGoship.Text = "宿ゴシップ編集";
            this.btnGoship.UseVisualStyleBackColor = false;
            this.btnGoship.Click += new System.EventHandler( this.btnGoship_Click );
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = System.Drawing.Color.Silver;
            this.btnFinish.Location = new System.Drawing.Point( 190, 253 );
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size( 129, 23 );
            this.btnFinish.TabIndex = 32;
            this.btnFinish.Text = "終了済リスト編集";
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Click += new System.EventHandler( this.btnFinish_Click );
            // 
            // btnProgress
            // 
            this.btnProgress.BackColor = System.Drawing.Color.Silver;
            this.btnProgress.Location = new System.Drawing.Point( 190, 286 );
            this.btnProgress.Name = "btnProgress";
            this.btnProgress.Size = new System.Drawing.Size( 129, 23 );
            this.btnProgress.TabIndex = 33;
            this.btnProgress.Text = "進行中リスト編集";
            this.btnProgress.UseVisualStyleBackColor = false;
            this.btnProgress.Click += new System.EventHandler( this.btnProgress_Click );
            // 
            // btnInnString
            // 
            this.btnInnString.BackColor = System.Drawing.Color.Silver;
            this.btnInnString.Location = new System.Drawing.Point( 190, 354 );
            this.btnInnString.Name = "btnInnString";
            this.btnInnString.Size = new System.Drawing.Size( 129, 23 );
            this.btnInnString.TabIndex = 35;
            this.btnInnString.Text = "宿文字列検索";
            this.btnInnString.UseVisualStyleBackColor = false;
            this.btnInnString.Click += new System.EventHandler( this.btnInnString_Click );
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Silver;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font( "ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)) );
            this.btnCancel.Location = new System.Drawing.Point( 345, 406 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 77, 23 );
            this.btnCancel.TabIndex = 70;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // btnYadoDelete
            // 
            this.btnYadoDelete.BackColor = System.Drawing.Color.Silver;
            this.btnYadoDelete.Location = new System.Drawing.Point( 541, 66 );
            this.btnYadoDelete.Name = "btnYadoDelete";
            this.btnYadoDelete.Size = new System.Drawing.Size( 78, 23 );
            this.btnYadoDelete.TabIndex = 46;
            this.btnYadoDelete.Text = "宿削除";
            this.btnYadoDelete.UseVisualStyleBackColor = false;
            this.btnYadoDelete.Click += new System.EventHandler( this.btnYadoDelete_Click );
            // 
            // btnNewYado
            // 
            this.btnNewYado.BackColor = System.Drawing.Color.Silver;
            this.btnNewYado.Location = new System.Drawing.Point( 541, 36 );
            this.btnNewYado.Name = "btnNewYado";
            this.btnNewYado.Size = new System.Drawing.Size( 78, 23 );
            this.btnNewYado.TabIndex = 45;
            this.btnNewYado.Text = "新規宿作成";
            this.btnNewYado.UseVisualStyleBackColor = false;
            this.btnNewYado.Click += new System.EventHandler( this.btnNewYado_Click );
            // 
            // txtYadoName
            // 
            this.txtYadoName.Location = new System.Drawing.Point( 430, 38 );
            this.txtYadoName.Name = "txtYadoName";
            this.txtYadoName.Size = new System.Drawing.Size( 100, 19 );
            this.txtYadoName.TabIndex = 44;
            // 
            // numCardBattle
            // 
            this.numCardBattle.Location = new System.Drawing.Point( 119, 135 );
            this.numCardBattle.Maximum = new decimal( new int[] { 8, 0, 0, 0 } );
            this.numCardBattle.Name = "numCardBattle";
            this.numCardBattle.Size = new System.Drawing.Size( 49, 19 );
            this.numCardBattle.TabIndex = 5;
            // 
            // lblCardBattle
            // 
            this.lblCardBattle.BackColor = System.Drawing.Color.Transparent;
            this.lblCardBattle.Location = new System.Drawing.Point( 22, 139 );
            this.lblCardBattle.Name = "lblCardBattle";
            this.lblCardBattle.Size = new System.Drawing.Size( 98, 15 );
            this.lblCardBattle.TabIndex = 62;
            this.lblCardBattle.Text = "カード(戦闘)：";
            // 
            // RdoDbg
            // 
            this.RdoDbg.AutoSize = true;
            this.RdoDbg.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)) );
            this.RdoDbg.Location = new System.Drawing.Point( 528, 12 );
            this.RdoDbg.Name = "RdoDbg";
            this.RdoDbg.Size = new System.Drawing.Size( 81, 16 );
            this.RdoDbg.TabIndex = 42;
            this.RdoDbg.TabStop = true;
            this.RdoDbg.Text = "デバグ専用";
            this.RdoDbg.UseVisualStyleBackColor = true;
            // 
            // RdoGame
            // 
            this.RdoGame.AutoSize = true;
            this.RdoGame.Checked = true;
            this.RdoGame.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)) );
            this.RdoGame.Location = new System.Drawing.Point( 430, 12 );
            this.RdoGame.Name = "RdoGame";
            this.RdoGame.Size = new System.Drawing.Size( 82, 16 );
            this.RdoGame.TabIndex = 41;
            this.RdoGame.TabStop = true;
            this.RdoGame.Text = "ゲーム専用";
            this.RdoGame.UseVisualStyleBackColor = true;
            // 
            // YadoExtendDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Peru;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size( 634, 455 );
            this.ControlBox = false;
            this.Controls.Add( this.RdoDbg );
            this.Controls.Add( this.RdoGame );
            this.Controls.Add( this.numCardBattle );
            this.Controls.Add( this.btnYadoDelete );
            this.Controls.Add( this.lblCardBattle );
            this.Controls.Add( this.btnNewYado );
            this.Controls.Add( this.txtYadoName );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnInnString );
            this.Controls.Add( this.btnProgress );
            this.Controls.Add( this.btnFinish );
            this.Controls.Add( this.btnGoship );
            this.Controls.Add( this.chkGame );
            this.Controls.Add( this.groupBox4 );
            this.Controls.Add( this.groupBox8 );
            this.Controls.Add( this.groupBox7 );
            this.Controls.Add( this.groupBox6 );
            this.Controls.Add( this.groupBox5 );
            this.Controls.Add( this.groupBox3 );
            this.Controls.Add( this.groupBox2 );
            this.Controls.Add( this.groupBox1 );
            this.Controls.Add( this.btnEnd );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject( "$this.Icon" )));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size( 640, 480 );
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 640, 480 );
            this.Name = "YadoExtendDlg";
            this.Tag = "";
            this.Text = "宿関連";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.YadoExtendDlg_FormClosing );
            this.Load += new System.EventHandler( this.YadoExtendDlg_Load );
            this.Shown += new System.EventHandler( this.YadoExtendDlg_Shown );
            this.groupBox1.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.numMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCardAnime)).EndInit();
            this.groupBox2.ResumeLayout( false );
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout( false );
            this.groupBox5.ResumeLayout( false );
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBoardColor)).EndInit();
            this.groupBox6.ResumeLayout( false );
            this.groupBox7.ResumeLayout( false );
            this.groupBox8.ResumeLayout( false );
            this.groupBox8.PerformLayout();
            this.groupBox4.ResumeLayout( false );
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCardBattle)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.ComboBox cmbVersion;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numMessage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numBack;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numCardAnime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkEffect;
        private System.Windows.Forms.CheckBox chkBGM;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cmbBack;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chkDeco;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox cmbScenario;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox chkHosei2;
        private System.Windows.Forms.CheckBox chkHosei1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkSnt6;
        private System.Windows.Forms.CheckBox chkSnt5;
        private System.Windows.Forms.CheckBox chkSnt4;
        private System.Windows.Forms.CheckBox chkSnt3;
        private System.Windows.Forms.CheckBox chkSnt2;
        private System.Windows.Forms.CheckBox chkSnt1;
        private System.Windows.Forms.CheckBox chkGame;
        private System.Windows.Forms.Button btnGoship;
        private System.Windows.Forms.NumericUpDown numBoardColor;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnProgress;
        private System.Windows.Forms.Button btnInnString;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnYadoDelete;
        private System.Windows.Forms.Button btnNewYado;
        private System.Windows.Forms.TextBox txtYadoName;
        private System.Windows.Forms.NumericUpDown numCardBattle;
        private System.Windows.Forms.Label lblCardBattle;
        private System.Windows.Forms.RadioButton RdoDbg;
        private System.Windows.Forms.RadioButton RdoGame;
    }
}
