/*
 * Visible command that opens the help system at the News topic through THelpSystem.ShowHelp.
 */
using System.Windows;
using AuditStorageUnit;
using HelpSystemUnit;

namespace WeltaTix.Commands
{
  internal class NewsCommand: BaseCommand
  {
    public NewsCommand(string commandDescription)      
    {
      CommandDesecription = commandDescription;
      Visibility = Visibility.Visible;
    }

    public override void Execute(object parameter)
    {

      THelpSystem.ShowHelp("News");
     }
  }
}
