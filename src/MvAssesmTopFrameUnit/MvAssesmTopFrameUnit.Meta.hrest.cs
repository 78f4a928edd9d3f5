// MvAssesmTopFrameUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvAssesmTopFrameUnit
{
  partial class TMvAssesmTopFrame { public new class Meta : global::MvAssesmTopFrameUnit.TMvAssesmTopFrame.TMvAssesmTopFrameMeta { public static readonly new Meta Instance = new Meta(); } }
}
