/*
 * Provides the class-reference object for TCFAdditionalData, another TCFData subclass built from a
 * custom data row. Its singleton is stored in rv by the static constructor.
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
  public partial class TCFAdditionalData : TCFData, System.IDisposable {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TCFAdditionalDataMeta : TCFData.cr {
      /// <summary>
      /// Same parent as the accounts-data meta: FClassParent is read from the TCFData meta's static
      /// member.
      /// </summary>
      public TCFAdditionalDataMeta() {
        this.FInstanceTypeHandle = typeof(CashFlowRows.TCFAdditionalData).TypeHandle;
        this.FClassParent = TCFData.cr.rc;
      }
      /// <summary>
      /// rv is set before TCFAdditionalData's class constructor is forced, so code in that
      /// constructor sees the singleton.
      /// </summary>
      static TCFAdditionalDataMeta() {
        CashFlowRows.TCFAdditionalData.TCFAdditionalDataMeta.rv = new CashFlowRows.TCFAdditionalData.TCFAdditionalDataMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.TCFAdditionalData).TypeHandle);
      }
      /// <summary>
      /// Builds a TCFAdditionalData around aRow.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307(CustomDataRows.TCustomDataRow aRow) {
        return new CashFlowRows.TCFAdditionalData(aRow);
      }
    }
  }
}
