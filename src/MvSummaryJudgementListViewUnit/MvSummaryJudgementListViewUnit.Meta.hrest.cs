// MvSummaryJudgementListViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvSummaryJudgementListViewUnit
{
  partial class TMvSummaryJudgementListFrame { public new class Meta : global::MvSummaryJudgementListViewUnit.TMvSummaryJudgementListFrame.rz { public static readonly new Meta Instance = new Meta(); } }
}
