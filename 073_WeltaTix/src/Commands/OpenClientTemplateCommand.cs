/*
 * Replaces what is open in the application with a client template picked from a catalogue dialog,
 * once the user agrees to discard the current content. The newly active storage unit is passed to
 * EmptyBASClient and gets the template's full path as its file name. The command is available only
 * for an active storage unit that is unshared and not locked by the user.
 */
using BaseAppStorageUnit;
using WeltaTix.Classes;
using WeltaTix.Dialogs;

namespace WeltaTix.Commands
{
    internal class OpenClientTemplateCommand : BaseCommand
    {
        public OpenClientTemplateCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        static private void ChooseClientTemplateAndOpen()
        {
            // The start page is hidden before the dialog opens, so it stays hidden even when the
            // user cancels or declines.
            App.auditApp.MainForm.ShowStartPage = false;
            string templFPath;
            string templFName;
            if (Dialogs.AuditTemplateFileCatalogueDlg.AuditTemplateFileCatalogueDlg.Execute(out templFPath, out templFName))
            {
                if (App.auditApp.OkToDeleteAll())
                {
                    // DeleteAll must finish before ReadAll loads the template, and the active
                    // storage unit is read only after loading, so it refers to the template.
                    App.auditApp.DeleteAll(false);
                    App.auditApp.ReadAll(templFName, templFPath);
                    AuditStorageUnit.TAuditStorageUnit auditStorageUnit = App.auditApp.ActiveStorageUnit;
                    App.auditApp.EmptyBASClient(auditStorageUnit);
                    // Path and name are joined with no separator, so templFPath must already end
                    // with one; for example "Templates\" plus "Client.x" gives
                    // "Templates\Client.x".
                    if (auditStorageUnit != null) auditStorageUnit.FileName = templFPath + templFName;
                }
            }
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{8E3072A8-2051-4797-AD80-2768EC2A8B63}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> OpenClientTemplateCommand");
            LogFunctionCount.Add("{675B2F72-1844-459F-BAF9-A3398F359FA2}");

            ChooseClientTemplateAndOpen();

            Log.Msg("{9DE0D9AC-6D80-471D-85E7-A5705F2D2628}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "OpenClientTemplateCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            AuditStorageUnit.TAuditStorageUnit auditStorageUnit = App.auditApp.ActiveStorageUnit;
            return auditStorageUnit != null
                   && CurrentStorageUnitIsNotShared()
                   && !auditStorageUnit.UserHasLockedFile;
        }
    }
}
