/*
 * Nested px is the class reference for TStorageReadClosingOfBooks, a TStorageReadEntry subclass.
 * It records the type, links FClassParent to TStorageReadEntry's shared reference, and keeps its
 * own instance in bwv.
 */
namespace ClosingOfBooksImportUnit {
    using System;
    using Borland.Delphi;
    using StorageTypes;
    using StorageXmlIndexUnit;
    using StructuredInfoUnit;
    
    
    [Borland.Delphi.TUnitNameAttribute("ClosingOfBooksImportUnit")]
    public partial class TStorageReadClosingOfBooks : TStorageReadEntry {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class px : TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 {
            
            public px() {
                FInstanceTypeHandle = typeof(TStorageReadClosingOfBooks).TypeHandle;
                FClassParent = TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363.__nb235c1e93c71e7796b98d39c;
            }
            
            static px() {
                bwv = new px();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStorageReadClosingOfBooks).TypeHandle);
            }
            
            /// <summary>
            /// Overrides the base factory so that code holding a TStorageReadEntry reference builds
            /// this subclass from the same index node and metadata arguments.
            /// </summary>
            public override object __n44d8890f883820620ec58307(IXMLEntryType aIndexNode, TStorageMetaData MetaData) {
                return new TStorageReadClosingOfBooks(aIndexNode, MetaData);
            }
        }
    }
}
