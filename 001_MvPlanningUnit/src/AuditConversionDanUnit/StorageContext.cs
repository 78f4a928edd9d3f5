/*
 * Declares an internal value type whose single field holds an audit storage unit reference.
 */
namespace AuditConversionDanUnit {
    using AuditStorageUnit;
    using Borland.Vcl;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct StorageContext {
        
        public TAuditStorageUnit AuditStorageUnit;
    }
}
