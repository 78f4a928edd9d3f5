/*
 * Executes the navigation menu item returned by GetNextMenuItemToFocus(false). It mirrors
 * PerformPageDownCommand, which passes true.
 */
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    internal class PerformPageUpCommand : BaseCommand
    {
        public PerformPageUpCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{488F67B8-DB37-451A-9F29-951B0D5B8857}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> PerformPageUpCommand");
            LogFunctionCount.Add("{ECA15CF0-DB2C-4CE9-88A9-645A0DBF012E}");

            // A null result from the lookup with false runs nothing.
            var nextItemMd = NavigationViewInterface.TNavigationViewServices.NavigationView.GetNextMenuItemToFocus(false);
            if (nextItemMd != null)
            {
                nextItemMd.Execute();
            }

            Log.Msg("{15BFAF77-3740-42D8-ADCF-99EFA5066948}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "PerformPageUpCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            var nextButtonEnabled = false;
            // The flag starts false and turns true only when a model is active and the lookup with
            // false finds an item; Execute relies on that same call.
            if (ActiveModel() != null)
            {
                nextButtonEnabled =
                    !(NavigationViewInterface.TNavigationViewServices.NavigationView.GetNextMenuItemToFocus(false) ==
                      null);
            }
            else
            {
                nextButtonEnabled = false;
            }

            return nextButtonEnabled;
        }
    }
}
