// SKELETON (Dialogs issue)
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace EVNEVIO.Dialog
{
	public partial class BmpSelectDlg : Form
	{
		public BmpSelectDlg(List<string> bmpPaths) { throw new NotImplementedException("SKELETON"); }
		public BmpSelectDlg(List<string> bmpPaths, CharacterData cd) { throw new NotImplementedException("SKELETON"); }
		public BmpSelectDlg(List<string> paths, bool flag) { throw new NotImplementedException("SKELETON"); }
		public int SelectedIndex { get { throw new NotImplementedException("SKELETON"); } }
		public List<string> PathList { get; set; }
		public List<int> ExceptIndexList { get { throw new NotImplementedException("SKELETON"); } }
		public void ShowBitmaps() { throw new NotImplementedException("SKELETON"); }
	}
}
