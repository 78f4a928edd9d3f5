using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl.Classes;
using Borland.Vcl.Db;
using Borland.Vcl.SysUtils;
using AMConstantsUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using AMFinancialYearUnit;
using AMJournalEntryUnit;
using AccountsManagerStringsUnit;

namespace MakeJournalEntryIdsUniqueUnit.Units
{
    /// <summary>
    /// Summary description for MakeJournalEntryIdsUniqueUnit.
    /// </summary>    
    public sealed class MakeJournalEntryIdsUniqueUnit
    {
        #region TMakeJournalEntryIdsUnique
        #endregion
    }
}
