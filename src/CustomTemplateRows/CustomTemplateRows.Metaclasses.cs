// CustomTemplateRows: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace CustomTemplateRows
{
  partial class TCustomTemplateDataRow {
    public class ax : CustomDataRows.TCustomDataRow.TCustomDataRowClass { public static ax pj = new ax(); public ax() { FInstanceTypeHandle = typeof(TCustomTemplateDataRow).TypeHandle; } } }
  partial class TCustomTemplateDataRowManager {
    public class ay : CustomDataRows.TCustomDataRowManager.u { public static ay pk = new ay(); public ay() { FInstanceTypeHandle = typeof(TCustomTemplateDataRowManager).TypeHandle; } } }
}
