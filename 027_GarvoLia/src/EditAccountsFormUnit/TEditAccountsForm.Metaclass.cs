/*
 * Adds a factory nested in TEditAccountsForm and held in the static field type. It records the
 * form's type handle and a parent from the TForm factory. It builds forms from an owner alone or
 * from an owner plus creation options.
 */
using Borland.Vcl;
using Borland.Delphi;
using System.ComponentModel;
namespace EditAccountsFormUnit
{
  #region Classes
  [TUnitName("EditAccountsFormUnit")]
  public partial class TEditAccountsForm : Borland.Vcl.TForm {
    #region Class Mechanics
      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class EditAccountsFormFactory : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      static public EditAccountsFormFactory type = new EditAccountsFormFactory();
      public EditAccountsFormFactory() {
        FInstanceTypeHandle = typeof(TEditAccountsForm).TypeHandle;
        FClassParent = global::Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static EditAccountsFormFactory() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEditAccountsForm).TypeHandle);
      }
      public override object CreateInstance(System.ComponentModel.Component AOwner) {
        TEditAccountsForm result = new TEditAccountsForm(AOwner);
        return result;
      }
      /// <summary>
      /// The defaults for Dummy and ACreateMode apply only to calls bound through this type; a
      /// base-typed reference uses the base declaration's defaults. Both values go unchanged to the
      /// form constructor.
      /// </summary>
      public override object CreateInstanceWithOptions(System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] TCustomForm.__n0be0df517a220723ab663310 ACreateMode = default(TCustomForm.__n0be0df517a220723ab663310)) {
        global::System.Object result = new global::EditAccountsFormUnit.TEditAccountsForm(AOwner, Dummy, ACreateMode);
        return result;
      }
    }
    #endregion
  }
  #endregion
}
