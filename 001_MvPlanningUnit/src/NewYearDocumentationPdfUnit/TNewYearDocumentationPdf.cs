/*
 * Nested pz acts as the class reference for TNewYearDocumentationPdf, holding one shared instance
 * in bwx and producing new objects through a parameterless factory method.
 */
namespace NewYearDocumentationPdfUnit {
    using System;
    using Borland.Delphi;
    using AccountsManagerUnit;
    
    
    [Borland.Delphi.TUnitNameAttribute("NewYearDocumentationPdfUnit")]
    public partial class TNewYearDocumentationPdf {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class pz : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public pz() {
                FInstanceTypeHandle = typeof(TNewYearDocumentationPdf).TypeHandle;
            }
            
            static pz() {
                // bwx is filled before TNewYearDocumentationPdf's static constructor is forced, so
                // that constructor already sees it.
                bwx = new pz();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNewYearDocumentationPdf).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TNewYearDocumentationPdf();
            }
        }
    }
}
