// MvAssesmTopFrameUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvAssesmTopFrameUnit
{
  partial class TMvAssesmTopFrame { public static new class Meta { public static TMvAssesmTopFrame.TMvAssesmTopFrameMeta Instance => TMvAssesmTopFrame.TMvAssesmTopFrameMeta.bzg; } partial class TMvAssesmTopFrameMeta { public static TMvAssesmTopFrameMeta bzg; } }
}
