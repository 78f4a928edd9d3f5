/*
 * Opens a mail to the address passed as the command parameter through the mail manager. It
 * switches to a fixed mail client for the send and then restores the client the user had active.
 * Execute skips parameters that are not strings.
 */
using MailManagerUnit;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
  public class EMailCommand : BaseCommand
  {
    public static void SendMail(string address)
    {

      TMail mail = new TMail
      {
        ToMailAddress = address,
        Subject = "",
        Msg = " "
      };

      // Saved before switching so the finally block can restore the user's client even if SendMail
      // throws.
      string currentUserDefaultMailClientID = TMailManager.GetInstance().GetActiveClient().ClientGuidId();

      try
        {
          TMailManager.GetInstance().ActivateMailClient("{A499FDF1-6FE8-41A5-A4F9-7711F0F28D59}");
          TMailManager.GetInstance().SendMail(mail);
        }
        finally
        {
          TMailManager.GetInstance().ActivateMailClient(currentUserDefaultMailClientID);
        }
    }

    public override void Execute(object parameter)
    {
      Log.Msg("{8F77DA1E-7E43-40F2-B6A0-E631983F8714}", TLogLevel.llFull, TLogType.ltInfo, "=> EMailCommand");
      LogFunctionCount.Add("{92A2EE1C-0768-4662-B7F9-EC49C02A3BE8}");
      string address = parameter as string;
      if (address != null)
        SendMail(address);
      Log.Msg("{E3D2B454-385A-4B40-A824-73C5AAE5363B}", TLogLevel.llFull, TLogType.ltInfo, "EMailCommand =>");
    }
  }
}
