/*
 * Runs TRunTA.Execute on the active storage unit. The constructor asks TRunTA.GetTAPath about the
 * client abbreviation and shows the command only when that call returns true. The caption and path
 * it fills play no further part.
 */
namespace WeltaTix.Commands {
  using LogNetUnit;
  using RunTA_Unit;
  using AuditAppUnit.Units;
  using AuditStorageUnit;
  using AuditBasicUnit;
  using BaseAppStorageUnit;
  using ELDETEC.Analytics;
  using WeltaTix.Classes;

  internal class ExecuteTACommand : BaseCommand {
    public ExecuteTACommand(string commandDescription) {
      base.CommandDesecription = commandDescription;

      string ta33Caption = "";
      string ta33Path = "";
      bool showTaCommand = TRunTA.GetTAPath(Transaktionsanalysdokument.TAAbbreviations.TAClientAbbreviation, ref ta33Caption, ref ta33Path);
      base.Visibility = (showTaCommand) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
    }

    public override void Execute(object parameter) {
      Log.Msg("{018FF9E7-3547-488A-B279-7C446EA886B6}", TLogLevel.llNormal, TLogType.ltInfo, "=> ExecuteTACommand");
      LogFunctionCount.Add("{1479151B-8CB1-4FC4-8261-14DD1212EB4C}");

      TAuditStorageUnit auditStorageUnit = App.auditApp.ActiveStorageUnit;
      // Execute checks for an active storage unit and a hidden start page itself before running.
      if ((auditStorageUnit != null) && !AuditAppUnit.NewMainForm.ShowStartPage) {
        TRunTA.Execute(auditStorageUnit);
      }

      Log.Msg("{E16740DE-A5AA-4381-9456-ED2C751E359A}", TLogLevel.llNormal, TLogType.ltInfo, "ExecuteTACommand =>");
    }

    public override bool CanExecute(object parameter) {
      return IsOtherThanStartPageActive();
    }
  }
}
