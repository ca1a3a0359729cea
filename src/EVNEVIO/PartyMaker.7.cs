// SKELETON: handlers of the Character jobs issue, bodies to be written.
namespace EVNEVIO
{
	using System;
	using System.Windows.Forms;

	public partial class PartyMaker : Form
	{
		private void btnNewCharacter_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnBmpGet_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnCharaCoupon_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
	}
}
