// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using AMAccountUnit;
using AMBalanceUnit;
using AMConstantsUnit;
using AMJournalEntryUnit;
using AMJournalUnit;
using AMLedgerEntryUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi.Units;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using DBClassLibrary;
using System.Data.OleDb;
using System.Data;
using System.Linq;
using System;

namespace AccountListReportUnit
{
  public partial class TAccountListReportQuery
  {
    string IAccountListReportQuery.AccountIdAsFrom { get { return ((IAccountListReportQuery)this).GetAccountIdAsFrom(); } set { ((IAccountListReportQuery)this).SetAccountIdAsFrom(value); } }
    string IAccountListReportQuery.AccountIdUpTo { get { return ((IAccountListReportQuery)this).GetAccountIdUpTo(); } set { ((IAccountListReportQuery)this).SetAccountIdUpTo(value); } }
    int IAccountListReportQuery.FinancialYearUniqueId { get { return ((IAccountListReportQuery)this).GetFinancialYearUniqueId(); } set { ((IAccountListReportQuery)this).SetFinancialYearUniqueId(value); } }
    bool IAccountListReportQuery.IncludeEmptyAccounts { get { return ((IAccountListReportQuery)this).GetIncludeEmptyAccounts(); } set { ((IAccountListReportQuery)this).SetIncludeEmptyAccounts(value); } }
    int[] IAccountListReportQuery.JournalEntryOriginUniqueIds { get { return ((IAccountListReportQuery)this).GetJournalEntryOriginUniqueIds(); } set { ((IAccountListReportQuery)this).SetJournalEntryOriginUniqueIds(value); } }
  }
}
