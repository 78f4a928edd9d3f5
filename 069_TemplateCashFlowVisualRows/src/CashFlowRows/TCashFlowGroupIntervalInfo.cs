/*
 * Provides the class-reference object for TCashFlowGroupIntervalInfo, a subclass of
 * TGroupIntervalInfo. The static constructor keeps one meta in sb. Two factory overloads create
 * instances: one empty, and one seeded with a group id and an interval kind.
 */
namespace CashFlowRows {
  using AccountIntervalUnit;
  using StorageXmlIndexUnit;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("CashFlowRows")]
  public partial class TCashFlowGroupIntervalInfo : AccountIntervalUnit.TGroupIntervalInfo, System.IDisposable {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TCashFlowGroupIntervalInfoMeta : AccountIntervalUnit.TGroupIntervalInfo.__nfa3a3b9ec5a5bdef16a734b1 {
      /// <summary>
      /// FClassParent is taken from the TGroupIntervalInfo meta's static member, tying this meta to
      /// the base interval-info meta.
      /// </summary>
      public TCashFlowGroupIntervalInfoMeta() {
        this.FInstanceTypeHandle = typeof(CashFlowRows.TCashFlowGroupIntervalInfo).TypeHandle;
        this.FClassParent = AccountIntervalUnit.TGroupIntervalInfo.__nfa3a3b9ec5a5bdef16a734b1.__nb235c1e93c71e7796b98d39c;
      }
      /// <summary>
      /// sb is assigned first; the forced class constructor of TCashFlowGroupIntervalInfo then runs
      /// with the singleton already set.
      /// </summary>
      static TCashFlowGroupIntervalInfoMeta() {
        CashFlowRows.TCashFlowGroupIntervalInfo.TCashFlowGroupIntervalInfoMeta.sb = new CashFlowRows.TCashFlowGroupIntervalInfo.TCashFlowGroupIntervalInfoMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.TCashFlowGroupIntervalInfo).TypeHandle);
      }
      /// <summary>
      /// Creates an instance through the parameterless constructor.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307() {
        return new CashFlowRows.TCashFlowGroupIntervalInfo();
      }
      /// <summary>
      /// Creates an instance for aGroupId with interval kind aKind, passing both straight to the
      /// constructor.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307([In] string aGroupId, [In] AccountIntervalUnit.TIntervalInfoKind aKind) {
        return new CashFlowRows.TCashFlowGroupIntervalInfo(aGroupId, aKind);
      }
    }
  }
}
