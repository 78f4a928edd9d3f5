/*
 * Shows the audit document list dialog for the active storage unit and passes it the tree model
 * returned by GetTreeModel(true). The command is available while a view is active and the start
 * page is hidden.
 */
using WeltaTix.Classes;
using WeltaTix.Dialogs;

namespace WeltaTix.Commands
{
    internal class OpenReportOrDocumentCommand : BaseCommand
    {
        public OpenReportOrDocumentCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{39A5EAFE-28B9-4F24-B8DE-1E38B4B2F08B}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> OpenReportOrDocumentCommand");
            LogFunctionCount.Add("{E3FD26AC-E8EA-400C-B00F-EC69CC87B480}");

            Dialogs.AuditDocumentListDlg.AuditDocumentListDlg.Execute(App.auditApp.ActiveStorageUnit,
                App.auditApp.ActiveStorageUnit
                    .GetTreeModel(
                        true));

            Log.Msg("{481A378E-3D79-48D4-85D1-AB5B2B1F508B}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "OpenReportOrDocumentCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            // Availability uses the same rule as InsertCommand: an active view, and the start page
            // not showing.
            return ActiveView() != null
                   && !AuditAppUnit.Units.AuditAppUnit.NewMainForm.ShowStartPage;
        }
    }
}
