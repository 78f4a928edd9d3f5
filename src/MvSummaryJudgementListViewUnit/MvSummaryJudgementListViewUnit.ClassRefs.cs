// MvSummaryJudgementListViewUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvSummaryJudgementListViewUnit
{
  partial class TMvSummaryJudgementListFrame { public static new class Meta { public static TMvSummaryJudgementListFrame.rz Instance => TMvSummaryJudgementListFrame.rz.byx; } partial class rz { public static rz byx; } }
}
