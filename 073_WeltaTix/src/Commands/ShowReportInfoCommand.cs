/*
 * Command that starts collapsed and stores a file path. When run, it writes entry and exit log
 * messages at full level and records a call count.
 */
using System.Windows;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
  internal class ShowReportInfoCommand: BaseCommand
  {
    private string _filePath = "";      
    public ShowReportInfoCommand(string commandDescription, string filePath)
    {
      _filePath = filePath;
      CommandDesecription = commandDescription;
      Visibility = Visibility.Collapsed;
    }
    public override void Execute(object parameter)
    {
      Log.Msg("{9D47A343-0434-4B2A-84B6-2FD085D259E3}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "=> ShowReportInfoCommand");
      LogFunctionCount.Add("{C4A3C3A1-33C8-4D35-A151-796CFB4755C1}");
      Log.Msg("{B4C29571-3B9C-49DB-ADAA-0496189AB2F6}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "ShowReportInfoCommand =>");
    }
  }
}
