/*
 * When run, writes an entry log message at full level and records a call count under this
 * command's own key. No exit message is logged.
 */
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    internal class ShutOffIsBureauUsedCommand: BaseCommand
    {
        public ShutOffIsBureauUsedCommand(string commandDescription)
        {
          CommandDesecription = commandDescription;
        }
        public override void Execute(object parameter)
        {
          Log.Msg("{D480452B-72D1-4EE1-B01D-CD981AC8D9C9}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "=> ShutOffIsBureauUsedCommand");
          LogFunctionCount.Add("{35E383ED-B32D-4E6A-BA41-3D985A76676F}");
        }
    }
}
