/*
 * Provides the class-reference object for TCashFlowVisualAdditionalRow, a
 * TCashFlowVisualContentRow subclass built from a visual row manager, a data row and a visibility
 * flag. The singleton lives in se.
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
  public partial class TCashFlowVisualAdditionalRow : CashFlowVisualRows.TCashFlowVisualContentRow {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TCashFlowVisualAdditionalRowMeta : CashFlowVisualRows.TCashFlowVisualContentRow.cm {
      /// <summary>
      /// Shares its parent with the other content-row metas: FClassParent is taken from the content
      /// row meta's static member.
      /// </summary>
      public TCashFlowVisualAdditionalRowMeta() {
        this.FInstanceTypeHandle = typeof(CashFlowVisualRows.TCashFlowVisualAdditionalRow).TypeHandle;
        this.FClassParent = CashFlowVisualRows.TCashFlowVisualContentRow.cm.qx;
      }
      /// <summary>
      /// se is assigned before the class constructor of TCashFlowVisualAdditionalRow is forced to
      /// run.
      /// </summary>
      static TCashFlowVisualAdditionalRowMeta() {
        CashFlowVisualRows.TCashFlowVisualAdditionalRow.TCashFlowVisualAdditionalRowMeta.se = new CashFlowVisualRows.TCashFlowVisualAdditionalRow.TCashFlowVisualAdditionalRowMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualRows.TCashFlowVisualAdditionalRow).TypeHandle);
      }
      /// <summary>
      /// Creates the additional row. aVisible carries a metadata default of true and is passed
      /// through with the manager and data row.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] CustomVisualRows.TCustomVisualRowManager aRowmanager, [In] CustomDataRows.TCustomDataRow aRow, [DefaultParameterValue(true)] bool aVisible) {
        return new CashFlowVisualRows.TCashFlowVisualAdditionalRow(aRowmanager, aRow, aVisible);
      }
    }
  }
}
