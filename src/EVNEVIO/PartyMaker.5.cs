namespace EVNEVIO
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using EVNEVIO.Dialog;

	public partial class PartyMaker : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label lblYado;
		private GroupBox grpYadoPc;
		private Panel pnlPc;
		private System.Windows.Forms.Button btnYado;
		private Label lblParty;
		private System.Windows.Forms.Button btnPartySelect;
		private Label lblYadoMoney;
		private Label lblPartyMoney;
		private GroupBox grpParty;
		private Panel pnlParty;
		private System.Windows.Forms.Button btnScenario;
		private System.Windows.Forms.Button btnItemFromShelf;
		private System.Windows.Forms.Button btnPartyBreakUp;
		private System.Windows.Forms.Button btnNewParty;
		private System.Windows.Forms.Button btnPartyMoney;
		private System.Windows.Forms.Button btnSave;
		private GroupBox grpRemove;
		private Panel pnlRemove;
		private System.Windows.Forms.Button btnEnd;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.Button btnCard;
		private System.Windows.Forms.Button btnMove;
		private System.Windows.Forms.Button btnPartyMove;
		private System.Windows.Forms.Button btnItem;
		private System.Windows.Forms.Button btnExtend;
		private System.Windows.Forms.Button btnF9;
		private System.Windows.Forms.Button btnNewCharacter;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Button btnBmpGet;
		private System.Windows.Forms.Button btnPCtoParty;
		private System.Windows.Forms.Button btnAllBreakUp;
		private System.Windows.Forms.Button btnMakeShelf;
		private System.Windows.Forms.Button btnCWExec;
		private System.Windows.Forms.Button btnInnString;
		private Timer timer1;
		private System.Windows.Forms.Button btnMusic;
		private System.Windows.Forms.Button btnBGM;
		private System.Windows.Forms.Button btnFontVariant;
		private System.Windows.Forms.Button btnRyune;
		private System.Windows.Forms.Button btnExtend2;
		private System.Windows.Forms.Button btnCharaCoupon;
		private System.Windows.Forms.Button btnPartyLeft;
		private System.Windows.Forms.Button btnPartyRight;
		private ComboBox cmbExtend;
		private System.Windows.Forms.Button btnExtendExec;
		private System.Windows.Forms.Button btnAbort;
		private ComboBox cmbPartyMake;
		private Label label1;

		/// <summary>
		/// ScenarioData.SetFlag に渡すフラグの値。
		/// </summary>
		public const int FLAG_TRUE = 1;
		public const int FLAG_FALSE = 0;

		public static readonly Brush BlackBrush = new SolidBrush(Color.Black);
		public static readonly Brush WhiteBrush = new SolidBrush(Color.White);
		public static readonly Font CWDefaultFont = new Font("ＭＳ Ｐゴシック", 9f);

		/// <summary>
		/// 開いている宿。
		/// </summary>
		public InnData inn;
		public bool paramOption;
		public bool soundMute;
		public bool isIncludedCAB;
		public SelectedFont selectedFont;
		public Ikinari selectedMoveTo;
		public List<string> variants = new List<string>();
		public bool variantMp3;

		private static volatile ProgressDlg progress;

		public PartyMaker()
		{
			InitializeComponent();
		}

		/// <summary>
		/// エラーをユーザーに知らせて処理を続けます。
		/// </summary>
		public static void EVNEVIOErrorMessage(string message)
		{
			MessageDlg.ShowInfoDialog(message);
		}

		public static void CWIErrorMessage(string message)
		{
			EVNEVIOErrorMessage(message);
		}
	
		// SKELETON: Start issue bodies to be written.
		private void PartyMaker_Load(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void PartyMaker_Shown(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void PartyMaker_Resize(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void PartyMaker_KeyDown(object sender, KeyEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void PartyMaker_FormClosing(object sender, FormClosingEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void PartyMaker_FormClosed(object sender, FormClosedEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnYado_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnSave_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnEnd_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnCWExec_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		public void CWExec() { throw new NotImplementedException("SKELETON"); }
		private void SaveInitXml() { throw new NotImplementedException("SKELETON"); }
		private void StartProgress() { throw new NotImplementedException("SKELETON"); }
		private void WaitProgress() { throw new NotImplementedException("SKELETON"); }
		private void EndProgress() { throw new NotImplementedException("SKELETON"); }
		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) { throw new NotImplementedException("SKELETON"); }
		public void PinPointChangeParty(int index) { throw new NotImplementedException("SKELETON"); }
		public void PinPointChangeCharacter(int index) { throw new NotImplementedException("SKELETON"); }
		public void ModifyLastSomePC(int count) { throw new NotImplementedException("SKELETON"); }
}
}
