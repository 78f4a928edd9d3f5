// SplitAccountRowAttributeUnit: the class references (metaclasses) that the Delphi compiler generated and the unit initialisers name
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace SplitAccountRowAttributeUnit
{
  partial class TSplitAccountRow {
    public class gd : CustomVisualRows.TCustomVisualRow.s { public static gd um = new gd(); public gd() { FInstanceTypeHandle = typeof(TSplitAccountRow).TypeHandle; } } }
}
namespace SplitAccountRowAttributeFormUnit
{
  /// <summary>The Self that ShowDlg's callers pass (ShowDlg creates its own form).</summary>
  partial class TSplitAccountRowAttributeForm { public static class gf { public static TSplitAccountRowAttributeForm uo => null; } }
}
