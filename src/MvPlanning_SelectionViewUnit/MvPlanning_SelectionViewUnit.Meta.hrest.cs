// MvPlanning_SelectionViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvPlanning_SelectionViewUnit
{
  partial class TMvPlanning_SelectionFrame { public new class Meta : global::MvPlanning_SelectionViewUnit.TMvPlanning_SelectionFrame.TMvPlanning_SelectionFrameMeta { public static readonly new Meta Instance = new Meta(); } }
}
