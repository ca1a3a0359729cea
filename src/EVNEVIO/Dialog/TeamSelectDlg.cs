/*
 * Lets the player page through an inn's parties and pick one, drawing each party's summary onto
 * the view bitmap over a book-page background. On Shown, one PartyIndexData is built per party and
 * the page starts at the current party. The shared index and count decide which page ShowPage
 * draws. doSelectPage saves the old current party before switching to the shown one. The New
 * button saves and clears the current party.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using CWIDatas;
using CWIEngine;

namespace EVNEVIO.Dialog {

	public partial class TeamSelectDlg : SelectableForm {
		InnData inn;
		PartyIndexData[] datas;
		public PartyIndexData selectedParty;
		/// <summary>
		/// -1 means there was no current party when shown, so any choice in doSelectPage counts as
		/// a change.
		/// </summary>
		int oldIndex = -1;
		
		public TeamSelectDlg(InnData inn) : base() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		
			this.SetUpPosition();
			this.BtnSelect.Text = "決定";
			this.BtnNew.Text = "新規";
			this.BtnCancel.Text = "中止";
			this.Text = "パーティーの選択";
			this.inn = inn;
		}

		/// <summary>
		/// With zero parties, datas stays null and Select is disabled; ShowPage then returns early
		/// on count 0. datas is filled in inn.Parties order, so datas[i] and inn.Parties[i] are the
		/// same party.
		/// </summary>
		private void TeamSelectDlgShown(object sender, System.EventArgs e) {
			index = 0;
			count = inn.Parties.Count;
			
			if(count == 0) {
				BtnSelect.Enabled = false;
			} else {
				datas = new PartyIndexData[count];
				
				int i = 0;
				foreach(PartyData party in inn.Parties) {
					PartyIndexData data = Util1.MakePartyIndexData(inn, party);
					datas[i++] = data;
				}
			
				if(inn.CurrentParty == null) index = 0;
				else {
					index = inn.GetPartyIndex(inn.CurrentParty);
					oldIndex = index;
				}
			}
			
			ShowPage();
		}
		
		/// <summary>
		/// ページを作成して ViewPanelに 描画する
		/// </summary>
		protected override void ShowPage() {
			if(count == 0) return;
			
			Bitmap icon;
			Graphics g = Graphics.FromImage(ViewBitmap);

			icon = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(FilePath.GetBookFile())));
			g.DrawImage(icon, ViewPanel.ClientRectangle);
			icon.Dispose();
			
			StringFormat centerText = new StringFormat();
			centerText.Alignment = StringAlignment.Center;
			
			Font font = new Font("ＭＳ Ｐ明朝", 9, FontStyle.Bold);
			g.DrawString("Adventurer's Team", font,
						 SolidBlack,
						 new RectangleF(0, 24, ClientSize.Width, font.Height),
						 centerText
						 );
			font.Dispose();
						 
			font = new Font("ＭＳ Ｐ明朝", 12, FontStyle.Bold);
			g.DrawString(datas[index].PartyName, font,
						 SolidBlack,
						 new RectangleF(0, 40, ClientSize.Width, font.Height),
						 centerText
						 );
			font.Dispose();

			font = new Font("ＭＳ Ｐ明朝", 9, FontStyle.Bold);
			g.DrawString("Money " + datas[index].Money + " sp",
						 font,
						 SolidBlack,
						 new RectangleF(0, 61, ClientSize.Width, font.Height),
						 centerText
						 );
			font.Dispose();
						 
			font = new Font("ＭＳ Ｐ明朝", 11, FontStyle.Bold);
			g.DrawString(datas[index].PlayingScenarioName, font,
						 SolidBlack,
						 new RectangleF(0, 230, ClientSize.Width, font.Height),
						 centerText
						 );
			font.Dispose();
			
			// The thumbnail is centred assuming it is 74 wide: a width of 474 gives x = 200. In a
			// scenario with an empty image, nothing is drawn here.
			if(datas[index].InScenario && !datas[index].ScenarioImage.empty) {
				g.DrawImage(datas[index].ScenarioImage.bitmap,
							(this.Width - 74)/2,
							126);
			}
			else if(!datas[index].InScenario) {
				g.DrawImage(new ImageData(CWIEngine.Properties.Resources.CardMenu_看板).bitmap,
							(this.Width - 74)/2,
							126);
			}

			// Names go at x = 120, 220, 320; the next step gives 420 > 320, which resets x to 120
			// and moves y down 20, so each row holds three names.
			int x = 120;
			int y = 80;
			Font f = new Font(FontFamily.GenericMonospace, 8, FontStyle.Bold);
			foreach(string name in datas[index].Members) {
			    g.DrawString(name, f,
			                 SelectableForm.SolidBlack,
			                 x, y);
			    x += 100;
			    if(x > 320) {
			        x = 120;
			        y += 20;
			    }
			}
			f.Dispose();
			
			font = new Font("ＭＳ Ｐ明朝", 9, FontStyle.Bold);
			// The counter is 1-based: index 0 of 3 parties reads "1 / 3".
			g.DrawString((index+1) + " / " + count,
						 font,
						 SolidBlack,
						 new RectangleF(0, 253, ClientSize.Width, font.Height),
						 centerText
						 );
			font.Dispose();
			centerText.Dispose();

			g.Dispose();
			ViewPanel.Invalidate();
		}
		
		protected override void doSelectPage() {
			// Re-choosing the already current party skips both the save and the switch, and just
			// closes with OK.
			if(inn.CurrentParty != null && index != oldIndex) inn.SaveCurrentParty();

			if(index != oldIndex) {
				inn.CurrentParty = inn.Parties[index];
				inn.DeletePartyFile(inn.CurrentParty);
			}
			
			DialogResult = DialogResult.OK;
		}
		
		private void BtnNew_Click(object sender, System.EventArgs e) {
			// With no current party, New does nothing and the dialog stays open.
			if(inn.CurrentParty != null) {
				inn.SaveCurrentParty();
				inn.CurrentParty = null;
				
				DialogResult = DialogResult.OK;
			}
		}
	}
}
