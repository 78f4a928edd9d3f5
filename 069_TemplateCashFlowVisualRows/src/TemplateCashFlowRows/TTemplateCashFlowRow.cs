/*
 * Provides the class-reference object for TTemplateCashFlowRow, a template data row created from a
 * row manager. The singleton is stored in rx, and its factory overrides the one in the template
 * data row's meta.
 */
namespace TemplateCashFlowRows {
  using CustomTemplateRows;
  using RowUnit;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("TemplateCashFlowRows")]
  public partial class TTemplateCashFlowRow : CustomTemplateRows.TCustomTemplateDataRow {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TTemplateCashFlowRowMeta : CustomTemplateRows.TCustomTemplateDataRow.ax {
      /// <summary>
      /// FClassParent is taken from a static member of TCustomTemplateDataRow's meta.
      /// </summary>
      public TTemplateCashFlowRowMeta() {
        this.FInstanceTypeHandle = typeof(TemplateCashFlowRows.TTemplateCashFlowRow).TypeHandle;
        this.FClassParent = CustomTemplateRows.TCustomTemplateDataRow.ax.pj;
      }
      /// <summary>
      /// rx is set before TTemplateCashFlowRow's class constructor is forced.
      /// </summary>
      static TTemplateCashFlowRowMeta() {
        TemplateCashFlowRows.TTemplateCashFlowRow.TTemplateCashFlowRowMeta.rx = new TemplateCashFlowRows.TTemplateCashFlowRow.TTemplateCashFlowRowMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowRows.TTemplateCashFlowRow).TypeHandle);
      }
      /// <summary>
      /// As an override, a call made through the template data row meta builds a
      /// TTemplateCashFlowRow for aRowManager.
      /// </summary>
      public override object __n44d8890f883820620ec58307(RowUnit.TRowManager aRowManager) {
        return new TemplateCashFlowRows.TTemplateCashFlowRow(aRowManager);
      }
    }
  }
}
