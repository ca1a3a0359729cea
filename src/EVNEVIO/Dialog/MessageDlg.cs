// SKELETON (Dialogs issue)
using System;
using System.Windows.Forms;
namespace EVNEVIO.Dialog
{
	public partial class MessageDlg : Form
	{
		public MessageDlg() { }
		public static void ShowInfoDialog(string message) { throw new NotImplementedException("SKELETON"); }
		public static DialogResult ShowYesNoDialog(string message) { throw new NotImplementedException("SKELETON"); }
	}
}
