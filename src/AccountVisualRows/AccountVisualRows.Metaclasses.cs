// AccountVisualRows: the class references (metaclasses) that the Delphi compiler generated and the unit initialisers name
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace AccountVisualRows
{
  partial class TVisualRow {
    public class bb : CustomVisualRows.TCustomVisualRow.s { public static bb pn = new bb(); public bb() { FInstanceTypeHandle = typeof(TVisualRow).TypeHandle; } } }
  partial class TVisualAccountRow {
    public class fd : CustomVisualRows.TCustomVisualRow.s { public static fd tm = new fd(); public fd() { FInstanceTypeHandle = typeof(TVisualAccountRow).TypeHandle; } } }
}
namespace AccountVisualRows
{
  partial class TVisualRowManager { partial class TDataEntry {
    public class ih : CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager.TCustomDataEntry.ii { public static ih wp = new ih(); public ih() { FInstanceTypeHandle = typeof(TDataEntry).TypeHandle; } } } }
}
namespace RegisterApplicationErrorUnit
{
  /// <summary>The application-error register's class reference under the names 069's rows give it.</summary>
  partial class TApplicationErrors {
    public static class MetaClass { public static TApplicationErrorsMetaClass Instance => TApplicationErrorsMetaClass.Instance; }
    public static class __n7120e915c90b5e9552865110 { public static TApplicationErrorsMetaClass __nb235c1e93c71e7796b98d39c => TApplicationErrorsMetaClass.Instance; } }
}
