// PreviewGeneratorUnit.TPreviewGenerator: the screen renderer that the report (001's TReReport) holds and the first commit
// names without declaring it: TBasePreviewGenerator's preview shown in the preview form (TPreviewForm) with the preview
// settings it was given; a preview printed from the form goes to the printout generator when no print event is set.
using ReportTypesUnit;

namespace PreviewGeneratorUnit
{
  public class TPreviewGenerator : TBasePreviewGenerator
  {
    internal ReportPreviewPanelUnit.TPreviewInfo FPreviewInfo;

    public TPreviewGenerator(ReportPreviewPanelUnit.TPreviewInfo PreviewInfo) : base()
    {
      FPreviewInfo = PreviewInfo;
    }

    public override void InitEmptyOnPreviewPrint()
    {
      if (FPreviewInfo.OnPreviewPrintEvent == null)
        FPreviewInfo.OnPreviewPrintEvent = ((PrintoutGeneratorUnit.TPrintoutGenerator)ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().GetRenderer(null).GetAsObject()).OnPreviewPrintEvent;
    }

    public override void ShowPreview(IRendableReportData ReportData, string PageSequenceId)
    {
      ReportPreviewFormUnit.TPreviewForm.ShowPreview(null, PreviewFormOwner, ReportData, PageSequenceId, FPreviewInfo);
    }

    protected internal override int StartPageIndex
    {
      get { return FPreviewInfo.StartPageIndex; }
      set { FPreviewInfo.StartPageIndex = value; }
    }

    protected internal override string ExportMethods
    {
      get { return FPreviewInfo.ExportMethods; }
      set { FPreviewInfo.ExportMethods = value; }
    }
  }
}
