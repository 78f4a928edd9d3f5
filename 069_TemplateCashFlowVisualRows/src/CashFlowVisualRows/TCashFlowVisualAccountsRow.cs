/*
 * Provides the class-reference object for TCashFlowVisualAccountsRow, a TCashFlowVisualContentRow
 * subclass built from a visual row manager, a data row and a visibility flag. The static
 * constructor keeps the meta in sd.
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
  public partial class TCashFlowVisualAccountsRow : CashFlowVisualRows.TCashFlowVisualContentRow {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TCashFlowVisualAccountsRowMeta : CashFlowVisualRows.TCashFlowVisualContentRow.cm {
      /// <summary>
      /// FClassParent is read from a static member of the content row's meta, which links the two
      /// metas.
      /// </summary>
      public TCashFlowVisualAccountsRowMeta() {
        this.FInstanceTypeHandle = typeof(CashFlowVisualRows.TCashFlowVisualAccountsRow).TypeHandle;
        this.FClassParent = CashFlowVisualRows.TCashFlowVisualContentRow.cm.qx;
      }
      /// <summary>
      /// sd is set before TCashFlowVisualAccountsRow's class constructor is forced, so that
      /// constructor can read it.
      /// </summary>
      static TCashFlowVisualAccountsRowMeta() {
        CashFlowVisualRows.TCashFlowVisualAccountsRow.TCashFlowVisualAccountsRowMeta.sd = new CashFlowVisualRows.TCashFlowVisualAccountsRow.TCashFlowVisualAccountsRowMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualRows.TCashFlowVisualAccountsRow).TypeHandle);
      }
      /// <summary>
      /// aVisible defaults to true in metadata. All three arguments go unchanged to the row
      /// constructor.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] CustomVisualRows.TCustomVisualRowManager aRowmanager, [In] CustomDataRows.TCustomDataRow aRow, [DefaultParameterValue(true)] bool aVisible) {
        return new CashFlowVisualRows.TCashFlowVisualAccountsRow(aRowmanager, aRow, aVisible);
      }
    }
  }
}
