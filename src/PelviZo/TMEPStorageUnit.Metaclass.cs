// The class reference of PelviZo.TMEPStorageUnit that the Delphi compiler generated: TMEPStorageUnit.cs names it and lacks it.
namespace PelviZo
{
  public partial class TMEPStorageUnit
  {
    public class MetaTMEPStorageUnit : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static new readonly MetaTMEPStorageUnit Instance = new MetaTMEPStorageUnit();
      public MetaTMEPStorageUnit() { FInstanceTypeHandle = typeof(TMEPStorageUnit).TypeHandle; }
    }
  }
}
