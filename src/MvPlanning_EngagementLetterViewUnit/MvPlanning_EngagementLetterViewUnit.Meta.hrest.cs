// MvPlanning_EngagementLetterViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvPlanning_EngagementLetterViewUnit
{
  partial class TMvPlanning_EngagementLetterFrame { public new class Meta : global::MvPlanning_EngagementLetterViewUnit.TMvPlanning_EngagementLetterFrame.re { public static readonly new Meta Instance = new Meta(); } }
}
