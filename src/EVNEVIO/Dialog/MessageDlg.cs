using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVNEVIO.Dialog
{
    public partial class MessageDlg : Form
    {
        public MessageDlg()
        {
            InitializeComponent();
            this.BackgroundImage = global::CWIEngine.Properties.Resources.MessageDlgBackGround;
        }

        private MessageDlg(string message, bool yesNo) : this()
        {
            this.lblMessage.Text = message;
            // The label takes the height its text needs at its width, and the form grows with it;
            // the buttons are anchored to the bottom.
            int height = TextRenderer.MeasureText(message, this.lblMessage.Font, new Size(this.lblMessage.Width, 0), TextFormatFlags.WordBreak).Height;
            this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + Math.Max(0, height - this.lblMessage.Height));
            this.lblMessage.Height = Math.Max(height, this.lblMessage.Height);

            this.btnOK.Visible = !yesNo;
            this.btnYes.Visible = yesNo;
            this.btnNo.Visible = yesNo;
            this.AcceptButton = yesNo ? this.btnYes : this.btnOK;
            this.CancelButton = yesNo ? this.btnNo : this.btnOK;
        }

        public static void ShowInfoDialog(string message)
        {
            using (MessageDlg dlg = new MessageDlg(message, false))
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Yes or No from the buttons; closing the window by its box gives Cancel.
        /// </summary>
        public static DialogResult ShowYesNoDialog(string message)
        {
            using (MessageDlg dlg = new MessageDlg(message, true))
            {
                return dlg.ShowDialog();
            }
        }
    }
}
