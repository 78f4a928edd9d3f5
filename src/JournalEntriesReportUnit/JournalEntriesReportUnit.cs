// The unit class of 029's JournalEntriesReportUnit (TLedgerEntryReport's class constructor runs it; the unit has no initialization).
namespace JournalEntriesReportUnit.Units { public sealed class JournalEntriesReportUnit { } }
