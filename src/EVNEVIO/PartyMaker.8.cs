// SKELETON: handlers of the Cards and inns issue, bodies to be written.
namespace EVNEVIO
{
	using System;
	using System.Windows.Forms;

	public partial class PartyMaker : Form
	{
		private void btnItem_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnExtend2_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnCard_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnMove_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnPartyMove_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnMakeShelf_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnItemFromShelf_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnExtend_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
	}
}
