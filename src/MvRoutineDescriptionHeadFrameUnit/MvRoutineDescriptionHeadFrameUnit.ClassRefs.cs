// MvRoutineDescriptionHeadFrameUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvRoutineDescriptionHeadFrameUnit
{
  partial class TMvRoutineDescriptionHeadFrame { public static new class Meta { public static TMvRoutineDescriptionHeadFrame.rl Instance => TMvRoutineDescriptionHeadFrame.rl.byj; } partial class rl { public static rl byj; } }
}
