/*
 * Shows each .txt file under a folder, sub-folders included, as a read-only tab decoded as
 * Shift_JIS when the form loads. A path beginning with a double quote is treated as a compressed
 * archive instead: no tabs are built, and a message appears once the form is shown. The
 * owner-taking constructor centres the form over its owner and creates a ProgressDlg. A group of
 * progress helpers runs a second ProgressDlg modally on a BackgroundWorker thread, shares it
 * through the static field, and disposes it when the worker completes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace EVNEVIO.Dialog
{
    /// <summary>
    /// シナリオテキストダイアログ。
    /// </summary>
    public class ScenarioTextDlg : Form
    {
        private Form _owner;
        private string folderPath;
        /// <summary>
        /// Static and volatile so the worker thread, which replaces it, and the UI thread, which
        /// polls and closes it, see the same instance.
        /// </summary>
        private static volatile ProgressDlg progress;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnEnd;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TabControl tabText;

        /// <summary>
        /// シナリオテキストダイアログを宣言します。
        /// </summary>
        public ScenarioTextDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// シナリオテキストダイアログを宣言します。
        /// </summary>
        public ScenarioTextDlg(Form owner, string folderPath)
        {
            InitializeComponent();
            _owner = owner;
            this.StartPosition = FormStartPosition.Manual;
            // Example: an owner at Left 100 that is 800 wide and this form 640 wide give Left =
            // 100 + (800 - 640) / 2 = 180.
            this.Left = _owner.Left + (_owner.Width - this.Width) / 2;
            this.Top = _owner.Top + (_owner.Height - this.Height) / 2;
            this.folderPath = folderPath;
            progress = new ProgressDlg(this);
        }

        private void ScenarioTextDlg_Load(object sender, EventArgs e)
        {
            TabPage tabpage = null;
            RichTextBox txtBox = null;

            if (!folderPath.StartsWith("\""))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(folderPath);
                // Tabs are labelled by file name only, so files with the same name in different
                // sub-folders produce tabs with identical labels.
                FileInfo[] fileInfo = dirInfo.GetFiles("*.txt", SearchOption.AllDirectories);
                
                foreach (FileInfo fInfo in fileInfo)
                {
                    tabpage = new TabPage(fInfo.Name);
                    txtBox = new RichTextBox();
                    txtBox.Dock = DockStyle.Fill;
                    txtBox.ReadOnly = true;
                    txtBox.Font = new Font("ＭＳゴシック", 9);
                    
                    // Each file is read whole and its reader closed before the next file is
                    // opened.
                    using (StreamReader sReader = new StreamReader(fInfo.FullName, Encoding.GetEncoding("Shift_JIS")))
                    {
                        txtBox.Text = sReader.ReadToEnd();
                    }

                    tabpage.Controls.Add(txtBox);
                    tabText.TabPages.Add(tabpage);
                }
            }
        }

        private void ScenarioTextDlg_Shown(object sender, EventArgs e)
        {
            if (folderPath.StartsWith("\"")) 
                MessageDlg.ShowInfoDialog("CAB圧縮ファイルは対象外です。");      
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ScenarioTextDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        private void ScenarioTextDlg_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void StartProgress()
        {
            // RunWorkerAsync throws while the worker is busy, so any previous run is cancelled and
            // waited out first.
            backgroundWorker1.CancelAsync();
            while (backgroundWorker1.IsBusy) Thread.Sleep(1);
            backgroundWorker1.RunWorkerAsync();
        }

        private void WaitProgress()
        {
            // Spins on the calling thread until the progress dialog reports LoadOn and has a
            // window handle.
            do
            {
            } while (!progress.LoadOn || !progress.IsHandleCreated);
        }

        private void EndProgress()
        {
            // Activate returns focus to this form once the progress dialog is told to close.
            progress.CloseDialog();
            Activate();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            progress = new ProgressDlg(this);
            // ShowDialog blocks the worker thread until the dialog closes, which ends DoWork and
            // raises RunWorkerCompleted, where the dialog is disposed.
            progress.ShowDialog();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progress.Dispose();    
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScenarioTextDlg));
            this.btnEnd = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tabText = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // btnEnd
            // 
            this.btnEnd.BackColor = System.Drawing.Color.Silver;
            this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEnd.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEnd.Location = new System.Drawing.Point(288, 420);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(53, 23);
            this.btnEnd.TabIndex = 1;
            this.btnEnd.Text = "閉じる";
            this.btnEnd.UseVisualStyleBackColor = false;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // tabText
            // 
            this.tabText.Location = new System.Drawing.Point(12, 12);
            this.tabText.Name = "tabText";
            this.tabText.SelectedIndex = 0;
            this.tabText.Size = new System.Drawing.Size(610, 393);
            this.tabText.TabIndex = 0;
            // 
            // ScenarioTextDlg
            // 
            this.AcceptButton = this.btnEnd;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Peru;
            this.CancelButton = this.btnEnd;
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.ControlBox = false;
            this.Controls.Add(this.tabText);
            this.Controls.Add(this.btnEnd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 480);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "ScenarioTextDlg";
            this.Text = "シナリオテキスト";
            this.Load += new System.EventHandler(this.ScenarioTextDlg_Load);
            this.Shown += new System.EventHandler(this.ScenarioTextDlg_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScenarioTextDlg_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScenarioTextDlg_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
