/*
 * Declares two internal value types of the same shape, each holding one audit storage unit; being
 * distinct types, neither converts to the other.
 */
namespace BasicFunctionsUnit {
    using AuditStorageUnit;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct FirstStorageContext {
        
        public TAuditStorageUnit AuditStorageUnit;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct SecondStorageContext {
        
        public TAuditStorageUnit AuditStorageUnit;
    }
}
