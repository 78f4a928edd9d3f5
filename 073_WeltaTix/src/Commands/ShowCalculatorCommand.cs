/*
 * Starts the system calculator as a separate process. CanExecute is not overridden, so enablement
 * comes from BaseCommand.
 */
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using LogNetUnit;
using System.Diagnostics;

namespace WeltaTix.Commands
{
    internal class ShowCalculatorCommand : BaseCommand
    {
        public ShowCalculatorCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{57617BAB-2121-4D19-8C79-B48AA3104F6B}", TLogLevel.llFull, TLogType.ltInfo, "=> ShowCalculatorCommand");
            LogFunctionCount.Add("{6DAECA47-3701-469D-AB42-D38C62D69883}");
            // Process.Start returns once the process is launched and does not wait for the
            // calculator to exit.
            Process.Start("calc");
            Log.Msg("{8E657064-566E-4596-AEF5-3BA2FFDC78A9}", TLogLevel.llFull, TLogType.ltInfo, "ShowCalculatorCommand =>");
        }
    }
}
