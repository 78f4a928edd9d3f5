// MvPlanning_PreparationMeetingViewUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvPlanning_PreparationMeetingViewUnit
{
  partial class TMvPlanning_PreparationMeetingFrame { public static new class Meta { public static TMvPlanning_PreparationMeetingFrame.oz Instance => TMvPlanning_PreparationMeetingFrame.oz.bvx; } partial class oz { public static oz bvx; } }
}
