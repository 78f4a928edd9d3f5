/*
 * Provides the class-reference object for TTemplateCashFlowVisualAccountsRow, a
 * TTemplateCashFlowVisualContentRow subclass. Its parent is that content row meta's singleton sn.
 * The static constructor keeps this meta in sq, then forces the row class's constructor. The
 * factory builds rows from a visual row manager, a data row and a visibility flag.
 */
namespace TemplateCashFlowVisualRows {
  using CustomDataRows;
  using CustomVisualRows;
  using DataModelTypes;
  using RowUnit;
  using TemplateCashFlowRows;
  using TemplateCashFlowVisualRows;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("TemplateCashFlowVisualRows")]
  public partial class TTemplateCashFlowVisualAccountsRow : TemplateCashFlowVisualRows.TTemplateCashFlowVisualContentRow {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TTemplateCashFlowVisualAccountsRowMeta : TemplateCashFlowVisualRows.TTemplateCashFlowVisualContentRow.TTemplateCashFlowVisualContentRowMeta {
      /// <summary>
      /// Reading TTemplateCashFlowVisualContentRowMeta.sn runs that meta's static constructor first
      /// if needed, so FClassParent receives the content row's singleton.
      /// </summary>
      public TTemplateCashFlowVisualAccountsRowMeta() {
        this.FInstanceTypeHandle = typeof(TemplateCashFlowVisualRows.TTemplateCashFlowVisualAccountsRow).TypeHandle;
        this.FClassParent = TemplateCashFlowVisualRows.TTemplateCashFlowVisualContentRow.TTemplateCashFlowVisualContentRowMeta.sn;
      }
      /// <summary>
      /// sq is assigned before TTemplateCashFlowVisualAccountsRow's class constructor is forced, so
      /// that constructor can read it.
      /// </summary>
      static TTemplateCashFlowVisualAccountsRowMeta() {
        TemplateCashFlowVisualRows.TTemplateCashFlowVisualAccountsRow.TTemplateCashFlowVisualAccountsRowMeta.sq = new TemplateCashFlowVisualRows.TTemplateCashFlowVisualAccountsRow.TTemplateCashFlowVisualAccountsRowMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowVisualRows.TTemplateCashFlowVisualAccountsRow).TypeHandle);
      }
      /// <summary>
      /// aVisible defaults to true in metadata. The manager, data row and flag pass unchanged to
      /// the accounts row constructor.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] CustomVisualRows.TCustomVisualRowManager aRowmanager, [In] CustomDataRows.TCustomDataRow aRow, [DefaultParameterValue(true)] bool aVisible) {
        return new TemplateCashFlowVisualRows.TTemplateCashFlowVisualAccountsRow(aRowmanager, aRow, aVisible);
      }
    }
  }
}
