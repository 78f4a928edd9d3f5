/*
 * Nested pj is the class reference for the TOwnReportOptionsForm form, chained to TForm's shared
 * reference object and stored in bwh. It overrides both form factories, so code creating forms
 * through a TForm reference gets this form.
 */
namespace OwnReportOptionsFormUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    [Borland.Delphi.TUnitNameAttribute("OwnReportOptionsFormUnit")]
    public partial class TOwnReportOptionsForm : TForm {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class pj : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            
            public pj() {
                FInstanceTypeHandle = typeof(TOwnReportOptionsForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            static pj() {
                bwh = new pj();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TOwnReportOptionsForm).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                // Owner-only path; AOwner is passed through as given.
                return new TOwnReportOptionsForm(AOwner);
            }
            
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 a) {
                // Path with the extra arguments: Dummy defaults to 0 and a defaults to its enum's
                // zero value, and both reach the constructor unchanged.
                return new TOwnReportOptionsForm(AOwner, Dummy, a);
            }
        }
    }
}
