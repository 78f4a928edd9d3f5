// MvPlanning_EventsAndObservationsPlanningViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvPlanning_EventsAndObservationsPlanningViewUnit
{
  partial class TMvPlanning_EventsAndObservationsPlanningFrame { public new class Meta : global::Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 { public Meta() { FInstanceTypeHandle = typeof(TMvPlanning_EventsAndObservationsPlanningFrame).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
}
