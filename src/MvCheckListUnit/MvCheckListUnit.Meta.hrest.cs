// MvCheckListUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvCheckListUnit
{
  partial class TMvCheckListModel { public new class Meta : global::MvCheckListUnit.TMvCheckListModel.MetaTMvCheckListModel { public static readonly new Meta Instance = new Meta(); } }
}
