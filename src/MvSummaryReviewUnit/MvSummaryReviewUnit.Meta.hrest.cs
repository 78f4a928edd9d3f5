// MvSummaryReviewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvSummaryReviewUnit
{
  partial class TMvSummaryReviewModel { public new class Meta : global::MvSummaryReviewUnit.TMvSummaryReviewModel.ll { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvSummaryReviewOneModel { public new class Meta : global::MvSummaryReviewUnit.TMvSummaryReviewModel.ll { public Meta() { FInstanceTypeHandle = typeof(TMvSummaryReviewOneModel).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TMvSummaryReviewHeadModel { public new class Meta : global::MvSummaryReviewUnit.TMvSummaryReviewModel.ll { public Meta() { FInstanceTypeHandle = typeof(TMvSummaryReviewHeadModel).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
}
