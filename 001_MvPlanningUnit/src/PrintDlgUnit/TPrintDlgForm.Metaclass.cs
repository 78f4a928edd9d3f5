/*
 * Nested pk is the class reference for TPrintDlgForm, chained to TForm's shared reference object
 * and stored in bwi.
 */
namespace PrintDlgUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    [Borland.Delphi.TUnitNameAttribute("PrintDlgUnit")]
    public partial class TPrintDlgForm : TForm {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class pk : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            
            public pk() {
                FInstanceTypeHandle = typeof(TPrintDlgForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            static pk() {
                bwi = new pk();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrintDlgForm).TypeHandle);
            }
            
            /// <summary>
            /// Declared virtual rather than override because this factory adds a print-tree
            /// argument. That makes it a new overload, so a call through the base owner-only
            /// factory does not reach it.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner, PrintTreeUnit.TPrintTreeRoot aPrintTree) {
                return new TPrintDlgForm(AOwner, aPrintTree);
            }
            
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 a) {
                // The extra-argument path is overridden and builds the form without a print tree.
                return new TPrintDlgForm(AOwner, Dummy, a);
            }
        }
    }
}
