/*
 * Handles the character buttons on the party screen: creating an adventurer, exporting every PC's
 * image, and swapping coupons between two waiting PCs. Each action runs a modal dialog and changes
 * the inn only when that dialog ends with OK.
 */
namespace EVNEVIO
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using CWIDatas;
	using EVNEVIO.Dialog;

	public partial class PartyMaker : Form
	{
		/// <summary>
		/// 新規C：新しい冒険者を作る。登録されると、ダイアログが .wcp を書いて待機PCの末尾に加え、
		/// OK で閉じる。閉じるボタンでは Cancel。
		/// </summary>
		private void btnNewCharacter_Click(object sender, EventArgs e)
		{
			using (CharacterDlg dlg = new CharacterDlg(this, this.inn))
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// The count of 1 matches the single PC the dialog appends to the end of the
					// waiting list.
					this.ModifyLastSomePC(1);
				}
			}
		}

		/// <summary>
		/// 収集：待機PCとパーティーの全員の画像を、Data\Face の性別・年代のフォルダに bmp で書き出す。
		/// </summary>
		private void btnBmpGet_Click(object sender, EventArgs e)
		{
			this.inn.PCBmpSave(false);
			MessageDlg.ShowInfoDialog("全PCの画像を\r\n" + FilePath.ApplicationFolder + "\\" + FilePath.SystemDataFolderName
				+ "\\Face\\（性別）-（年代）\\PM_（PCのファイル名）.bmp\r\nに保存しました。");
		}

		/// <summary>
		/// キャラクタクーポン移動：待機PCから二人を選び、二人のクーポンを入れ替えて二人とも保存する。
		/// </summary>
		private void btnCharaCoupon_Click(object sender, EventArgs e)
		{
			List<CharacterData> charas;
			using (PcDialog dlg = new PcDialog(this, this.inn, true))
			{
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				charas = dlg.SelectedDatas;
			}
			// Exactly two must be picked; one or three only shows the message.
			if (charas.Count != 2)
			{
				MessageDlg.ShowInfoDialog("クーポンを移動する冒険者を二人選んでください。");
				return;
			}
			using (MoveCouponDlg dlg = new MoveCouponDlg(this, charas[0].CardName, charas[1].CardName, charas[0].Coupons, charas[1].Coupons))
			{
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
			}
			// 性別・年代・型のクーポンはカードに出るので、カードも描き直す。
			foreach (CharacterData cd in charas)
			{
				// Each character is saved before its card is redrawn, and a cancelled swap saves
				// neither.
				this.inn.AddCharacterFile(cd);
				this.PinPointChangeCharacter(this.inn.GetCharacterIndex(cd));
			}
		}
	}
}
