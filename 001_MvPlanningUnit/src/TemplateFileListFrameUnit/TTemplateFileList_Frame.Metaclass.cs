/*
 * Nested pq is the class reference for the TTemplateFileList_Frame frame, chained to TFrame's
 * shared reference object and stored once in bwo.
 */
namespace TemplateFileListFrameUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    [Borland.Delphi.TUnitNameAttribute("TemplateFileListFrameUnit")]
    public partial class TTemplateFileList_Frame : TFrame {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class pq : TFrame.__nfdc455896f880c51fe8dffc6 {
            
            public pq() {
                FInstanceTypeHandle = typeof(TTemplateFileList_Frame).TypeHandle;
                FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
            }
            
            static pq() {
                bwo = new pq();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTemplateFileList_Frame).TypeHandle);
            }
            
            /// <summary>
            /// Overrides the owner-only frame factory so that creation through a TFrame reference
            /// yields this frame, with AOwner passed as given.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TTemplateFileList_Frame(AOwner);
            }
        }
    }
}
