/*
 * Executes the navigation menu item returned by GetNextMenuItemToFocus(true). PerformPageUpCommand
 * does the same with false.
 */
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    internal class PerformPageDownCommand : BaseCommand
    {
        public PerformPageDownCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{56CD3724-06ED-4C10-98B1-323C17A5CF0D}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> PerformPageDownCommand");
            LogFunctionCount.Add("{834E9DE4-A5ED-48DD-A834-B90023886813}");

            // A null result runs nothing, and only the exit log line follows.
            var nextItemMd = NavigationViewInterface.TNavigationViewServices.NavigationView.GetNextMenuItemToFocus(true);
            if (nextItemMd != null)
            {
                nextItemMd.Execute();
            }

            Log.Msg("{D6FE328E-F095-4C89-9566-AED64C9CFDB6}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "PerformPageDownCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            var nextButtonEnabled = false;
            // Availability repeats the lookup that Execute uses, so the command is enabled only
            // while a model is active and the lookup finds an item.
            if (ActiveModel() != null)
            {
                nextButtonEnabled =
                    !(NavigationViewInterface.TNavigationViewServices.NavigationView.GetNextMenuItemToFocus(true) ==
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
