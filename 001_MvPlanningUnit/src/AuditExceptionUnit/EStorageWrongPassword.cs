/*
 * Supplies the class reference for EStorageWrongPassword. Nested py records the exception type,
 * parents itself to EStorageException's shared reference, keeps its own instance in bww, and
 * creates the exception through three constructor-matching overloads.
 */
namespace AuditExceptionUnit {
    using System;
    using StorageTypes;
    
    
    [Borland.Delphi.TUnitNameAttribute("AuditExceptionUnit")]
    public partial class EStorageWrongPassword : EStorageException {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class py : EStorageException.__n10ad690fa36be4a8c7fc650c {
            
            public py() {
                FInstanceTypeHandle = typeof(EStorageWrongPassword).TypeHandle;
                // The parent link matches the class hierarchy, since EStorageWrongPassword derives
                // directly from EStorageException.
                FClassParent = EStorageException.__n10ad690fa36be4a8c7fc650c.__nb235c1e93c71e7796b98d39c;
            }
            
            static py() {
                // bww is set before the exception type's static constructor is forced, so that
                // code already finds it.
                bww = new py();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EStorageWrongPassword).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new EStorageWrongPassword();
            }
            
            public virtual object __n44d8890f883820620ec58307(string message) {
                return new EStorageWrongPassword(message);
            }
            
            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException) {
                return new EStorageWrongPassword(message, innerException);
            }
        }
    }
}
