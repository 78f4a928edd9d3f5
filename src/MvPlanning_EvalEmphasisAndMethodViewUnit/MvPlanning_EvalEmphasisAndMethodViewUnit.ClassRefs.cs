// MvPlanning_EvalEmphasisAndMethodViewUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvPlanning_EvalEmphasisAndMethodViewUnit
{
  partial class TEvalEmphasisAndMethodPlanningFrame { public static new class Meta { public static TEvalEmphasisAndMethodPlanningFrame.TEvalEmphasisAndMethodPlanningFrameMeta Instance => TEvalEmphasisAndMethodPlanningFrame.TEvalEmphasisAndMethodPlanningFrameMeta.bzk; } partial class TEvalEmphasisAndMethodPlanningFrameMeta { public static TEvalEmphasisAndMethodPlanningFrameMeta bzk; } }
}
