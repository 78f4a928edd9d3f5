// MvCalculationUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvCalculationUnit
{
  partial class TExprCalculation
  {
    public class MetaTExprCalculation : Borland.Delphi._TClass { public MetaTExprCalculation() { FInstanceTypeHandle = typeof(TExprCalculation).TypeHandle; } }
  }
}
