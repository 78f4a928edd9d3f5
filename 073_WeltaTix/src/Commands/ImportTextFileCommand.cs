/*
 * Command that starts collapsed. It can execute only with an open storage unit that the user has
 * not locked, that is not shared and whose account manipulation is not locked.
 */
using System.Windows;
using AuditStorageUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
  internal class ImportTextFileCommand: BaseCommand
  {
    public ImportTextFileCommand(string commandDescription)
    {
      CommandDesecription = commandDescription;
      Visibility = Visibility.Collapsed;
    }

    public override void Execute(object parameter)
    {
    }

    public override bool CanExecute(object parameter)
    {
      // The null test comes first, so the later members are read only when a unit exists.
      return App.auditApp.ActiveStorageUnit != null
        && App.auditApp.ActiveStorageUnit.UserHasLockedFile == false
        && CurrentStorageUnitIsNotShared()
        && !App.auditApp.ActiveStorageUnit.UserControlHandler.LockAccountManipulation();
    }
  }
}
