/*
 * Turns Log.LogActive on or off each time it runs.
 */
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    class LoggingActiveCommand: BaseCommand
    {
        public LoggingActiveCommand(string commandDescription)
        {
          CommandDesecription = commandDescription;
        }
        public override void Execute(object parameter)
        {
          Log.Msg("{A1CDF067-3B83-4C3B-BF90-88B89A2EB40A}", TLogLevel.llFull, TLogType.ltInfo, "=> LoggingActiveCommand");
          LogFunctionCount.Add("{E4FD4206-7FC7-4FFD-BE64-01B7C624E757}");
          // The entry message goes out under the old setting and the exit message under the new
          // one.
          Log.LogActive = !Log.LogActive;
          Log.Msg("{ECFE4F8F-6F52-4BF5-9557-940FA2027278}", TLogLevel.llFull, TLogType.ltInfo, "LoggingActiveCommand =>");
        }
    }
}
