/*
 * Opens the options form through TOptionsForm.Execute, with entry and exit log messages and a
 * function-count entry around it. It does not override CanExecute, so the base class decides
 * availability.
 */
using WeltaTix.Classes;
using OptionFormUnit;

namespace WeltaTix.Commands
{
    internal class OptionsCommand : BaseCommand
    {
        public OptionsCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{7553774C-E797-4891-90FC-0EDB087CC56D}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> OptionsCommand");
            LogFunctionCount.Add("{E4FE9EBE-482D-401B-AC75-8450B1FB29FA}");

            TOptionsForm.Execute();

            Log.Msg("{9C882ED1-AB74-4848-BF01-E0FA912EDA5A}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "OptionsCommand =>");
        }
    }
}
