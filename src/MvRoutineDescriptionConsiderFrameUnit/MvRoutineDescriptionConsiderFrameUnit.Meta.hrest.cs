// MvRoutineDescriptionConsiderFrameUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvRoutineDescriptionConsiderFrameUnit
{
  partial class TMvRoutineDescriptionConsiderFrame { public new class Meta : global::Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 { public Meta() { FInstanceTypeHandle = typeof(TMvRoutineDescriptionConsiderFrame).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
}
