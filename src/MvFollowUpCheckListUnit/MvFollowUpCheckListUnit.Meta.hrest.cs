// MvFollowUpCheckListUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvFollowUpCheckListUnit
{
  partial class TMvFollowUpCheckListModel { public new class Meta : global::MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk { public static readonly new Meta Instance = new Meta(); } }
}
