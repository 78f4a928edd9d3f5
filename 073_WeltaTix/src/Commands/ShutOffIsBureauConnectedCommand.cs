/*
 * When run, writes an entry log message at full level and records a call count under this
 * command's key. No exit message is logged.
 */
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    internal class ShutOffIsBureauConnectedCommand: BaseCommand
    {
        public ShutOffIsBureauConnectedCommand(string commandDescription)
        {
          CommandDesecription = commandDescription;
        }
        public override void Execute(object parameter)
        {
          Log.Msg("{34C84B0C-CEE9-4248-BA62-D4628540BE73}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "=> ShutOffIsBureauConnectedCommand");
          LogFunctionCount.Add("{9F81B835-8038-46FE-96BF-FBF25808FF57}");
        }
    }
}
