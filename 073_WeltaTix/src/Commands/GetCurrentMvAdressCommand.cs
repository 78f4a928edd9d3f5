/*
 * Command that, when executed, hands the application's active storage unit to
 * TAuditBasic.GetCurrentMvAdressOnControl, keeping BaseCommand's visibility and CanExecute.
 */
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class GetCurrentMvAdressCommand : BaseCommand
    {
        public GetCurrentMvAdressCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            AuditBasicUnit.TAuditBasic.GetCurrentMvAdressOnControl(App.auditApp.ActiveStorageUnit);
        }

    }
}
