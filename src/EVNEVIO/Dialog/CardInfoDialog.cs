// SKELETON (Dialogs issue)
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CWIDatas;
using EVNEVIO.Card;
namespace EVNEVIO.Dialog
{
	public partial class CardInfoDialog : Form
	{
		public CardInfoDialog(List<HandCard> cards, int index) { throw new NotImplementedException("SKELETON"); }
		public CardInfoDialog(bool paramOption, CharacterData owner, List<HandCard> cards, int index) { throw new NotImplementedException("SKELETON"); }
		public CardInfoDialog(InnData inn, List<WidCard> cards, int index) { throw new NotImplementedException("SKELETON"); }
		public int SelectedIndex { get { throw new NotImplementedException("SKELETON"); } }
	}
}
