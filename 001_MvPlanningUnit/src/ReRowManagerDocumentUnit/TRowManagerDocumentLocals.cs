/*
 * Pairs a TAuditStorageUnit with an AccountName string in an internal record whose field layout is
 * automatic.
 */
using AuditStorageUnit;
using System.Runtime.InteropServices;
namespace ReRowManagerDocumentUnit
{
    /// <summary>
    /// Record
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TRowManagerDocumentLocals
    {
        internal TAuditStorageUnit AuditStorageUnit;
        internal string AccountName;
    }
}
