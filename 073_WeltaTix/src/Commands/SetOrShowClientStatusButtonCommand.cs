/*
 * Drives a toolbar button that opens the client status display through App.auditApp.ShowStatus.
 * CanExecute decides whether the button is enabled. It also sets the button's Visibility as a side
 * effect, so the button is shown or hidden each time WPF requeries the command.
 */
using System.Windows;
using AuditAppUnit.Units;
using AuditStorageUnit;
using LogNetUnit;

namespace WeltaTix.Commands
{
    class SetOrShowClientStatusButtonCommand : BaseCommand
    {
        public SetOrShowClientStatusButtonCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
            // Starts visible; the first CanExecute call may collapse it.
            Visibility = Visibility.Visible;
        }

        public override void Execute(object parameter)
        {
            Classes.Log.Msg("{D8694C3F-DE34-44F1-8010-183CBA5571D9}", TLogLevel.llNormal, TLogType.ltInfo, "=> SetOrShowClientStatusButtonCommand");
            Classes.LogFunctionCount.Add("{F0D4373B-4ECD-40AA-A3D0-36B39AE11E91}");
            App.auditApp.ShowStatus();
            Classes.Log.Msg("{05217614-A87E-4798-A12D-BF48A091344C}", TLogLevel.llNormal, TLogType.ltInfo, "SetOrShowClientStatusButtonCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            TAuditStorageUnit auditStorageUnit = App.auditApp.ActiveStorageUnit;

            if (auditStorageUnit != null && App.auditApp.BurauIsConnected)
                Visibility = System.Windows.Visibility.Visible;
            else
                Visibility = System.Windows.Visibility.Collapsed;

            // Being visible needs only an active storage unit and a bureau connection, but being
            // enabled also needs a bureau file the user has not locked, so the button can be
            // visible yet disabled.
            return ((auditStorageUnit != null) && App.auditApp.BurauIsConnected &&
                     (auditStorageUnit.IsBureauFile &&
                     !auditStorageUnit.UserHasLockedFile));
        }
    }
}
