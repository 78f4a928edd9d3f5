/*
 * Provides the class-reference object for TCFTemplateAccountsData, which extends the cash-flow
 * TCFAccountsData. Its meta derives from TCFAccountsDataMeta and records that meta's singleton rz
 * as its parent. The static constructor stores this meta in ry.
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
  public partial class TCFTemplateAccountsData : CashFlowRows.TCFAccountsData {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TCFTemplateAccountsDataMeta : CashFlowRows.TCFAccountsData.TCFAccountsDataMeta {
      /// <summary>
      /// Reading TCFAccountsDataMeta.rz runs that meta's static constructor first if needed, so the
      /// parent is never an unset field at this point.
      /// </summary>
      public TCFTemplateAccountsDataMeta() {
        this.FInstanceTypeHandle = typeof(TemplateCashFlowRows.TCFTemplateAccountsData).TypeHandle;
        this.FClassParent = CashFlowRows.TCFAccountsData.TCFAccountsDataMeta.rz;
      }
      /// <summary>
      /// ry is assigned before the class constructor of TCFTemplateAccountsData is forced to run.
      /// </summary>
      static TCFTemplateAccountsDataMeta() {
        TemplateCashFlowRows.TCFTemplateAccountsData.TCFTemplateAccountsDataMeta.ry = new TemplateCashFlowRows.TCFTemplateAccountsData.TCFTemplateAccountsDataMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowRows.TCFTemplateAccountsData).TypeHandle);
      }
      /// <summary>
      /// Builds a TCFTemplateAccountsData around aRow. The signature matches the factory in
      /// TCFAccountsDataMeta.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307(CustomDataRows.TCustomDataRow aRow) {
        return new TemplateCashFlowRows.TCFTemplateAccountsData(aRow);
      }
    }
  }
}
