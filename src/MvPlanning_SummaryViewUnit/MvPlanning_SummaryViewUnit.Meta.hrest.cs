// MvPlanning_SummaryViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvPlanning_SummaryViewUnit
{
  partial class TMvPlanning_SummaryFrame { public new class Meta : global::Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 { public Meta() { FInstanceTypeHandle = typeof(TMvPlanning_SummaryFrame).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
}
