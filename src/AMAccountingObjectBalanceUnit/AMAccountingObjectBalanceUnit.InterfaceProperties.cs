// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using AMBaseClassUnit;
using AMConstantsUnit;
using AMFinancialYearUnit;
using AMMiscellaneousRoutinesUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace AMAccountingObjectBalanceUnit
{
  public partial class TAccountingObjectBalance
  {
    int IAccountingObjectBalance.AccountUniqueId { get { return ((IAccountingObjectBalance)this).GetAccountUniqueId(); } }
    int IAccountingObjectBalance.AccountingObjectUniqueId { get { return ((IAccountingObjectBalance)this).GetAccountingObjectUniqueId(); } }
    int IAccountingObjectBalance.FinancialYearUniqueId { get { return ((IAccountingObjectBalance)this).GetFinancialYearUniqueId(); } }
    Currency IAccountingObjectBalance.Opening { get { return ((IAccountingObjectBalance)this).GetOpening(); } set { ((IAccountingObjectBalance)this).SetOpening(value); } }
    int IAccountingObjectBalance.UniqueId { get { return ((IAccountingObjectBalance)this).GetUniqueId(); } }
    IExtendedFieldInfo IExtendedTableInfo.this[string FieldName] { get { return ((IExtendedTableInfo)this).GetExtendedField(FieldName); } }
  }
  public partial class TAccountingObjectBalanceList
  {
    int IAccountingObjectBalanceList.Count { get { return ((IAccountingObjectBalanceList)this).GetCount(); } }
    IAccountingObjectBalance IAccountingObjectBalanceList.this[int Index] { get { return ((IAccountingObjectBalanceList)this).GetBalance(Index); } }
  }
  public partial class TAccountingObjectBalanceQuery
  {
    int IAccountingObjectBalanceQuery.AccountUniqueId { get { return ((IAccountingObjectBalanceQuery)this).GetAccountUniqueId(); } set { ((IAccountingObjectBalanceQuery)this).SetAccountUniqueId(value); } }
    int IAccountingObjectBalanceQuery.AccountingObjectUniqueId { get { return ((IAccountingObjectBalanceQuery)this).GetAccountingObjectUniqueId(); } set { ((IAccountingObjectBalanceQuery)this).SetAccountingObjectUniqueId(value); } }
    string IAccountingObjectBalanceQuery.ExtendedFieldsSelectionSQL { get { return ((IAccountingObjectBalanceQuery)this).GetExtendedFieldsSelectionSQL(); } set { ((IAccountingObjectBalanceQuery)this).SetExtendedFieldsSelectionSQL(value); } }
    IFinancialYearList IAccountingObjectBalanceQuery.FinancialYearList { get { return ((IAccountingObjectBalanceQuery)this).GetFinancialYears(); } set { ((IAccountingObjectBalanceQuery)this).SetFinancialYears(value); } }
    int IAccountingObjectBalanceQuery.FinancialYearUniqueId { get { return ((IAccountingObjectBalanceQuery)this).GetFinancialYearUniqueId(); } set { ((IAccountingObjectBalanceQuery)this).SetFinancialYearUniqueId(value); } }
  }
}
