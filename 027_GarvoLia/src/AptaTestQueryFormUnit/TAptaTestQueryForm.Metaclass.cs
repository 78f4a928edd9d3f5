/*
 * Adds a factory nested in TAptaTestQueryForm and held in the static field type. It records the
 * form's type handle and a TForm-based parent. It creates forms from an owner, or from an owner
 * plus creation options.
 */
using Borland.Vcl;
using System.ComponentModel;
using Borland.Delphi;
namespace AptaTestQueryFormUnit
{
  #region Classes
  [TUnitName("AptaTestQueryFormUnit")]
  public partial class TAptaTestQueryForm : Borland.Vcl.TForm {
    #region Class Mechanics
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class AptaTestQueryFormFactory : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      static public AptaTestQueryFormFactory type = new AptaTestQueryFormFactory();
      public AptaTestQueryFormFactory() {
        FInstanceTypeHandle = typeof(TAptaTestQueryForm).TypeHandle;
        FClassParent = global::Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      /// <summary>
      /// Forces TAptaTestQueryForm's static constructor when this factory type is initialised;
      /// reading TypeHandle in the instance constructor above does not trigger it by itself.
      /// </summary>
      static AptaTestQueryFormFactory() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAptaTestQueryForm).TypeHandle);
      }
      public override object CreateInstance(System.ComponentModel.Component AOwner) {
        TAptaTestQueryForm result = new TAptaTestQueryForm(AOwner);
        return result;
      }
      /// <summary>
      /// Passes Dummy and ACreateMode through unchanged to the matching form constructor.
      /// </summary>
      public override object CreateInstanceWithOptions(System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] TCustomForm.__n0be0df517a220723ab663310 ACreateMode = default(TCustomForm.__n0be0df517a220723ab663310)) {
        global::System.Object result = new global::AptaTestQueryFormUnit.TAptaTestQueryForm(AOwner, Dummy, ACreateMode);
        return result;
      }
    }
    #endregion
  }
  #endregion
}
