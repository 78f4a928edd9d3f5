/*
 * Starts the external client program through TExecuteExternal.StartClientProgram, between entry
 * and exit log messages and a call-count record.
 */
using System.Windows;
using ExecuteExternalUnit;
using WeltaTix.Classes; 

namespace WeltaTix.Commands
{
  internal class RunClientRegisterCommand: BaseCommand
  {
    public RunClientRegisterCommand(string commandDescription)
    {
      CommandDesecription = commandDescription;
      // Visibility is decided once, at construction. The command is collapsed if the bureau is not
      // connected at that moment; otherwise the base class default stays.
      if(!App.auditApp.BurauIsConnected)
        Visibility = Visibility.Collapsed;
    }
    public override void Execute(object parameter)
    {
      Log.Msg("{D1008CE7-EABD-4117-B258-502A5F981A39}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "=> RunClientRegisterCommand");
      LogFunctionCount.Add("{2C9D9D27-6DD5-46CE-9C46-B11DA6F5F2AB}");
      TExecuteExternal.StartClientProgram();
      Log.Msg("{A1F20DC5-520C-43A9-9D3B-B25F0EC34A83}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "RunClientRegisterCommand =>");
    }

  }
}
