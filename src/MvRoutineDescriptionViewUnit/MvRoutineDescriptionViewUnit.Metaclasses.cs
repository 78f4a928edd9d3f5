// MvRoutineDescriptionViewUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvRoutineDescriptionViewUnit
{
  partial class TMvRoutineDescriptionFrame { partial class _Class { public static new _Class Instance; } }
}
