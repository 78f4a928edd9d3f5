// MvRoutineDescriptionViewUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvRoutineDescriptionViewUnit
{
  partial class TMvRoutineDescriptionFrame { public static new class Meta { public static TMvRoutineDescriptionFrame._Class Instance => TMvRoutineDescriptionFrame._Class.Instance; } }
}
