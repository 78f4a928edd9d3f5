// TSieWriter2.WriteJournalEntryAndLedgerEntryRecords (SieWriterPart2Unit): WritePart5 calls it and no file declares it;
// written from the record writers beside it (#VER, #TRANS/#RTRANS, the closing brace, the wait-form steps) and the
// accounts manager's export cursor (journal, its vouchers, their ledger rows) with the writer's voucher filters.
using AccountsManagerInterfaceUnit;
namespace SieWriterPart2Unit
{
  partial class TSieWriter2
  {
    /// <summary>Type 4 only: every voucher in the date, journal and origin range, each as #VER { #TRANS... }.</summary>
    internal void WriteJournalEntryAndLedgerEntryRecords()
    {
      if (FSieType != SieWriterTypesUnit.TSieType.stSieType4I && FSieType != SieWriterTypesUnit.TSieType.stSieType4E) return;
      WriteJournalEntriesFirstPartWaitFormIsActiveStep();
      IExportLedgerEntriesQuery Query = FSieWriter.AccountsManager.NewExportLedgerEntriesQuery();
      Query.JournalEntryDateAsFrom = FJournalEntryDateAsFrom;
      Query.JournalEntryDateUpTo = FJournalEntryDateUpTo;
      if (FJournalIdAsFromIsSet) Query.JournalIdAsFrom = FSieWriter.JournalIdAsFrom;
      if (FJournalIdUpToIsSet) Query.JournalIdUpTo = FSieWriter.JournalIdUpTo;
      Query.JournalEntryOriginalIdAsFrom = FSieWriter.JournalEntryOriginalIdAsFrom;
      Query.JournalEntryOriginalIdUpTo = FSieWriter.JournalEntryOriginalIdUpTo;
      if (FArrayOfJournalEntryOriginUniqueId != null) Query.ArrayOfJournalEntryOriginUniqueId = FArrayOfJournalEntryOriginUniqueId;
      var ObjectList = new Borland.Vcl.TList();
      using (IExportLedgerEntries Export = FSieWriter.AccountsManager.GetExportLedgerEntries(Query))
        for (IJournal Journal = Export.GetNextJournal(); Journal != null; Journal = Export.GetNextJournal())
          for (IJournalEntry Entry = Export.GetNextJournalEntry(); Entry != null; Entry = Export.GetNextJournalEntry())
          {
            WriteJournalEntryRecord(Journal, Entry);
            for (ILedgerEntry Ledger = Export.GetNextLedgerEntry(); Ledger != null; Ledger = Export.GetNextLedgerEntry())
              WriteLedgerEntryRecord(ObjectList, Ledger, Ledger.GetLedgerEntryStatus());
            WriteJournalEntryEndRecord();
          }
      WriteJournalEntriesLastPartWaitFormIsActiveStep();
    }
  }
}
