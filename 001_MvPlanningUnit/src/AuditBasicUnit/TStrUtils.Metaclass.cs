/*
 * Nested po serves as the class reference for TStrUtils, holding its one shared instance in bwm
 * and creating TStrUtils objects through a parameterless factory method.
 */
namespace AuditBasicUnit {
    using System;
    using Borland.Delphi;
    
    
    [Borland.Delphi.TUnitNameAttribute("AuditBasicUnit")]
    public partial class TStrUtils {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class po : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public po() {
                FInstanceTypeHandle = typeof(TStrUtils).TypeHandle;
            }
            
            static po() {
                // bwm is assigned before the outer class constructor is forced to run, so it is
                // already set while that constructor runs.
                bwm = new po();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStrUtils).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TStrUtils();
            }
        }
    }
}
