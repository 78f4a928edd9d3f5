// MvRoutineDescriptionHeadFrameUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvRoutineDescriptionHeadFrameUnit
{
  partial class TMvRoutineDescriptionHeadFrame { public new class Meta : global::MvRoutineDescriptionHeadFrameUnit.TMvRoutineDescriptionHeadFrame.rl { public static readonly new Meta Instance = new Meta(); } }
}
