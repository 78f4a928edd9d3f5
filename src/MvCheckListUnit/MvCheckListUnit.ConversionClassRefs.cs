// MvCheckListUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvCheckListUnit
{
  partial class TMvCheckListModel { public static new class Meta { public static TMvCheckListModel.MetaTMvCheckListModel Instance => TMvCheckListModel.MetaTMvCheckListModel.bpk; } partial class MetaTMvCheckListModel { public static MetaTMvCheckListModel bpk; } }
}
