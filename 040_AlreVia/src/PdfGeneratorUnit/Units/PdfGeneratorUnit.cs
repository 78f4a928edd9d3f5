/*
 * Declares the entry points of the native WmfToPdf.dll for creating a PDF file, adding pages from
 * metafiles, setting attachment options, adding attachments, querying document state and aborting.
 * None of these functions takes a document handle, so they all act on state held inside the
 * library, and only that one document can be addressed through them. The static constructor
 * initializes the VCL, report, render options, export settings and PDF dialog units in order, then
 * calls an empty Clinit.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using CyveviaSystemUtils.Units;
using PdfExportSettingsUnit.Units;
using RenderOptionsUnit.Units;
using ReportGeneratorExportUnit.Units;
using ReportGeneratorManagerUnit.Units;
using ReportGeneratorStrings.Units;
using ReportTypesUnit.Units;

namespace PdfGeneratorUnit.Units
{
    public sealed partial class PdfGeneratorUnit
    {
        /// <summary>
        /// Every import uses StdCall and CharSet.Ansi, so each .NET string goes to the library as
        /// an ANSI char pointer. Characters outside the system code page may not survive this
        /// conversion, for example in FileName. Each bool is marshalled as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("WmfToPdf.dll", EntryPoint = "NewPdfFile", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void NewPdfFile(string FileName, bool AutoLaunch);
        [DllImport("WmfToPdf.dll", EntryPoint = "ClosePdfFile", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void ClosePdfFile();
        /// <summary>
        /// Each call passes the path of a metafile, a page orientation flag and an outline path
        /// string; the library reads the file itself.
        /// </summary>
        [DllImport("WmfToPdf.dll", EntryPoint = "AddPage", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void AddPage(string WmfFile, bool PagePortrait, string OutlinePath);
        /// <summary>
        /// Seven arguments are passed by position as StdCall, so their order and types have to
        /// match the exported function exactly; a mismatch is not detected when the import is
        /// declared.
        /// </summary>
        [DllImport("WmfToPdf.dll", EntryPoint = "SetAttachmentOptions", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetAttachmentOptions(bool ConvertToPdf, bool EmbeddAsPartOfDocument, bool AddBookmarkToAttachments, string FileAttchmentPageCaption, string FileAttachmentPartOfDocumentOutline, string FileAttachmentEmbeddOutline, string Country);
        [DllImport("WmfToPdf.dll", EntryPoint = "AddAttachment", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void AddAttachment(string Caption, string FilePath, string MimeType, bool IsLink, string Url, string OutlinePath);
        /// <summary>
        /// The return value is marshalled from a Win32 BOOL, so any nonzero value from the library
        /// arrives as true.
        /// </summary>
        [DllImport("WmfToPdf.dll", EntryPoint = "IsPdfDocumentAssigned", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool IsPdfDocumentAssigned();
        [DllImport("WmfToPdf.dll", EntryPoint = "IsPdfDocumentPrinting", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool IsPdfDocumentPrinting();
        [DllImport("WmfToPdf.dll", EntryPoint = "AbortPdf", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void AbortPdf();
        /// <summary>
        /// Returns a plain 32-bit int from the library with no conversion or range check on the
        /// managed side.
        /// </summary>
        [DllImport("WmfToPdf.dll", EntryPoint = "GetCurrentPdfPageIndex", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetCurrentPdfPageIndex();

        static PdfGeneratorUnit()
        {
            #region Class constructor
            // This class's own static constructor is already running, so that first call returns
            // without effect. Among the units that follow are RenderOptionsUnit and
            // PdfExportSettingsUnit.
            RuntimeHelpers.RunClassConstructor(typeof(PdfGeneratorUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PdfExportSettingsUnit.Units.PdfExportSettingsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorExportUnit.Units.ReportGeneratorExportUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
            // Initializing PdfExportMethodFrameUnit and SavePdfDialogUnit here means the first use
            // of this class also runs their setup, including the static reset done in
            // SavePdfDialogUnit.Clinit.
            RuntimeHelpers.RunClassConstructor(typeof(PdfExportMethodFrameUnit.Units.PdfExportMethodFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SavePdfDialogUnit.Units.SavePdfDialogUnit).TypeHandle);
            #endregion Class constructor
			PdfGeneratorUnit.Clinit();
        }

        /// <summary>
        /// Empty; all state used by the functions above lives in the native library, so there is
        /// nothing to set up here.
        /// </summary>
        public static void Clinit()
        {
        }

        private class FieldsBlock0
        {
			private TPdfExportOptions TPdfExportOptions;
			private TGetMimeType TGetMimeType;
			private TPdfGenerator TPdfGenerator;
        }
    }
}
