// MvSummaryReviewViewUnit: the class references that callers read through a holder (X.h.f): each the class's own metaclass.
namespace MvSummaryReviewViewUnit
{
  partial class TMvSummaryReviewFrame { public static class lm { public static readonly Meta bso = Meta.Instance; } }
}
