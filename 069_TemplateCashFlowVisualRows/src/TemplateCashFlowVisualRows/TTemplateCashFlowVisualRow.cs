/*
 * Declares a template cash flow visual data row that adds nothing to TCustomTemplateVisualDataRow
 * but forcing its unit's class constructor to run; the constructor hands manager, data row and
 * visibility flag to the base.
 */
namespace TemplateCashFlowVisualRows
{
  using CustomTemplateVisualRows;
  using Borland.Delphi;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Borland.Delphi.System;
  using CustomVisualRows;
  using CustomDataRows;
  
  
  [TUnitName("TemplateCashFlowVisualRows")]
  public partial class TTemplateCashFlowVisualRow : TCustomTemplateVisualDataRow
  {
    static TTemplateCashFlowVisualRow()
    {
      RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowVisualRows.Units.TemplateCashFlowVisualRows).TypeHandle);
    }
    
    public TTemplateCashFlowVisualRow([In] TCustomVisualRowManager aRowmanager, [In] TCustomDataRow aRow, [DefaultParameterValue(true)] bool aVisible) : 
        base(aRowmanager, aRow, aVisible)
    {
    }
  }
}
