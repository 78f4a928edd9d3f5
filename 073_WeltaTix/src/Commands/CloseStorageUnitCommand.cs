/*
 * Closes the active storage unit by calling DeleteAll(true), but only when OkToDeleteAll returns
 * true, so a false answer leaves everything open. Enabled while ActiveStorageUnitExist returns
 * true.
 */
namespace WeltaTix.Commands {
  using LogNetUnit; 
  using AuditAppUnit;
  using AuditAppUnit.Units;
  using AuditStorageUnit;
  using BaseAppStorageUnit;
  using WeltaTix.Classes;
  using ELDETEC.Analytics;

  internal class CloseStorageUnitCommand : BaseCommand {
    public CloseStorageUnitCommand(string commandDescription) {
      base.CommandDesecription = commandDescription;
    }

    public override void Execute(object parameter) {
      Log.Msg("{2451392E-425B-4E2A-91BD-C29B0EBCC726}", TLogLevel.llNormal, TLogType.ltInfo, "=> CloseStorageUnitCommand");
      LogFunctionCount.Add("{A6B0E74A-BB15-428B-95EA-6D64A3A311CA}");

      if (App.auditApp.OkToDeleteAll()) App.auditApp.DeleteAll(true);

      Log.Msg("{5E19D6DD-F547-43E5-9185-F46759552760}", TLogLevel.llNormal, TLogType.ltInfo, "CloseStorageUnitCommand =>");
    }
    public override bool CanExecute(object parameter) {
      return ActiveStorageUnitExist();
    }
  }
}
