// MvAssesmTopUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvAssesmTopUnit
{
  partial class TMvAssesmTopModel { public new class Meta : global::MvAssesmTopUnit.TMvAssesmTopModel.sh { public static readonly new Meta Instance = new Meta(); } }
}
