/*
 * Declares class-reference objects for four storage exceptions: EStorageSimpleCheckedOut,
 * EStorageCheckedOut, EStorageWrongApplication and EStorageTooNewVersion. Each nested class
 * records its exception's type handle, links FClassParent to its parent's shared instance, and
 * keeps its own shared instance in a static field. Each also offers three factory overloads that
 * match the standard exception constructors. EStorageSimpleCheckedOut's reference points at
 * EStorageCheckedOut's qe, while the other three point at the shared object under
 * EStorageException, so the chain mirrors the inheritance of the exceptions.
 */
namespace AuditExceptionUnit {
    using System;
    using StorageTypes;
    
    
    [Borland.Delphi.TUnitNameAttribute("AuditExceptionUnit")]
    public partial class EStorageSimpleCheckedOut : EStorageCheckedOut {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class qd : EStorageCheckedOut.qe {
            
            public qd() {
                FInstanceTypeHandle = typeof(EStorageSimpleCheckedOut).TypeHandle;
                // Reading qe.bxc ties this reference to EStorageCheckedOut's shared instance,
                // matching EStorageSimpleCheckedOut deriving from EStorageCheckedOut.
                FClassParent = EStorageCheckedOut.qe.bxc;
            }
            
            static qd() {
                // bxb is stored before the exception type's static constructor is forced, so
                // static code in EStorageSimpleCheckedOut already sees it.
                bxb = new qd();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EStorageSimpleCheckedOut).TypeHandle);
            }
            
            /// <summary>
            /// The three overloads map one to one onto the exception constructors with no
            /// arguments, with a message, and with a message plus an inner exception, passing
            /// values through unchanged.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new EStorageSimpleCheckedOut();
            }
            
            public virtual object __n44d8890f883820620ec58307(string message) {
                return new EStorageSimpleCheckedOut(message);
            }
            
            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException) {
                return new EStorageSimpleCheckedOut(message, innerException);
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("AuditExceptionUnit")]
    public partial class EStorageCheckedOut : EStorageException {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class qe : EStorageException.__n10ad690fa36be4a8c7fc650c {
            
            public qe() {
                FInstanceTypeHandle = typeof(EStorageCheckedOut).TypeHandle;
                // EStorageCheckedOut derives from EStorageException, so its parent link is the
                // shared object reached through EStorageException's nested reference class.
                FClassParent = EStorageException.__n10ad690fa36be4a8c7fc650c.__nb235c1e93c71e7796b98d39c;
            }
            
            static qe() {
                // qd's constructor reads bxc, so this shared instance must be assigned here before
                // any EStorageSimpleCheckedOut reference links to it.
                bxc = new qe();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EStorageCheckedOut).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new EStorageCheckedOut();
            }
            
            public virtual object __n44d8890f883820620ec58307(string message) {
                return new EStorageCheckedOut(message);
            }
            
            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException) {
                return new EStorageCheckedOut(message, innerException);
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("AuditExceptionUnit")]
    public partial class EStorageWrongApplication : EStorageException {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class qf : EStorageException.__n10ad690fa36be4a8c7fc650c {
            
            public qf() {
                FInstanceTypeHandle = typeof(EStorageWrongApplication).TypeHandle;
                // Same parent link as qe's, since EStorageWrongApplication also derives directly
                // from EStorageException.
                FClassParent = EStorageException.__n10ad690fa36be4a8c7fc650c.__nb235c1e93c71e7796b98d39c;
            }
            
            static qf() {
                // bxd is assigned ahead of RunClassConstructor, which runs
                // EStorageWrongApplication's static constructor if it has not yet run.
                bxd = new qf();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EStorageWrongApplication).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new EStorageWrongApplication();
            }
            
            public virtual object __n44d8890f883820620ec58307(string message) {
                return new EStorageWrongApplication(message);
            }
            
            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException) {
                return new EStorageWrongApplication(message, innerException);
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("AuditExceptionUnit")]
    public partial class EStorageTooNewVersion : EStorageException {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class qg : EStorageException.__n10ad690fa36be4a8c7fc650c {
            
            public qg() {
                FInstanceTypeHandle = typeof(EStorageTooNewVersion).TypeHandle;
                // EStorageTooNewVersion, like its two siblings above, takes EStorageException's
                // shared reference as its parent.
                FClassParent = EStorageException.__n10ad690fa36be4a8c7fc650c.__nb235c1e93c71e7796b98d39c;
            }
            
            static qg() {
                bxe = new qg();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EStorageTooNewVersion).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new EStorageTooNewVersion();
            }
            
            public virtual object __n44d8890f883820620ec58307(string message) {
                // A null message or inner exception is handed on as it is; any checking is left to
                // the exception constructors.
                return new EStorageTooNewVersion(message);
            }
            
            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException) {
                return new EStorageTooNewVersion(message, innerException);
            }
        }
    }
}
