/*
 * Handles the inn buttons on the party screen. Most handlers open a modal dialog and refresh the
 * inn view with DispYado once it closes. The handlers that work with another inn first ask for it
 * through YadoSelectDlg, which lists every inn but this one, and stop at once unless OK is chosen.
 */
namespace EVNEVIO
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using EVNEVIO.Dialog;

	public partial class PartyMaker : Form
	{
		/// <summary>
		/// ｱｲﾃﾑ：カード置場と荷物袋・キャラクターの手札の間でカードを移す。
		/// </summary>
		private void btnItem_Click(object sender, EventArgs e)
		{
			using (SimpleHandWindow dlg = new SimpleHandWindow(this, this.inn))
			{
				dlg.ShowDialog();
			}
			this.DispYado();
		}

		/// <summary>
		/// 拡張２：拡張ハンドウインドウ。
		/// </summary>
		private void btnExtend2_Click(object sender, EventArgs e)
		{
			using (ExtHandWindow dlg = new ExtHandWindow(this, this.inn))
			{
				dlg.ShowDialog();
			}
			this.DispYado();
		}

		/// <summary>
		/// 置場：選んだ宿とカード置場のカードをやり取りする。他宿はダイアログを閉じる時に書き戻され、この宿はここで保存する。
		/// </summary>
		private void btnCard_Click(object sender, EventArgs e)
		{
			using (YadoSelectDlg yadoDlg = new YadoSelectDlg(this, this.inn.Name))
			{
				if (yadoDlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// The other inn is copied to a temp folder and its parties are read from that
				// copy. AfterTempFolderProc runs only after both steps, before the exchange dialog
				// opens.
				InnData otherInn = new InnData(yadoDlg.SelectedYado);
				DirectoryInfo di = otherInn.CopyFolderToTemp();
				otherInn.ReadParties(di);
				otherInn.AfterTempFolderProc();
				using (MoveCardDlg dlg = new MoveCardDlg(this.inn, otherInn))
				{
					dlg.ShowDialog();
				}
			}
			// A cancelled pick returns early, so neither the save nor the refresh happens then.
			this.inn.Save();
			this.DispYado();
		}

		/// <summary>
		/// 入替：選んだ宿と待機PCをやり取りする。戻ってきたカードを待機PCの枠に並べ直し、この宿を保存する。
		/// </summary>
		private void btnMove_Click(object sender, EventArgs e)
		{
			using (YadoSelectDlg yadoDlg = new YadoSelectDlg(this, this.inn.Name))
			{
				if (yadoDlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				List<DispCard> yadoPCs = new List<DispCard>();
				// Every control in the PC panel is cast to DispCard, so the panel must hold
				// nothing else.
				foreach (Control ctrl in this.pnlPc.Controls)
				{
					yadoPCs.Add((DispCard)ctrl);
				}
				using (MovePCDlg dlg = new MovePCDlg(this, this.inn, yadoPCs, new InnData(yadoDlg.SelectedYado)))
				{
					dlg.ShowDialog();
					// The scroll is reset first so the slot positions from CardLocation are not
					// offset by the current scroll.
					this.pnlPc.AutoScrollPosition = new Point(0, 0);
					for (int i = 0; i < dlg.YadoPCs.Count; i++)
					{
						// The card returned at index i goes to slot i, so the list order sets the
						// on-screen order.
						dlg.YadoPCs[i].Location = this.CardLocation(this.pnlPc, i);
						this.pnlPc.Controls.Add(dlg.YadoPCs[i]);
					}
				}
			}
			// This handler saves but does not call DispYado, unlike the card exchange.
			this.inn.Save();
		}

		/// <summary>
		/// P移動：今のパーティーを選んだ宿へ移す。
		/// </summary>
		private void btnPartyMove_Click(object sender, EventArgs e)
		{
			using (YadoSelectDlg dlg = new YadoSelectDlg(this, this.inn.Name))
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// The move happens only on OK; closing the selector does nothing.
					this.inn.MoveCurrentPartyToOtherInn(dlg.SelectedYado);
					this.DispYado();
				}
			}
		}

		/// <summary>
		/// 棚：カード置場のカードを箱キャラクターの棚パーティーに詰める。
		/// </summary>
		private void btnMakeShelf_Click(object sender, EventArgs e)
		{
			this.inn.MakeShelf();
			this.DispYado();
		}

		/// <summary>
		/// 取出し：棚パーティーのカードをカード置場に戻す。
		/// </summary>
		private void btnItemFromShelf_Click(object sender, EventArgs e)
		{
			this.inn.AllBoxPartyBreakUp();
			this.DispYado();
		}

		/// <summary>
		/// 拡張：宿の設定。
		/// </summary>
		private void btnExtend_Click(object sender, EventArgs e)
		{
			using (YadoExtendDlg dlg = new YadoExtendDlg(this, this.inn))
			{
				dlg.ShowDialog();
			}
			this.DispYado();
		}

		/// <summary>
		/// 宿文字：宿の文字列検索。
		/// </summary>
		private void btnInnString_Click(object sender, EventArgs e)
		{
			using (TextSearchDlg dlg = new TextSearchDlg(this, this.inn))
			{
				dlg.ShowDialog();
			}
		}
	}
}
