using System.Data.Common;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using AMConstantsUnit;
using Borland.Delphi.Classes;
using Borland.Vcl.Classes;
using Borland.Vcl.Db;
using Borland.Vcl.SysUtils;
using AMLedgerEntryUnit;
using AMBalanceUnit;
using AMAccountUnit;
using AMJournalUnit;
using AMJournalEntryUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using AMPeriodUnit;
using AMMiscellaneousRoutinesUnit;

namespace AccountListReportUnit.Units
{
    /// <summary>
    /// Summary description for AccountListReportUnit.
    /// </summary>    
    public sealed class AccountListReportUnit
    {
        #region TAccountListReport
        #endregion
        #region TAccountListReportQuery
        #endregion
    }
}
