/*
 * Keeps a TAuditStorageUnit and the TPdfExportSettings together in one internal auto-layout record
 * for the print dialog.
 */
using AuditStorageUnit;
using Borland.Delphi;
using PdfExportSettingsUnit;
using System.Runtime.InteropServices;
namespace PrintDlgUnit
{
    /// <summary>
    /// Record
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TPrintDlgLocals
    {
        internal TAuditStorageUnit AuditStorageUnit;
        internal TPdfExportSettings ExportSettings;
    }
}
