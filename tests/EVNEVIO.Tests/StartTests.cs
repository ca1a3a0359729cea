/*
 * Starts the real main window on a copied installation and checks what the first start shows, that
 * settings are read again at the next start, and that launching the engine saves the inn and
 * closes the window. The window is shown and the message queue is pumped with PumpUntil until the
 * inn has loaded.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EVNEVIO.Tests
{
	public class StartTests
	{
		/// <summary>
		/// Names are sorted, so the checks don't depend on the order of cards in the panel; a
		/// control in the panel that isn't a DispCard makes the cast throw.
		/// </summary>
		static string[] Names(PartyMaker pm, string panel) =>
			((Panel)TestInn.Field(pm, panel)).Controls.Cast<DispCard>().Select(c => c.cd.CardName).OrderBy(n => n).ToArray();

		// Opens the stand-in installation's first inn through the inn picker, as the first start does.
		static PartyMaker Open()
		{
			var pm = new PartyMaker();
			using (new DialogAnswerer(DialogResult.OK))
			{
				pm.Show();
				// pm.inn is only set once queued messages have run, so PumpUntil pumps for up to
				// ten seconds while the answerer presses OK on the inn picker.
				Assert.True(TestInn.PumpUntil(() => pm.inn != null));
			}
			return pm;
		}

		[Fact]
		public void MainWindowShowsTheInnsWaitingPcsAndParty()
		{
			TestInn.CopyInstallation();
			PartyMaker pm = Open();
			Assert.Equal("冒険者の宿", pm.inn.Name);
			Assert.Equal(new[] { "エド", "カイ", "ドロシー" }, Names(pm, "pnlPc"));
			Assert.Equal(new[] { "アレン", "ベティ" }, Names(pm, "pnlParty"));
			Assert.Equal("パーティー名：アレン一行", ((Label)TestInn.Field(pm, "lblParty")).Text);
			// Closing asks through a modal dialog, which is answered No here.
			using (new DialogAnswerer(DialogResult.No)) pm.Close();
		}

		[Fact]
		public void SettingsAreReadBackAtTheNextStart()
		{
			TestInn.CopyInstallation();
			PartyMaker pm = Open();
			pm.paramOption = true;
			pm.selectedFont = SelectedFont.メイリオ;
			pm.selectedMoveTo = PartyMaker.Ikinari.ジョブの街;
			((ComboBox)TestInn.Field(pm, "cmbPartyMake")).SelectedIndex = 3;
			using (new DialogAnswerer(DialogResult.No)) pm.Close();

			// The next start opens the same inn without asking and has the same settings.
			var next = new PartyMaker();
			next.Show();
			Assert.True(TestInn.PumpUntil(() => next.inn != null));
			Assert.Equal(new object[] { "冒険者の宿", true, SelectedFont.メイリオ, PartyMaker.Ikinari.ジョブの街, 3 },
				new object[] { next.inn.Name, next.paramOption, next.selectedFont, next.selectedMoveTo, ((ComboBox)TestInn.Field(next, "cmbPartyMake")).SelectedIndex });
			using (new DialogAnswerer(DialogResult.No)) next.Close();
		}

		[Fact]
		public void CWExecSavesTheInnAndStartsTheEngineInTheApplicationFolder()
		{
			string dir = TestInn.CopyInstallation();
			// The CardWirth.exe from the test output folder is copied next to the copied
			// installation, so the window finds it in the application folder.
			File.Copy(Path.Combine(Path.GetDirectoryName(typeof(StartTests).Assembly.Location), "CardWirth.exe"), Path.Combine(dir, "CardWirth.exe"));
			PartyMaker pm = Open();
			pm.inn.YadoMoney = 1234;
			TestInn.Click(pm, "btnCWExec_Click");
			// The log is written by the copied executable; "started " followed by dir shows that
			// the engine was started in the application folder.
			string log = Path.Combine(dir, "engine-started.log");
			Assert.True(TestInn.PumpUntil(() => File.Exists(log) && File.ReadAllText(log).Length > 0));
			Assert.StartsWith("started " + dir, File.ReadAllText(log));
			// The window let the inn go without asking, and the inn was saved first.
			Assert.True(pm.IsDisposed);
			// A fresh InnData reads the inn from disk, so 1234 proves the save happened before the
			// engine started.
			Assert.Equal(1234u, new InnData("冒険者の宿").YadoMoney);
		}
	}
}
