/*
 * Has the main form process its current field, then opens CybeNognDlg for the active storage unit.
 * The command is enabled only when a view is active, the start page is hidden, an audit step
 * template is found for the storage unit, and the file is neither shared nor locked by the user.
 */
using AuditStorageUnit;
using MvAuditStepModelsUnit;
using AuditAppUnit;
using AuditAppUnit.Units;
using WeltaTix.Dialogs.CybeNognDlg;
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class SignMultipleCommand : BaseCommand
    {
        public SignMultipleCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{66D070FC-4B67-4B02-911F-6751F7C2B306}", TLogLevel.llFull, TLogType.ltInfo, "=> SignMultipleCommand");
            LogFunctionCount.Add("{27C71571-765E-4487-8CCA-3BED07606000}");
            // ProcessField is called before the dialog is opened, so the dialog always comes after
            // it.
            AuditAppUnit.Units.AuditAppUnit.NewMainForm.ProcessField();
            CybeNognDlg.Execute(App.auditApp.ActiveStorageUnit);
            Log.Msg("{DA86F3A2-ADC0-4DF6-B7CA-C003401FDC15}", TLogLevel.llFull, TLogType.ltInfo, "SignMultipleCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            TAuditStorageUnit activeStorageUnit = App.auditApp.ActiveStorageUnit;
            // The template lookup comes before the shared and lock tests, so it runs whenever an
            // active view exists and the start page is hidden.
            return ActiveView() != null &&
                  !AuditAppUnit.Units.AuditAppUnit.NewMainForm.ShowStartPage &&
                   TAuditStepHandler.FindAuditStepTemplate(App.auditApp.ActiveStorageUnit) != null &&
                   !activeStorageUnit.AccessManager.FileShared() &&
                   !activeStorageUnit.UserHasLockedFile;
        }
    }
}
