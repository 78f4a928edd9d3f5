/*
 * Steps back in the navigation history. Execute calls NewMainForm.ProcessField before
 * NavigatorList.Prev, and the command is enabled only while NavigatorList.PrevEnabled is true.
 */
namespace WeltaTix.Commands {
  using LogNetUnit;
  using AuditAppUnit.Units;
  using WeltaTix.Classes;
  using ELDETEC.Analytics;

  internal class BrowseBackCommand : BaseCommand {
    public BrowseBackCommand(string commandDescription) {
      base.CommandDesecription = commandDescription;
    }

    public override void Execute(object parameter) {
      Log.Msg("{5F65DA8E-BF8F-44F6-95E3-2CAE0C5EAB09}", TLogLevel.llNormal, TLogType.ltInfo, "=> BrowseBackCommand");
      LogFunctionCount.Add("{491627EF-FAFD-4776-82BE-FB283B86000A}");

      AuditAppUnit.NewMainForm.ProcessField();
      AuditAppUnit.AuditApp.NavigatorList.Prev();

      Log.Msg("{F160F593-3E1A-45A3-A6E1-EB492EEBEF4E}", TLogLevel.llNormal, TLogType.ltInfo, "BrowseBackCommand =>");
    }

    public override bool CanExecute(object parameter) {
      return AuditAppUnit.AuditApp.NavigatorList.PrevEnabled;
    }
  }
}
