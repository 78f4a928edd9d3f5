/*
 * Names two export query parameters, a lower and an upper journal id bound, and their flags set,
 * where both given together make 1 | 2 = 3.
 */
namespace ExportLedgerEntriesUnit {

using System;
using Borland.Delphi;

public enum TGivenExportLedgerEntriesQueryParameter : byte {
    geleqpJournalIdAsFrom = 0,
    geleqpJournalIdUpTo = 1,
}

[System.Serializable]
[TSetElementTypeAttribute(typeof(TGivenExportLedgerEntriesQueryParameter))]
[Borland.Delphi.TUnitNameAttribute("ExportLedgerEntriesUnit")]
[System.Flags]
public enum TGivenExportLedgerEntriesQueryParameters : byte {
    geleqpJournalIdAsFrom = 1,
    geleqpJournalIdUpTo = 2,
}

}
