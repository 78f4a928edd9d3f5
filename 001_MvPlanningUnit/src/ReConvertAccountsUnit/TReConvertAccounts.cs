/*
 * Nested pv is the class reference for TReConvertAccounts, holding its one shared instance in bwt
 * and creating new converter objects through a parameterless factory method.
 */
namespace ReConvertAccountsUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using ReSimpleTypesUnit;
    using VersionUnit;
    using ReUtilsUnit;
    
    
    [Borland.Delphi.TUnitNameAttribute("ReConvertAccountsUnit")]
    public partial class TReConvertAccounts : System.IDisposable {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class pv : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public pv() {
                FInstanceTypeHandle = typeof(TReConvertAccounts).TypeHandle;
            }
            
            static pv() {
                bwt = new pv();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReConvertAccounts).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                // TReConvertAccounts implements IDisposable, so whoever receives the returned
                // object owns it and is responsible for disposing it.
                return new TReConvertAccounts();
            }
        }
    }
}
