// AccountsManagerInterfaceUnit / AMPeriodValueUnit: the period-balance and period-value interfaces that the first
// commit implements (AMPeriodBalanceUnit, AMPeriodValueUnit) and does not declare; members as their implementers give them.
using Borland.Delphi;

namespace AccountsManagerInterfaceUnit
{
  public interface IPeriodBalance
  {
    Currency get_Closing(); Currency get_FinancialYearClosing(); Currency get_FinancialYearOpening(); Currency get_LedgerEntries();
    Currency get_LedgerEntriesCredit(); Currency get_LedgerEntriesDebit(); Currency get_UnknownLedgerEntries(); int get_FinancialYearUniqueId();
  }
  public interface IPeriodBalances
  {
    IAccount get_Account();
    IPeriodBalance get_PeriodBalance(int FinancialYearUniqueId);
  }
  public interface IPeriodBalanceQuery
  {
    int get_AccountUniqueId(); void set_AccountUniqueId(int aValue);
    TDateTime get_BeginDate(); void set_BeginDate(TDateTime aValue);
    TDateTime get_EndDate(); void set_EndDate(TDateTime aValue);
    IFinancialYearList get_FinancialYears(); void set_FinancialYears(IFinancialYearList aValue);
  }
}
