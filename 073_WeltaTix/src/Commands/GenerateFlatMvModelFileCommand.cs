/*
 * Asks the active storage unit to generate its flat model file. The command is enabled only while
 * a storage unit is open, and Execute shows error message 3972 if none is.
 */
using AuditStorageUnit;
using CYVEVIAMessagesUnit;

namespace WeltaTix.Commands
{
  internal class GenerateFlatMvModelFileCommand : BaseCommand
  {
    public GenerateFlatMvModelFileCommand(string commandDescription)
    {
      CommandDesecription = commandDescription;
    }
    public override void Execute(object parameter)
    {
      TAuditStorageUnit unit = App.auditApp.ActiveStorageUnit;
      if (unit != null)
          App.auditApp.ActiveStorageUnit.GenerateFlatModelFile();
      else
        TMEPMessages.ErrMsg(TErrMsgKind.mkOk, 3972, "To create a 'Flat'-model file you have to have a StorageUnit - So create a file first :)");
    }

    public override bool CanExecute(object parameter)
    {
      return App.auditApp.ActiveStorageUnit != null;
    }
  }
}
