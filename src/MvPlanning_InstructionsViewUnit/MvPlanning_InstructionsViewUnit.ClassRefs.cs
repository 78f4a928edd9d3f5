// MvPlanning_InstructionsViewUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvPlanning_InstructionsViewUnit
{
  partial class TMvPlanning_InstructionsFrame { public static new class Meta { public static TMvPlanning_InstructionsFrame.rg Instance => TMvPlanning_InstructionsFrame.rg.bye; } partial class rg { public static rg bye; } }
}
