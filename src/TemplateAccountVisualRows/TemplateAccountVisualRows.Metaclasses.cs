// TemplateAccountVisualRows: the class references (metaclasses) that the Delphi compiler generated and the unit initialisers name
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace TemplateAccountVisualRows
{
  partial class TTemplateVisualDataRow {
    public class gu : CustomVisualRows.TCustomVisualRow.s { public static gu vd = new gu(); public gu() { FInstanceTypeHandle = typeof(TTemplateVisualDataRow).TypeHandle; } } }
}
