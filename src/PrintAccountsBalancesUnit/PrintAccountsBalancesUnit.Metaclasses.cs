// PrintAccountsBalancesUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintAccountsBalancesUnit
{
  partial class TPrintAccountsBalances
  {
    public class TPrintAccountsBalancesClass : AuditPrint.TAuditPrintout.TAuditPrintoutMeta { public TPrintAccountsBalancesClass() { FInstanceTypeHandle = typeof(TPrintAccountsBalances).TypeHandle; } }
  }
}
