// ColorManagerUnit's TColorManager: the colour manager that no file of 030 declares (only its empty half and its unit's
// Instance), written from its callers: GetInstance(class reference) and the caption colour NjModernColor.
namespace ColorManagerUnit
{
  public partial class TColorManager
  {
    public class MetaTColorManager : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static new readonly MetaTColorManager Instance = new MetaTColorManager();
      public MetaTColorManager() { FInstanceTypeHandle = typeof(TColorManager).TypeHandle; }
    }
    public Borland.Vcl.TColor NjModernColor = Borland.Vcl.TColor.clActiveCaption;
    /// <summary>The one colour manager of the program, made on first use (the unit frees it at finalization).</summary>
    public static TColorManager GetInstance(MetaTColorManager AClass)
    {
      return Units.ColorManagerUnit.Instance ?? (Units.ColorManagerUnit.Instance = new TColorManager());
    }
    public void Dispose() { if (Units.ColorManagerUnit.Instance == this) Units.ColorManagerUnit.Instance = null; }
  }
}
