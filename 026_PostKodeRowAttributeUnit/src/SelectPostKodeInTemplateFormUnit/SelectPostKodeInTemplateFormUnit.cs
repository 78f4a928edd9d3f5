namespace SelectPostKodeInTemplateFormUnit {
#if ROW_UNIT_REPEAT // repeat: the fuller TSelectPostKodeInTemplateForm is built from another file
    [Borland.Delphi.TUnitNameAttribute("SelectPostKodeInTemplateFormUnit")]
    public partial class TSelectPostKodeInTemplateForm : Borland.Vcl.TForm {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class MetaTSelectPostKodeInTemplateForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            
            /// <summary>
            /// Metaclass for the template selection form; sets the instance type and the parent
            /// metaclass used for virtual construction.
            /// </summary>
            public MetaTSelectPostKodeInTemplateForm () : base() {
                FInstanceTypeHandle = typeof(TSelectPostKodeInTemplateForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Creates the singleton metaclass, then runs the form's static constructor so its unit
            /// is initialized before use.
            /// </summary>
            static MetaTSelectPostKodeInTemplateForm() {
                Instance = new TSelectPostKodeInTemplateForm.MetaTSelectPostKodeInTemplateForm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSelectPostKodeInTemplateForm).TypeHandle);
            }
            
            /// <summary>
            /// Virtual constructor taking only an owner.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                object Result = new TSelectPostKodeInTemplateForm(AOwner);
                return Result;
            }
            
            /// <summary>
            /// Virtual CreateNew path; all arguments are forwarded unchanged.
            /// </summary>
            public override object __n031d950c2947446590b0e203(
                        System.ComponentModel.Component AOwner, 
                        [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, 
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310.Uninitialized)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
                object Result = new TSelectPostKodeInTemplateForm(AOwner, Dummy, CreateMode);
                return Result;
            }
        }
    }
#endif
}

namespace SelectPostKodeInTemplateFormUnit.Units {
    
    public sealed class SelectPostKodeInTemplateFormUnit {
        
        /// <summary>
        /// Initializes dependencies in order, including the structured-info units this form uses,
        /// before the unit's own Initialization.
        /// </summary>
        static SelectPostKodeInTemplateFormUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectPostKodeInTemplateFormUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PostKodeRowAttributeUnit.Units.PostKodeRowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoUnit.Units.StructuredInfoUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoListviewFormUnit.Units.StructuredInfoListviewFormUnit).TypeHandle);
            Initialization();
        }
        
        public static void Initialization() {
        }
        
        /// <summary>
        /// Holds a field of the form type so the unit keeps a reference to it.
        /// </summary>
        private class UnitTypes {
            private TSelectPostKodeInTemplateForm TSelectPostKodeInTemplateForm;
        }
    }
}
