// MvRoutineDescriptionUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvRoutineDescriptionUnit
{
  partial class TMvRoutineDescriptionModel { public new class Meta : global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvRoutineDescriptionHeadModel { public new class Meta : global::MvRoutineDescriptionUnit.TMvRoutineDescriptionHeadModel.rk { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvRoutineDescriptionConsiderModel { public new class Meta : global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf { public Meta() { FInstanceTypeHandle = typeof(TMvRoutineDescriptionConsiderModel).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
}
