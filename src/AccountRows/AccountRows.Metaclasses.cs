// AccountRows: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace AccountRows
{
  partial class TDataRowManager {
    public class MetaClass : CustomRuntimeRows.TCustomRuntimeDataRowManager.fo { public static MetaClass Instance = new MetaClass(); public MetaClass() { FInstanceTypeHandle = typeof(TDataRowManager).TypeHandle; } } }
  partial class TSaveRowAccount {
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TSaveRowAccount).TypeHandle; } } }
}
