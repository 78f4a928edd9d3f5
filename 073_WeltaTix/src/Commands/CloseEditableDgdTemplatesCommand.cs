/*
 * Closes the open document-generator templates by calling OpenDgdTemplates.Close with true. The
 * command is enabled only while AnyOpenDgdTemplateExists is true.
 */
namespace WeltaTix.Commands {
  using LogNetUnit;
  using CYVEVIAMessagesUnit;
  using AuditAppUnit;
  using AuditAppUnit.Units;
  using WeltaTix.Classes;
  using ELDETEC.Analytics;

  public class CloseEditableDgdTemplatesCommand : BaseCommand {

    public CloseEditableDgdTemplatesCommand(string commandDescription) {
      base.CommandDesecription = commandDescription;
    }

    public override void Execute(object parameter) {
      Log.Msg("{ACC6DDCA-0D8F-4D95-B748-AA2D08FB4858}", TLogLevel.llNormal, TLogType.ltInfo, "=> CloseEditableDgdTemplatesCommand");
      LogFunctionCount.Add("{CB639ED2-8CD6-46DC-9C76-57A808442A78}");

      App.auditApp.OpenDgdTemplates.Close(true);

      Log.Msg("{218388E4-8DFC-4B0F-B725-261FA3A392CB}", TLogLevel.llNormal, TLogType.ltInfo, "CloseEditableDgdTemplatesCommand =>");
    }

    public override bool CanExecute(object parameter) {
      return App.auditApp.OpenDgdTemplates.AnyOpenDgdTemplateExists;
    }
  }
}
