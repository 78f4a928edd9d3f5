// MvIncommingBalanceUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvIncommingBalanceUnit
{
  partial class TMvIncommingBalanceModel { public new class Meta : global::MvIncommingBalanceUnit.TMvIncommingBalanceModel.rq { public static readonly new Meta Instance = new Meta(); } }
}
