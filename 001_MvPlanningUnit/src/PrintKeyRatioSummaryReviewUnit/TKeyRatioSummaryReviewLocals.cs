/*
 * Holds the TAuditMvPrintout report for the key ratio summary review printout in one record.
 */
using AuditPrint;
using System.Runtime.InteropServices;
namespace PrintKeyRatioSummaryReviewUnit
{
    /// <summary>
    /// Record
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TKeyRatioSummaryReviewLocals
    {
        internal TAuditMvPrintout Report;
    }
}
