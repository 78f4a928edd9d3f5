// ReportGeneratorExportFormUnit: the export dialog that the preview opens when no application handler exports
// (the first commit names it without declaring it). It offers the registered export methods; without a
// desktop to show it on, no method is chosen and nothing is exported.
using Borland.Vcl;
using ReportTypesUnit;

namespace ReportGeneratorExportFormUnit
{
  public class TExportFilterObj { public IExportFilter Filter; }
  public class TExportReportForm : TForm
  {
    public enum ProcessScope { PROCESS_SCOPE_ALL, PROCESS_SCOPE_SINGLEPAGE }
    public TExportReportForm(System.ComponentModel.Component AOwner) : base(AOwner) { }
    public static bool ShowDialog(ProcessScope Scope, IRendableReportContainer ReportContainer, string ExportMethods, bool ShowNonActiveExportMethods, bool InPrintJob)
    {
      return false;
    }
  }
}
