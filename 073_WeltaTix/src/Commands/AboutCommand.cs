/*
 * Menu command that logs entry and exit, records a usage count and opens the application's about
 * dialog through App.auditApp.About.
 */
namespace WeltaTix.Commands {
  using LogNetUnit;
  using AuditAppUnit;
  using AuditStorageUnit;
  using WeltaTix.Classes;
  using ELDETEC.Analytics;

  internal class AboutCommand : BaseCommand {
    public AboutCommand(string commandDescription) {
      base.CommandDesecription = commandDescription;
    }

    public override void Execute(object parameter) {
      Log.Msg("{FE19039A-AAE5-4DE6-8433-9B150F8FFE0A}", TLogLevel.llNormal, TLogType.ltInfo, "=> AboutCommand");
      LogFunctionCount.Add("{A1455472-E496-46CD-A136-CC324DEFBE40}");

      App.auditApp.About();

      Log.Msg("{13253AD7-66F2-46E3-99E5-602A5A4D818E}", TLogLevel.llNormal, TLogType.ltInfo, "AboutCommand =>");
    }
  }
}
