/*
 * Shows application updates through ApplicationUpdate. The command starts visible and is enabled
 * only while the customer info is not flagged PrintOutVersion.
 */
using System.Windows;
using CYVEVIAMessagesUnit;
using NavigationViewInterface;
using MvModelUnit;
using BasicFunctionsUnit;
using InternetSettingsFrameUnit;
using WeltaTix.Classes;
using ReCustomerinfoUnit;
using CyveviaSystemTypes;

namespace WeltaTix.Commands {
    // Normal kommando for å oppdatere programmet
    class UpdateApplicationOnInternetCommand : BaseCommand
    {
        public UpdateApplicationOnInternetCommand(string commandDescription) {
            CommandDesecription = commandDescription;
            Visibility = Visibility.Visible;
        }

        public override void Execute(object parameter) {
            ApplicationUpdate.ShowApplicationUpdates();
        }

        public override bool CanExecute(object parameter) {
            // The global customer info must be a TReCustomerInfo, since a null from the as cast
            // would throw when PrintOutVersion is read.
            return !(TMEPGlobal.GetInstance().CustomerInfo as TReCustomerInfo).PrintOutVersion;
        }
    }
}
