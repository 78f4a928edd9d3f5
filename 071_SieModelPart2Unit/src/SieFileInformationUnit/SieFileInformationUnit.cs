/*
 * Declares the items a SIE file check can look for, and a byte flag set of those items.
 */
using System;
using System.Windows.Forms;

using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;


using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;
using SieConstantsUnit;


namespace SieFileInformationUnit
{
    [TUnitNameAttribute("SieFileInformationUnit")]
    public enum TWantedSieFileInformation : byte {
        wsfiContainsAsciiCodeZero, wsfiContainsJournalEntries
    }

    /// <summary>
    /// Each flag is 1 shifted left by the item's ordinal, so wsfiContainsJournalEntries (ordinal 1)
    /// is 2, both together make 3, and an empty set is 0.
    /// </summary>
    [Serializable]
    [Flags]
    [TSetElementTypeAttribute(typeof(TWantedSieFileInformation))]
    [TUnitNameAttribute("SieFileInformationUnit")]
    public enum TSetOfWantedSieFileInformation : byte {
        wsfiContainsAsciiCodeZero = 1, wsfiContainsJournalEntries = 2
    }
}
