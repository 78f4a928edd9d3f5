// 028: the list that audit sampling (TAuditSamplingExpression.MonetaryUnitSampling) asks for and the unit lacks.
using JournalEntryStatementResultItemUnit;
using SortedObjectListUnit;

namespace JournalEntryStatementResultUnit
{
	public partial class TJournalEntryStatementResult
	{
		/// <summary>One wrapper per ledger entry shown when whole journal entries are not, in journal-entry and line order.</summary>
		public static TSortedObjectList GetLedgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown(TJournalEntryResultList JournalEntryResultList)
		{
			var Result = new TSortedObjectList((A, B) => TLedgerEntryInJournalEntryStatementResult.SortCompareSpecialLedgerEntryOrderByJournalEntryDateJournalEntryIdOrderNumberWithinJournalEntry(null, A, B));
			Result.OwnsObjects = false;
			Result.Sorted = true;
			for (int I = 0; I < JournalEntryResultList.Count; I++)
			{
				var Item = (TJournalEntryStatementResultItem)JournalEntryResultList[I];
				var Collection = Item.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection;
				for (int J = 0; J < Collection.Count; J++)
					Result.Add(new TLedgerEntryInJournalEntryStatementResult { LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown = Collection[J], JournalEntryStatementResultItemItBelongsTo = Item });
			}
			return Result;
		}
	}
}
