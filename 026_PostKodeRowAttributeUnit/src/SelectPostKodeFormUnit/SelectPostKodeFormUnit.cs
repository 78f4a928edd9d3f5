namespace SelectPostKodeFormUnit {
    
#if ROW_UNIT_REPEAT // repeat: the fuller TSelectPostKodeForm is built from another file
    [Borland.Delphi.TUnitNameAttribute("SelectPostKodeFormUnit")]
    public partial class TSelectPostKodeForm : Borland.Vcl.TForm {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class MetaTSelectPostKodeForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            
            /// <summary>
            /// Metaclass for the code selection form; supplies the instance type handle and the
            /// parent metaclass.
            /// </summary>
            public MetaTSelectPostKodeForm () : base() {
                FInstanceTypeHandle = typeof(TSelectPostKodeForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Creates the singleton metaclass, then runs the form's static constructor.
            /// </summary>
            static MetaTSelectPostKodeForm() {
                Instance = new TSelectPostKodeForm.MetaTSelectPostKodeForm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSelectPostKodeForm).TypeHandle);
            }
            
            /// <summary>
            /// Virtual constructor taking only an owner.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                object Result = new TSelectPostKodeForm(AOwner);
                return Result;
            }
            
            /// <summary>
            /// Virtual CreateNew path; all arguments are forwarded unchanged.
            /// </summary>
            public override object __n031d950c2947446590b0e203(
                        System.ComponentModel.Component AOwner, 
                        [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, 
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310.Uninitialized)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
                object Result = new TSelectPostKodeForm(AOwner, Dummy, CreateMode);
                return Result;
            }
        }
    }
#endif
}

namespace SelectPostKodeFormUnit.Units {
    
    public sealed class SelectPostKodeFormUnit {
        
        /// <summary>
        /// Initializes dependent units, including the row attribute unit and the structured-info
        /// units, before Initialization.
        /// </summary>
        static SelectPostKodeFormUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectPostKodeFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PostKodeRowAttributeUnit.Units.PostKodeRowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoUnit.Units.StructuredInfoUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoListviewFormUnit.Units.StructuredInfoListviewFormUnit).TypeHandle);
            Initialization();
        }
        
        public static void Initialization() {
        }
        
        private class UnitTypes {
            private TSelectPostKodeForm TSelectPostKodeForm;
        }
    }
}
