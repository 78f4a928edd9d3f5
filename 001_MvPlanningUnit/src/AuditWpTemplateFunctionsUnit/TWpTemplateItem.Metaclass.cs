/*
 * Nested pr acts as the class reference for TWpTemplateItem, keeping one shared instance in bwp
 * and creating items through a six-argument factory method.
 */
namespace AuditWpTemplateFunctionsUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using ReSimpleTypesUnit;
    using VersionUnit;
    using SieToAccountsManagerUnit;
    
    
    [Borland.Delphi.TUnitNameAttribute("AuditWpTemplateFunctionsUnit")]
    public partial class TWpTemplateItem {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class pr : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public pr() {
                FInstanceTypeHandle = typeof(TWpTemplateItem).TypeHandle;
            }
            
            static pr() {
                bwp = new pr();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWpTemplateItem).TypeHandle);
            }
            
            /// <summary>
            /// Arguments pass to the TWpTemplateItem constructor in the same order. The bool
            /// parameter named System shadows the System namespace inside this method, so any use
            /// of that namespace here would need global::.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In()] string Mallname, [System.Runtime.InteropServices.In()] string FileName, bool Master, bool System, TBuildVersion Version, TTemplateType TemplateType) {
                return new TWpTemplateItem(Mallname, FileName, Master, System, Version, TemplateType);
            }
        }
    }
}
