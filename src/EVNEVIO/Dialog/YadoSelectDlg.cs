using System;
using System.IO;
using System.Windows.Forms;

namespace EVNEVIO.Dialog
{
    public class YadoSelectData
    {
        /// <summary>
        /// The inn's folder name under Yado.
        /// </summary>
        public string Name;
        public string Folder;
        public bool IsDebugYado;
    }

    public partial class YadoSelectDlg : Form
    {
        private YadoSelectData selectedYado;

        /// <summary>
        /// Lists the inns under Yado except the one named currentInnName, which the callers
        /// already have open and are moving from, deleting beside or leaving.
        /// </summary>
        public YadoSelectDlg(Form owner, string currentInnName)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.Manual;
            this.Left = owner.Left + ((owner.Width - this.Width) / 2);
            this.Top = owner.Top + ((owner.Height - this.Height) / 2);

            DirectoryInfo[] folders = new DirectoryInfo(FilePath.GetSystemYadoFolder()).GetDirectories();
            Array.Sort(folders, (a, b) => string.CompareOrdinal(a.Name, b.Name));
            foreach (DirectoryInfo folder in folders)
            {
                // The "~" work copies and "_" backups sit beside the inns; a folder without an
                // environment file is no inn.
                if (folder.Name.StartsWith(FilePath.TempYadoSymbol)
                    || folder.Name.StartsWith(FilePath.BackupYadoSymbol)
                    || folder.Name == currentInnName
                    || !File.Exists(FilePath.GetYadoEnvironmentFile(folder.FullName)))
                {
                    continue;
                }
                this.lstYado.Items.Add(folder.Name);
            }
            if (this.lstYado.Items.Count > 0)
            {
                this.lstYado.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The inn picked with OK; null until then.
        /// </summary>
        public YadoSelectData SelectedYado
        {
            get { return this.selectedYado; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.lstYado.SelectedItem == null)
            {
                return;
            }
            string name = (string)this.lstYado.SelectedItem;
            // InnData reads the inn's environment file, which says whether it is a debug inn.
            InnData inn = new InnData(name);
            this.selectedYado = new YadoSelectData();
            this.selectedYado.Name = name;
            this.selectedYado.Folder = inn.Folder;
            this.selectedYado.IsDebugYado = inn.IsDebugInn;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
