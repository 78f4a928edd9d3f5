// AccountUnit (001): TAccountYears(AccountNo, AccountName) as the account manager creates it; the years' values (SRU codes,
// opening and closing balances) are kept for the six financial years the audit file holds (years 1..6).
namespace AccountUnit
{
  partial class TAccountYears
  {
    public TAccountYears(string AccountNo, string AccountName) { FAccountNo = AccountNo; FAccountName = AccountName; FYears = new TAccountYear[6]; }
  }
}
