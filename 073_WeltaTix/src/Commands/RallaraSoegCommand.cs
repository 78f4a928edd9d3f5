/*
 * The constructor sets the command's Visibility to Collapsed. Execute writes only the entry log
 * message and a function-count entry, with no exit message.
 */
using System.Windows;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    internal class RallaraSoegCommand : BaseCommand
    {
        public RallaraSoegCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
            Visibility          = Visibility.Collapsed;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{986B98A2-E58F-4100-BAA2-9CED1B95B085}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> RallaraSoegCommand");
            LogFunctionCount.Add("{0F064AC2-843B-4323-BDE0-C484776D59AF}");
        }
    }
}
