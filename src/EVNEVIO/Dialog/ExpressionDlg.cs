// SKELETON (Dialogs issue)
using System;
using System.Windows.Forms;
namespace EVNEVIO.Dialog
{
	public partial class ExpressionDlg : Form
	{
		public ExpressionDlg(Form owner, bool paramOption) { throw new NotImplementedException("SKELETON"); }
		public ExpressionDlg(Form owner, CharacterData cd) { throw new NotImplementedException("SKELETON"); }
	}
}
