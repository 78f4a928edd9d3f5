// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using AMBalanceUnit;
using AMBaseClassUnit;
using AMConstantsUnit;
using AMFinancialYearUnit;
using AMMiscellaneousRoutinesUnit;
using AMPeriodUnit;
using AccountIntervalUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi.Units;
using Borland.Delphi;
using Borland.Vcl.Units;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;

namespace AMAccountUnit
{
  public partial class TAccountList
  {
    int IAccountList.Count { get { return ((IAccountList)this).GetCount(); } }
    IAccount IAccountList.this[int AIndex] { get { return ((IAccountList)this).GetAccount(AIndex); } }
  }
  public partial class TAccountQuery
  {
    string IAccountQuery.AccountGroupId { get { return ((IAccountQuery)this).GetAccountGroupId(); } set { ((IAccountQuery)this).SetAccountGroupId(value); } }
    string IAccountQuery.AccountId { get { return ((IAccountQuery)this).GetAccountId(); } set { ((IAccountQuery)this).SetAccountId(value); } }
    string IAccountQuery.AccountIdAsFrom { get { return ((IAccountQuery)this).GetAccountIdAsFrom(); } set { ((IAccountQuery)this).SetAccountIdAsFrom(value); } }
    string IAccountQuery.AccountIdIntervals { get { return ((IAccountQuery)this).GetAccountIdIntervals(); } set { ((IAccountQuery)this).SetAccountIdIntervals(value); } }
    string IAccountQuery.AccountIdUpTo { get { return ((IAccountQuery)this).GetAccountIdUpTo(); } set { ((IAccountQuery)this).SetAccountIdUpTo(value); } }
    int IAccountQuery.AccountUniqueId { get { return ((IAccountQuery)this).GetAccountUniqueId(); } set { ((IAccountQuery)this).SetAccountUniqueId(value); } }
    TAccountTypes IAccountQuery.ExcludeAccountTypes { get { return ((IAccountQuery)this).GetExcludeAccountTypes(); } set { ((IAccountQuery)this).SetExcludeAccountTypes(value); } }
    IFinancialYearList IAccountQuery.FinancialYearList { get { return ((IAccountQuery)this).GetFinancialYearList(); } set { ((IAccountQuery)this).SetFinancialYearList(value); } }
    int IAccountQuery.FinancialYearUniqueId { get { return ((IAccountQuery)this).GetFinancialYearUniqueId(); } set { ((IAccountQuery)this).SetFinancialYearUniqueId(value); } }
    bool IAccountQuery.IncludeSubAccountsInInterval { get { return ((IAccountQuery)this).GetIncludeSubAccountsInInterval(); } set { ((IAccountQuery)this).SetIncludeSubAccountsInInterval(value); } }
    TExtendedBoolean IAccountQuery.Internal { get { return ((IAccountQuery)this).GetInternal(); } set { ((IAccountQuery)this).SetInternal(value); } }
    IPeriodList IAccountQuery.PeriodList { get { return ((IAccountQuery)this).GetPeriodList(); } set { ((IAccountQuery)this).SetPeriodList(value); } }
    int IAccountQuery.PeriodUniqueId { get { return ((IAccountQuery)this).GetPeriodUniqueId(); } set { ((IAccountQuery)this).SetPeriodUniqueId(value); } }
    TSortDirection IAccountQuery.SortDirection { get { return ((IAccountQuery)this).GetSortDirection(); } set { ((IAccountQuery)this).SetSortDirection(value); } }
    TAccountSortOrder IAccountQuery.SortOrder { get { return ((IAccountQuery)this).GetSortOrder(); } set { ((IAccountQuery)this).SetSortOrder(value); } }
  }
  public partial class TAccount
  {
    string IAccount.AccountName { get { return ((IAccount)this).GetAccountName(); } set { ((IAccount)this).SetAccountName(value); } }
    TAccountType IAccount.AccountType { get { return ((IAccount)this).GetAccountType(); } set { ((IAccount)this).SetAccountType(value); } }
    bool IAccount.Internal { get { return ((IAccount)this).GetInternal(); } set { ((IAccount)this).SetInternal(value); } }
    int IAccount.UniqueId { get { return ((IAccount)this).GetUniqueId(); } }
    IBalance IAccount.this[int FinancialYearUniqueId] { get { return ((IAccount)this).GetFinancialYearBalance(FinancialYearUniqueId); } }
    IExtendedFieldInfo IExtendedTableInfo.this[string FieldName] { get { return ((IExtendedTableInfo)this).GetExtendedField(FieldName); } }
  }
}
