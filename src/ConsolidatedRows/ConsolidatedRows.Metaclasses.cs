// ConsolidatedRows: the class references (metaclasses) of the storage entries that the unit initialisers register and no file declares.
namespace ConsolidatedRows
{
  partial class TConsolidatedRowManager { partial class TReadEntry {
    public class io : CustomRuntimeRows.TCustomRuntimeDataRowManager.TCustomReadEntry.iu { public static io wv = new io(); public io() { FInstanceTypeHandle = typeof(TReadEntry).TypeHandle; } } } }
}
