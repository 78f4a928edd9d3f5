/*
 * Command enabled only while a storage unit is active and CurrentStorageUnitIsNotShared returns
 * true. The null check short-circuits, so the sharing check runs only when a storage unit is
 * active.
 */
namespace WeltaTix.Commands {
  using AuditAppUnit;
  using AuditAppUnit.Units;
  using AuditStorageUnit;
  using WeltaTix.Classes;

  internal class ChangePasswordCommand : BaseCommand {

    public ChangePasswordCommand(string commandDescription) {
      base.CommandDesecription = commandDescription;
    }

    public override void Execute(object parameter) {}

    public override bool CanExecute(object parameter) {
      TAuditStorageUnit auditStorageUnit = App.auditApp.ActiveStorageUnit;
      return (auditStorageUnit != null) && CurrentStorageUnitIsNotShared();
    }
  }
}
