/*
 * Steps forward in the navigation history. Execute calls NewMainForm.ProcessField before
 * NavigatorList.Next, and the command is enabled only while NavigatorList.NextEnabled is true,
 * mirroring the back command.
 */
namespace WeltaTix.Commands {
  using LogNetUnit;
  using AuditAppUnit;
  using AuditAppUnit.Units;
  using WeltaTix.Classes;
  using ELDETEC.Analytics;

  internal class BrowseForwardCommand : BaseCommand {
    public BrowseForwardCommand(string commandDescription) {
      base.CommandDesecription = commandDescription;
    }

    public override void Execute(object parameter) {
      Log.Msg("{BE640C23-9100-4AB4-94B1-77E7EC2CAEAA}", TLogLevel.llNormal, TLogType.ltInfo, "=> BrowseForwardCommand");
      LogFunctionCount.Add("{871BCEED-38C5-47A5-9C34-5C6075C96707}");

      AuditAppUnit.NewMainForm.ProcessField();
      AuditAppUnit.AuditApp.NavigatorList.Next();

      Log.Msg("{66AF8FA9-5A49-489C-A1C1-E234274E7A6A}", TLogLevel.llNormal, TLogType.ltInfo, "BrowseForwardCommand =>");
    }

    public override bool CanExecute(object parameter) {
      return AuditAppUnit.AuditApp.NavigatorList.NextEnabled;
    }
  }
}
