// MvStartPlanningHeadUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvStartPlanningHeadUnit
{
  partial class TMvStartPlanningHeadModel { public new class Meta : global::MvStartPlanningHeadUnit.TMvStartPlanningHeadModel.qp { public static readonly new Meta Instance = new Meta(); } }
}
