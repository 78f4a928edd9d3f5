// PrintAccountsBalancesUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintAccountsBalancesUnit
{
  partial class TPrintAccountsBalances
  {
    public class TPrintAccountsBalancesClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TPrintAccountsBalancesClass() { FInstanceTypeHandle = typeof(TPrintAccountsBalances).TypeHandle; } }
  }
}
