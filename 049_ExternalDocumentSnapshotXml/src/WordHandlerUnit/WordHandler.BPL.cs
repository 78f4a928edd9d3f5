/*
 * Word counterpart of the Excel handler, implemented directly as a data module. It reports the
 * Word extensions .doc, .docm and .docx in the same bar-wrapped form and, on Open, asks the
 * external document for its temp file.
 */
namespace WordHandlerUnit {
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using ExternalDocumentInterfaceUnit;
    
    [TUnitName("WordHandlerUnit")]
    public partial class TWordHandler : TDataModule, ISpecialExtensionHandler {
        public object WordApplication;
        
        public void WordApplicationQuit(object Sender) {
        }
        
        public void WordApplicationDocumentChange(object Sender) {
            // Document changes are only traced to the debug output.
            Windows.OutputDebugString("TWordHandler.WordApplicationDocumentChange");
        }
        
        /// <summary>
        /// Same layout as the Excel list: a bar before and after every extension.
        /// </summary>
        public string GetExtension() {
            return "|.doc|.docm|.docx|";
        }
        
        public void Open(IExternalDocument ExternalDocument) {
            object InFileName = ExternalDocument.GetTempFile();
        }

        static TWordHandler() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordHandlerUnit.Units.WordHandlerUnit).TypeHandle);
        }
        
        public TWordHandler(Component AOwner) : 
                base(AOwner) {
        }
        
        [TIdentifierAttribute("CreateNew")]
        public TWordHandler(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(Borland.Vcl.TDataModule.__nd1a772a4158d8e747f033a34))] Borland.Vcl.TDataModule.__nd1a772a4158d8e747f033a34 Mode) : 
                base(AOwner, Dummy, Mode) {
        }
    }
}
