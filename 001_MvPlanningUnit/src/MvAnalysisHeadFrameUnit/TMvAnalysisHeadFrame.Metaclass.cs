/*
 * Nested pg is the class reference for the TMvAnalysisHeadFrame frame, chained to TFrame's shared
 * reference object and stored once in bwe.
 */
namespace MvAnalysisHeadFrameUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    [Borland.Delphi.TUnitNameAttribute("MvAnalysisHeadFrameUnit")]
    public partial class TMvAnalysisHeadFrame : TFrame, AuditMvViewUnit.IAuditViewGui {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class pg : TFrame.__nfdc455896f880c51fe8dffc6 {
            
            public pg() {
                FInstanceTypeHandle = typeof(TMvAnalysisHeadFrame).TypeHandle;
                FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
            }
            
            static pg() {
                bwe = new pg();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvAnalysisHeadFrame).TypeHandle);
            }
            
            /// <summary>
            /// Overriding the owner-only factory lets code that creates frames through a TFrame
            /// reference get this frame type instead, with AOwner passed unchanged.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TMvAnalysisHeadFrame(AOwner);
            }
        }
    }
}
