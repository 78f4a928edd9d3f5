/*
 * Declares an internal value type that carries one base app storage unit reference.
 */
namespace AuditConversionUnit {
    using BaseAppStorageUnit;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct AppStorageContext {
        
        public TBaseAppStorageUnit AppStorageUnit;
    }
}
