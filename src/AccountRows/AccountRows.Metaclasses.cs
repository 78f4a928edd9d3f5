// AccountRows: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace AccountRows
{
  partial class TDataRowManager {
    public class MetaClass : CustomRuntimeRows.TCustomRuntimeDataRowManager.fo { public static MetaClass Instance = new MetaClass(); public MetaClass() { FInstanceTypeHandle = typeof(TDataRowManager).TypeHandle; } } }
  partial class TSaveRowAccount {
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TSaveRowAccount).TypeHandle; } } }
}
namespace AccountRows
{
  partial class TDataRowManager { partial class TReadEntry {
    public class ig : CustomRuntimeRows.TCustomRuntimeDataRowManager.TCustomReadEntry.iu { public static ig wo = new ig(); public ig() { FInstanceTypeHandle = typeof(TReadEntry).TypeHandle; } } } }
  partial class TOldDataRowManagerReadEntry {
    public class fa : StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 { public static fa tj = new fa(); public fa() { FInstanceTypeHandle = typeof(TOldDataRowManagerReadEntry).TypeHandle; } } }
}
