/*
 * A dialog that shows one grid row per music slot and lets the user pick a file for each row, from
 * the button or by double-clicking the row. Named sets of picks (Okiniri) are read from
 * Okiniri.dat when the dialog is constructed and listed in the combo. Choosing a set fills the
 * grid from it. 登録 writes the whole list of sets back to the file. 決定 copies the picked files into
 * the Data Midi folder. The slot name in column 0 does three jobs: it names the Okiniri field that
 * is read and written by reflection, it is shown in the file picker's title, and it becomes the
 * target file name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace EVNEVIO.Dialog
{
    /// <summary>
    /// Picks a file for each of the engine's standard music slots and copies it into Data\Midi
    /// under the slot's name. Named sets of picks are kept as Okiniri records.
    /// </summary>
    public partial class BGMSelectDlg : Form
    {
        /// <summary>
        /// The slot fields of Okiniri; each is also the name, less ".mid", the engine plays.
        /// </summary>
        private static readonly string[] Slots = { "DefInn", "DefOpen", "DefBattle", "DefOver", "RYUNE", "HerosMarch", "BeyonedMyHeart", "Uno", "ScarletPlain", "SenceOfDeath" };

        /// <summary>
        /// The owner form; in this class it is used only to centre the dialog over it.
        /// </summary>
        private PartyMaker _pm;
        /// <summary>
        /// Combo item i always refers to list entry i, because both are filled in the same order
        /// and a new set is added to both together.
        /// </summary>
        private List<Okiniri> okiniris;

        public BGMSelectDlg(PartyMaker owner)
        {
            InitializeComponent();
            this._pm = owner;
            // Column 0 holds the slot name, which the set loading, saving and copying code all
            // read back.
            foreach (string slot in Slots)
            {
                this.dgvSlot.Rows.Add(slot, null);
            }
            this.okiniris = new List<Okiniri>();
            // Without the file the list stays empty rather than null, so the combo and Find still
            // work.
            if (File.Exists(OkiniriFile))
            {
                using (FileStream fs = new FileStream(OkiniriFile, FileMode.Open, FileAccess.Read))
                {
                    // The file holds a single serialized List<Okiniri>, in the same form
                    // btnSave_Click writes.
                    this.okiniris = (List<Okiniri>)new BinaryFormatter().Deserialize(fs);
                }
            }
            foreach (Okiniri okiniri in this.okiniris)
            {
                this.cmbOkiniri.Items.Add(okiniri.name);
            }
        }

        private static string OkiniriFile
        {
            get { return FilePath.ApplicationFolder + "\\Okiniri.dat"; }
        }

        private void BGMSelectDlg_Load(object sender, EventArgs e)
        {
            // Places the dialog in the centre of the owner: an owner at Left 100 and 800 wide,
            // with this dialog 600 wide, gives 100 + (800 - 600) / 2 = 200.
            this.Left = this._pm.Left + ((this._pm.Width - this.Width) / 2);
            this.Top = this._pm.Top + ((this._pm.Height - this.Height) / 2);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // CurrentRow may be null when the grid has no current cell; SelectFile then returns
            // without doing anything.
            this.SelectFile(this.dgvSlot.CurrentRow);
        }

        private void dgvSlot_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks arrive with RowIndex -1.
            if (e.RowIndex >= 0)
            {
                this.SelectFile(this.dgvSlot.Rows[e.RowIndex]);
            }
        }

        private void SelectFile(DataGridViewRow row)
        {
            if (row == null)
            {
                return;
            }
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "MIDIファイル (*.mid)|*.mid;*.midi";
                dlg.Title = row.Cells[0].Value + " の曲を選択してください。";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Only the grid changes here; nothing is copied or saved until 決定 or 登録 is
                    // pressed.
                    row.Cells[1].Value = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// Fills every slot from the chosen set, empty where the set has none.
        /// </summary>
        private void cmbOkiniri_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 means no list entry is chosen, and the grid is then left as it is.
            if (this.cmbOkiniri.SelectedIndex < 0)
            {
                return;
            }
            Okiniri okiniri = this.okiniris[this.cmbOkiniri.SelectedIndex];
            foreach (DataGridViewRow row in this.dgvSlot.Rows)
            {
                // Each slot name must match a public field of Okiniri, or GetField returns null
                // and the call throws. A null field value clears the row.
                row.Cells[1].Value = typeof(Okiniri).GetField((string)row.Cells[0].Value).GetValue(okiniri);
            }
        }

        /// <summary>
        /// Keeps the current picks under the typed name, replacing a set of the same name.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = this.cmbOkiniri.Text;
            if (name.Length == 0)
            {
                MessageDlg.ShowInfoDialog("お気に入りの名前を入力してください。");
                return;
            }
            // Names are compared exactly, so saving under an existing name overwrites that set in
            // place and keeps its position.
            Okiniri okiniri = this.okiniris.Find(o => o.name == name);
            if (okiniri == null)
            {
                okiniri = new Okiniri();
                okiniri.name = name;
                this.okiniris.Add(okiniri);
                this.cmbOkiniri.Items.Add(name);
            }
            okiniri.LastUpdate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            foreach (DataGridViewRow row in this.dgvSlot.Rows)
            {
                // The `as string` cast stores null for any slot with no pick, so that slot is
                // saved as empty.
                typeof(Okiniri).GetField((string)row.Cells[0].Value).SetValue(okiniri, row.Cells[1].Value as string);
            }
            // FileMode.Create truncates the file, so the whole list is rewritten on every save.
            using (FileStream fs = new FileStream(OkiniriFile, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(fs, this.okiniris);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes != MessageDlg.ShowYesNoDialog("選択した曲をData\\Midiにコピーします。よろしいですか？"))
            {
                return;
            }
            // Only IOException is caught. The dialog then stays open, and any files copied before
            // the failure remain in place.
            try
            {
                this.CopyToMidi();
            }
            catch (IOException ex)
            {
                PartyMaker.EVNEVIOErrorMessage("曲のコピーに失敗：" + ex.Message);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Copies each picked file over the slot's file in Data\Midi; slots left empty keep theirs.
        /// </summary>
        private void CopyToMidi()
        {
            foreach (DataGridViewRow row in this.dgvSlot.Rows)
            {
                string file = row.Cells[1].Value as string;
                if (file != null)
                {
                    // The target is the Midi folder plus the slot name and ".mid"; for example,
                    // row DefBattle becomes DefBattle.mid. A .midi source is also written under
                    // .mid, and true overwrites an existing file.
                    File.Copy(file, FilePath.GetDataMidiFolder() + "\\" + row.Cells[0].Value + ".mid", true);
                }
            }
        }
    }
}
