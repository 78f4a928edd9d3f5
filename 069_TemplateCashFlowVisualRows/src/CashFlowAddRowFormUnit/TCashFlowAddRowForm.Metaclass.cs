/*
 * Builds the class-reference object for TCashFlowAddRowForm. The static constructor creates one
 * TCashFlowAddRowFormMeta and stores it in sj, then forces the form's own class constructor to
 * run. Two factory overrides then create forms from an owner component.
 */
namespace CashFlowAddRowFormUnit {
  using CustomDataRows;
  using CustomRuntimeRows;
  using DataModelTypes;
  using RowAttributeUnit;
  using System;
  using System.ComponentModel;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;
  [Borland.Delphi.TUnitName("CashFlowAddRowFormUnit")]
  public partial class TCashFlowAddRowForm : Borland.Vcl.TForm {
    [ComVisible(false), CLSCompliant(false)]
    public partial class TCashFlowAddRowFormMeta : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      /// <summary>
      /// Records the form's type handle. FClassParent is copied from a static member of the TForm
      /// meta, which links this meta to the one it derives from.
      /// </summary>
      public TCashFlowAddRowFormMeta() {
        this.FInstanceTypeHandle = typeof(CashFlowAddRowFormUnit.TCashFlowAddRowForm).TypeHandle;
        this.FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      /// <summary>
      /// The singleton is assigned before the form's class constructor is forced, so any code there
      /// that reads sj sees an instance rather than null.
      /// </summary>
      static TCashFlowAddRowFormMeta() {
        CashFlowAddRowFormUnit.TCashFlowAddRowForm.TCashFlowAddRowFormMeta.sj = new CashFlowAddRowFormUnit.TCashFlowAddRowForm.TCashFlowAddRowFormMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowAddRowFormUnit.TCashFlowAddRowForm).TypeHandle);
      }
      /// <summary>
      /// Because this is an override, a call made through a base-form meta reference lands here and
      /// builds a TCashFlowAddRowForm owned by AOwner.
      /// </summary>
      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new CashFlowAddRowFormUnit.TCashFlowAddRowForm(AOwner);
      }
      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In(), DefaultParameterValue(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310.__n1f8692cd4bc094632cd81599)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 @as) {
        return new CashFlowAddRowFormUnit.TCashFlowAddRowForm(AOwner, Dummy, @as);
      }
    }
  }
}
