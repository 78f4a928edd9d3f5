/*
 * Lets the form machinery create the new-year dialog through a metaclass with a static Instance.
 * The static constructor builds Instance and then forces the form's own class constructor. The two
 * factories build the form from an owner alone, or from an owner, a Dummy integer and a start
 * position.
 */
namespace GenerateNewYearDlgUnit {
    [Borland.Delphi.TUnitNameAttribute("GenerateNewYearDlgUnit")]
    public partial class TGenerateNewYearDlg : Borland.Vcl.TForm {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class MetaClass : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            public MetaClass() {
                FInstanceTypeHandle = typeof(TGenerateNewYearDlg).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            static MetaClass() {
                Instance = new TGenerateNewYearDlg.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGenerateNewYearDlg).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TGenerateNewYearDlg(AOwner);
            }
            
            /// <summary>
            /// Dummy is recorded with a default of 0 and aPosition with a default of poDesigned.
            /// The values go unchanged to the form constructor with the same three parameters.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310.poDesigned)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 aPosition) {
                return new TGenerateNewYearDlg(AOwner, Dummy, aPosition);
            }
        }
    }
}
