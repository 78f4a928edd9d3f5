
/*
 * Declares a two-state ledger entry status. lesNormal is ordinal 0, the value an unassigned status
 * holds.
 */
using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using SieModelJournalEntryUnit;
using SieModelPart2Unit;
using SieTypesUnit;
using SieConstantsUnit;

namespace SieModelLedgerEntryUnit
{
    [TUnitNameAttribute("SieModelLedgerEntryUnit")]
    public enum TLedgerEntryStatus : byte { lesNormal, lesAdded }
}
