// The class reference of the journal entry list items, which the list view creates through OnCreateItemClass.
namespace JournalEntriesFrameUnit
{
	public partial class TJournalEntryListItem { public new class MetaClass : Borland.Vcl.TListItem.MetaClass { public static new readonly MetaClass Instance = new MetaClass(); public MetaClass() : base(typeof(TJournalEntryListItem)) { } } }
}
