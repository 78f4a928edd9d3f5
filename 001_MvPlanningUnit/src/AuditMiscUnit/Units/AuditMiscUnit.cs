/*
 * Makes the Delphi RTL System unit and ReSimpleTypesUnit finish static initialization, then calls
 * the empty dbz. The nested UnitTypes class only references the TAuditMisc type through a private
 * field.
 */
namespace AuditMiscUnit.Units {
    using Borland.Delphi;
    using ReSimpleTypesUnit.Units;
    
    
    public sealed class AuditMiscUnit {
        
        class UnitTypes {
            
            private TAuditMisc TAuditMisc;
        }
        
        static AuditMiscUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditMiscUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ReSimpleTypesUnit.Units.ReSimpleTypesUnit).TypeHandle);
            dbz();
        }
        
        public static void dbz() {
        }
    }
}
