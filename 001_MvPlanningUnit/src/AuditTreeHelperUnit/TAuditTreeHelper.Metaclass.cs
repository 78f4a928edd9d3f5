/*
 * Nested ph is the class reference for TAuditTreeHelper. Its static constructor creates the single
 * shared instance in bwf and then forces TAuditTreeHelper's own static constructor.
 */
namespace AuditTreeHelperUnit {
    using System;
    using MvNavigationTreeUnit;
    using Borland.Delphi;
    
    
    [Borland.Delphi.TUnitNameAttribute("AuditTreeHelperUnit")]
    public partial class TAuditTreeHelper {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class ph : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public ph() {
                FInstanceTypeHandle = typeof(TAuditTreeHelper).TypeHandle;
            }
            
            static ph() {
                bwf = new ph();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditTreeHelper).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                // Each call builds and returns a fresh TAuditTreeHelper typed as object, so
                // callers must cast it.
                return new TAuditTreeHelper();
            }
        }
    }
}
