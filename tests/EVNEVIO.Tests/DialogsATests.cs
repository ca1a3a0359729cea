/*
 * Exercises three dialogs directly, with no main window. ProgressDlg runs modally on its own
 * thread while the test thread sets it and closes it. YadoSelectDlg lists inns written into a
 * fresh application folder. BGMSelectDlg's slot file copy and saved favourite set are checked
 * across two dialog instances. Private handlers are invoked by reflection rather than by clicking.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EVNEVIO.Dialog;
using Xunit;

namespace EVNEVIO.Tests
{
	public class DialogsATests
	{
		/// <summary>
		/// Find searches nested controls too; indexing [0] throws if no control has that name.
		/// </summary>
		static T Find<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

		static void Call(object o, string method, params object[] args) =>
			o.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(o, args);

		static string NewAppFolder()
		{
			// A new folder per call keeps each test's inns apart; SetApplicationFolder changes
			// global FilePath state, so later paths resolve under it.
			string dir = Path.Combine(Path.GetTempPath(), "dlga" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			FilePath.SetApplicationFolder(dir);
			return dir;
		}

		[Fact]
		public void ProgressDlgIsSetAndClosedFromTheOwnersThreadTwice()
		{
			using (Form owner = new Form())
			{
				// Two rounds check that a dialog can be shown again on a new thread after the
				// previous one closed.
				for (int cycle = 0; cycle < 2; cycle++)
				{
					ProgressDlg progress = null;
					// ShowDialog runs its own message loop on the worker thread, while the
					// property setters and CloseDialog below are called from the test thread.
					Thread worker = new Thread(() => { progress = new ProgressDlg(owner); progress.ShowDialog(); });
					worker.IsBackground = true;
					worker.Start();
					// Waits up to ten seconds for the dialog to be loaded and have a handle before
					// touching it.
					Assert.True(SpinWait.SpinUntil(() => progress != null && progress.LoadOn && progress.IsHandleCreated, 10000));

					progress.Message = "読み込み中";
					progress.Maximum = 10;
					progress.Minimum = 2;
					progress.Value = 7;
					Assert.Equal("読み込み中", Find<Label>(progress, "lblMessage").Text);
					ProgressBar bar = Find<ProgressBar>(progress, "progressBar1");
					Assert.Equal(new[] { 2, 7, 10 }, new[] { bar.Minimum, bar.Value, bar.Maximum });

					progress.CloseDialog();
					Assert.True(worker.Join(10000));
					Assert.False(progress.LoadOn);
					progress.Dispose();
				}
			}
		}

		[Fact]
		public void YadoSelectDlgListsOtherInnsOnlyAndReturnsThePickedOne()
		{
			string app = NewAppFolder();
			// Five inns are written, but the list must hold only A and B in sorted order: C is
			// passed as the current inn, and ~A and _A are left out. Only B is created as a debug
			// inn, which is checked after picking it.
			foreach (string name in new[] { "B", "A", "C", "~A", "_A" })
			{
				InnData inn = new InnData(name, true, name == "B");
				Directory.CreateDirectory(inn.Folder);
				inn.Write(inn.EnvironmentFile);
			}
			// This folder has no environment file, so it must not be listed.
			Directory.CreateDirectory(Path.Combine(app, "Yado", "NoInn"));

			using (Form owner = new Form())
			using (YadoSelectDlg dlg = new YadoSelectDlg(owner, "C"))
			{
				ListBox list = Find<ListBox>(dlg, "lstYado");
				Assert.Equal(new[] { "A", "B" }, list.Items.Cast<string>());

				list.SelectedIndex = 1;
				// The handler takes a sender and event args; null stands for the sender.
				Call(dlg, "btnOK_Click", null, EventArgs.Empty);
				Assert.Equal(DialogResult.OK, dlg.DialogResult);
				Assert.Equal("B", dlg.SelectedYado.Name);
				Assert.True(dlg.SelectedYado.IsDebugYado);
				Assert.True(File.Exists(FilePath.GetYadoEnvironmentFile(dlg.SelectedYado.Folder)));
			}
		}

		[Fact]
		public void BgmSlotFileIsCopiedUnderTheSlotNameAndAFavouriteSetReadsBack()
		{
			string app = NewAppFolder();
			Directory.CreateDirectory(Path.Combine(app, "Data", "Midi"));
			string song = Path.Combine(app, "song.mid");
			File.WriteAllBytes(song, new byte[] { 1, 2, 3 });

			using (BGMSelectDlg dlg = new BGMSelectDlg(null))
			{
				// Row 4's file is copied under the name the dialog gives that slot, and nothing
				// else is written to Data/Midi.
				Find<DataGridView>(dlg, "dgvSlot").Rows[4].Cells[1].Value = song;
				Call(dlg, "CopyToMidi");
				Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(app, "Data", "Midi", "RYUNE.mid")));
				Assert.Single(Directory.GetFiles(Path.Combine(app, "Data", "Midi")));

				Find<ComboBox>(dlg, "cmbOkiniri").Text = "夜";
				Call(dlg, "btnSave_Click", null, EventArgs.Empty);
			}
			// A second instance reads the favourite saved by the first; selecting it restores row
			// 4's file and leaves row 0 empty.
			using (BGMSelectDlg dlg = new BGMSelectDlg(null))
			{
				ComboBox favourites = Find<ComboBox>(dlg, "cmbOkiniri");
				Assert.Equal(new[] { "夜" }, favourites.Items.Cast<string>());
				favourites.SelectedIndex = 0;
				DataGridView grid = Find<DataGridView>(dlg, "dgvSlot");
				Assert.Equal(song, grid.Rows[4].Cells[1].Value);
				Assert.Null(grid.Rows[0].Cells[1].Value);
			}
		}
	}
}
