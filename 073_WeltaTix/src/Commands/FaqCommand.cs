/*
 * Command that stores its description and starts hidden (Collapsed). Execute writes only a pair of
 * full-detail info log lines marking entry and exit, and availability is left to BaseCommand's
 * CanExecute.
 */
using LogNetUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    internal class FaqCommand : BaseCommand
    {
        #region Private fields

        private string _filePath = "";

        #endregion

        #region Public methods

        public FaqCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;

            Visibility = System.Windows.Visibility.Collapsed;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("", TLogLevel.llFull, TLogType.ltInfo, "=> FaqCommand");
            Log.Msg("", TLogLevel.llFull, TLogType.ltInfo, "FaqCommand =>");
        }
        #endregion

    }
}
