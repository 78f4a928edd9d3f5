// MvIncommingBalanceViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvIncommingBalanceViewUnit
{
  partial class TMvIncommingBalanceFrame { public new class Meta : global::MvIncommingBalanceViewUnit.TMvIncommingBalanceFrame.rr { public static readonly new Meta Instance = new Meta(); } }
}
