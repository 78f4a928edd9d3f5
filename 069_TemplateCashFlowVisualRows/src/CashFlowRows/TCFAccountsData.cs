/*
 * Provides the class-reference object for TCFAccountsData, a TCFData subclass built from a custom
 * data row. Its singleton rz is also read by TCFTemplateAccountsDataMeta as that meta's parent.
 */
namespace CashFlowRows {
  using CustomDataRows;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("CashFlowRows")]
  public partial class TCFAccountsData : TCFData, System.IDisposable {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TCFAccountsDataMeta : TCFData.cr {
      /// <summary>
      /// FClassParent comes from a static member of the TCFData meta, which chains this meta to its
      /// base.
      /// </summary>
      public TCFAccountsDataMeta() {
        this.FInstanceTypeHandle = typeof(CashFlowRows.TCFAccountsData).TypeHandle;
        this.FClassParent = TCFData.cr.rc;
      }
      /// <summary>
      /// rz is assigned before TCFAccountsData's class constructor is forced, so both are
      /// initialised when this constructor returns.
      /// </summary>
      static TCFAccountsDataMeta() {
        CashFlowRows.TCFAccountsData.TCFAccountsDataMeta.rz = new CashFlowRows.TCFAccountsData.TCFAccountsDataMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.TCFAccountsData).TypeHandle);
      }
      /// <summary>
      /// Builds a TCFAccountsData that wraps the given aRow.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307(CustomDataRows.TCustomDataRow aRow) {
        return new CashFlowRows.TCFAccountsData(aRow);
      }
    }
  }
}
