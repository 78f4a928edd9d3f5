// CustomVisualRows: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace CustomVisualRows
{
  partial class TCustomVisualRow {
    public new class MetaClass : RowUnit.TCustomRow.MetaClass { public MetaClass() { FInstanceTypeHandle = typeof(TCustomVisualRow).TypeHandle; } } }
  partial class TCustomVisualRow {
    public class s : TCustomVisualRow.MetaClass { public static s od = new s(); public s() { FInstanceTypeHandle = typeof(TCustomVisualRow).TypeHandle; } } }
  partial class TCustomVisualDataRow {
    public class bd : TCustomVisualRow.s { public static bd pp = new bd(); public bd() { FInstanceTypeHandle = typeof(TCustomVisualDataRow).TypeHandle; } } }
  partial class TCustomVisualRowProxy {
    public class bf : Borland.Delphi.__na21253d601aa31a4612b438b { public static bf pr = new bf(); public bf() { FInstanceTypeHandle = typeof(TCustomVisualRowProxy).TypeHandle; } } }
  partial class TColumnInfo {
    partial class TColumnInfoMeta { public static TColumnInfoMeta sg; } }
  partial class TColumnInfo {
    public class MetaTColumnInfo : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTColumnInfo() { FInstanceTypeHandle = typeof(TColumnInfo).TypeHandle; } } }
}
namespace CustomVisualRows
{
  partial class TVisualSumRow {
    public class MetaTVisualSumRow : TCustomVisualRow.s { public MetaTVisualSumRow() { FInstanceTypeHandle = typeof(TVisualSumRow).TypeHandle; } }
    /// <summary>The class reference the unit initialiser registers the sum row's frame under.</summary>
    public static readonly MetaTVisualSumRow VisualSumRowId = new MetaTVisualSumRow(); }
}
