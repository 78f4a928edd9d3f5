// TSieModel.SetSortOrderFor*: the
// transfer into the accounts manager sorts the model's lists its own way and puts the old orders back. Written from
// the callers (SieToAccountsManagerUnit).
using Borland.Vcl;
using SortedObjectListUnit;
using SieModelJournalEntryUnit;
using SieModelLedgerEntryUnit;
using SieModelPart2Unit;
namespace SieModelUnit
{
  partial class TSieModel
  {
    /// <summary>Gives every list of one kind the compare and duplicates rule (resorting it when asked) and hands back
    /// the ones the lists had (those of the first list).</summary>
    static void SetSortOrder(System.Collections.Generic.IEnumerable<TSortedObjectList> ALists, TCompareEvent ACompare, TDuplicates ADuplicates,
      ref TCompareEvent AOldCompare, ref TDuplicates AOldDuplicates, bool AResort)
    {
      bool first = true;
      foreach (var list in ALists)
      {
        if (list == null) continue;
        if (first) { AOldCompare = list.CompareEvent; AOldDuplicates = list.Duplicates; first = false; }
        list.CompareEvent = ACompare; list.Duplicates = ADuplicates;
        if (AResort && list.Sorted) { list.Sorted = false; list.Sorted = true; }
      }
    }
    System.Collections.Generic.IEnumerable<TJournalEntryCollection> AllJournalEntryLists()
    {
      for (int y = 0; y < (FinancialYearCollection?.Count ?? 0); y++)
        for (int j = 0; j < (FinancialYearCollection[y].JournalCollection?.Count ?? 0); j++) yield return FinancialYearCollection[y].JournalCollection[j].JournalEntryCollection;
    }
    System.Collections.Generic.IEnumerable<TLedgerEntryCollection> AllLedgerEntryLists()
    {
      foreach (var entries in AllJournalEntryLists())
        for (int e = 0; e < (entries?.Count ?? 0); e++) yield return entries[e].LedgerEntryCollection;
    }
    System.Collections.Generic.IEnumerable<TSortedObjectList> YearLists(bool AOpening)
    {
      for (int y = 0; y < (FinancialYearCollection?.Count ?? 0); y++)
        yield return AOpening ? FinancialYearCollection[y].OpeningBalanceCollection : FinancialYearCollection[y].ClosingBalanceCollection;
    }
    public void SetSortOrderForJournalEntry(TCompareEvent ACompare, TDuplicates ADuplicates, ref TCompareEvent AOldCompare, ref TDuplicates AOldDuplicates, bool AResort)
      => SetSortOrder(AllJournalEntryLists(), ACompare, ADuplicates, ref AOldCompare, ref AOldDuplicates, AResort);
    public void SetSortOrderForLedgerEntry(TCompareEvent ACompare, TDuplicates ADuplicates, ref TCompareEvent AOldCompare, ref TDuplicates AOldDuplicates, bool AResort)
      => SetSortOrder(AllLedgerEntryLists(), ACompare, ADuplicates, ref AOldCompare, ref AOldDuplicates, AResort);
    public void SetSortOrderForAccount(TCompareEvent ACompare, TDuplicates ADuplicates, ref TCompareEvent AOldCompare, ref TDuplicates AOldDuplicates, bool AResort)
      => SetSortOrder(new TSortedObjectList[] { AccountCollection }, ACompare, ADuplicates, ref AOldCompare, ref AOldDuplicates, AResort);
    public void SetSortOrderForOpeningBalance(TCompareEvent ACompare, TDuplicates ADuplicates, ref TCompareEvent AOldCompare, ref TDuplicates AOldDuplicates, bool AResort)
      => SetSortOrder(YearLists(true), ACompare, ADuplicates, ref AOldCompare, ref AOldDuplicates, AResort);
    public void SetSortOrderForClosingBalance(TCompareEvent ACompare, TDuplicates ADuplicates, ref TCompareEvent AOldCompare, ref TDuplicates AOldDuplicates, bool AResort)
      => SetSortOrder(YearLists(false), ACompare, ADuplicates, ref AOldCompare, ref AOldDuplicates, AResort);
  }
}
