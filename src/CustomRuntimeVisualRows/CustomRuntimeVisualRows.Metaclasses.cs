// CustomRuntimeVisualRows: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace CustomRuntimeVisualRows
{
  partial class TCustomRuntimeVisualRowManager {
    public class bk : Borland.Delphi.__na21253d601aa31a4612b438b { public static bk pw = new bk(); public bk() { FInstanceTypeHandle = typeof(TCustomRuntimeVisualRowManager).TypeHandle; } } }
  partial class TCustomRuntimeVisualRowManager {
    partial class TCustomDataEntry {
      public class ii : StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 { public static ii wq = new ii(); public ii() { FInstanceTypeHandle = typeof(TCustomRuntimeVisualRowManager.TCustomDataEntry).TypeHandle; } } } }
  partial class TRuntimeAccountRow {
    partial class TRuntimeAccountRowMeta { public static TRuntimeAccountRowMeta si; } }
  partial class TRuntimeAccountRow {
    partial class TRowProxy {
      partial class TRowProxyMeta { public static TRowProxyMeta wu; } } }
}
