/*
 * Opens the help system at the fixed topic key "Workflow". The command is explicitly visible and
 * has no CanExecute override.
 */
using WeltaTix.Properties;
using HelpSystemUnit;
using System.Windows;
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class WayToWorkCommand : BaseCommand
    {
        public WayToWorkCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
            this.Visibility = Visibility.Visible;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{28D34D2F-7D9F-4EE5-B027-95E1CF0877A9}", TLogLevel.llFull, TLogType.ltInfo, "=> WayToWorkCommand");
            LogFunctionCount.Add("{ACC073C1-4250-4FE9-88BF-A095C51D596F}");
            // The topic key is a literal, so it must match the help system's key exactly.
            THelpSystem.ShowHelp("Workflow");
            Log.Msg("{B6065800-E505-4529-A886-CC05D757C116}", TLogLevel.llFull, TLogType.ltInfo, "WayToWorkCommand =>");
        }
    }
}
