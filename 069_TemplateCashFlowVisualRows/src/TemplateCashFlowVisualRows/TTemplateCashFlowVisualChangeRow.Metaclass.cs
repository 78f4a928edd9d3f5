/*
 * Provides the class-reference object for TTemplateCashFlowVisualChangeRow, another subclass of
 * TTemplateCashFlowVisualContentRow. Like the accounts row meta, it takes the content row meta's
 * singleton sn as its parent and stores its own singleton in sp.
 */
namespace TemplateCashFlowVisualRows {
  using CustomDataRows;
  using CustomVisualRows;
  using DataModelTypes;
  using RowUnit;
  using TemplateCashFlowRows;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("TemplateCashFlowVisualRows")]
  public partial class TTemplateCashFlowVisualChangeRow : TemplateCashFlowVisualRows.TTemplateCashFlowVisualContentRow {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TTemplateCashFlowVisualChangeRowMeta : TemplateCashFlowVisualRows.TTemplateCashFlowVisualContentRow.TTemplateCashFlowVisualContentRowMeta {
      /// <summary>
      /// Accessing sn here runs the content row meta's static constructor first if needed.
      /// FClassParent therefore gets the content row's singleton.
      /// </summary>
      public TTemplateCashFlowVisualChangeRowMeta() {
        this.FInstanceTypeHandle = typeof(TemplateCashFlowVisualRows.TTemplateCashFlowVisualChangeRow).TypeHandle;
        this.FClassParent = TemplateCashFlowVisualRows.TTemplateCashFlowVisualContentRow.TTemplateCashFlowVisualContentRowMeta.sn;
      }
      /// <summary>
      /// sp is set before the change row's class constructor is forced, so code there sees the
      /// singleton.
      /// </summary>
      static TTemplateCashFlowVisualChangeRowMeta() {
        TemplateCashFlowVisualRows.TTemplateCashFlowVisualChangeRow.TTemplateCashFlowVisualChangeRowMeta.sp = new TemplateCashFlowVisualRows.TTemplateCashFlowVisualChangeRow.TTemplateCashFlowVisualChangeRowMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowVisualRows.TTemplateCashFlowVisualChangeRow).TypeHandle);
      }
      /// <summary>
      /// Forwards the manager, data row and visibility flag (metadata default true) to the change
      /// row constructor.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] CustomVisualRows.TCustomVisualRowManager aRowmanager, [In] CustomDataRows.TCustomDataRow aRow, [DefaultParameterValue(true)] bool aVisible) {
        return new TemplateCashFlowVisualRows.TTemplateCashFlowVisualChangeRow(aRowmanager, aRow, aVisible);
      }
    }
  }
}
