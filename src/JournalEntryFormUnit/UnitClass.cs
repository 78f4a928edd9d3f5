// 029: the unit class of JournalEntryFormUnit, which TJournalEntryForm's class constructor runs; the first commit does not hold it.
namespace JournalEntryFormUnit.Units { public static class JournalEntryFormUnit { } }
