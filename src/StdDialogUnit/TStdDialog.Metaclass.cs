// The class reference of TStdDialog (v in the first commit, named but not declared).
namespace StdDialogUnit
{
  public partial class TStdDialog
  {
    public class v : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static new readonly v Instance = new v();
      public v() { FInstanceTypeHandle = typeof(TStdDialog).TypeHandle; }
    }
  }
}
