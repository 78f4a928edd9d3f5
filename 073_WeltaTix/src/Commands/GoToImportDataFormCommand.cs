/*
 * Command that navigates to the form captioned "fundamental data" in the active storage unit's
 * navigation tree. Execute finds the form, marks it as the page to activate, and queues an
 * ExecuteItemMdCommand with its address string, so navigation runs later through the application's
 * command queue. Nothing happens when there is no active storage unit or no such form.
 */
using AuditAppUnit.Units;
using LogNetUnit;
using MvNavigationTreeUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    internal class GoToImportDataFormCommand : BaseCommand
    {
        public GoToImportDataFormCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{0F9D1AA2-4B46-4A79-BB25-CF4FD2481F06}", TLogLevel.llFull, TLogType.ltInfo, "=> GoToImportDataFormCommand");

            AuditStorageUnit.TAuditStorageUnit storageUnit = App.auditApp.ActiveStorageUnit;
            if (storageUnit != null)
            {
                MvNavigationTreeUnit.TMvFormItemMd mvFormItemMd = MvNavigationTreeUnit.TMvFormItemMd.FindMvForm(storageUnit.GetTreeModel(false), "fundamental data");
              
                if (mvFormItemMd != null)
                {
                    // Set before queueing so the form item is already flagged as the active page
                    // when the queued command runs.
                    mvFormItemMd.SetActivePage = true;
                    var address = mvFormItemMd.GetAddress().GetAsString();
                    App.auditApp.EnqueueCommand(@"ExecuteItemMdCommand", mvFormItemMd.GetAddress().GetAsString());
                }
            }
            Log.Msg("{FF15A777-A212-4EAE-9C5D-8CE928A54936}", TLogLevel.llFull, TLogType.ltInfo, "GoToImportDataFormCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            // Enabled only while a view is active and the main form is not showing its start page.
            return BaseCommand.ActiveView() != null && !AuditAppUnit.Units.AuditAppUnit.NewMainForm.ShowStartPage;
        }
    }
}
