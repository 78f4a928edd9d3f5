/*
 * Provides class-reference objects for TRuntimeAccountRow and its nested TRowProxy. The row meta's
 * singleton si is read by TCashFlowAccountRowMeta as that meta's parent. So the cash-flow account
 * row meta depends on this static constructor having run, and reading si triggers it. The row
 * factory builds a row from a runtime visual row manager and an account proxy. The proxy factory
 * builds a proxy from a data row and an account id string.
 */
namespace CustomRuntimeVisualRows {
  using CustomVisualRows;
  using MainAccountListUnit;
  using RowAccountUnit;
  using RowUnit;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("CustomRuntimeVisualRows")]
  public partial class TRuntimeAccountRow : CustomVisualRows.TCustomVisualRow {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TRuntimeAccountRowMeta : CustomVisualRows.TCustomVisualRow.s {
      /// <summary>
      /// FClassParent is copied from a static member of the TCustomVisualRow meta.
      /// </summary>
      public TRuntimeAccountRowMeta() {
        this.FInstanceTypeHandle = typeof(CustomRuntimeVisualRows.TRuntimeAccountRow).TypeHandle;
        this.FClassParent = CustomVisualRows.TCustomVisualRow.s.od;
      }
      /// <summary>
      /// si is assigned before TRuntimeAccountRow's class constructor is forced. Metas that read si
      /// as their parent therefore get the finished singleton.
      /// </summary>
      static TRuntimeAccountRowMeta() {
        CustomRuntimeVisualRows.TRuntimeAccountRow.TRuntimeAccountRowMeta.si = new CustomRuntimeVisualRows.TRuntimeAccountRow.TRuntimeAccountRowMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.TRuntimeAccountRow).TypeHandle);
      }
      /// <summary>
      /// Builds a TRuntimeAccountRow from aRowmanager and aAccount.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager aRowmanager, [In] RowAccountUnit.TAccountProxy aAccount) {
        return new CustomRuntimeVisualRows.TRuntimeAccountRow(aRowmanager, aAccount);
      }
    }
    internal partial class TRowProxy : CustomVisualRows.TCustomVisualRowProxy {
      [ComVisible(false), CLSCompliant(false)]
      public partial class TRowProxyMeta : CustomVisualRows.TCustomVisualRowProxy.bf {
        /// <summary>
        /// The parent is taken from a static member of TCustomVisualRowProxy's meta.
        /// </summary>
        public TRowProxyMeta() {
          this.FInstanceTypeHandle = typeof(CustomRuntimeVisualRows.TRuntimeAccountRow.TRowProxy).TypeHandle;
          this.FClassParent = CustomVisualRows.TCustomVisualRowProxy.bf.pr;
        }
        /// <summary>
        /// wu is stored before TRowProxy's class constructor is forced.
        /// </summary>
        static TRowProxyMeta() {
          CustomRuntimeVisualRows.TRuntimeAccountRow.TRowProxy.TRowProxyMeta.wu = new CustomRuntimeVisualRows.TRuntimeAccountRow.TRowProxy.TRowProxyMeta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.TRuntimeAccountRow.TRowProxy).TypeHandle);
        }
        /// <summary>
        /// Creates a proxy that pairs aDataRow with aAccountId. Both are passed unchanged to the
        /// constructor.
        /// </summary>
        public virtual object __n44d8890f883820620ec58307(CustomDataRows.TCustomDataRow aDataRow, string aAccountId) {
          return new CustomRuntimeVisualRows.TRuntimeAccountRow.TRowProxy(aDataRow, aAccountId);
        }
      }
    }
  }
}
