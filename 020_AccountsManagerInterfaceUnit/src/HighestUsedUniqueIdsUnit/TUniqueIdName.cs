/*
 * Names thirteen kinds of record, numbered 0 to 12 without gaps in a byte, each with explicit
 * values, so inserting a name never renumbers the others.
 */
namespace HighestUsedUniqueIdsUnit {
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

[Borland.Delphi.TUnitNameAttribute("HighestUsedUniqueIdsUnit")]
public enum TUniqueIdName : byte {
    uinFinancialYear = 0,
    uinPeriod = 1,
    uinAccount = 2,
    uinJournal = 3,
    uinJournalEntry = 4,
    uinJournalEntryOrigin = 5,
    uinLedgerEntry = 6,
    uinAccountingObject = 7,
    uinAccountingObjectType = 8,
    uinBalances = 9,
    uinAccountingObjectBalance = 10,
    uinLogOccasion = 11,
    uinLogItem = 12,
}
}
