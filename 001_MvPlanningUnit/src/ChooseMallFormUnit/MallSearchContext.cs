/*
 * Declares an internal value type that bundles storage metadata, a TMallObj object and a
 * TSearchRec file search record.
 */
namespace ChooseMallFormUnit {
    using StorageTypes;
    using Borland.Vcl;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct MallSearchContext {
        
        public TStorageMetaData Metadata;
        
        public TMallObj MallObj;
        
        public TSearchRec SearchRec;
    }
}
