// The class reference of TGradientPanel (Meta in the first commit, named but not declared).
namespace GradientPanelUnit
{
  public partial class TGradientPanel
  {
    public class Meta : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static new readonly Meta Instance = new Meta();
      public Meta() { FInstanceTypeHandle = typeof(TGradientPanel).TypeHandle; }
    }
  }
}
