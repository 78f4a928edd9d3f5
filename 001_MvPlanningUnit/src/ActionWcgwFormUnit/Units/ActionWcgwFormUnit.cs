/*
 * Forces, once per application domain, the static setup of the units that TActionWcgwForm's unit
 * depends on, then calls the empty Initialize hook. Those are the Borland runtime and VCL units
 * and the audit, storage, help and model units. The order of the calls in the static constructor
 * is the order in which those classes initialize.
 */
namespace ActionWcgwFormUnit.Units {
    
    
    public sealed class ActionWcgwFormUnit {
        
        /// <summary>
        /// Triggered by the first access to a static member of ActionWcgwFormUnit.
        /// RunClassConstructor skips any class whose constructor has already run elsewhere, so only
        /// classes not yet initialized do work here.
        /// </summary>
        static ActionWcgwFormUnit() {
            // No effect: the runtime does not re-enter a static constructor that is already
            // running on this thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ActionWcgwFormUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit).TypeHandle);
            // AuditStorageUnit is initialized before AuditAppUnit, so AuditAppUnit's static setup
            // can count on it. The exception is a circular chain of static constructors that leads
            // back to a class still being initialized, which is then seen half set up.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            Initialize();
        }
        
        /// <summary>
        /// Empty; any code added here runs after all the classes above are initialized.
        /// </summary>
        public static void Initialize() {
        }
        
        private sealed class UnitTypes {
            
            /// <summary>
            /// Sole field of the private nested class, typed TActionWcgwForm.
            /// </summary>
            private TActionWcgwForm TActionWcgwForm;
        }
    }
}
