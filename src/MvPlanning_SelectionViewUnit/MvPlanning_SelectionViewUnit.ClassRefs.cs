// MvPlanning_SelectionViewUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvPlanning_SelectionViewUnit
{
  partial class TMvPlanning_SelectionFrame { public static new class Meta { public static TMvPlanning_SelectionFrame.TMvPlanning_SelectionFrameMeta Instance => TMvPlanning_SelectionFrame.TMvPlanning_SelectionFrameMeta.bzm; } partial class TMvPlanning_SelectionFrameMeta { public static TMvPlanning_SelectionFrameMeta bzm; } }
}
