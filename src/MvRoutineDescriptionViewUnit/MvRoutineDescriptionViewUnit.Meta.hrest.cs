// MvRoutineDescriptionViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvRoutineDescriptionViewUnit
{
  partial class TMvRoutineDescriptionFrame { public new class Meta : global::MvRoutineDescriptionViewUnit.TMvRoutineDescriptionFrame._Class { public static readonly new Meta Instance = new Meta(); } }
}
