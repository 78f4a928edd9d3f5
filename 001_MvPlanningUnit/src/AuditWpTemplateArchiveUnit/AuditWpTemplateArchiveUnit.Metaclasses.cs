/*
 * Provides class references for the template archive pair: pt for the abstract
 * TBaseWpTemplateArchive and ps for the concrete TWpTemplateArchive derived from it. ps links its
 * FClassParent to pt's shared instance bwr, mirroring the inheritance, and each keeps its own
 * shared instance in a static field. Only ps can create objects; pt's factory yields null.
 */
namespace AuditWpTemplateArchiveUnit {
    using System;
    using Borland.Delphi;
    using AuditWpTemplateFunctionsUnit;
    using ReSimpleTypesUnit;
    using VersionUnit;
    
    
    [Borland.Delphi.TUnitNameAttribute("AuditWpTemplateArchiveUnit")]
    public partial class TWpTemplateArchive : TBaseWpTemplateArchive {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class ps : TBaseWpTemplateArchive.pt {
            
            public ps() {
                FInstanceTypeHandle = typeof(TWpTemplateArchive).TypeHandle;
                // Reading pt.bwr ties this reference to the base archive's shared instance.
                FClassParent = TBaseWpTemplateArchive.pt.bwr;
            }
            
            static ps() {
                bwq = new ps();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWpTemplateArchive).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TWpTemplateArchive();
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("AuditWpTemplateArchiveUnit")]
    public abstract partial class TBaseWpTemplateArchive : System.IDisposable {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class pt : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public pt() {
                FInstanceTypeHandle = typeof(TBaseWpTemplateArchive).TypeHandle;
            }
            
            static pt() {
                bwr = new pt();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBaseWpTemplateArchive).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                // TBaseWpTemplateArchive is abstract and cannot be instantiated, so this factory
                // returns null; callers asking the base reference for an object must handle that.
                return null;
            }
        }
    }
}
