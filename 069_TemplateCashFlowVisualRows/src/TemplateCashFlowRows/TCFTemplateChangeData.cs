/*
 * Provides the class-reference object for TCFTemplateChangeData, a subclass of the cash-flow
 * TCFChangeData built from a custom data row. The singleton is kept in sa, and the parent meta is
 * read from a static member of the TCFChangeData meta.
 */
namespace TemplateCashFlowRows {
  using CashFlowRows;
  using CustomDataRows;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("TemplateCashFlowRows")]
  public partial class TCFTemplateChangeData : CashFlowRows.TCFChangeData {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TCFTemplateChangeDataMeta : CashFlowRows.TCFChangeData.dg {
      /// <summary>
      /// FClassParent is copied from a static member of TCFChangeData's meta.
      /// </summary>
      public TCFTemplateChangeDataMeta() {
        this.FInstanceTypeHandle = typeof(TemplateCashFlowRows.TCFTemplateChangeData).TypeHandle;
        this.FClassParent = CashFlowRows.TCFChangeData.dg.rr;
      }
      /// <summary>
      /// sa is stored before TCFTemplateChangeData's class constructor is forced, so that
      /// constructor sees the singleton.
      /// </summary>
      static TCFTemplateChangeDataMeta() {
        TemplateCashFlowRows.TCFTemplateChangeData.TCFTemplateChangeDataMeta.sa = new TemplateCashFlowRows.TCFTemplateChangeData.TCFTemplateChangeDataMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowRows.TCFTemplateChangeData).TypeHandle);
      }
      /// <summary>
      /// Creates a TCFTemplateChangeData that wraps the given aRow.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307(CustomDataRows.TCustomDataRow aRow) {
        return new TemplateCashFlowRows.TCFTemplateChangeData(aRow);
      }
    }
  }
}
