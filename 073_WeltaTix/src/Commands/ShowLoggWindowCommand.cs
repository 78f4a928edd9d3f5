/*
 * Opens a new non-modal log window bound to a fresh LoggViewModel each time it runs. Windows
 * opened earlier stay open.
 */
using LogNetUnit;
using WeltaTix.Classes;
using WeltaTix.ViewModel;

namespace WeltaTix.Commands
{
    public class ShowLoggWindowCommand: BaseCommand
    {
        public ShowLoggWindowCommand(string commandDescription)
        {
          CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            var loggView = new View.LoggView
            {
                DataContext = new LoggViewModel()
            };
          loggView.Show();
      }

    }
}
