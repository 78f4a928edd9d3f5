// The class reference of AmountExpressionUnit.TAmountValue that the Delphi compiler generated and that TAmountValue's class methods
// (ClassName(bh Self)...) name; the first commit lacks it.
namespace AmountExpressionUnit
{
  public partial class TAmountValue
  {
    public class bh : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public bh() { FInstanceTypeHandle = typeof(TAmountValue).TypeHandle; }
    }
  }
}
