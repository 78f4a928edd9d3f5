/*
 * Declares three internal single-field value types, which carry an audit storage unit, a form id
 * string and an XML document interface.
 */
namespace AuditModelManagerUnit {
    using AuditStorageUnit;
    using Borland.Vcl;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct StorageContext {
        
        public TAuditStorageUnit AuditStorageUnit;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct FormIdContext {
        
        /// <summary>
        /// In a default-initialized struct, FormId is null, not an empty string.
        /// </summary>
        public string FormId;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct DocumentContext {
        
        public IXMLDocument Document;
    }
}
