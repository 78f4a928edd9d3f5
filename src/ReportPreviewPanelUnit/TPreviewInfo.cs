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
namespace ReportPreviewPanelUnit
{
  // The scroll actions the preview form passes to ScrollVertical/ScrollHorizontal: the scroll bar codes (SB_...).
  public enum TVertScrollType { vstLineUp = 0, vstLineDown = 1, vstPageUp = 2, vstPageDown = 3, vstTop = 6, vstBottom = 7 }
  public enum THorScrollType { hstLineLeft = 0, hstLineRight = 1 }
}
