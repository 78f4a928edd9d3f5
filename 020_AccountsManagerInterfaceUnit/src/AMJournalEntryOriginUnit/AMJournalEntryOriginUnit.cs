/*
 * Defines er, whose member gives a bit ordinal, and a one-byte Flags enum whose value is 1 shifted
 * left by that ordinal, here 1 for ordinal 0.
 */
using System;
using System.Data.OleDb;
using Borland.Vcl;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Data;


namespace AMJournalEntryOriginUnit
{
    public enum er : byte
    {
        gjeoqpDescription = 0
    }

    [Borland.Delphi.TUnitName("AMJournalEntryOriginUnit")]
    [TSetElementType(typeof(er))]
    [Serializable]
    [Flags]
    public enum TGivenJournalEntryOriginQueryParameters : byte
    {
        gjeoqpDescription = 1,
    }
}
