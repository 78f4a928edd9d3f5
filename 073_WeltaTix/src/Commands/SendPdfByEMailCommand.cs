/*
 * Chains two static helpers. SendToPdfCommand.ToPdfFile exports the report to a PDF the user
 * names, and only when it returns true is that path passed to
 * SendAuditFileByEMailCommand.MailFile.
 */
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class SendPdfByEMailCommand : BaseCommand
    {
        public SendPdfByEMailCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{58630671-99A3-4D08-923F-7787CF0E12A5}", TLogLevel.llFull, TLogType.ltInfo, "=> SendPdfByEMailCommand");
            LogFunctionCount.Add("{58BDE615-3C64-4AF1-B479-92E542085DCF}");
            string filePath = "";
            // If the dialog is cancelled, no name is given or the export fails, ToPdfFile returns
            // false and no mail is created.
            if (SendToPdfCommand.ToPdfFile(out filePath))
                SendAuditFileByEMailCommand.MailFile(filePath);
            Log.Msg("{F9E9A1F3-DE80-4921-81DE-8E2527985443}", TLogLevel.llFull, TLogType.ltInfo, "SendPdfByEMailCommand =>");
        }
    }
}
