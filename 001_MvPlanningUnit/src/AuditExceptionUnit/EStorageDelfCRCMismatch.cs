/*
 * Defines an exception type based on StorageTypes.EStorageException whose constructors pass the
 * message and inner exception straight to the base.
 */
using System;
using System.Configuration.Assemblies;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.XPath;

using Borland.Delphi;
using Borland.Vcl;

namespace AuditExceptionUnit
{
    [TUnitName("AuditExceptionUnit")]
    public class EStorageDelfCRCMismatch : StorageTypes.EStorageException
    {
        /// <summary>
        /// Runs the static constructor of AuditExceptionUnit.Units.AuditExceptionUnit before this
        /// type is first used, so that unit's setup is done first.
        /// </summary>
        static EStorageDelfCRCMismatch()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditExceptionUnit.Units.AuditExceptionUnit).TypeHandle);
        }

        public EStorageDelfCRCMismatch()
        {
        }

        public EStorageDelfCRCMismatch(string message)
            : base(message)
        {
        }

        public EStorageDelfCRCMismatch(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
