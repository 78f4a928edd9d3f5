// ToggleActiveWhenFormUnit (001): the class reference's instance field (set by its class constructor) and ShowDlg in the
// class-method form (Self first) that the audit step view calls.
namespace ToggleActiveWhenFormUnit
{
  partial class TToggleActiveWhenForm
  {
    public static bool ShowDlg(tw Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvAuditStepModelsUnit.TStepMd StepMd, string UncheckedWhenId, out TCheckWhenOption Option, out string NewWhenId) =>
      ShowDlg(AppStorageUnit, StepMd, UncheckedWhenId, out Option, out NewWhenId);
  }
}
