/*
 * Adds a factory nested in TAptaSelectionQueryForm and reachable through the static field type. It
 * records the form's type handle and a TForm-based parent. It builds new forms from an owner alone
 * or from an owner plus creation options.
 */
using Borland.Vcl;
using System.ComponentModel;
using Borland.Delphi;
namespace AptaSelectionQueryFormUnit
{
  #region Classes
  [TUnitName("AptaSelectionQueryFormUnit")]
  public partial class TAptaSelectionQueryForm : TForm {
    #region Class Mechanics
      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class AptaSelectionQueryFormFactory : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      static public AptaSelectionQueryFormFactory type = new AptaSelectionQueryFormFactory();
      public AptaSelectionQueryFormFactory() {
        FInstanceTypeHandle = typeof(TAptaSelectionQueryForm).TypeHandle;
        FClassParent = global::Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static AptaSelectionQueryFormFactory() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAptaSelectionQueryForm).TypeHandle);
      }
      public override object CreateInstance(System.ComponentModel.Component AOwner) {
        TAptaSelectionQueryForm result = new TAptaSelectionQueryForm(AOwner);
        return result;
      }
      /// <summary>
      /// The Dummy and ACreateMode defaults here apply only when the call is bound through this
      /// type. A call made through a base-typed reference takes the base declaration's defaults
      /// instead.
      /// </summary>
      public override object CreateInstanceWithOptions(System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] TCustomForm.__n0be0df517a220723ab663310 ACreateMode = default(TCustomForm.__n0be0df517a220723ab663310)) {
        global::System.Object result = new global::AptaSelectionQueryFormUnit.TAptaSelectionQueryForm(AOwner, Dummy, ACreateMode);
        return result;
      }
    }
    #endregion
  }
  #endregion
}
