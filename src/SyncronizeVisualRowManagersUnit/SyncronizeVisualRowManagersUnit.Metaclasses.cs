// SyncronizeVisualRowManagersUnit: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace SyncronizeVisualRowManagersUnit
{
  partial class TSyncronizeVisualRowManagers {
    public class ht : Borland.Delphi.__na21253d601aa31a4612b438b { public ht() { FInstanceTypeHandle = typeof(TSyncronizeVisualRowManagers).TypeHandle; } } }
}
