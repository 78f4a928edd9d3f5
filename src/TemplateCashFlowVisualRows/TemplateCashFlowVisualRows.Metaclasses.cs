// TemplateCashFlowVisualRows: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace TemplateCashFlowVisualRows
{
  partial class TTemplateCashFlowVisualRow {
    public class ep : CustomVisualRows.TCustomVisualDataRow.bd { public static ep sy = new ep(); public ep() { FInstanceTypeHandle = typeof(TTemplateCashFlowVisualRow).TypeHandle; } } }
  partial class TTemplateCashFlowVisualAccountsRow {
    partial class TTemplateCashFlowVisualAccountsRowMeta { public static TTemplateCashFlowVisualAccountsRowMeta sq; } }
  partial class TTemplateCashFlowVisualChangeRow {
    partial class TTemplateCashFlowVisualChangeRowMeta { public static TTemplateCashFlowVisualChangeRowMeta sp; } }
  partial class TTemplateCashFlowVisualContentRow {
    partial class TTemplateCashFlowVisualContentRowMeta { public static TTemplateCashFlowVisualContentRowMeta sn; } }
  partial class TTemplateCashFlowVisualHeaderRow {
    partial class TTemplateCashFlowVisualHeaderRowMeta { public static TTemplateCashFlowVisualHeaderRowMeta sk; } }
  partial class TTemplateCashFlowVisualHeaderSumRow {
    partial class TTemplateCashFlowVisualHeaderSumRowMeta { public static TTemplateCashFlowVisualHeaderSumRowMeta sl; } }
  partial class TTemplateCashFlowVisualManualEntryRow {
    partial class TTemplateCashFlowVisualManualEntryRowMeta { public static TTemplateCashFlowVisualManualEntryRowMeta so; } }
}
namespace TemplateCashFlowVisualRows
{
  /// <summary>The additional row's class reference (its .2.cs half, a lesser repeat, is left out).</summary>
  partial class TTemplateCashFlowVisualAdditionalRow {
    public class TTemplateCashFlowVisualAdditionalRowMeta : TTemplateCashFlowVisualRow.ep { public static TTemplateCashFlowVisualAdditionalRowMeta sr = new TTemplateCashFlowVisualAdditionalRowMeta(); public TTemplateCashFlowVisualAdditionalRowMeta() { FInstanceTypeHandle = typeof(TTemplateCashFlowVisualAdditionalRow).TypeHandle; } } }
}
