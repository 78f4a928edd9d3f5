/*
 * Provides the class-reference object for TCashFlowAccountRow, a TRuntimeAccountRow subclass built
 * from a runtime visual row manager and an account proxy. The static constructor stores the meta
 * in sh.
 */
namespace CashFlowVisualRows {
  using CashFlowVisualRows;
  using CustomVisualRows;
  using RowAccountUnit;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("CashFlowVisualRows")]
  public partial class TCashFlowAccountRow : CustomRuntimeVisualRows.TRuntimeAccountRow {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TCashFlowAccountRowMeta : CustomRuntimeVisualRows.TRuntimeAccountRow.TRuntimeAccountRowMeta {
      /// <summary>
      /// FClassParent is TRuntimeAccountRowMeta.si, the singleton that TRuntimeAccountRowMeta's
      /// static constructor creates. Reading it first runs that constructor if it has not already
      /// run.
      /// </summary>
      public TCashFlowAccountRowMeta() {
        this.FInstanceTypeHandle = typeof(CashFlowVisualRows.TCashFlowAccountRow).TypeHandle;
        this.FClassParent = CustomRuntimeVisualRows.TRuntimeAccountRow.TRuntimeAccountRowMeta.si;
      }
      /// <summary>
      /// sh is assigned before TCashFlowAccountRow's class constructor is forced.
      /// </summary>
      static TCashFlowAccountRowMeta() {
        CashFlowVisualRows.TCashFlowAccountRow.TCashFlowAccountRowMeta.sh = new CashFlowVisualRows.TCashFlowAccountRow.TCashFlowAccountRowMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualRows.TCashFlowAccountRow).TypeHandle);
      }
      /// <summary>
      /// Forwards aRowmanager and aAccount to the TCashFlowAccountRow constructor.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager aRowmanager, [In] RowAccountUnit.TAccountProxy aAccount) {
        return new CashFlowVisualRows.TCashFlowAccountRow(aRowmanager, aAccount);
      }
    }
  }
}
