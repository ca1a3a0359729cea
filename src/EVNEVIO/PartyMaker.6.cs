// SKELETON: handlers of the Party jobs issue, bodies to be written.
namespace EVNEVIO
{
	using System;
	using System.Windows.Forms;

	public partial class PartyMaker : Form
	{
		private void btnPartySelect_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnPartyLeft_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnPartyRight_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnNewParty_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnPartyBreakUp_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnAllBreakUp_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnPCtoParty_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnPartyMoney_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnAbort_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void btnF9_Click(object sender, EventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlPc_DragDrop(object sender, DragEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlPc_DragEnter(object sender, DragEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlPc_GiveFeedback(object sender, GiveFeedbackEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlPc_QueryContinueDrag(object sender, QueryContinueDragEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlPc_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlPc_MouseMove(object sender, MouseEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlPc_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlParty_DragDrop(object sender, DragEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlParty_DragEnter(object sender, DragEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlParty_GiveFeedback(object sender, GiveFeedbackEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlParty_QueryContinueDrag(object sender, QueryContinueDragEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlParty_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlParty_MouseMove(object sender, MouseEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlParty_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlRemove_DragDrop(object sender, DragEventArgs e) { throw new NotImplementedException("SKELETON"); }
		private void pnlRemove_DragEnter(object sender, DragEventArgs e) { throw new NotImplementedException("SKELETON"); }
	}
}
