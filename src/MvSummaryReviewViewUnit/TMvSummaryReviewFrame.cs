// MvSummaryReviewViewUnit (001): the label captions with the frame's own class reference (lm.bso, a Meta) as Self, as the
// summary review model calls them; Self is not used.
namespace MvSummaryReviewViewUnit
{
  partial class TMvSummaryReviewFrame
  {
    public static string GetSummationLabelCaption(Meta Self) => GetSummationLabelCaption((Borland.Delphi.TMetaClass)null);
    public static string GetMinutesLastYearLabelCaption(Meta Self) => GetMinutesLastYearLabelCaption((Borland.Delphi.TMetaClass)null);
    public static string GetConclusionOfRiskLabelCaption(Meta Self) => GetConclusionOfRiskLabelCaption((Borland.Delphi.TMetaClass)null);
  }
}
