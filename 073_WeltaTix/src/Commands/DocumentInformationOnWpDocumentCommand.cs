/*
 * Shows document information for the active word-processor view through
 * WpCommands.ShowDocumentInfo. The constructor collapses the command's Visibility. Execute and
 * CanExecute both depend on WpCommandHelper.WpViewIsActive, so nothing happens while another kind
 * of view is active.
 */
namespace WeltaTix.Commands {
  using System.Windows;
  using LogNetUnit;
  using AuditAppUnit;
  using AuditAppUnit.Units;
  using AuditStorageUnit;
  using WeltaTix.Classes;
  using WpTextControlView;
  using ELDETEC.Analytics;

  internal class DocumentInformationOnWpDocumentCommand : BaseCommand {

    public DocumentInformationOnWpDocumentCommand(string commandDescription) {
      base.CommandDesecription = commandDescription;
      base.Visibility = Visibility.Collapsed;
    }

    public override void Execute(object parameter) {
      Log.Msg("{EFB2FE95-0368-4AFB-BBF3-3648B45AAA59}", TLogLevel.llNormal, TLogType.ltInfo, "=> DocumentInformationOnWpDocumentCommand");
      LogFunctionCount.Add("{EFDDC09C-4380-435C-BB9F-6CA95F74D15C}");

      // Checked again because Execute can be called directly without CanExecute.
      if (WpCommandHelper.WpViewIsActive(ActiveView())) {
        (ActiveView() as WpUserControl).WpCommands.ShowDocumentInfo();
      }

      Log.Msg("{9E30FD84-7286-432B-A8B5-4D6CF22D9476}", TLogLevel.llNormal, TLogType.ltInfo, "DocumentInformationOnWpDocumentCommand =>");
    }

    public override bool CanExecute(object parameter) {
      return WpCommandHelper.WpViewIsActive(ActiveView());
    }
  }
}
