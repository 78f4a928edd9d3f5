/*
 * Nested pw is the class reference for the TTmpSieOptionsForm form. It chains FClassParent to
 * TForm's shared reference, keeps its own instance in bwu, and overrides both TForm factories to
 * create this form.
 */
namespace TemporarySveSieOptionDlgUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    [Borland.Delphi.TUnitNameAttribute("TemporarySveSieOptionDlgUnit")]
    public partial class TTmpSieOptionsForm : TForm {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class pw : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            
            public pw() {
                FInstanceTypeHandle = typeof(TTmpSieOptionsForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            static pw() {
                // bwu is stored before the form type's static constructor is forced, so that
                // constructor already finds it.
                bwu = new pw();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTmpSieOptionsForm).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TTmpSieOptionsForm(AOwner);
            }
            
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 a) {
                // Extra-argument path: Dummy defaults to 0 and a defaults to its enum's zero
                // value.
                return new TTmpSieOptionsForm(AOwner, Dummy, a);
            }
        }
    }
}
