/*
 * Declares storage exceptions for the audit application, each a subclass of EStorageException.
 * Each has the three usual constructors, which pass straight to the base: no message, a message,
 * or a message with an inner exception. EStorageSimpleCheckedOut derives from EStorageCheckedOut,
 * so a handler for the checked-out case also catches the simple one.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using StorageTypes;
namespace AuditExceptionUnit
{
    public partial class EStorageWrongApplication : StorageTypes.EStorageException
    {
        public EStorageWrongApplication() : base()
        {
        }
        public EStorageWrongApplication(string message) : base(message)
        {
        }
        public EStorageWrongApplication(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    public partial class EStorageTooNewVersion : StorageTypes.EStorageException
    {
        public EStorageTooNewVersion() : base()
        {
        }
        public EStorageTooNewVersion(string message) : base(message)
        {
        }
        public EStorageTooNewVersion(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    /// <summary>
    /// Unlike its siblings this class is not partial, so no other declaration can add members to
    /// it.
    /// </summary>
    public class EStorageOldVersion : StorageTypes.EStorageException
    {
        public EStorageOldVersion() : base()
        {
        }
        public EStorageOldVersion(string message) : base(message)
        {
        }
        public EStorageOldVersion(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    public partial class EStorageCheckedOut : StorageTypes.EStorageException
    {
        public EStorageCheckedOut() : base()
        {
        }
        public EStorageCheckedOut(string message) : base(message)
        {
        }
        public EStorageCheckedOut(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    public partial class EStorageSimpleCheckedOut : EStorageCheckedOut
    {
        /// <summary>
        /// Chains through EStorageCheckedOut, so catch blocks for either type receive instances of
        /// this one.
        /// </summary>
        public EStorageSimpleCheckedOut() : base()
        {
        }
        public EStorageSimpleCheckedOut(string message) : base(message)
        {
        }
        public EStorageSimpleCheckedOut(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
