// TSieModel's routines that the first commit calls and does not declare (SieModelUnit): written from their callers.
using System.Collections.Generic;
using System.Linq;
using SieModelJournalEntryUnit;
using SieModelLedgerEntryUnit;
using SieModelPart2Unit;

namespace SieModelPart2Unit
{
  public partial class TFinancialYear
  {
    /// <summary>The kind of first id a new year is created with (the callers name it through TFinancialYear).</summary>
    public static class TypeOfFirstAccountingNumber { public const TsTypeOfUniqueId ofNotSpecified = TsTypeOfUniqueId.tiNotYetAssigned; }
  }
}

namespace SieModelUnit
{
  public partial class TSieModel
  {
    IEnumerable<TJournalEntry> JournalEntriesOfYear(int AFinancialYearUniqueId2)
    {
      var year = FinancialYearCollection?.FindFinancialYearByUniqueId(AFinancialYearUniqueId2, false);
      if (year?.JournalCollection == null) yield break;
      for (int j = 0; j < year.JournalCollection.Count; j++)
      {
        var entries = year.JournalCollection[j].JournalEntryCollection;
        if (entries != null) for (int e = 0; e < entries.Count; e++) yield return entries[e];
      }
    }

    /// <summary>The ledger entries of one financial year (none for an unknown year), in a list that does not own them.</summary>
    public TLedgerEntryCollection GetLedgerEntriesByYearUniqueId(int AFinancialYearUniqueId2)
    {
      var result = new TLedgerEntryCollection(null) { OwnsObjects = false };
      foreach (var entry in JournalEntriesOfYear(AFinancialYearUniqueId2))
        if (entry.LedgerEntryCollection != null)
          for (int i = 0; i < entry.LedgerEntryCollection.Count; i++) result.Add(entry.LedgerEntryCollection[i]);
      return result;
    }

    /// <summary>Checks the voucher numbers of a year: ids used more than once (and how many vouchers carry them),
    /// the gaps between the lowest and highest numeric id, and whether non-numeric or empty ids exist.</summary>
    public void GetJournalEntryIdValidation(int AFinancialYearUniqueId2, out int ADoubleIdCount, out int ADoubleJournalEntryCount,
      out int AMissingIdRangeCount, out int AMissingIdCount, out TAllJournalEntryIdsNumberValidation AValidation)
    {
      AValidation = CheckAllJournalEntryIdsNumberValidation(AFinancialYearUniqueId2);
      var numbers = new List<long>();
      foreach (var entry in JournalEntriesOfYear(AFinancialYearUniqueId2))
        if (ValidateJournalEntryNumber(entry.JournalEntryOriginalId) == TJournalImportEntryNumberValidation.nvValidNumber)
          numbers.Add(long.Parse(entry.JournalEntryOriginalId.Trim()));
      var doubles = numbers.GroupBy(n => n).Where(g => g.Count() > 1).ToList();
      ADoubleIdCount = doubles.Count;
      ADoubleJournalEntryCount = doubles.Sum(g => g.Count());
      AMissingIdRangeCount = 0; AMissingIdCount = 0;
      var sorted = numbers.Distinct().OrderBy(n => n).ToList();
      for (int i = 1; i < sorted.Count; i++)
        if (sorted[i] - sorted[i - 1] > 1) { AMissingIdRangeCount++; AMissingIdCount += (int)(sorted[i] - sorted[i - 1] - 1); }
    }

    /// <summary>Model error one: every object association of a kind points at the same item and object (a fault of
    /// model version one). Those associations carry no information and are removed.</summary>
    private static void CorrectModelErrorOne(TSieModel ASieModel)
    {
      void Clear(SieModelSortedListUnit.TSieModelSortedList list) { if (list != null && list.Count > 1) list.Clear(); }
      Clear(ASieModel.LedgerEntryObjectAssociationCollection);
      Clear(ASieModel.BalanceObjectAssociationCollection);
      Clear(ASieModel.ObjectOpeningBalanceObjectAssociationCollection);
      Clear(ASieModel.ObjectClosingBalanceObjectAssociationCollection);
    }
  }
}
