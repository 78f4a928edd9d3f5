// MvPlanning_BudgetViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvPlanning_BudgetViewUnit
{
  partial class TMvPlanning_BudgetFrame { public new class Meta : global::Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 { public Meta() { FInstanceTypeHandle = typeof(TMvPlanning_BudgetFrame).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
}
