/*
 * Holds an ExecuteFromAudit flag, which starts false, the origin BK file name and a
 * TAuditStorageUnit.
 */
using AuditStorageUnit;
using System.Runtime.InteropServices;
namespace TransferAnnualAccountUnit
{
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TTransferAnnualAccountLocals
  {
    internal bool ExecuteFromAudit;
    internal string TheOriginBKFileName;
    internal TAuditStorageUnit LAuditStorageUnit;
  }
}
