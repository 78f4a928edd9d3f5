/*
 * Initializes the save PDF dialog's unit and resets two class-level members of TSavePdfDialog. The
 * static constructor runs the VCL, PDF settings, string and PDF export settings form units in
 * order, then calls Clinit. Clinit clears the handler for showing the bureau dialog and sets
 * FIsBureauReady to false.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using LabeledLine.Units;
using PDFExportSettingsFormUnit.Units;
using PdfExportSettingsUnit.Units;
using ReportGeneratorStrings.Units;

namespace SavePdfDialogUnit.Units
{
    public sealed class SavePdfDialogUnit
    {
        static SavePdfDialogUnit()
        {
            #region Class constructor
            // The runtime does not rerun this class's static constructor, which is already
            // running, so the call that names it does nothing. PDFExportSettingsFormUnit,
            // initialized last, is ready before Clinit runs.
            RuntimeHelpers.RunClassConstructor(typeof(SavePdfDialogUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PdfExportSettingsUnit.Units.PdfExportSettingsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PDFExportSettingsFormUnit.Units.PDFExportSettingsFormUnit).TypeHandle);
            #endregion Class constructor
			SavePdfDialogUnit.Clinit();
        }

        public static void Clinit()
        {
            // Clinit is public: a call after startup drops any handler assigned in the meantime,
            // and code that raises this event then finds null.
            TSavePdfDialog.FOnShowSavePdfToBureauDlgEvent = null;
            // Also returns the flag to false on every call, so a ready state set earlier is lost
            // if Clinit runs again.
            TSavePdfDialog.FIsBureauReady = false;
        }

        private class FieldsBlock0
        {
			private TEditPdfSettingsEvent TEditPdfSettingsEvent;
			private TShowSavePdfToBureauDlgEvent TShowSavePdfToBureauDlgEvent;
			private TSavePdfDialog TSavePdfDialog;
        }
    }
}
