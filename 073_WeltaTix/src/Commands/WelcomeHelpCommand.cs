/*
 * Opens the help system at the "Welcome" topic key, in the same way WayToWorkCommand opens
 * "Workflow".
 */
using System.Windows;
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class WelcomeHelpCommand : BaseCommand
    {
        public WelcomeHelpCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
            this.Visibility = Visibility.Visible;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{89F0CEBA-8363-40F0-BCF4-1D806C741763}", TLogLevel.llFull, TLogType.ltInfo, "=> WelcomeHelpCommand");
            LogFunctionCount.Add("{60307802-95A8-4CB7-A571-BC68C53643F9}");
            // Fully qualified through HelpSystemUnit, which is not among this file's using
            // directives.
            HelpSystemUnit.THelpSystem.ShowHelp("Welcome");
            Log.Msg("{7E56F34C-75E6-40B1-B3D9-01A3C4CE6282}", TLogLevel.llFull, TLogType.ltInfo, "WelcomeHelpCommand =>");
        }
    }
}
