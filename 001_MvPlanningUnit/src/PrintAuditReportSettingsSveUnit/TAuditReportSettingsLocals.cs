/*
 * Pairs the TAuditMvPrintout report with a BasicAddress string for the audit report settings
 * printout.
 */
using AuditPrint;
using System.Runtime.InteropServices;
namespace PrintAuditReportSettingsSveUnit
{
    /// <summary>
    /// Record
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TAuditReportSettingsLocals
    {
        internal TAuditMvPrintout Report;
        internal string BasicAddress;
    }
}
