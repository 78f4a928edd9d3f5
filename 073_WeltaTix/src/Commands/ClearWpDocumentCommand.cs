/*
 * Resets the active word-processor document through WpCommands.New after the user confirms. The
 * command is enabled only while WpCommandHelper reports a word-processor view as active.
 */
namespace WeltaTix.Commands {
  using System.Windows;
  using System.Windows.Controls;
  using LogNetUnit;
  using AuditAppUnit;
  using AuditAppUnit.Units;
  using AuditStorageUnit;
  using BaseAppStorageUnit;
  using Microsoft.Win32;
  using CYVEVIAMessagesUnit;
  using WordProcessorModelUnit;
  using DocumentGeneratorModelUnit;
  using DataModelTypes;
  using WpTextControlView;
  using DocGenViewUnit;
  using WeltaTix.Classes;
  using ELDETEC.Analytics;

  internal class ClearWpDocumentCommand : BaseCommand {
    public ClearWpDocumentCommand(string commandDescription) {
      base.CommandDesecription = commandDescription;
    }

    public override void Execute(object parameter) {
      Log.Msg("{0FA7F465-7EBA-4BB3-B1E3-2A84AAC1396A}", TLogLevel.llNormal, TLogType.ltInfo, "=> ClearWpDocumentCommand");
      LogFunctionCount.Add("{3A0D09E3-9280-44D9-8745-9DAED094E836}");

      // Message number 1244 and its text go to AskMsg; only mrYes continues. The view is checked
      // again because Execute can run without CanExecute having been consulted.
      if (TMEPMessages.AskMsg(1244, "Är du säker på att du vill nollställa dokumentet?", TAskMsgBtn.mbYesNo) == TAskMsgResult.mrYes) {
        if (WpCommandHelper.WpViewIsActive(ActiveView())) {
          (ActiveView() as WpUserControl).WpCommands.New();
        }
      }

      Log.Msg("{989A125F-D841-46BC-BE29-71741C6501A4}", TLogLevel.llNormal, TLogType.ltInfo, "ClearWpDocumentCommand =>");
    }

    public override bool CanExecute(object parameter) {
      return WpCommandHelper.WpViewIsActive(ActiveView());
    }
  }
}
