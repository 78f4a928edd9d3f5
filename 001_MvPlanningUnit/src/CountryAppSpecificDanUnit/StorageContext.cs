/*
 * Declares an internal value type whose single field holds an audit storage unit.
 */
namespace CountryAppSpecificDanUnit {
    using AuditStorageUnit;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct StorageContext {
        
        public TAuditStorageUnit AuditStorageUnit;
    }
}
