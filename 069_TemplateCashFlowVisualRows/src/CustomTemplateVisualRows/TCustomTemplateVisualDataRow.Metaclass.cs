/*
 * Provides the class-reference object for TCustomTemplateVisualDataRow, a TCustomVisualDataRow
 * subclass built from a visual row manager, a data row and a visibility flag. The static
 * constructor keeps the meta in sm and then forces the row class's own class constructor.
 */
namespace CustomTemplateVisualRows {
  using CustomDataRows;
  using CustomVisualRows;
  using DataModelTypes;
  using RowUnit;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("CustomTemplateVisualRows")]
  public partial class TCustomTemplateVisualDataRow : CustomVisualRows.TCustomVisualDataRow {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TCustomTemplateVisualDataRowMeta : CustomVisualRows.TCustomVisualDataRow.bd {
      /// <summary>
      /// FClassParent is read from a static member of the TCustomVisualDataRow meta.
      /// </summary>
      public TCustomTemplateVisualDataRowMeta() {
        this.FInstanceTypeHandle = typeof(CustomTemplateVisualRows.TCustomTemplateVisualDataRow).TypeHandle;
        this.FClassParent = CustomVisualRows.TCustomVisualDataRow.bd.pp;
      }
      /// <summary>
      /// sm is assigned before TCustomTemplateVisualDataRow's class constructor runs, so that
      /// constructor can read it.
      /// </summary>
      static TCustomTemplateVisualDataRowMeta() {
        CustomTemplateVisualRows.TCustomTemplateVisualDataRow.TCustomTemplateVisualDataRowMeta.sm = new CustomTemplateVisualRows.TCustomTemplateVisualDataRow.TCustomTemplateVisualDataRowMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateVisualRows.TCustomTemplateVisualDataRow).TypeHandle);
      }
      /// <summary>
      /// aVisible has a metadata default of true. The manager, row and flag go unchanged to the
      /// constructor.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] CustomVisualRows.TCustomVisualRowManager aRowmanager, [In] CustomDataRows.TCustomDataRow aRow, [DefaultParameterValue(true)] bool aVisible) {
        return new CustomTemplateVisualRows.TCustomTemplateVisualDataRow(aRowmanager, aRow, aVisible);
      }
    }
  }
}
