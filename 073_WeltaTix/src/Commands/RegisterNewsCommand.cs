/*
 * Starts the newsletter subscription through TNewsletterSubscription.Execute. The command is
 * visible but disabled while the customer's demo mode is active.
 */
using System.Windows;
using NewsletterSubscriptionUnit;
using CyveviaSystemTypes;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
  public class RegisterNewsCommand: BaseCommand
  {
    public RegisterNewsCommand(string commandDescription)      
    {
      CommandDesecription = commandDescription;
      Visibility = Visibility.Visible;
    }

    public override void Execute(object parameter)
    {
      Log.Msg("{03A949E6-1722-4BC4-83F6-E5B1A8E452EC}", TLogLevel.llFull, TLogType.ltInfo, "=> RegisterNewsCommand");
      LogFunctionCount.Add("{4F18147C-C9DC-4DF0-93BA-29D5C83CCC14}");
      TNewsletterSubscription.Execute();
      Log.Msg("{D15AA6A9-D506-4FBB-9611-1DE64AC55BD1}", TLogLevel.llFull, TLogType.ltInfo, "RegisterNewsCommand =>");
    }

    public override bool CanExecute(object parameter)
    {
      // Read from the global instance on every call, so the result follows the current demo state.
      return !TMEPGlobal.GetInstance().CustomerInfo.DemoActive;
    }
  }
}
