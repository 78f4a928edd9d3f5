// MvSummaryJudgeMentListUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvSummaryJudgeMentListUnit
{
  partial class TMvSummaryJudgementListModel { public new class Meta : global::MvSummaryJudgeMentListUnit.TMvSummaryJudgementListModel.ry { public static readonly new Meta Instance = new Meta(); } }
}
