// SKELETON (Dialogs issue)
using System;
using System.Windows.Forms;
namespace EVNEVIO.Dialog
{
	public partial class ProgressDlg : Form
	{
		public ProgressDlg(Form owner) { }
		public string Message { set { } }
		public int Maximum { set { } }
		public int Minimum { set { } }
		public int Value { set { } }
		public bool LoadOn { get { throw new NotImplementedException("SKELETON"); } }
		public void CloseDialog() { throw new NotImplementedException("SKELETON"); }
	}
}
