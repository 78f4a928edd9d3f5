// MvStartPlanningHeadUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvStartPlanningHeadUnit
{
  partial class TMvStartPlanningHeadModel { public static new class Meta { public static TMvStartPlanningHeadModel.qp Instance => TMvStartPlanningHeadModel.qp.bxn; } }
}
