// MvGeneralActionsTopUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvGeneralActionsTopUnit
{
  partial class TMvGeneralActionsTopModel { public new class Meta : global::MvGeneralActionsTopUnit.TMvGeneralActionsTopModel.sf { public static readonly new Meta Instance = new Meta(); } }
}
