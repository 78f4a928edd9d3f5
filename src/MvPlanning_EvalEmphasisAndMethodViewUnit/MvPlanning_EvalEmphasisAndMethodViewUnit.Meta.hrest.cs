// MvPlanning_EvalEmphasisAndMethodViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvPlanning_EvalEmphasisAndMethodViewUnit
{
  partial class TEvalEmphasisAndMethodPlanningFrame { public new class Meta : global::MvPlanning_EvalEmphasisAndMethodViewUnit.TEvalEmphasisAndMethodPlanningFrame.TEvalEmphasisAndMethodPlanningFrameMeta { public static readonly new Meta Instance = new Meta(); } }
}
