// CustomRuntimeRows: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace CustomRuntimeRows
{
  partial class TCustomRuntimeDataRowManager {
    public class fo : CustomDataRows.TCustomDataRowManager.u { public static fo tx = new fo(); public fo() { FInstanceTypeHandle = typeof(TCustomRuntimeDataRowManager).TypeHandle; } } }
  partial class TCustomRuntimeDataRowManager {
    partial class TCustomReadEntry {
      public class iu : StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 { public static iu xa = new iu(); public iu() { FInstanceTypeHandle = typeof(TCustomRuntimeDataRowManager.TCustomReadEntry).TypeHandle; } } } }
}
