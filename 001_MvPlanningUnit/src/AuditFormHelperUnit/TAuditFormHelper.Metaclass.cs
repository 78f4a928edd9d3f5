/*
 * Nested pi acts as the class reference for TAuditFormHelper, keeping one shared instance in bwg
 * and creating helpers through a parameterless factory method.
 */
namespace AuditFormHelperUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    [Borland.Delphi.TUnitNameAttribute("AuditFormHelperUnit")]
    public partial class TAuditFormHelper {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class pi : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public pi() {
                // Only the type handle is recorded here; no FClassParent is assigned, unlike the
                // references of the derived forms and frames in this program.
                FInstanceTypeHandle = typeof(TAuditFormHelper).TypeHandle;
            }
            
            static pi() {
                bwg = new pi();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditFormHelper).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TAuditFormHelper();
            }
        }
    }
}
