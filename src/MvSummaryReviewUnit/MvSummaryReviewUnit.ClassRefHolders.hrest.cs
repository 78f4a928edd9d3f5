// MvSummaryReviewUnit: the class references that callers read through a holder (X.h.f): each the class's own metaclass.
namespace MvSummaryReviewUnit
{
  partial class TMvSummaryReviewHeadModel { public static class mt { public static readonly Meta btu = Meta.Instance; } }
  partial class TMvSummaryReviewOneModel { public static class mf { public static readonly Meta bth = Meta.Instance; } }
}
