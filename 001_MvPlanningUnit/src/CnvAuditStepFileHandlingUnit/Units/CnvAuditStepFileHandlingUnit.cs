/*
 * Initializes only itself and the Delphi RTL System unit, then calls the empty dcc. Despite its
 * many using directives, it forces none of the audit or storage units to initialize here.
 */
namespace CnvAuditStepFileHandlingUnit.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using StorageTypes.Units;
    using AuditStorageUnit.Units;
    using AuditExceptionUnit.Units;
    using AuditStrings.Units;
    using Borland.Vcl.Samples;
    using AuditBasicUnit.Units;
    using AuditAppUnit.Units;
    
    
    public sealed class CnvAuditStepFileHandlingUnit {
        
        static CnvAuditStepFileHandlingUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CnvAuditStepFileHandlingUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            dcc();
        }
        
        public static void dcc() {
        }
    }
}
