/*
 * Nested pl is the class reference for the TSaveTemplateForm form. It chains to TForm's shared
 * reference object, keeps its own instance in bwj, and overrides both form factories to build this
 * form.
 */
namespace SaveTemplateFormUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    [Borland.Delphi.TUnitNameAttribute("SaveTemplateFormUnit")]
    public partial class TSaveTemplateForm : TForm {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class pl : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            
            public pl() {
                FInstanceTypeHandle = typeof(TSaveTemplateForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            static pl() {
                // bwj is set before RunClassConstructor, so the form type's static constructor
                // already finds it.
                bwj = new pl();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSaveTemplateForm).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TSaveTemplateForm(AOwner);
            }
            
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 a) {
                // Dummy defaults to 0 and a defaults to the zero value of its enum type; both go
                // to the constructor unchanged.
                return new TSaveTemplateForm(AOwner, Dummy, a);
            }
        }
    }
}
