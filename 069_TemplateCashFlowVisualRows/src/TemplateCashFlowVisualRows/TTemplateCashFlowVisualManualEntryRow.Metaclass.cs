/*
 * Provides the class-reference object for TTemplateCashFlowVisualManualEntryRow, a subclass of
 * TTemplateCashFlowVisualContentRow. Its parent is the content row meta's singleton sn, and its
 * own singleton is kept in so. The factory creates rows from a visual row manager, a data row and
 * a visibility flag.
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
  public partial class TTemplateCashFlowVisualManualEntryRow : TemplateCashFlowVisualRows.TTemplateCashFlowVisualContentRow {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TTemplateCashFlowVisualManualEntryRowMeta : TemplateCashFlowVisualRows.TTemplateCashFlowVisualContentRow.TTemplateCashFlowVisualContentRowMeta {
      /// <summary>
      /// Reading sn first runs TTemplateCashFlowVisualContentRowMeta's static constructor if it has
      /// not run yet, so FClassParent receives that meta's singleton.
      /// </summary>
      public TTemplateCashFlowVisualManualEntryRowMeta() {
        this.FInstanceTypeHandle = typeof(TemplateCashFlowVisualRows.TTemplateCashFlowVisualManualEntryRow).TypeHandle;
        this.FClassParent = TemplateCashFlowVisualRows.TTemplateCashFlowVisualContentRow.TTemplateCashFlowVisualContentRowMeta.sn;
      }
      /// <summary>
      /// so is set before the manual-entry row's class constructor is forced, so code in that
      /// constructor sees the singleton.
      /// </summary>
      static TTemplateCashFlowVisualManualEntryRowMeta() {
        TemplateCashFlowVisualRows.TTemplateCashFlowVisualManualEntryRow.TTemplateCashFlowVisualManualEntryRowMeta.so = new TemplateCashFlowVisualRows.TTemplateCashFlowVisualManualEntryRow.TTemplateCashFlowVisualManualEntryRowMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowVisualRows.TTemplateCashFlowVisualManualEntryRow).TypeHandle);
      }
      /// <summary>
      /// aVisible defaults to true in metadata. All three arguments go unchanged to the
      /// manual-entry row constructor.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] CustomVisualRows.TCustomVisualRowManager aRowmanager, [In] CustomDataRows.TCustomDataRow aRow, [DefaultParameterValue(true)] bool aVisible) {
        return new TemplateCashFlowVisualRows.TTemplateCashFlowVisualManualEntryRow(aRowmanager, aRow, aVisible);
      }
    }
  }
}
