/*
 * Ties the TActionControlForm type to a static initialization chain. The first use of a static
 * member of ActionControlFormUnit runs its static constructor. That constructor makes the Borland
 * runtime, the VCL form and control units and several application units finish their static setup
 * in the listed order, then calls the empty Initialize hook.
 */
namespace ActionControlFormUnit.Units {
    
    
    public sealed class ActionControlFormUnit {
        
        /// <summary>
        /// RunClassConstructor runs each type's static constructor at most once per application
        /// domain. A dependency already initialized through another unit class therefore returns at
        /// once and is not set up again.
        /// </summary>
        static ActionControlFormUnit() {
            // This class's own constructor is already running on this thread, so this request
            // returns without re-entering it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ActionControlFormUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit).TypeHandle);
            // Runs only after every call above has returned.
            Initialize();
        }
        
        public static void Initialize() {
        }
        
        /// <summary>
        /// Its single field is typed TActionControlForm; the class is private, so nothing outside
        /// ActionControlFormUnit can reach it.
        /// </summary>
        private sealed class UnitTypes {
            
            private TActionControlForm TActionControlForm;
        }
    }
}
