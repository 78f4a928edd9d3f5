// The class reference of TShowPath (x in the first commit, named but not declared).
namespace ShowPathUnit
{
  public partial class TShowPath
  {
    public class x : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static new readonly x Instance = new x();
      public x() { FInstanceTypeHandle = typeof(TShowPath).TypeHandle; }
    }
  }
}
