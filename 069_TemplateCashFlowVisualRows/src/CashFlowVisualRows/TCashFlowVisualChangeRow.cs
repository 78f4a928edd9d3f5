/*
 * Provides the class-reference object for TCashFlowVisualChangeRow, a TCashFlowVisualContentRow
 * subclass built from a visual row manager, a data row and a visibility flag. The singleton is
 * stored in sc.
 */
namespace CashFlowVisualRows {
  using CustomVisualRows;
  using DataModelTypes;
  using MainAccountListUnit;
  using RowUnit;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("CashFlowVisualRows")]
  public partial class TCashFlowVisualChangeRow : CashFlowVisualRows.TCashFlowVisualContentRow {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TCashFlowVisualChangeRowMeta : CashFlowVisualRows.TCashFlowVisualContentRow.cm {
      /// <summary>
      /// FClassParent comes from the content row meta's static member, the same source the sibling
      /// visual row metas use.
      /// </summary>
      public TCashFlowVisualChangeRowMeta() {
        this.FInstanceTypeHandle = typeof(CashFlowVisualRows.TCashFlowVisualChangeRow).TypeHandle;
        this.FClassParent = CashFlowVisualRows.TCashFlowVisualContentRow.cm.qx;
      }
      /// <summary>
      /// sc is set before TCashFlowVisualChangeRow's class constructor is forced.
      /// </summary>
      static TCashFlowVisualChangeRowMeta() {
        CashFlowVisualRows.TCashFlowVisualChangeRow.TCashFlowVisualChangeRowMeta.sc = new CashFlowVisualRows.TCashFlowVisualChangeRow.TCashFlowVisualChangeRowMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualRows.TCashFlowVisualChangeRow).TypeHandle);
      }
      /// <summary>
      /// Passes the manager, data row and visibility flag (metadata default true) to the change row
      /// constructor.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] CustomVisualRows.TCustomVisualRowManager aRowmanager, [In] CustomDataRows.TCustomDataRow aRow, [DefaultParameterValue(true)] bool aVisible) {
        return new CashFlowVisualRows.TCashFlowVisualChangeRow(aRowmanager, aRow, aVisible);
      }
    }
  }
}
