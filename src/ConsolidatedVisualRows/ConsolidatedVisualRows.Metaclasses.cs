// ConsolidatedVisualRows: the class references (metaclasses) of the storage entries that the unit initialisers register and no file declares.
namespace ConsolidatedVisualRows
{
  partial class TConsolidatedVisualRowManager { partial class TDataEntry {
    public class ir : CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager.TCustomDataEntry.ii { public static ir wy = new ir(); public ir() { FInstanceTypeHandle = typeof(TDataEntry).TypeHandle; } } } }
}
