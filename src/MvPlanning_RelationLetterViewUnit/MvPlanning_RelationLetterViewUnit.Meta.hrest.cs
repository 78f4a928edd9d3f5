// MvPlanning_RelationLetterViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvPlanning_RelationLetterViewUnit
{
  partial class TMvPlanning_RelationLetterFrame { public new class Meta : global::Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 { public Meta() { FInstanceTypeHandle = typeof(TMvPlanning_RelationLetterFrame).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
}
