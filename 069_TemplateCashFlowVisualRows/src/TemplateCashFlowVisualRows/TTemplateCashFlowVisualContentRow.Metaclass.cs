/*
 * Provides the class-reference object for TTemplateCashFlowVisualContentRow. Its singleton sn is
 * the parent that the accounts, change and manual-entry row metas read. The meta's own parent
 * comes from a static member of the TTemplateCashFlowVisualRow meta.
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
  public partial class TTemplateCashFlowVisualContentRow : TemplateCashFlowVisualRows.TTemplateCashFlowVisualRow {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TTemplateCashFlowVisualContentRowMeta : TemplateCashFlowVisualRows.TTemplateCashFlowVisualRow.ep {
      /// <summary>
      /// FClassParent is read from a static member of TTemplateCashFlowVisualRow's meta, the same
      /// source the header and header-sum metas use.
      /// </summary>
      public TTemplateCashFlowVisualContentRowMeta() {
        this.FInstanceTypeHandle = typeof(TemplateCashFlowVisualRows.TTemplateCashFlowVisualContentRow).TypeHandle;
        this.FClassParent = TemplateCashFlowVisualRows.TTemplateCashFlowVisualRow.ep.sy;
      }
      /// <summary>
      /// sn is assigned before the content row's class constructor is forced. Subclass metas that
      /// read sn therefore get the finished instance.
      /// </summary>
      static TTemplateCashFlowVisualContentRowMeta() {
        TemplateCashFlowVisualRows.TTemplateCashFlowVisualContentRow.TTemplateCashFlowVisualContentRowMeta.sn = new TemplateCashFlowVisualRows.TTemplateCashFlowVisualContentRow.TTemplateCashFlowVisualContentRowMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowVisualRows.TTemplateCashFlowVisualContentRow).TypeHandle);
      }
      /// <summary>
      /// Builds a content row from the manager, data row and visibility flag, which has a metadata
      /// default of true.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] CustomVisualRows.TCustomVisualRowManager aRowmanager, [In] CustomDataRows.TCustomDataRow aRow, [DefaultParameterValue(true)] bool aVisible) {
        return new TemplateCashFlowVisualRows.TTemplateCashFlowVisualContentRow(aRowmanager, aRow, aVisible);
      }
    }
  }
}
