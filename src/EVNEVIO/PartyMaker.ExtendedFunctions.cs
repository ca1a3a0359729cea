/*
 * Fills the extension combo box with the form's hidden buttons plus a party-list entry. It runs
 * the chosen entry by raising that button's Click directly, or shows party data for the string
 * entry.
 */
namespace EVNEVIO
{
	using System;
	using System.Windows.Forms;

	public partial class PartyMaker : Form
	{
		/// <summary>
		/// 拡張機能の一覧：隠れたボタン（表示はその Text）と、パーティーカード一覧。
		/// </summary>
		private void SetExtendItems()
		{
			this.cmbExtend.DisplayMember = "Text";
			this.cmbExtend.Items.AddRange(new object[] {
				this.btnScenario, this.btnItemFromShelf, this.btnNewParty, this.btnCard, this.btnMove, this.btnPartyMove,
				this.btnExtend, this.btnF9, this.btnSearch, this.btnBmpGet, this.btnPCtoParty, this.btnAllBreakUp,
				this.btnMakeShelf, this.btnInnString, this.btnMusic, this.btnBGM, this.btnFontVariant, this.btnRyune,
				this.btnExtend2, this.btnCharaCoupon, this.btnPartyLeft, this.btnPartyRight, "P一覧" });
			this.cmbExtend.SelectedIndex = 0;
		}

		/// <summary>
		/// 選んだ機能を実行する。隠れたボタンは PerformClick が効かないので、その Click を直に起こす。
		/// </summary>
		private void btnExtendExec_Click(object sender, EventArgs e)
		{
			// Only the buttons are Controls, so the "P一覧" string gives null here and goes to
			// PartyDataShow.
			Control button = this.cmbExtend.SelectedItem as Control;
			if (button != null)
			{
				this.InvokeOnClick(button, EventArgs.Empty);
			}
			else
			{
				this.PartyDataShow();
			}
		}
	}
}
