/*
 * Holds class references for TChooseMallForm and the internal TMallObj. qa derives from the form
 * base's nested reference class, parents itself to that shared instance, and overrides both
 * form-creating factories. qb is a plain reference that builds TMallObj with no arguments. Each
 * keeps its single shared instance in a static field set by its static constructor.
 */
namespace ChooseMallFormUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    [Borland.Delphi.TUnitNameAttribute("ChooseMallFormUnit")]
    public partial class TChooseMallForm : TForm {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class qa : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            
            public qa() {
                FInstanceTypeHandle = typeof(TChooseMallForm).TypeHandle;
                // The form's reference chains to TForm's shared reference object, matching
                // TChooseMallForm deriving from TForm.
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            static qa() {
                bwy = new qa();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChooseMallForm).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TChooseMallForm(AOwner);
            }
            
            /// <summary>
            /// Overrides the base factory with the form constructor that takes Dummy and an extra
            /// argument; Dummy defaults to 0 and a defaults to the zero value of its enum type.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 a) {
                return new TChooseMallForm(AOwner, Dummy, a);
            }
        }
    }
    
    internal partial class TMallObj {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class qb : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public qb() {
                FInstanceTypeHandle = typeof(TMallObj).TypeHandle;
            }
            
            static qb() {
                bwz = new qb();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMallObj).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TMallObj();
            }
        }
    }
}
