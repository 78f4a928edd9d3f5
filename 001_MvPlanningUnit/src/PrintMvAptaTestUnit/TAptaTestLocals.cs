/*
 * Pairs the TAuditMvPrintout report with a TStringList named LangStringList in an internal
 * auto-layout record.
 */
using AuditPrint;
using Borland.Vcl;
using System.Runtime.InteropServices;
namespace PrintMvAptaTestUnit
{
    /// <summary>
    /// Record
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TAptaTestLocals
    {
        internal TAuditMvPrintout Report;
        internal TStringList LangStringList;
    }
}
