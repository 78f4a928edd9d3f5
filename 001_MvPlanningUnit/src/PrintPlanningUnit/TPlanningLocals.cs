/*
 * Holds a single TAuditMvPrintout field, Report, in an auto-layout record.
 */
using AuditPrint;
using System.Runtime.InteropServices;
namespace PrintPlanningUnit
{
    /// <summary>
    /// Record
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TPlanningLocals
    {
        internal TAuditMvPrintout Report;
    }
}
