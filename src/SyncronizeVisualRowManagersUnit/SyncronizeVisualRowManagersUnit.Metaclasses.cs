// SyncronizeVisualRowManagersUnit: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace SyncronizeVisualRowManagersUnit
{
  partial class TSyncronizeVisualRowManagers {
    public class ht : Borland.Delphi.__na21253d601aa31a4612b438b { public ht() { FInstanceTypeHandle = typeof(TSyncronizeVisualRowManagers).TypeHandle; } } }
}
namespace SyncronizeVisualRowManagersUnit.Units
{
  /// <summary>The unit class that TSyncronizeVisualRowManagers' class constructor runs (the unit has no initialisation of its own).</summary>
  [Borland.Delphi.TUnitName("SyncronizeVisualRowManagersUnit")]
  public static class SyncronizeVisualRowManagersUnit { static SyncronizeVisualRowManagersUnit() { } }
}
