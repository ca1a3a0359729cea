using System;
using System.Windows.Forms;

namespace EVNEVIO.Dialog
{
    /// <summary>
    /// Shown with ShowDialog on a worker thread while the owner's thread does the work and sets
    /// the values, so every setter and CloseDialog runs on the dialog's own thread through Invoke.
    /// </summary>
    public partial class ProgressDlg : Form
    {
        private volatile bool loadOn = false;

        public ProgressDlg(Form owner)
        {
            InitializeComponent();
            // The owner lives on another thread, so it is not made the Owner; the dialog is
            // centred over it by hand instead.
            this.StartPosition = FormStartPosition.Manual;
            this.Left = owner.Left + ((owner.Width - this.Width) / 2);
            this.Top = owner.Top + ((owner.Height - this.Height) / 2);
        }

        /// <summary>
        /// True from Load until the dialog has closed.
        /// </summary>
        public bool LoadOn
        {
            get { return this.loadOn; }
        }

        public string Message
        {
            set { this.OnDialogThread(delegate { this.lblMessage.Text = value; }); }
        }

        public int Maximum
        {
            set { this.OnDialogThread(delegate { this.progressBar1.Maximum = value; }); }
        }

        public int Minimum
        {
            set { this.OnDialogThread(delegate { this.progressBar1.Minimum = value; }); }
        }

        public int Value
        {
            set { this.OnDialogThread(delegate { this.progressBar1.Value = value; }); }
        }

        /// <summary>
        /// Ends the modal loop by its result: Mono ignores Close() while another modal form is the active one.
        /// </summary>
        public void CloseDialog()
        {
            this.OnDialogThread(delegate { this.DialogResult = DialogResult.OK; });
        }

        private void OnDialogThread(MethodInvoker job)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(job);
            }
            else
            {
                job();
            }
        }

        private void ProgressDlg_Load(object sender, EventArgs e)
        {
            this.loadOn = true;
        }

        private void ProgressDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.loadOn = false;
        }
    }
}
