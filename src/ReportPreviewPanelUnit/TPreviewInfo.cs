// ReportPreviewPanelUnit.TPreviewInfo: the preview settings record that TPreviewPanel and TPreviewForm read
// (the first commit names it without declaring it).
using ReportTypesUnit;

namespace ReportPreviewPanelUnit
{
  public struct TPreviewInfo
  {
    public int StartPageIndex, ReduceInitFormSizePixels;
    public string PrinterName, ExportMethods;
    public bool ShowNonActiveExportMethods;
    public TPrintPageOption PrintPageOptionDefault;
    public TBoundaryJumpMode BoundaryJumpMode;
    public TPreviewPrintEvent OnPreviewPrintEvent;
    public TPreviewExportEvent OnPreviewExportEvent;
    public TPreviewNextReportEvent OnPreviewNextReportEvent;
    public TPreviewPreviousReportEvent OnPreviewPreviousReportEvent;

    public void Init() { this = default(TPreviewInfo); PrinterName = ""; ExportMethods = ""; }
  }
}
