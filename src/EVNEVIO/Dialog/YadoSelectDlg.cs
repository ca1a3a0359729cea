// SKELETON (Dialogs issue)
using System;
using System.Windows.Forms;
namespace EVNEVIO.Dialog
{
	public class YadoSelectData
	{
		public string Name;
		public string Folder;
		public bool IsDebugYado;
	}

	public partial class YadoSelectDlg : Form
	{
		public YadoSelectDlg(Form owner, string currentInnName) { throw new NotImplementedException("SKELETON"); }
		public YadoSelectData SelectedYado { get { throw new NotImplementedException("SKELETON"); } }
	}
}
