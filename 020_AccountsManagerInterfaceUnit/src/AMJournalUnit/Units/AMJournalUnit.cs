using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl.Classes;
using Borland.Vcl.Db;
using Borland.Vcl.SysUtils;
using System.Windows.Forms;
using AMConstantsUnit;
using AMJournalEntryUnit;
using HighestUsedUniqueIdsUnit;
using AMMiscellaneousRoutinesUnit;
using SortedInterfaceListUnit;

namespace AMJournalUnit.Units
{
    /// <summary>
    /// Summary description for AMJournalUnit.
    /// </summary>    
    public sealed class AMJournalUnit
    {
        #region TJournal
        #endregion
        #region TJournalList
        #endregion
        #region TGivenJournalQueryParameters
        #endregion
        #region TJournalQuery
        #endregion
    }
}
