using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Db;
using Borland.Vcl.SysUtils;
using Borland.Vcl.IniFiles;
using AccountsManagerInterfaceUnit;
using AMLedgerEntryUnit;
using AMAccountingObjectUnit;
using AMAccountingObjectTypeUnit;
using AMJournalEntryUnit;
using AMJournalUnit;
using AMMiscellaneousRoutinesUnit;
using AMConstantsUnit;

namespace ExportLedgerEntriesUnit.Units
{
    /// <summary>
    /// Summary description for ExportLedgerEntriesUnit.
    /// </summary>    
    public sealed class ExportLedgerEntriesUnit
    {
        #region TExportLedgerEntries
        #endregion
        #region TGivenExportLedgerEntriesQueryParameters
        #endregion
        #region TExportLedgerEntriesQuery
        #endregion
    }
}
