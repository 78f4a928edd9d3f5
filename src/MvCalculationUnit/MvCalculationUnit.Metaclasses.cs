// MvCalculationUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvCalculationUnit
{
  partial class TExprCalculation
  {
    public class MetaTExprCalculation : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTExprCalculation() { FInstanceTypeHandle = typeof(TExprCalculation).TypeHandle; } }
  }
}
