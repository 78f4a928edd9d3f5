// The class reference of TLabeledLine (l in the first commit, named but not declared).
namespace LabeledLine
{
  public partial class TLabeledLine
  {
    public class l : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static new readonly l bu = new l();
      public l() { FInstanceTypeHandle = typeof(TLabeledLine).TypeHandle; }
    }
  }
}
