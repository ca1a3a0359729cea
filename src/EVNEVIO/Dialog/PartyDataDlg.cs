/*
 * Lets the user rename the current party and split money between the party's purse and YadoMoney
 * with one scrollbar. The party gets the scrollbar's value and YadoMoney gets the maximum minus
 * the value. The constructor sets the range, Shown fills the fields, scrolling updates both
 * labels, and OK writes the name and both amounts back to the shared InnData.
 */
using System;
using System.Windows.Forms;

namespace EVNEVIO.Dialog
{
    public partial class PartyDataDlg : Form
    {
        private InnData inn;

        public PartyDataDlg(InnData inn, bool paramOption)
        {
            InitializeComponent();
            this.inn = inn;

            this.BackgroundImage = global::CWIEngine.Properties.Resources.MessageDlgBackGround;

            // When paramOption is true the range reaches MaxMoneyValue instead of the current
            // total, so the amounts saved on OK can sum to a different total than before.
            if (paramOption)
            {
                this.hSBMoney.Maximum = (int)CWIDatas.CWData.MaxMoneyValue;
            }
            else
            {
                this.hSBMoney.Maximum = (int)(inn.CurrentParty.Money + inn.YadoMoney);
            }
            // The slider starts at the party's current purse, and the inn takes the rest of the
            // slider maximum. For example, a party with 300 and an inn with 200 give a
            // maximum of 500, and the party keeps 300.
            this.hSBMoney.Value = (int)this.inn.CurrentParty.Money;
            return;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.inn.CurrentParty.PartyName = this.PartyName.Text;
            this.inn.CurrentParty.Money = (uint)this.hSBMoney.Value;
            // YadoMoney gets the rest of the maximum, so the two saved amounts always add up to
            // it.
            this.inn.YadoMoney = (uint)(this.hSBMoney.Maximum - this.hSBMoney.Value);
            this.DialogResult = DialogResult.OK;
            return;
        }

        private void PartyDataDlg_Shown(object sender, EventArgs e)
        {
            this.PartyName.Text = this.inn.CurrentParty.PartyName;
            this.LblPartyMoney.Text = this.inn.CurrentParty.Money.ToString() + Util1.MoneyUnit;
            this.LblYadoMoney.Text = this.inn.YadoMoney.ToString() + Util1.MoneyUnit;
            return;
        }

        private void hSBMoney_Scroll(object sender, ScrollEventArgs e)
        {
            // Both labels are recomputed from the scrollbar on each scroll and match what OK will
            // save.
            this.LblPartyMoney.Text = this.hSBMoney.Value.ToString() + Util1.MoneyUnit;
            this.LblYadoMoney.Text = (this.hSBMoney.Maximum - this.hSBMoney.Value).ToString() + Util1.MoneyUnit;
            return;
        }

        private void PartyName_TextChanged(object sender, EventArgs e)
        {
            // An empty name disables OK, so a party cannot be saved without a name.
            if (this.PartyName.Text == "")
            {
                this.BtnOK.Enabled = false;
            }
            else
            {
                this.BtnOK.Enabled = true;
            }
            return;
        }
    }
}
