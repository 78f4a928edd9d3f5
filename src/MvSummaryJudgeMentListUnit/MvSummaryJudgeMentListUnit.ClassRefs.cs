// MvSummaryJudgeMentListUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvSummaryJudgeMentListUnit
{
  partial class TMvSummaryJudgementListModel { public static new class Meta { public static TMvSummaryJudgementListModel.ry Instance => TMvSummaryJudgementListModel.ry.byw; } partial class ry { public static ry byw; } }
}
