/*
 * Asks the user for a text fragment and hands it back to the caller. The owner-taking constructor
 * centres the fixed 300-pixel-wide dialog over the owner, Load picks the prompt from the sort
 * type, and OK copies the text box into SelectedText before closing with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace EVNEVIO.Dialog
{
    public partial class CouponStringDlg : Form
    {
        /// <summary>
        /// Stays null unless OK was pressed, so callers should read it only after DialogResult.OK.
        /// </summary>
        public string SelectedText;
        private System.Windows.Forms.Form _owner;
        PCソート種類 sortType;

        public CouponStringDlg()
        {
            InitializeComponent();
        }

        public CouponStringDlg(System.Windows.Forms.Form owner, PCソート種類 sortType)
        {
            InitializeComponent();
            _owner = owner;
            this.sortType = sortType;
            this.StartPosition = FormStartPosition.Manual;

            // With an owner 800 wide at Left 100 and this dialog 300 wide, Left becomes 100 + 250
            // = 350.
            this.Left = _owner.Left + ((_owner.Width - this.Width) / 2);
            this.Top = _owner.Top + ((_owner.Height - this.Height) / 2);
        }

        private void CouponStringDlg_Load(object sender, EventArgs e)
        {
            if (sortType == PCソート種類.クーポン)
            {
                this.Text = "クーポン名（の一部）を入力してください。";
            }
            else
            {
                this.Text = "カード名（の一部）を入力してください。";
            }
        }

        private void CouponStringDlg_Shown(object sender, EventArgs e)
        {
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void CouponStringDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.SelectedText = this.txtCoupon.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
