using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl.Classes;
using Borland.Vcl.Db;
using Borland.Vcl.SysUtils;
using System.Windows.Forms;
using HighestUsedUniqueIdsUnit;
using AMConstantsUnit;
using AccountsManagerInterfaceUnit;
using AMMiscellaneousRoutinesUnit;
using SortedInterfaceListUnit;

namespace AMJournalEntryOriginUnit.Units
{
    /// <summary>
    /// Summary description for AMJournalEntryOriginUnit.
    /// </summary>    
    public sealed class AMJournalEntryOriginUnit
    {
        #region TJournalEntryOrigin
        #endregion
        #region TJournalEntryOriginList
        #endregion
        #region TGivenJournalEntryOriginQueryParameters
        #endregion
        #region TJournalEntryOriginQuery
        #endregion
    }
}
