/*
 * Lets the user lock the active storage unit's file through App.auditApp.UserLockFile, passing
 * false and TAskResultNewYearDocumentationPdf.rsUndefined. It is enabled only when a page other
 * than the start page is active, the unit is not shared and the user has not already locked it.
 */
using AuditStorageUnit;
using LogNetUnit;
using NewYearDocumentationPdfUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
  internal class LockFileCommand: BaseCommand
  {
    public LockFileCommand(string commandDescription)
    {
      CommandDesecription = commandDescription;
    }
    public override void Execute(object parameter)
    {
      Log.Msg("{(1E2DA77C-51FA-4274-9E62-B9987DA1B173)}", TLogLevel.llFull, TLogType.ltInfo, "=> LockFileCommand");
      LogFunctionCount.Add("{C11BBC3A-454C-4676-91CD-F45641B15D8C}");
      App.auditApp.UserLockFile(App.auditApp.ActiveStorageUnit, false, TAskResultNewYearDocumentationPdf.rsUndefined);
      Log.Msg("{07B42BC4-42F7-44F4-9778-2952311F8B2A}", TLogLevel.llFull, TLogType.ltInfo, "LockFileCommand =>");
    }

    public override bool CanExecute(object parameter)
    {
      TAuditStorageUnit unit = App.auditApp.ActiveStorageUnit;
      // The checks are joined with &&, so the lock state is read only after the first two pass.
      return IsOtherThanStartPageActive() && CurrentStorageUnitIsNotShared() && unit.UserHasLockedFile == false;
    }
  }
}
