/*
 * Pairs the ordinal enum es with a one-byte Flags enum that has one bit per ordinal: 0, 1 and 2
 * map to 1, 2 and 4, so JournalId with JournalIdUpTo gives 5.
 */
using System;
using System.Data.OleDb;
using Borland.Vcl;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Data;


namespace AMJournalUnit
{
    public enum es : byte
    {
        gjqpJournalId = 0,
        gjqpJournalIdAsFrom = 1, 
        gjqpJournalIdUpTo = 2, 
    }

	[Borland.Delphi.TUnitName("AMJournalUnit")]
    [TSetElementType(typeof(es))]
    [Serializable]
    [Flags]
    public enum TGivenJournalQueryParameters : byte
    {
        gjqpJournalId = 1,
        gjqpJournalIdAsFrom = 2,
        gjqpJournalIdUpTo = 4,
    }
}
