// SKELETON: handlers of the Extra functions issue, bodies to be written.
namespace EVNEVIO
{
	using System;
	using System.Windows.Forms;

	public partial class PartyMaker : Form
	{
		private void btnExtendExec_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
	}
}
