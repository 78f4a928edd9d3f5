// MvPlanning_EngagementLetterViewUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvPlanning_EngagementLetterViewUnit
{
  partial class TMvPlanning_EngagementLetterFrame { public static new class Meta { public static TMvPlanning_EngagementLetterFrame.re Instance => TMvPlanning_EngagementLetterFrame.re.byc; } partial class re { public static re byc; } }
}
