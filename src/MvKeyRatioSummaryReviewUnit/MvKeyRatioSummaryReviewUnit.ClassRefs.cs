// MvKeyRatioSummaryReviewUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvKeyRatioSummaryReviewUnit
{
  partial class TMvKeyRatioSummaryReviewModel { public static new class Meta { public static TMvKeyRatioSummaryReviewModel.pe Instance => TMvKeyRatioSummaryReviewModel.pe.bwc; } partial class pe { public static pe bwc; } public static new class MetaTMvKeyRatioSummaryReviewModel { public static pe Instance => pe.bwc; } }
}
