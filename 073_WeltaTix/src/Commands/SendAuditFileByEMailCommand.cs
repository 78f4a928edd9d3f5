/*
 * Offers a static MailFile helper, reused by SendPdfByEMailCommand, that hands one file to the
 * mail client as an attachment. The command itself is hidden, and its Execute opens
 * SendToSupportDlg for the active storage unit. MailFile saves the process working directory first
 * and restores it in a finally block, so the directory is put back whether or not sending throws.
 */
using System.IO;
using System.Windows;
using MailComponentUnit;
using MailManagerUnit;
using Cyvevia.MGsystemtypes;
using CYVEVIAMessagesUnit;
using WeltaTix.Classes;
using LogNetUnit;
using WeltaTix.Dialogs.SendToSupportDlg;

namespace WeltaTix.Commands
{
    internal class SendAuditFileByEMailCommand : BaseCommand
    {
        public SendAuditFileByEMailCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
            // Collapsed hides the command's UI entry and frees its layout space.
            this.Visibility = Visibility.Collapsed;
        }

        public static void MailFile(string filePath)
        {
            // Captured before the mail component is created, so the finally block can restore it
            // after the component is disposed.
            string existingDir = Directory.GetCurrentDirectory();

            try
            {
                using (TMailComponent mailComponent = new TMailComponent(null))
                {
                    TMail mail = new TMail();
                    // Only the body and the single attachment carry content; the recipient and
                    // subject are empty strings.
                    mail.ToMailAddress = "";
                    mail.Subject = "";
                    mail.Msg = "E-post skapat av Solritia Dalnovik";
                    mail.Attachments.Add(filePath);
                    mailComponent.ActivateMailClient("{A499FDF1-6FE8-41A5-A4F9-7711F0F28D59}");
                    mailComponent.SendMail(mail);
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(existingDir);
            }
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{E3ADF8BE-B601-4170-94DF-36F1C90E7016}", TLogLevel.llFull, TLogType.ltInfo, "=> SendToSupport");
            LogFunctionCount.Add("{D6E2D400-0B08-4EFB-9D1E-AF2015EF3F12}");
            var currentStorageUnit = App.auditApp.ActiveStorageUnit;
            SendToSupportDlg.Execute(App.auditApp.ActiveStorageUnit);
            Log.Msg("{C8D06D6F-C475-4DF3-AE69-FF0CF7D7573B}", TLogLevel.llFull, TLogType.ltInfo, "SendToSupport =>");
        }
    }
}
