// MvPlanning_InstructionsViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvPlanning_InstructionsViewUnit
{
}
