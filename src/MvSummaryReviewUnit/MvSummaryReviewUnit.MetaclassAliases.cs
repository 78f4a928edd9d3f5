// MvSummaryReviewUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace MvSummaryReviewUnit
{
  partial class TMvSummaryReviewModel { public new class TMetaClass : global::MvSummaryReviewUnit.TMvSummaryReviewModel.ll { public static readonly new TMetaClass Instance = new TMetaClass(); } }
}
