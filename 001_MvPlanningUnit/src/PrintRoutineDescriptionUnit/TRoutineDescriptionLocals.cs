/*
 * Pairs the TAuditMvPrintout report with PostGridList, a TObjectList, in one internal auto-layout
 * record.
 */
using AuditPrint;
using Borland.Vcl;
using System.Runtime.InteropServices;
namespace PrintRoutineDescriptionUnit
{
    /// <summary>
    /// Record
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TRoutineDescriptionLocals
    {
        internal TAuditMvPrintout Report;
        internal TObjectList PostGridList;
    }
}
