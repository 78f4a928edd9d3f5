// 001: the click of a sentence menu entry, which InsertItems assigns and nothing declares: the tag is the one-based
// list index, negative for the vendor list; the sentence's text replaces the selection of the active edit.
using Borland.Vcl;

namespace SentenceMenuBuilderUnit
{
	partial class TSentenceMenuBuilder
	{
		internal void SentenceItemClick(object Sender)
		{
			int Tag = System.Convert.ToInt32((Sender as TMenuItem).Tag);
			SentenceHandlerUnit.TSentenceList List = Tag < 0 ? SentenceHandlerUnit.TSentenceHandler.GetInstance().VendorsList : SentenceHandlerUnit.TSentenceHandler.GetInstance().UserList;
			if (Tag != 0 && Borland.Vcl.Units.Forms.Screen.ActiveControl is TCustomEdit Edit)
				Edit.SelText = List[System.Math.Abs(Tag) - 1].Text;
		}
	}
}
