// MvFollowUpCheckListUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvFollowUpCheckListUnit
{
  partial class TMvFollowUpCheckListModel { public static new class Meta { public static TMvFollowUpCheckListModel.lk Instance => TMvFollowUpCheckListModel.lk.bsm; } public static new class MetaTMvFollowUpCheckListModel { public static lk Instance => lk.bsm; } }
}
