/*
 * Holds a single TAuditMvPrintout field, Report, in an internal auto-layout record.
 */
using AuditPrint;
using System.Runtime.InteropServices;
namespace PrintSummaryReviewUnit
{
    /// <summary>
    /// Record
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TSummaryReviewLocals
    {
        internal TAuditMvPrintout Report;
    }
}
