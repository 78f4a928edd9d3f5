// ColorStyleUnit (001): TColorStyle's class reference, which callers pass as Self to its class methods (as hg.bom and as ClassRef);
// the first commit names it without declaring it.
namespace ColorStyleUnit
{
  partial class TColorStyle
  {
    public class hg : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static readonly hg bom = new hg();
      public hg() { FInstanceTypeHandle = typeof(TColorStyle).TypeHandle; }
    }
    public static readonly hg ClassRef = hg.bom;
  }
}
