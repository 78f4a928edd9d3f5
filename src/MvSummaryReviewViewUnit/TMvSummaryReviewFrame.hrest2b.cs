// MvSummaryReviewViewUnit (001): GetSummationLabelCaption with the frame's own class reference (lm.bso, a Meta) as Self,
// as the summary review model calls it; Self is not used.
namespace MvSummaryReviewViewUnit
{
  partial class TMvSummaryReviewFrame { public static string GetSummationLabelCaption(Meta Self) => GetSummationLabelCaption((Borland.Delphi.TMetaClass)null); }
}
