// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using AMBaseClassUnit;
using AMConstantsUnit;
using AMFinancialYearUnit;
using AMMiscellaneousRoutinesUnit;
using AMPeriodUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using SortedObjectListUnit;
using System.ComponentModel;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System;

namespace AMBalanceUnit
{
  public partial class TBalance
  {
    Currency IBalance.Closing { get { return ((IBalance)this).GetClosing(); } set { ((IBalance)this).SetClosing(value); } }
    Currency IBalance.ClosingQuantity { get { return ((IBalance)this).GetClosingQuantity(); } set { ((IBalance)this).SetClosingQuantity(value); } }
    int IBalance.FinancialYearUniqueId { get { return ((IBalance)this).GetFinancialYearUniqueId(); } }
    Currency IBalance.LedgerEntries { get { return ((IBalance)this).GetLedgerEntries(); } }
    Currency IBalance.LedgerEntriesCredit { get { return ((IBalance)this).GetLedgerEntriesCredit(); } set { ((IBalance)this).SetLedgerEntriesCredit(value); } }
    Currency IBalance.LedgerEntriesDebit { get { return ((IBalance)this).GetLedgerEntriesDebit(); } set { ((IBalance)this).SetLedgerEntriesDebit(value); } }
    int IBalance.NumberOfPeriods { get { return ((IBalance)this).GetNumberOfPeriods(); } }
    Currency IBalance.Opening { get { return ((IBalance)this).GetOpening(); } set { ((IBalance)this).SetOpening(value); } }
    Currency IBalance.OpeningQuantity { get { return ((IBalance)this).GetOpeningQuantity(); } set { ((IBalance)this).SetOpeningQuantity(value); } }
    int IBalance.OrderInFinancialYear { get { return ((IBalance)this).GetOrderInFinancialYear(); } }
    int IBalance.PeriodCount { get { return ((IBalance)this).GetPeriodCount(); } }
    int IBalance.PeriodUniqueId { get { return ((IBalance)this).GetPeriodUniqueId(); } }
    int IBalance.UniqueId { get { return ((IBalance)this).GetUniqueId(); } }
    Currency IBalance.UnknownLedgerEntries { get { return ((IBalance)this).GetUnknownLedgerEntries(); } set { ((IBalance)this).SetUnknownLedgerEntries(value); } }
    IBalance IBalance.this[int Index] { get { return ((IBalance)this).GetPeriod(Index); } }
    IExtendedFieldInfo IExtendedTableInfo.this[string FieldName] { get { return ((IExtendedTableInfo)this).GetExtendedField(FieldName); } }
  }
  public partial class TBalanceList
  {
    int IBalanceList.Count { get { return ((IBalanceList)this).GetCount(); } }
    IBalance IBalanceList.this[int Index] { get { return ((IBalanceList)this).GetBalance(Index); } }
  }
  public partial class TBalanceQuery
  {
    int IBalanceQuery.AccountUniqueId { get { return ((IBalanceQuery)this).GetAccountUniqueId(); } set { ((IBalanceQuery)this).SetAccountUniqueId(value); } }
    bool IBalanceQuery.CalculatePeriodBalances { get { return ((IBalanceQuery)this).GetCalulatePeriodBalances(); } set { ((IBalanceQuery)this).SetCalulatePeriodBalances(value); } }
    string IBalanceQuery.ExtendedFieldsSelectionSQL { get { return ((IBalanceQuery)this).GetExtendedFieldsSelectionSQL(); } set { ((IBalanceQuery)this).SetExtendedFieldsSelectionSQL(value); } }
    IFinancialYearList IBalanceQuery.FinancialYearList { get { return ((IBalanceQuery)this).GetFinancialYears(); } set { ((IBalanceQuery)this).SetFinancialYears(value); } }
    int IBalanceQuery.FinancialYearUniqueId { get { return ((IBalanceQuery)this).GetFinancialYearUniqueId(); } set { ((IBalanceQuery)this).SetFinancialYearUniqueId(value); } }
    IPeriodList IBalanceQuery.PeriodList { get { return ((IBalanceQuery)this).GetPeriods(); } set { ((IBalanceQuery)this).SetPeriods(value); } }
    int IBalanceQuery.PeriodUniqueId { get { return ((IBalanceQuery)this).GetPeriodUniqueId(); } set { ((IBalanceQuery)this).SetPeriodUniqueId(value); } }
  }
}
