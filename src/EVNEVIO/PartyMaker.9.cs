// SKELETON: handlers of the Scenario jobs issue, bodies to be written.
namespace EVNEVIO
{
	using System;
	using System.Windows.Forms;

	public partial class PartyMaker : Form
	{
		private void btnSearch_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnSenario_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		public static uint SearchPath(string path, string fileName, string extension, uint bufferLength, System.Text.StringBuilder buffer, out IntPtr filePart) { throw new NotImplementedException("SKELETON"); }
		public static ushort CabGetVersion() { throw new NotImplementedException("SKELETON"); }
		public static bool CabGetRunning() { throw new NotImplementedException("SKELETON"); }
		public static bool CabCheckArchive(string archive, int mode) { throw new NotImplementedException("SKELETON"); }
		public static int Cab(IntPtr hwnd, string cmdLine, System.Text.StringBuilder output, uint size) { throw new NotImplementedException("SKELETON"); }
	}
}
