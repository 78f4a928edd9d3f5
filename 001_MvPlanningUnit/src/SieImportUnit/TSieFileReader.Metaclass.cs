/*
 * Nested pn acts as the class reference for TSieFileReader, keeping one shared instance in bwl and
 * creating readers through a parameterless factory method.
 */
namespace SieImportUnit {
    using System;
    using Borland.Delphi;
    using AccountsManagerUnit;
    using VersionUnit;
    using ReConvertAccountsUnit;
    
    
    [Borland.Delphi.TUnitNameAttribute("SieImportUnit")]
    public partial class TSieFileReader {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class pn : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public pn() {
                // Only the type handle is recorded; no FClassParent link is set for this
                // reference.
                FInstanceTypeHandle = typeof(TSieFileReader).TypeHandle;
            }
            
            static pn() {
                bwl = new pn();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSieFileReader).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                // Each call returns a new reader typed as object.
                return new TSieFileReader();
            }
        }
    }
}
