/*
 * Command that calls App.auditApp.DeleteAll(true) between entry and exit log messages at full
 * level, and records each call in the call counter.
 */
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
  internal class DeleteAllCommand: BaseCommand
  {
    public DeleteAllCommand(string commandDescription)
    {
      CommandDesecription = commandDescription;
    }
    public override void Execute(object parameter)
    {
      Log.Msg("{F009E8E5-4A19-400F-9311-42E8152DEA58}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "=> DeleteAllCommand");
      // Counts this call under its own key, separate from the keys of the two log messages.
      LogFunctionCount.Add("{3E243EB0-DE06-4DD8-AA8C-0F9F6E690AFA}");
      App.auditApp.DeleteAll(true);
      Log.Msg("{41DADE5B-FD33-42F4-A76C-7836D2B20D4E}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "DeleteAllCommand =>");
    }
  }
}
