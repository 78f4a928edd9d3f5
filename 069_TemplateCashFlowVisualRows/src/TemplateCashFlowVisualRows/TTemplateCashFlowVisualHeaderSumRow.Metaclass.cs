/*
 * Provides the class-reference object for TTemplateCashFlowVisualHeaderSumRow, which derives
 * directly from TTemplateCashFlowVisualRow. Its parent is read from the same static member of that
 * row's meta as the header row uses. The static constructor stores the singleton in sl and then
 * forces the class's own constructor.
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
  public partial class TTemplateCashFlowVisualHeaderSumRow : TemplateCashFlowVisualRows.TTemplateCashFlowVisualRow {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TTemplateCashFlowVisualHeaderSumRowMeta : TemplateCashFlowVisualRows.TTemplateCashFlowVisualRow.ep {
      /// <summary>
      /// The parent is the visual row meta's static member, matching the header row meta, since
      /// both classes derive straight from TTemplateCashFlowVisualRow.
      /// </summary>
      public TTemplateCashFlowVisualHeaderSumRowMeta() {
        this.FInstanceTypeHandle = typeof(TemplateCashFlowVisualRows.TTemplateCashFlowVisualHeaderSumRow).TypeHandle;
        this.FClassParent = TemplateCashFlowVisualRows.TTemplateCashFlowVisualRow.ep.sy;
      }
      /// <summary>
      /// sl is assigned before TTemplateCashFlowVisualHeaderSumRow's class constructor is forced.
      /// </summary>
      static TTemplateCashFlowVisualHeaderSumRowMeta() {
        TemplateCashFlowVisualRows.TTemplateCashFlowVisualHeaderSumRow.TTemplateCashFlowVisualHeaderSumRowMeta.sl = new TemplateCashFlowVisualRows.TTemplateCashFlowVisualHeaderSumRow.TTemplateCashFlowVisualHeaderSumRowMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowVisualRows.TTemplateCashFlowVisualHeaderSumRow).TypeHandle);
      }
      /// <summary>
      /// Creates a header-sum row from the manager, data row and visibility flag. The flag has a
      /// metadata default of true.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] CustomVisualRows.TCustomVisualRowManager aRowmanager, [In] CustomDataRows.TCustomDataRow aRow, [DefaultParameterValue(true)] bool aVisible) {
        return new TemplateCashFlowVisualRows.TTemplateCashFlowVisualHeaderSumRow(aRowmanager, aRow, aVisible);
      }
    }
  }
}
