// TransferAnnualAccountUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace TransferAnnualAccountUnit
{
  partial class TTransferAnnualAccount
  {
    public class xk : Borland.Delphi.__na21253d601aa31a4612b438b { public xk() { FInstanceTypeHandle = typeof(TTransferAnnualAccount).TypeHandle; } }
  }
}
