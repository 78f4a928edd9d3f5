// MvSummaryReviewUnit: TMvSummaryReviewModel's class reference (ll.bsn) as the planning frames name it.
namespace MvSummaryReviewUnit
{
  partial class TMvSummaryReviewModel { public static ll ScopeSelector => ll.bsn; }
}
