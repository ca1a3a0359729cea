// SKELETON (Dialogs issue)
using System;
using System.Windows.Forms;
namespace EVNEVIO.Dialog
{
	public partial class BGMSelectDlg : Form
	{
		public BGMSelectDlg(PartyMaker owner) { throw new NotImplementedException("SKELETON"); }
	}
}
