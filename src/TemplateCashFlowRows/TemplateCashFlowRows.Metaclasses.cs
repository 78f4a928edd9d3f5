// TemplateCashFlowRows: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace TemplateCashFlowRows
{
  partial class TCFTemplateAccountsData {
    partial class TCFTemplateAccountsDataMeta { public static TCFTemplateAccountsDataMeta ry; } }
  partial class TCFTemplateChangeData {
    partial class TCFTemplateChangeDataMeta { public static TCFTemplateChangeDataMeta sa; } }
  partial class TTemplateCashFlowRow {
    partial class TTemplateCashFlowRowMeta { public static TTemplateCashFlowRowMeta rx; } }
  partial class TTemplateCashFlowRowManager {
    partial class TTemplateCashFlowRowManagerMeta { public static TTemplateCashFlowRowManagerMeta rw; } }
}
// The constructors the class references call (new TTemplateCashFlowRow(aRowManager), new TCFTemplateAccountsData(aRow)),
// which the first commit lacks.
namespace TemplateCashFlowRows
{
  partial class TTemplateCashFlowRow { public TTemplateCashFlowRow(RowUnit.TRowManager aRowManager) : base(aRowManager) { } }
  partial class TCFTemplateAccountsData { public TCFTemplateAccountsData(CustomDataRows.TCustomDataRow aRow) : base(aRow) { } }
}
