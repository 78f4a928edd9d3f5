/*
 * Provides the class-reference object for TTemplateCashFlowVisualHeaderRow, which derives directly
 * from TTemplateCashFlowVisualRow rather than from the content row. Its parent is read from a
 * static member of the TTemplateCashFlowVisualRow meta, and the singleton is stored in sk.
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
  public partial class TTemplateCashFlowVisualHeaderRow : TemplateCashFlowVisualRows.TTemplateCashFlowVisualRow {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TTemplateCashFlowVisualHeaderRowMeta : TemplateCashFlowVisualRows.TTemplateCashFlowVisualRow.ep {
      /// <summary>
      /// The parent comes from the visual row meta's static member, not from sn, because this row
      /// derives directly from TTemplateCashFlowVisualRow.
      /// </summary>
      public TTemplateCashFlowVisualHeaderRowMeta() {
        this.FInstanceTypeHandle = typeof(TemplateCashFlowVisualRows.TTemplateCashFlowVisualHeaderRow).TypeHandle;
        this.FClassParent = TemplateCashFlowVisualRows.TTemplateCashFlowVisualRow.ep.sy;
      }
      /// <summary>
      /// sk is stored before the header row's class constructor is forced.
      /// </summary>
      static TTemplateCashFlowVisualHeaderRowMeta() {
        TemplateCashFlowVisualRows.TTemplateCashFlowVisualHeaderRow.TTemplateCashFlowVisualHeaderRowMeta.sk = new TemplateCashFlowVisualRows.TTemplateCashFlowVisualHeaderRow.TTemplateCashFlowVisualHeaderRowMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowVisualRows.TTemplateCashFlowVisualHeaderRow).TypeHandle);
      }
      /// <summary>
      /// Passes the manager, data row and visibility flag (metadata default true) to the header row
      /// constructor.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] CustomVisualRows.TCustomVisualRowManager aRowmanager, [In] CustomDataRows.TCustomDataRow aRow, [DefaultParameterValue(true)] bool aVisible) {
        return new TemplateCashFlowVisualRows.TTemplateCashFlowVisualHeaderRow(aRowmanager, aRow, aVisible);
      }
    }
  }
}
