/*
 * Holds the scenario entry points: a search dialog, and the notice board, which starts the current
 * party on a selected scenario folder. The notice board goes ahead only when a party is chosen and
 * not already in a scenario. Also declares native imports for finding a file on the search path
 * and driving an archive library.
 */
namespace EVNEVIO
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Windows.Forms;
	using EVNEVIO.Dialog;

	public partial class PartyMaker : Form
	{
		/// <summary>
		/// シナリオ簡易検索。
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			using (ScenarioSearchDlg dlg = new ScenarioSearchDlg(this, this.inn, this))
			{
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// 貼り紙：選んだシナリオに現在のパーティーで出発する。
		/// </summary>
		private void btnSenario_Click(object sender, EventArgs e)
		{
			if (this.inn.CurrentParty == null)
			{
				MessageDlg.ShowInfoDialog("パーティーが選択されていません。");
				return;
			}
			if (this.inn.CurrentParty.InScenario)
			{
				MessageDlg.ShowInfoDialog("このパーティーはシナリオ進行中です。");
				return;
			}
			using (ScenarioSelectDlg dlg = new ScenarioSelectDlg())
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					this.IkinariScenario(dlg.selectedData.folder);
				}
			}
		}

		// 圧縮シナリオ用：アーカイバDLL（cab32.dll）と、その在処を調べる kernel32 の SearchPath。
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern uint SearchPath(string path, string fileName, string extension, uint bufferLength, StringBuilder buffer, out IntPtr filePart);

		/// <summary>
		/// These imports bind on first call, so a missing cab32.dll raises DllNotFoundException at
		/// that call rather than when the form loads.
		/// </summary>
		[DllImport("cab32.dll")]
		public static extern ushort CabGetVersion();

		[DllImport("cab32.dll")]
		public static extern bool CabGetRunning();

		[DllImport("cab32.dll", CharSet = CharSet.Ansi)]
		public static extern bool CabCheckArchive(string archive, int mode);

		[DllImport("cab32.dll", CharSet = CharSet.Ansi)]
		public static extern int Cab(IntPtr hwnd, string cmdLine, StringBuilder output, uint size);
	}
}
