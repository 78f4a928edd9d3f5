/*
 * A hidden command that never runs: CanExecute returns false, and Execute only logs its entry and
 * counts the call.
 */
using System.Windows;
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class UpdateRowManagerCommand : BaseCommand
    {
        public UpdateRowManagerCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
            this.Visibility = Visibility.Collapsed;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{DA36F6B3-0084-41AF-AD1B-8D02B5F12AEC}", TLogLevel.llFull, TLogType.ltInfo, "=> UpdateRowManagerCommand");
            LogFunctionCount.Add("{66969D4E-EC28-4C17-ABEA-55B0C4EB89C9}");
        }

        public override bool CanExecute(object parameter)
        {
            // A constant false, so the command stays disabled and collapsed whatever the
            // application state.
            return false;
        }
    }
}
