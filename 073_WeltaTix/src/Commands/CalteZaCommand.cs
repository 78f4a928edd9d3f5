/*
 * Menu command that runs TISLLight.Run between an entry and an exit log message at full log level.
 */
using System.Windows;
using AuditStorageUnit;
using ISLLightUnit;
using CyveviaSystemTypes;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
  internal class CalteZaCommand: BaseCommand
  {
    public CalteZaCommand(string commandDescription)      
    {
      CommandDesecription = commandDescription;
      // Shown by default, unlike the sibling commands that start collapsed.
      Visibility = Visibility.Visible;
    }
    public override void Execute(object parameter)
    {
      Log.Msg("", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "=> CalteZaCommand");

      TISLLight.Run();

      Log.Msg("", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "CalteZaCommand =>");

    }
  }
}
