// MvSummaryReviewUnit: the class references that callers read through a holder (X.h.f): each the class's own metaclass.
namespace MvSummaryReviewUnit
{
}
