/*
 * Nested pu acts as the class reference for TConvObj, storing its single shared instance in bws
 * and building TConvObj objects through a parameterless factory.
 */
namespace TemplateGuideFormUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using ReSimpleTypesUnit;
    using VersionUnit;
    
    
    [Borland.Delphi.TUnitNameAttribute("TemplateGuideFormUnit")]
    public partial class TConvObj {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class pu : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public pu() {
                FInstanceTypeHandle = typeof(TConvObj).TypeHandle;
            }
            
            static pu() {
                // bws is assigned first, so TConvObj's static constructor, forced on the next
                // line, already sees it.
                bws = new pu();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TConvObj).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TConvObj();
            }
        }
    }
}
