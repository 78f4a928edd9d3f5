/*
 * A hidden command whose CanExecute always returns false. Its Execute only writes the entry log
 * line and counts the call.
 */
using System.Windows;
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class TransferFromBokslutCommand : BaseCommand
    {
        public TransferFromBokslutCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
            this.Visibility = Visibility.Collapsed;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{906627C2-AD25-4975-8632-F93E43A32FA6}", TLogLevel.llFull, TLogType.ltInfo, "=> TransferFromBokslutCommand");
            LogFunctionCount.Add("{578E5478-376D-4709-851A-F11AB58D16B2}");
        }

        public override bool CanExecute(object parameter)
        {
            // A constant false keeps any bound UI disabled in every application state.
            return false;
        }
    }
}
