/*
 * Carries the TAuditMvPrintout report for the company description printout in an auto-layout
 * record.
 */
using AuditPrint;
using System.Runtime.InteropServices;
namespace PrintCompanyDescriptionUnit
{
    /// <summary>
    /// Record
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TCompanyDescriptionLocals
    {
        internal TAuditMvPrintout Report;
    }
}
