/*
 * Declares an internal value type that carries one audit storage unit reference.
 */
namespace CountryAppSpecificBaseUnit {
    using AuditStorageUnit;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct StorageContext {
        
        public TAuditStorageUnit AuditStorageUnit;
    }
}
