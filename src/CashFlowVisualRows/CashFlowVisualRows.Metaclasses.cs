// CashFlowVisualRows: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace CashFlowVisualRows
{
  partial class TCashFlowVisualContentRow {
    public class cm : CustomVisualRows.TCustomVisualRow.s { public static cm qx = new cm(); public cm() { FInstanceTypeHandle = typeof(TCashFlowVisualContentRow).TypeHandle; } } }
  partial class TCashFlowAccountRow {
    partial class TCashFlowAccountRowMeta { public static TCashFlowAccountRowMeta sh; } }
  partial class TCashFlowVisualAccountsRow {
    partial class TCashFlowVisualAccountsRowMeta { public static TCashFlowVisualAccountsRowMeta sd; } }
  partial class TCashFlowVisualAdditionalRow {
    partial class TCashFlowVisualAdditionalRowMeta { public static TCashFlowVisualAdditionalRowMeta se; } }
  partial class TCashFlowVisualChangeRow {
    partial class TCashFlowVisualChangeRowMeta { public static TCashFlowVisualChangeRowMeta sc; } }
  partial class TCashFlowVisualRowManager {
    partial class TCashFlowVisualRowManagerMeta { public static TCashFlowVisualRowManagerMeta sf; } }
  partial class TCashFlowVisualRowManager {
    partial class TDataEntry {
      partial class TDataEntryMeta { public static TDataEntryMeta wt; } } }
}
namespace RowFrameFactoryUnit
{
  partial class TRowFrameInfo {
    public class cn : Borland.Delphi.__na21253d601aa31a4612b438b { public cn() { FInstanceTypeHandle = typeof(TRowFrameInfo).TypeHandle; } } }
}
namespace CashFlowVisualRows
{
  partial class TCashFlowVisualHeaderRow {
    public class cj : CustomVisualRows.TCustomVisualRow.s { public static cj qu = new cj(); public cj() { FInstanceTypeHandle = typeof(TCashFlowVisualHeaderRow).TypeHandle; } } }
  partial class TCashFlowVisualHeaderSumRow {
    public class cl : CustomVisualRows.TCustomVisualRow.s { public static cl qw = new cl(); public cl() { FInstanceTypeHandle = typeof(TCashFlowVisualHeaderSumRow).TypeHandle; } } }
  partial class TCashFlowVisualManualEntryRow {
    public class co : CustomVisualRows.TCustomVisualRow.s { public static co qz = new co(); public co() { FInstanceTypeHandle = typeof(TCashFlowVisualManualEntryRow).TypeHandle; } } }
  partial class TCashFlowVisualChangeRow { public class dt : TCashFlowVisualChangeRowMeta { } }
  partial class TCashFlowVisualAccountsRow { public class du : TCashFlowVisualAccountsRowMeta { } }
  partial class TCashFlowVisualAdditionalRow { public class dv : TCashFlowVisualAdditionalRowMeta { } }
}
namespace CashFlowVisualRows
{
  partial class TCashFlowVisualRowManager { partial class TDataEntry { public class il : TDataEntryMeta { } } }
}
