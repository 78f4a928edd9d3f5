/*
 * Brings up the static state that TSelectProcessControlsForm's unit relies on, in order: the
 * Borland runtime, the VCL form, dialog and list units, then MvAuditStepModelsUnit and
 * HelpSystemUnit. The static constructor initializes all of these before its empty Initialize hook
 * runs.
 */
namespace SelectProcessControlsFormUnit.Units {
    
    
    public sealed class SelectProcessControlsFormUnit {
        
        /// <summary>
        /// Started by the first static access. RunClassConstructor skips types already initialized.
        /// A throwing dependency surfaces as a TypeInitializationException and makes this class
        /// unusable for the rest of the application domain.
        /// </summary>
        static SelectProcessControlsFormUnit() {
            // No effect, since the runtime does not re-run a static constructor already under way
            // on this thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectProcessControlsFormUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
            // The two application units come last, so both can assume the Borland and VCL units
            // above are ready.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            Initialize();
        }
        
        public static void Initialize() {
        }
        
        private sealed class UnitTypes {
            
            /// <summary>
            /// Only member of the private nested class, typed TSelectProcessControlsForm.
            /// </summary>
            private TSelectProcessControlsForm TSelectProcessControlsForm;
        }
    }
}
