using System;
using System.Windows.Forms;

namespace EVNEVIO
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			FilePath.SetApplicationFolder(Environment.CurrentDirectory);
			Application.Run(new PartyMaker());
		}
	}
}
