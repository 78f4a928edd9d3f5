namespace ValidatePostKodeFileFormUnit {
    /// <summary>
    /// Outcome of the validate-file dialog; the byte ordinals 0..2 are fixed by declaration order,
    /// so reordering members changes their stored values.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("ValidatePostKodeFileFormUnit")]
    public enum TValidatePostKodeFileFormResults : byte { // ords: 0..2
        /// <summary>
        /// Keep the existing file reference unchanged.
        /// </summary>
        vpkffrKeepReference, // ord: 0
        /// <summary>
        /// Replace the reference with a newly chosen path.
        /// </summary>
        vpkffrNewPath, // ord: 1
        /// <summary>
        /// Drop the reference from the list.
        /// </summary>
        vpkffrRemoveReference, // ord: 2
    }
    
#if ROW_UNIT_REPEAT // repeat: the fuller TValidatePostKodeFileForm is built from another file
    [Borland.Delphi.TUnitNameAttribute("ValidatePostKodeFileFormUnit")]
    public partial class TValidatePostKodeFileForm : Borland.Vcl.TForm {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class MetaTValidatePostKodeFileForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            
            /// <summary>
            /// Metaclass for the form: the instance type handle and the parent metaclass let the
            /// runtime create and type-check forms through this object.
            /// </summary>
            public MetaTValidatePostKodeFileForm () : base() {
                FInstanceTypeHandle = typeof(TValidatePostKodeFileForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Creates the single metaclass instance first, then forces the form's static
            /// constructor so its unit initialization has run before any form is built.
            /// </summary>
            static MetaTValidatePostKodeFileForm() {
                Instance = new TValidatePostKodeFileForm.MetaTValidatePostKodeFileForm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TValidatePostKodeFileForm).TypeHandle);
            }
            
            /// <summary>
            /// Virtual constructor that takes only an owner; returns a new form owned by AOwner.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                object Result = new TValidatePostKodeFileForm(AOwner);
                return Result;
            }
            
            /// <summary>
            /// Virtual CreateNew path; Dummy and CreateMode are passed through unchanged to the
            /// form constructor.
            /// </summary>
            public override object __n031d950c2947446590b0e203(
                        System.ComponentModel.Component AOwner, 
                        [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, 
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310.Uninitialized)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
                object Result = new TValidatePostKodeFileForm(AOwner, Dummy, CreateMode);
                return Result;
            }
        }
    }
#endif
}

#if WIN32_UNIT_REPEAT // repeat of the Windows unit class built from 004 (Borland/Vcl/Units/Windows.cs)
namespace Borland.Vcl.Units {
    
    internal sealed class Windows {
        
        /// <summary>
        /// Unit initialization for Windows: runs System and Types first so their static state
        /// exists before this unit's own Initialization.
        /// </summary>
        static Windows() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            Initialization();
        }
        
        internal static void Initialization() {
        }
    }
}
#endif

namespace ValidatePostKodeFileFormUnit.Units {
    
    /// <summary>
    /// Unit class for the validate-file form; its static constructor runs every unit the form
    /// relies on before Initialization.
    /// </summary>
    public sealed class ValidatePostKodeFileFormUnit {
        
        /// <summary>
        /// The order follows the unit's uses list; each dependency is initialized before this
        /// unit's empty Initialization runs.
        /// </summary>
        static ValidatePostKodeFileFormUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValidatePostKodeFileFormUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            Initialization();
        }
        
        public static void Initialization() {
        }
        
        /// <summary>
        /// Holds one field per declared type so the unit keeps a reference to each of them.
        /// </summary>
        private class UnitTypes {
            private TValidatePostKodeFileFormResults TValidatePostKodeFileFormResults;
            private TValidatePostKodeFileForm TValidatePostKodeFileForm;
        }
    }
}
