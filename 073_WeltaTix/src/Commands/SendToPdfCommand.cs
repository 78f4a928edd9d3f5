/*
 * Exports the current report to PDF. ToPdfFile asks for a file name with TSavePdfDialog, opens a
 * PDF export job on the report generator manager, runs PrintCommand.ReportPrintOrPreview(false)
 * while that job is open, and on success opens the file with StartPdfReader. Execute calls it and
 * ignores the result, while SendPdfByEMailCommand uses both the result and the path.
 */
using BaseAppStorageUnit;
using ReportGeneratorManagerUnit;
using PdfGeneratorUnit;
using PdfExportSettingsUnit;
using SavePdfDialogUnit;
using RePaths.Units;
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class SendToPdfCommand : BaseCommand
    {
        public SendToPdfCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        /// <summary>
        /// Returns true only when the dialog is confirmed, a non-empty name was chosen, the job
        /// started and ReportPrintOrPreview succeeded. filePath is assigned as soon as the job has
        /// started, so it can be non-empty even when false is returned.
        /// </summary>
        public static bool ToPdfFile(out string filePath)
        {
            bool result = false;
            filePath = "";
            TPdfExportSettings defaultPdfSettings = new TPdfExportSettings();
            TPdfExportOptions PDFOptions = new TPdfExportOptions(defaultPdfSettings);
            // Cleared so that an empty name after the dialog means no file was chosen, which the
            // check below relies on.
            PDFOptions.ExportSettings.FileName = "";
            if (TSavePdfDialog.ShowDlg(PDFOptions.ExportSettings, RePaths.Units.RePaths.GetPDFExportPath(true), true))
            {
                if (PDFOptions.ExportSettings.FileName != "")
                {
                    if (TReportGeneratorManager.GetInstance().StartExportJob(TPdfGenerator.Id(), PDFOptions))
                    {
                        try
                        {
                            filePath = PDFOptions.ExportSettings.FileName;

                            // The report is produced while the export job opened above is active;
                            // the reader is started only if this returns true.
                            result = PrintCommand.ReportPrintOrPreview(false);
                            if (result)
                            {
                                StartPdfReader(filePath);
                            }
                        }
                        finally
                        {
                            // Runs in finally, so a job that StartExportJob opened is always
                            // closed, even if rendering or StartPdfReader throws.
                            TReportGeneratorManager.GetInstance().EndExportJob();
                        }
                    }
                }
            }
            return result;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{CA8019F9-EDF8-4A3E-8F67-A4571B53F49F}", TLogLevel.llFull, TLogType.ltInfo, "=> SendToPdfCommand");
            LogFunctionCount.Add("{7A1CE9B1-1B2B-4721-8A20-2D70D9721055}");
            string filePath;
            ToPdfFile(out filePath);
            Log.Msg("{184A394C-CA72-4BBE-9B79-43C9B59DC190}", TLogLevel.llFull, TLogType.ltInfo, "SendToPdfCommand =>");
        }
    }
}
