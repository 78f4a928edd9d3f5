// MvPlanning_InstructionsViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvPlanning_InstructionsViewUnit
{
  partial class TMvPlanning_InstructionsFrame { public new class Meta : global::MvPlanning_InstructionsViewUnit.TMvPlanning_InstructionsFrame.rg { public static readonly new Meta Instance = new Meta(); } }
}
