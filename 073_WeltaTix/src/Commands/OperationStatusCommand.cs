/*
 * Shows the operation status through App.auditApp.ShowStatus. CanExecute also sets the command's
 * visibility. The command is shown whenever a storage unit is open and the bureau is connected,
 * but enabled only if the unit is also a bureau file.
 */
using System.Windows;
using AuditStorageUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
  internal class OperationStatusCommand: BaseCommand
  {
    public OperationStatusCommand(string commandDescription)      
    {
      CommandDesecription = commandDescription;
      Visibility = Visibility.Visible;
    }
    public override void Execute(object parameter)
    {
      Log.Msg("{4FE7E1E6-0A31-477E-BBC3-42DB01BFC071}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "=> OperationStatusCommand");
      LogFunctionCount.Add("{7D10A2AE-21EC-4AC1-9872-DF81E1E7A561}");
      App.auditApp.ShowStatus();
      Log.Msg("{B71AE2AF-5CBF-4A70-A335-CCF3F0F01F88}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "OperationStatusCommand =>");
    }

    public override bool CanExecute(object parameter)
    {
      TAuditStorageUnit unit = App.auditApp.ActiveStorageUnit;
      if (unit != null && App.auditApp.BurauIsConnected)
          Visibility = Visibility.Visible;
      else
          Visibility = Visibility.Collapsed;
      // For example, a connected bureau with a non-bureau file shows the command but leaves it
      // disabled.
      return unit != null && App.auditApp.BurauIsConnected && unit.IsBureauFile;
    }
  }
}
