// MvKeyRatioSummaryReviewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvKeyRatioSummaryReviewUnit
{
  partial class TMvKeyRatioSummaryReviewModel { public new class Meta : global::MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.pe { public static readonly new Meta Instance = new Meta(); } }
}
