/*
 * Provides the class-reference object for TTemplateCashFlowRowManager. The meta creates managers
 * with no arguments. It reports its manager kind by asking the cash-flow data manager's meta, so
 * template and non-template cash-flow managers share one kind string. The singleton is kept in rw.
 */
namespace TemplateCashFlowRows {
  using CustomTemplateRows;
  using DataModelTypes;
  using MainAccountListUnit;
  using RowUnit;
  using TemplateCashFlowRows;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("TemplateCashFlowRows")]
  public partial class TTemplateCashFlowRowManager : CustomTemplateRows.TCustomTemplateDataRowManager {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TTemplateCashFlowRowManagerMeta : CustomTemplateRows.TCustomTemplateDataRowManager.ay {
      /// <summary>
      /// FClassParent comes from a static member of the TCustomTemplateDataRowManager meta.
      /// </summary>
      public TTemplateCashFlowRowManagerMeta() {
        this.FInstanceTypeHandle = typeof(TemplateCashFlowRows.TTemplateCashFlowRowManager).TypeHandle;
        this.FClassParent = CustomTemplateRows.TCustomTemplateDataRowManager.ay.pk;
      }
      /// <summary>
      /// rw is assigned before the manager's class constructor is forced.
      /// </summary>
      static TTemplateCashFlowRowManagerMeta() {
        TemplateCashFlowRows.TTemplateCashFlowRowManager.TTemplateCashFlowRowManagerMeta.rw = new TemplateCashFlowRows.TTemplateCashFlowRowManager.TTemplateCashFlowRowManagerMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowRows.TTemplateCashFlowRowManager).TypeHandle);
      }
      /// <summary>
      /// Creates a manager through its parameterless constructor.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307() {
        return new TemplateCashFlowRows.TTemplateCashFlowRowManager();
      }
      /// <summary>
      /// Reading rt runs TCashFlowRowManagerMeta's static constructor first if needed. That meta's
      /// GetRMKind returns "cashflow", so this method returns "cashflow" as well.
      /// </summary>
      public override string GetRMKind() {
        return CashFlowRows.TCashFlowRowManager.TCashFlowRowManagerMeta.rt.GetRMKind();
      }
    }
  }
}
