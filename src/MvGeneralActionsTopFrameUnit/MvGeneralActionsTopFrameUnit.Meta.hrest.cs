// MvGeneralActionsTopFrameUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvGeneralActionsTopFrameUnit
{
  partial class TMvGeneralActionsTopFrame { public new class Meta : global::MvGeneralActionsTopFrameUnit.TMvGeneralActionsTopFrame.sg { public static readonly new Meta Instance = new Meta(); } }
}
