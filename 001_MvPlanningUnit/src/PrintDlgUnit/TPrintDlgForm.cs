using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AuditStorageUnit;
using ColorStyleUnit;
using CompDataUnit;
using HelpSystemUnit;
using MailComponentUnit;
using MailManagerUnit;
using CYVEVIAMessagesUnit;
using CYVEVIASettingsUnit;
using PdfExportSettingsUnit;
using PdfGeneratorUnit;
using PrintTreeFrameUnit;
using PrintTreeUnit;
using RePrintTreeClassUnit;
using ReportGeneratorManagerUnit;
using ReportTypesUnit;
using SavePdfDialogUnit;
using ScaleUtilsUnit;

namespace PrintDlgUnit {
    /// <summary>
    ///  This dialog is used to chose what should be printed.
    /// </summary>
    [TUnitName("PrintDlgUnit")]
    public partial class TPrintDlgForm : TForm {
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TButton PrintButton;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TLabel XSelectedPrinterLabel;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TButton CancelButton;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TButton HelpButton;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TButton SelectAllButton;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TButton PreviewButton;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TBevel PrinterSectionSeparationBevel;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TLabel SelectedPrinterLabel;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TButton SelectPrinterButton;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TButton UnselectAllButton;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TActionList ActionList;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TAction PrintAction;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TAction PreviewAction;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        internal TPrintTreeRoot FPrintTree;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TStatusBar ResizeSymbolStatusBar;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TPanel ResizeSymbolPanel;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TPanel ResizeSymbolPanel2;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TButton SaveButton;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TButton PrintPDFButton;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TAction PrintPDFAction;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TComboBox SavedSettingsListComboBox;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TLabel Label1;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TCheckBox PrintPageBreakCheckBox;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        internal string SaveSettingsDir;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TImageList ImageList1;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        internal TPrintTreeFrame PrintOutTreeFrame;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        internal TImageList FScaledImageList;
        public TPanel Tree_Panel;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TCheckBox PrintAllCheckBox;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public TCheckBox PdfWithAttchmentCheckBox;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public bool TestIfcontinousPrint;
        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void PrintPageBreakCheckBoxClick(object Sender) {
            // The page-break choice is stored globally through RePaths, so printing, previewing
            // and PDF export all read this value back rather than the checkbox.
            RePaths.Units.RePaths.SetIfPageBreaks(PrintPageBreakCheckBox.Checked);
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void FormShow(object Sender) {
            // The stored size is applied first because the resize-grip controls below are placed
            // from ClientWidth and ClientHeight, which depend on it.
            SelectedPrinterLabel.Caption = TReportGeneratorManager.GetInstance().GetPrinterName();
            Width = TMEPSettings.GetInstance().ReadInteger("PrintDlg", "Width", Width, false);
            Height = TMEPSettings.GetInstance().ReadInteger("PrintDlg", "Height", Height, false);
            ResizeSymbolStatusBar.Left = ClientWidth - ResizeSymbolStatusBar.Width;
            ResizeSymbolStatusBar.Top = ClientHeight - ResizeSymbolStatusBar.Height;
            ResizeSymbolPanel.Left = ClientWidth - ResizeSymbolPanel.Width;
            // The two grip panels are offset by 12 pixels in opposite directions so that they sit
            // beside the status bar grip instead of covering it.
            ResizeSymbolPanel.Top = ClientHeight - ResizeSymbolPanel.Height - 12;
            ResizeSymbolPanel2.Left = ClientWidth - ResizeSymbolPanel2.Width - 12;
            ResizeSymbolPanel2.Top = ClientHeight - ResizeSymbolPanel2.Height;
            // The tree is filled on every show from the tree given to the constructor, so the
            // frame always reflects the current selection state.
            PrintOutTreeFrame.FillTree(PrintTree);
            // An empty argument makes the combo show its placeholder text instead of a preset
            // name.
            FillSavedSettingsListComboBox("");
            PrintPageBreakCheckBox.Checked = RePaths.Units.RePaths.GetIfPageBreaks();
            // Scaling is applied only above 96 dpi; at 96 dpi or below the designed layout is
            // kept.
            if (Forms.Screen.PixelsPerInch > 96)
                ChangeScale(Forms.Screen.PixelsPerInch, 96);
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void SelectAllButtonClick(object Sender) {
            // The tree model is changed first, then its visual state is updated, then the frame is
            // repainted; without the last two steps the checkmarks on screen would lag behind the
            // model.
            FPrintTree.SelectAll(1);
            FPrintTree.UpdateVisual();
            PrintOutTreeFrame.RepaintFrame();
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void SelectPrinterButtonClick(object Sender) {
            // The printer name is read again after the settings dialog because the user may have
            // picked another printer there.
            TReportGeneratorManager.GetInstance().DoShowPrinterSettingsDialogEvent();
            SelectedPrinterLabel.Caption = TReportGeneratorManager.GetInstance().GetPrinterName();
            // The full name is also put in the hint so that a name too long for the label can
            // still be read.
            SelectedPrinterLabel.Hint = SelectedPrinterLabel.Caption;
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void UnselectAllButtonClick(object Sender) {
            FPrintTree.UnSelectAll();
            FPrintTree.UpdateVisual();
            PrintOutTreeFrame.RepaintFrame();
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void HelpButtonClick(object Sender) {
            THelpSystem.ShowHelp("PrintOut_DLG");
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift) {
            // F1 opens help only with no modifier keys held; Shift+F1 or Ctrl+F1 do nothing here.
            if ((Key == ((ushort)Keys.F1)) && (Shift == default(TShiftState)))
                HelpButtonClick(Sender);
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void FormClose(object Sender, ref TCloseAction Action) {
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void PrintActionExecute(object Sender) {
            // With page breaks on, the tree prints in one normal pass.
            if (RePaths.Units.RePaths.GetIfPageBreaks()) {
                RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus = TPrintTreePrintingStatus.ptsNormal;
                FPrintTree.Print(false, false);
            } else {
                // Without page breaks, printing runs in two passes: first all parts as one
                // continuous report, then the tree again with a status that prints only the
                // reports that must stay separate. PrintTreeStatus is global, so it is set before
                // each pass.
                RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus = TPrintTreePrintingStatus.ptsNoPagebreak;
                PrintDlgUnit.Units.PrintDlgUnit.NoPageBreakReport = new(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit, FPrintTree);
                IRendableReportData aReport = PrintDlgUnit.Units.PrintDlgUnit.NoPageBreakReport;
                TReportGeneratorManager.GetInstance().Print(aReport, null);
                RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus = TPrintTreePrintingStatus.ptsNoPageBreak_ReportsThatMustBeSeparated;
                FPrintTree.Print(false, false);
                // The shared report is cleared afterwards so that a later print does not pick up
                // this run's report.
                PrintDlgUnit.Units.PrintDlgUnit.NoPageBreakReport = null;
            }
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void PrintActionUpdate(object Sender) {
            // Printing stays disabled until a tree exists and at least one printout is selected.
            PrintAction.Enabled = ((FPrintTree != null) && FPrintTree.AnyPrintoutSelected());
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void PreviewActionExecute(object Sender) {
            // Preview uses the same two-pass scheme as printing, with the preview flag passed to
            // Print.
            if (RePaths.Units.RePaths.GetIfPageBreaks()) {
                RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus = TPrintTreePrintingStatus.ptsNormal;
                FPrintTree.Print(true, false);
            } else {
                RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus = TPrintTreePrintingStatus.ptsNoPagebreak;
                PrintDlgUnit.Units.PrintDlgUnit.NoPageBreakReport = new(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit, FPrintTree);
                IRendableReportData aReport = PrintDlgUnit.Units.PrintDlgUnit.NoPageBreakReport;
                TReportGeneratorManager.GetInstance().Preview(aReport);
                RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus = TPrintTreePrintingStatus.ptsNoPageBreak_ReportsThatMustBeSeparated;
                FPrintTree.Print(true, false);
                PrintDlgUnit.Units.PrintDlgUnit.NoPageBreakReport = null;
            }
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void PreviewActionUpdate(object Sender) {
            // This update handler also refreshes the print action, so both buttons follow the
            // selection together.
            PreviewAction.Enabled = ((FPrintTree != null) && FPrintTree.AnyPreviewSelected());
            PrintAction.Enabled = ((FPrintTree != null) && PrintTree.AnyPrintoutSelected());
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void PrintPDFActionExecute(object Sender) {
            TAuditStorageUnit aAuditStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
            TPdfExportSettings ExportSettings = null;
            try {
                TPdfExportSettings aExportSettings = new();
                InitPdfSettings(aExportSettings);
                // Attachments are embedded only when page breaks are also on; in the continuous
                // mode they are always left out.
                aExportSettings.EmbeddAttachments = PdfWithAttchmentCheckBox.Checked && PrintPageBreakCheckBox.Checked;
                TPdfExportOptions aExportOptions = new(aExportSettings);
                // Opening the PDF viewer is turned off here, whatever the default settings hold.
                aExportOptions.ExportSettings.ViewFile = false;
                // IsBureauReady is static and read by the save dialog. It is reset in the finally
                // block so that later uses of the dialog do not inherit the bureau mode.
                TSavePdfDialog.IsBureauReady = aAuditStorageUnit.IsBureauFile;
                // The suggested name is the storage file name with its extension swapped, for
                // example "Kund.aud" becomes "Kund.pdf".
                aExportSettings.FileName = SysUtils.ChangeFileExt(SysUtils.ExtractFileName(aAuditStorageUnit.FileName), ".pdf");
                if (TSavePdfDialog.ShowDlg(aExportSettings, RePaths.Units.RePaths.GetPDFExportPath(true), true)) {
                    // Export happens only when the user confirms the dialog; cancelling leaves
                    // nothing written.
                    ExportPdf(aAuditStorageUnit, PrintTree, ref aExportSettings, ref aExportOptions);
                }
            } finally {
                TSavePdfDialog.IsBureauReady = false;
                ExportSettings?.Dispose();
            }
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void PrintPDFActionUpdate(object Sender) {
            // PDF export needs at least one printout selected, the same rule as printing.
            PrintPDFAction.Enabled = ((FPrintTree != null) && PrintTree.AnyPrintoutSelected());
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void SaveButtonClick(object Sender) {
            // Presets are saved as "<name>.ps" in the templates folder. An existing file with the
            // same name is written over without asking.
            string aNameOfControl = "";
            if (FPrintTree != null)
                if (Dialogs.InputQuery("Spara förinställning", "Namn på förval:", ref aNameOfControl)) {
                    FPrintTree.SaveSelectionAndSettings(SaveSettingsDir + aNameOfControl + ".ps");
                    // The list is rebuilt and the new preset is shown as the current entry.
                    FillSavedSettingsListComboBox(aNameOfControl + ".ps");
                }
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void SavedSettingsListComboBoxChange(object Sender) {
            // The combo text is joined directly to the settings folder to form the file path.
            if (FPrintTree != null)
                FPrintTree.LoadSelectionAndSettings(SaveSettingsDir + SavedSettingsListComboBox.Text);
            // Repaint follows the load so that the loaded selection appears in the tree.
            PrintOutTreeFrame.RepaintFrame();
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public void PrintAllCheckBoxClick(object Sender) {
            if (PrintAllCheckBox.Checked)
                SelectAllButtonClick(this);
            else
                UnselectAllButtonClick(this);
        }

        /// <summary>
        ///  Fyll i list med inställningarna som finns i katalogen med inställningar
        /// </summary>
        /// <param name="aSelected">aSelected</param>
        internal void FillSavedSettingsListComboBox(string aSelected = "") {
            SavedSettingsListComboBox.Clear();
            TSearchRec tRec = new TSearchRec();

            // FindClose is called only when FindFirst succeeded, because a failed search leaves
            // nothing open to close.
            if (SysUtils.FindFirst(SaveSettingsDir + "*" + ".ps", SysUtils.faAnyFile, ref tRec) == 0) {
                SavedSettingsListComboBox.Items.Add(tRec.Name);
                while (SysUtils.FindNext(ref tRec) == 0) {
                    SavedSettingsListComboBox.Items.Add(tRec.Name);
                }
                SysUtils.FindClose(ref tRec);
            }
            // With no saved presets the combo is disabled, so nothing can be chosen from it.
            SavedSettingsListComboBox.Enabled = SavedSettingsListComboBox.Items.Count > 0;

            // " ---" is a placeholder caption and does not name a preset file.
            if (string.IsNullOrEmpty(aSelected))
                SavedSettingsListComboBox.Text = " ---";
            else
                SavedSettingsListComboBox.Text = aSelected;
        }

        [Browsable(false)]
        public TPrintTreeRoot PrintTree {
            get { return FPrintTree; }
        }

        public TPrintDlgForm(Component AOwner, TPrintTreeRoot aPrintTree) : base(AOwner) {

            PrintOutTreeFrame = new(Tree_Panel);
            PrintOutTreeFrame.Parent = Tree_Panel;
            PrintOutTreeFrame.Align = TAlign.alClient;

            // Up to 125 dpi the design-time images are used as they are. Above that, a copy is
            // scaled by ppi/96; for example, 144 dpi gives a factor of 1.5.
            if (Forms.Screen.PixelsPerInch <= 125) {
                PrintOutTreeFrame.MvEndless.Images = ImageList1;
            } else {
                // Any earlier scaled list is freed before it is replaced.
                FScaledImageList.Free();
                FScaledImageList = TScaleUtils.ScaleImageList(TScaleUtils.he.bok, ImageList1, Forms.Screen.PixelsPerInch / 96D, 1, TColor.clWindow);
                PrintOutTreeFrame.MvEndless.Images = FScaledImageList;
            }

            FPrintTree = aPrintTree;
            // A trailing delimiter is ensured so that file names can be appended by plain
            // concatenation.
            SaveSettingsDir = SysUtils.IncludeTrailingPathDelimiter(RePaths.Units.RePaths.GetTemplatesPath(true));
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public static void CreateFullDokPDF(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TPrintTreeRoot PrintTree, bool EmbeddAttachments) {
            // The storage unit passed in must be a TAuditStorageUnit, or the cast throws.
            TAuditStorageUnit AuditStorageUnit = (TAuditStorageUnit)AppStorageUnit;
            TPdfExportSettings ExportSettings = new();
            InitPdfSettings(ExportSettings);
            ExportSettings.EmbeddAttachments = EmbeddAttachments;
            string aFileName = "";
            TPdfExportOptions aExportOptions = new TPdfExportOptions(ExportSettings);
            string aFileNameWithoutExtention = SysUtils.ExtractFileName(AuditStorageUnit.FileName);
            string aFileNameExtentionOnly = SysUtils.ExtractFileExt(AuditStorageUnit.FileName);
            string aPath = SysUtils.ExtractFilePath(AuditStorageUnit.FileName);
            // The extension length is cut from the file name, for example "Kund.aud" (8) minus
            // ".aud" (4) gives "Kund".
            aFileNameWithoutExtention = (aFileNameWithoutExtention ?? "").Substring(0, (aFileNameWithoutExtention?.Length ?? 0) - (aFileNameExtentionOnly?.Length ?? 0));
            aFileName = aPath + aFileNameWithoutExtention + ".pdf";
            TSaveDialog SaveDialog = new(null);
            try {
                SaveDialog.Title = "Spara pdf";
                SaveDialog.FileName = aFileNameWithoutExtention + ".pdf";
                SaveDialog.InitialDir = aPath;
                SaveDialog.Filter = "PDF fil|*.pdf";
                SaveDialog.DefaultExt = "pdf";
                SaveDialog.FilterIndex = 1;
                // Bureau files use the bureau PDF dialog instead of the plain save dialog.
                // Cancelling either one returns before anything is exported.
                if (AuditStorageUnit.IsBureauFile) {
                    if (AskBureauSpecifics(AuditStorageUnit, ExportSettings))
                        aFileName = ExportSettings.FileName;
                    else
                        return;
                } else {
                    if (SaveDialog.Execute())
                        aFileName = SaveDialog.FileName;
                    else
                        return;
                }
            }
            finally {
                SaveDialog.Free();
            }
            // A full document always selects every part, so any earlier selection in the tree is
            // overwritten.
            PrintTree.SelectAll(1);
            aExportOptions.ExportSettings.FileName = aFileName;
            // Nothing is printed unless the export job starts; EndExportJob is paired only with a
            // successful start.
            if (TReportGeneratorManager.GetInstance().StartExportJob(TPdfGenerator.Id(), aExportOptions)) {
                try {
                    RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus = TPrintTreePrintingStatus.ptsNormal;
                    PrintTree.IsPDF = true; // the report groups print into the export job, not a printer job
                    PrintTree.Print(false, false);
                }
                finally {
                    PrintTree.IsPDF = false;
                    TReportGeneratorManager.GetInstance().EndExportJob();
                    // The PDF is sent to the bureau client only if the user asked for it and the
                    // file was actually written.
                    if (AuditStorageUnit.IsBureauFile && ExportSettings.SaveToBureau) {
                        if (SysUtils.FileExists(aFileName))
                            TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.SavePdfToClient(aFileName);
                    }
                    ExportSettings.Dispose();
                    ExportSettings.Dispose();
                    aExportOptions.Dispose();
                }
            }
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public static void InitPdfSettings(TPdfExportSettings ExportSettings) {
            // These are the base settings for every PDF export; callers override EmbeddAttachments
            // afterwards.
            ExportSettings.EmbeddAttachments = true;
            ExportSettings.AddBookmarkToAttachments = true;
            ExportSettings.ConvertToPdf = false;
            ExportSettings.EmbeddAsPartOfDocument = false;
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public static void ExportPdf(TAuditStorageUnit AuditStorageUnit, TPrintTreeRoot aPrintTree, ref TPdfExportSettings ExportSettings, ref TPdfExportOptions PdfExportOptions) {
            // The bureau upload applies only when e-mail is not chosen. E-mail takes precedence,
            // and the two branches below never both run.
            bool BureauCase = ExportSettings.SaveToBureau && !ExportSettings.EMailFile;
            if (TReportGeneratorManager.GetInstance().StartExportJob(TPdfGenerator.Id(), PdfExportOptions)) {
                try {
                    aPrintTree.IsPDF = true; // the report groups print into the export job, not a printer job
                    if (RePaths.Units.RePaths.GetIfPageBreaks()) {
                        RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus = TPrintTreePrintingStatus.ptsNormal;
                        aPrintTree.Print(false, false);
                    } else {
                        RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus = TPrintTreePrintingStatus.ptsNoPagebreak;
                        PrintDlgUnit.Units.PrintDlgUnit.NoPageBreakReport = new(AuditStorageUnit, aPrintTree);
                        IRendableReportData aReport = PrintDlgUnit.Units.PrintDlgUnit.NoPageBreakReport;
                        TReportGeneratorManager.GetInstance().Print(aReport, null);
                        RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus = TPrintTreePrintingStatus.ptsNoPageBreak_ReportsThatMustBeSeparated;
                        aPrintTree.Print(false, false);
                    }
                }
                finally {
                    aPrintTree.IsPDF = false;
                    TReportGeneratorManager.GetInstance().EndExportJob();
                    // The shared no-page-break report is cleared in finally so that it does not
                    // outlive the export, even on error.
                    PrintDlgUnit.Units.PrintDlgUnit.NoPageBreakReport = null;
                }
                // Both delivery paths first check that the file exists, so a failed export sends
                // nothing.
                if (BureauCase && SysUtils.FileExists(ExportSettings.FileName)) {
                    TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.SavePdfToClient(ExportSettings.FileName);
                } else if (ExportSettings.EMailFile && SysUtils.FileExists(ExportSettings.FileName)) {
                    TMailComponent MailComponent = new(null);
                    try {
                        TMail Mail = new();
                        try {
                            Mail.ToMailAddress = TCompData.GetEmailAddr(AuditStorageUnit);
                            Mail.Attachments.Add(ExportSettings.FileName);
                            // The mail client is chosen by a fixed identifier string.
                            MailComponent.GetMailClient("{A499FDF1-6FE8-41A5-A4F9-7711F0F28D59}").SendMail(Mail);
                        }
                        finally {
                            Mail.Dispose();
                        }
                    }
                    finally {
                        MailComponent.Dispose();
                    }
                    // The file is deleted only after the send call returns, and only when the
                    // setting asks for it.
                    if (ExportSettings.RemoveFileAfterEMail) {
                        SysUtils.DeleteFile(ExportSettings.FileName);
                    }
                }
            }
        }

        /// <summary>
        ///  This dialog is used to chose what should be printed.
        /// </summary>
        public static void ShowDlg(TPrintTreeRoot PrintTree) {
            AuditAppUnit.Units.AuditAppUnit.NewMainForm.ProcessField();
            if (PrintTree != null) {
                // A tree left with no entries after empty headlines are removed is disposed here,
                // and the user gets an error message instead of the dialog.
                PrintTree.RemoveEmptyHeadlines();
                if (PrintTree.Count == 0) {
                    PrintTree.Dispose();
                    PrintTree = null;
                }
            }
            if (PrintTree != null) {
                // The dialog keeps a reference to the tree but does not dispose it; only the form
                // itself is disposed afterwards.
                TPrintDlgForm aDialog = new(null, PrintTree);
                try {
                    aDialog.PrintOutTreeFrame.InitColors(TColorStyle.GetEndlessActiveCellColor(TColorStyle.EStyleColorArea.FormAndGridSurface), TColorStyle.GetEndlessActiveRowColor(TColorStyle.EStyleColorArea.FormAndGridSurface));
                    aDialog.ShowModal();
                }
                finally {
                    aDialog.Dispose();
                }
            } else
                TMEPMessages.ErrMsg(TErrMsgKind.kError, 6247, "Det finns inget att skriva ut.");
        }
        static TPrintDlgForm() {
            // This forces the unit's static initialisation to run before the form is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PrintDlgUnit.Units.PrintDlgUnit).TypeHandle);
        }
        /// <summary>
        /// Returns true only for a bureau file whose dialog was confirmed with a non-empty file
        /// name; in every other case it returns false.
        /// </summary>
        private static bool AskBureauSpecifics(TAuditStorageUnit AuditStorageUnit, TPdfExportSettings ExportSettings) {
            bool Result = false;
            try {
                if (AuditStorageUnit.IsBureauFile) {
                    // The bureau flag is set just around the dialog and is always cleared again in
                    // finally.
                    TSavePdfDialog.IsBureauReady = true;
                    ExportSettings.FileName = SysUtils.ChangeFileExt(SysUtils.ExtractFileName(AuditStorageUnit.FileName), ".pdf");
                    if (TSavePdfDialog.ShowDlg(ExportSettings, RePaths.Units.RePaths.GetPDFExportPath(true), false)) {
                        if (!string.IsNullOrEmpty(ExportSettings.FileName))
                            Result = true;
                    }
                }
            }
            finally {
                TSavePdfDialog.IsBureauReady = false;
            }
            return Result;
        }
    }
}
