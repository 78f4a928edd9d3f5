/*
 * Builds a print tree for the active storage unit with BuildPrtTree and shows the print dialog for
 * it. Availability needs only an active storage unit, but Execute also requires an active model
 * and otherwise just logs.
 */
using PrintTreeUnit;
using ReportGeneratorManagerUnit;
using WeltaTix.Classes;
using PrintDlgUnit;
using BaseAppStorageUnit;

namespace WeltaTix.Commands
{
    internal class PrintDialogCommand : BaseCommand
    {
        public PrintDialogCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{7A00BE80-8B6A-4EAD-841F-B050DB5E9C9F}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> PrintDialogCommand");
            LogFunctionCount.Add("{D7B1BE41-789E-45D9-9C28-8A5B4E405A41}");

            // With no active model the dialog is not shown, even when CanExecute returned true.
            if (ActiveModel() != null)
            {
                TPrintTreeRoot printRoot;
                AuditStorageUnit.TAuditStorageUnit auditStorageUnit = App.auditApp.ActiveStorageUnit;
                // ProcessField runs after the unit is fetched but before the tree is built, so the
                // tree reflects the state that call leaves.
                App.auditApp.MainForm.ProcessField();

                printRoot = BuildPrintTreeUnit.Units.BuildPrintTreeUnit.BuildPrtTree(auditStorageUnit);

                TPrintDlgForm.ShowDlg(printRoot);
            }


            Log.Msg("{D70AC658-6F5B-460F-9A5B-2D99A59007B2}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "PrintDialogCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            AuditStorageUnit.TAuditStorageUnit auditStorageUnit = App.auditApp.ActiveStorageUnit;
            return auditStorageUnit != null;
        }
    }
}
