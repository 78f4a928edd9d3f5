// CustomTemplateVisualRows: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace CustomTemplateVisualRows
{
  partial class TCustomTemplateVisualDataRow {
    partial class TCustomTemplateVisualDataRowMeta { public static TCustomTemplateVisualDataRowMeta sm; } }
}
