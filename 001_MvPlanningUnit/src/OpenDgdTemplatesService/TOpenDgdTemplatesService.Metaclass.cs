/*
 * Nested pm is the class reference for TOpenDgdTemplatesService. Its static constructor stores the
 * one shared instance in bwk, then makes sure the service type's static constructor has run.
 */
namespace OpenDgdTemplatesService {
    using System;
    using Borland.Delphi;
    
    
    [Borland.Delphi.TUnitNameAttribute("OpenDgdTemplatesService")]
    public partial class TOpenDgdTemplatesService {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class pm : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public pm() {
                FInstanceTypeHandle = typeof(TOpenDgdTemplatesService).TypeHandle;
            }
            
            static pm() {
                bwk = new pm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TOpenDgdTemplatesService).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                // Returns a new service on each call; this method caches nothing.
                return new TOpenDgdTemplatesService();
            }
        }
    }
}
