// AccountsDbUnit: two helpers of TAccountsDatabase's version conversions that the first commit calls and lacks.
// TWrongAccount.Fix (1.4): the account gets a balance for each period of the year that it misses (the periods whose numbers
// AddMissingPeriodNumber collected). IsConvertable (1.6): a journal entry id that can be copied to the empty original id.
using AccountsManagerInterfaceUnit;
using AMBalanceUnit;

namespace AccountsDbUnit
{
  public partial class TAccountsDatabase
  {
    static bool IsConvertable(string JournalEntryId) => !string.IsNullOrEmpty(JournalEntryId);

    internal partial class TWrongAccount
    {
      public void Fix(TAccountsDatabase DB)
      {
        IPeriodList Periods = GetPeriodList(DB, FFinancialYearUniqueId);
        for (int I = 0; I < Periods.Count; I++)
        {
          int Number = Periods[I].PeriodNumber;
          if (FMissingPeriodNumbers != null && Number >= 0 && Number >> 3 < FMissingPeriodNumbers.Length && (FMissingPeriodNumbers[Number >> 3] & (1 << (Number & 7))) != 0)
            new TBalance(DB, FAccount.UniqueId, FFinancialYearUniqueId, Periods[I].UniqueId, TBalance.TCreatePeriodMarker.Default).AddOrModify(DB);
        }
      }
    }
  }
}
