// ReReportUnit (001): TReReport's constructor, which the first commit lacks (GetInstance and the class reference create the
// report, and nothing else fills its fields): the report sets up the report engine as its fields name it: the printer
// settings that the manager and the printer settings dialog read (shown on the manager's printer settings event), the
// printout and preview renderers (the preview prints through the printout generator), and the export filters.
namespace ReReportUnit
{
  partial class TReReport
  {
    public TReReport()
    {
      var Manager = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance();
      FPrinterSettings = new PrinterSettingsUnit.TPrinterSettings();
      Manager.PrinterSettings = FPrinterSettings;
      Manager.OnShowPrinterSettingsDialogEvent += () => PrinterSettingsDialogUnit.TPrinterSettingsDialog.ShowDialog(PrinterSettingsDialogUnit.TPrinterSettingsDialog.df.Instance);
      FPrintoutGenerator = new PrintoutGeneratorUnit.TPrintoutGenerator();
      Manager.RegisterRenderer(FPrintoutGenerator);
      FPreviewInfo.Init();
      FPreviewInfo.OnPreviewPrintEvent = FPrintoutGenerator.OnPreviewPrintEvent;
      FPreviewGenerator = new PreviewGeneratorUnit.TPreviewGenerator(FPreviewInfo);
      Manager.RegisterRenderer(FPreviewGenerator);
      RegisterExportFilters();
    }
  }
}
