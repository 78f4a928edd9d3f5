/*
 * Pairs the ordinal enum eu with a one-byte Flags enum that has one bit per ordinal, so ordinals 0
 * and 1 give 1 and 2, and both together give 3.
 */
using System;
using System.Data.OleDb;
using Borland.Vcl;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Data;


namespace AMJournalEntryUnit
{
    public enum eu : byte
    {
        gjeqpJournalIdAsFrom = 0,
        gjeqpJournalIdUpTo = 1, 
    }

    [Borland.Delphi.TUnitName("AMJournalEntryUnit")]
    [TSetElementType(typeof(eu))]
    [Serializable]
    [Flags]
    public enum TGivenJournalEntryQueryParameters : byte
    {
        gjeqpJournalIdAsFrom = 1,
        gjeqpJournalIdUpTo = 2,
    }
}
