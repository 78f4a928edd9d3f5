// MvPlanning_PreparationMeetingViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvPlanning_PreparationMeetingViewUnit
{
  partial class TMvPlanning_PreparationMeetingFrame { public new class Meta : global::MvPlanning_PreparationMeetingViewUnit.TMvPlanning_PreparationMeetingFrame.oz { public static readonly new Meta Instance = new Meta(); } }
}
