/*
 * A command that starts hidden (Collapsed) and is enabled only for an open storage unit that is
 * not shared, not locked by the user, and whose user control handler does not lock account
 * manipulation.
 */
namespace WeltaTix.Commands
{
    public class ImportSaftCommand : BaseCommand
    {
        public ImportSaftCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
            Visibility = System.Windows.Visibility.Collapsed;
        }

        public override void Execute(object parameter)
        {
        }

        public override bool CanExecute(object parameter)
        {
            return App.auditApp.ActiveStorageUnit != null &&
                   CurrentStorageUnitIsNotShared() &&
                   !App.auditApp.ActiveStorageUnit.UserHasLockedFile &&
                   !App.auditApp.ActiveStorageUnit.UserControlHandler.LockAccountManipulation();
        }
    }
}
