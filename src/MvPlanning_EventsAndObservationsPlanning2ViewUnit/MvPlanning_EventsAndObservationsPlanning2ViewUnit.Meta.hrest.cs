// MvPlanning_EventsAndObservationsPlanning2ViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvPlanning_EventsAndObservationsPlanning2ViewUnit
{
  partial class TMvPlanning_EventsAndObservationsPlanning2Frame { public new class Meta : global::Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 { public Meta() { FInstanceTypeHandle = typeof(TMvPlanning_EventsAndObservationsPlanning2Frame).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
}
