// ToggleActiveWhenFormUnit (001): ShowDlg in the class-method form (Self first) that the audit step view calls.
namespace ToggleActiveWhenFormUnit
{
  partial class TToggleActiveWhenForm
  {
    public static bool ShowDlg(tw Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvAuditStepModelsUnit.TStepMd StepMd, string UncheckedWhenId, out TCheckWhenOption Option, out string NewWhenId) =>
      ShowDlg(AppStorageUnit, StepMd, UncheckedWhenId, out Option, out NewWhenId);
  }
}
