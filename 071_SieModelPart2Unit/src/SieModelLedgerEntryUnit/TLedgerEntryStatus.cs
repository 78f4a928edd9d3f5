using Cyvevia.System;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using SieModelJournalEntryUnit;
using SieModelPart1Unit;
using SieModelPart2Unit;
using SieModelPart3Unit;
using SieEnums;
using SieTypesUnit;
using SieConstantsUnit;
using DelphiTypes;
using DelphiStaticUnit;
using QStringUnit;
using AMUtilitiesUnit;

namespace SieModelLedgerEntryUnit
{
    /// <summary>
    /// Added marks entries not read as normal, distinguishing them from entries as they arrived.
    /// </summary>
    [TUnitNameAttribute("SieModelLedgerEntryUnit")]
    public enum TLedgerEntryStatus : byte { lesNormal, lesAdded }
}
