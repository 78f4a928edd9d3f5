// PrintAccountsBalancesUnit: the class reference the accounts balances frame passes to Print (TPrintAccountsBalances.uu.cbs).
namespace PrintAccountsBalancesUnit
{
  partial class TPrintAccountsBalances { public static class uu { public static readonly TPrintAccountsBalancesClass cbs = new TPrintAccountsBalancesClass(); } }
}
