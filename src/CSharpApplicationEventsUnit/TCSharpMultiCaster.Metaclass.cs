// The class reference of TCSharpMultiCaster (al in the first commit, named but not declared).
namespace CSharpApplicationEventsUnit
{
  public partial class TCSharpMultiCaster
  {
    public class al : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static new readonly al Instance = new al();
      public al() { FInstanceTypeHandle = typeof(TCSharpMultiCaster).TypeHandle; }
    }
  }
}
