// The class reference of TFenroRo (Meta in the first commit, named but not declared).
namespace FenroRo
{
  public partial class TFenroRo
  {
    public class Meta : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static new readonly Meta Instance = new Meta();
      public Meta() { FInstanceTypeHandle = typeof(TFenroRo).TypeHandle; }
    }
  }
}
