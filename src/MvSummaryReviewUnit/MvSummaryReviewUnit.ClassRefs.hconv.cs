// MvSummaryReviewUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvSummaryReviewUnit
{
  partial class TMvSummaryReviewHeadModel { public partial class mt : MvSummaryReviewUnit.TMvSummaryReviewModel.ll { public mt() { FInstanceTypeHandle = typeof(TMvSummaryReviewHeadModel).TypeHandle; } public static readonly mt btu = new mt(); } public static new class Meta { public static TMvSummaryReviewHeadModel.mt Instance => TMvSummaryReviewHeadModel.mt.btu; } public static new class MetaTMvSummaryReviewHeadModel { public static mt Instance => mt.btu; } }
  partial class TMvSummaryReviewModel { public static new class Meta { public static TMvSummaryReviewModel.ll Instance => TMvSummaryReviewModel.ll.bsn; } public static new class MetaTMvSummaryReviewModel { public static TMvSummaryReviewModel.ll Instance => TMvSummaryReviewModel.ll.bsn; } }
  partial class TMvSummaryReviewOneModel { public partial class mf : MvSummaryReviewUnit.TMvSummaryReviewModel.ll { public mf() { FInstanceTypeHandle = typeof(TMvSummaryReviewOneModel).TypeHandle; } public static readonly mf bth = new mf(); } public static new class Meta { public static TMvSummaryReviewOneModel.mf Instance => TMvSummaryReviewOneModel.mf.bth; } public static new class MetaTMvSummaryReviewOneModel { public static mf Instance => mf.bth; } }
}
