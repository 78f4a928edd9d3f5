/*
 * Declares three internal value types. One gathers a storage unit, two string lists and a row
 * attribute, held both as an interface and as a class object; the other two each hold only a
 * storage unit.
 */
namespace AuditConversionNorUnit {
    using Borland.Vcl;
    using AuditStorageUnit;
    using KeyRatioRowAttributeUnit;
    
    /// <summary>
    /// Auto layout leaves the field order to the runtime, so these structs cannot be marshaled to
    /// native code.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct KeyRatioConversionContext {
        
        public TAuditStorageUnit AuditStorageUnit;
        
        public TStringList RowAndKR_List;
        
        public TStringList FileInfoList;
        
        public RowAttributeUnit.IRowAttribute Attr;
        
        public TKeyRatioRowAttribute AttrObj;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct StorageContext {
        
        public TAuditStorageUnit AuditStorageUnit;
    }
    
    /// <summary>
    /// Same shape as StorageContext, but its field is named AuditStorage, so code written against
    /// one field name will not compile against the other.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct AuditStorageContext {
        
        public TAuditStorageUnit AuditStorage;
    }
}
