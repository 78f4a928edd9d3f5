using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Borland.Vcl;
using MailManagerUnit;
using SMTP_MailClientUnit;
using Xunit;

namespace Tests
{
  /// <summary>Part 035: mail through the mail manager's SMTP client (Indy stand-in) to an SMTP listener on 127.0.0.1.</summary>
  [Collection("Licence")] // the mail manager is the program's too: its start reads the mail settings into it
  public class MailTests
  {
    /// <summary>A minimal SMTP server for one session; returns what the client sent.</summary>
    static Task<string> Listen(out int port)
    {
      var server = new TcpListener(IPAddress.Loopback, 0);
      server.Start();
      port = ((IPEndPoint)server.LocalEndpoint).Port;
      return Task.Run(() =>
      {
        var log = new StringBuilder();
        using (var client = server.AcceptTcpClient())
        using (var stream = client.GetStream())
        using (var reader = new StreamReader(stream, Encoding.ASCII))
        using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
        {
          writer.WriteLine("220 localhost");
          bool data = false;
          string line;
          while ((line = reader.ReadLine()) != null)
          {
            log.AppendLine(line);
            if (data) { if (line == ".") { data = false; writer.WriteLine("250 queued"); } continue; }
            string cmd = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line;
            if (cmd == "DATA") { data = true; writer.WriteLine("354 go on"); }
            else if (cmd == "QUIT") { writer.WriteLine("221 bye"); break; }
            else writer.WriteLine("250 ok");
          }
        }
        server.Stop();
        return log.ToString();
      });
    }

    [Fact]
    public void MailIsSentThroughTheSmtpClient_AfterThePreviewIsConfirmed()
    {
      int port;
      var session = Listen(out port);
      var manager = TMailManager.GetInstance();
      manager.RegisterMailClient(new TSmtp_MailClient());
      var smtp = (TSmtp_MailClient)manager.GetMailClient(TSmtp_MailClient.ClientGuid);
      smtp.Properties.Server = "127.0.0.1"; smtp.Properties.Port = (ushort)port;
      smtp.Properties.SenderName = "Audit"; smtp.Properties.SenderEmail = "audit@example.org";
      manager.ActivateMailClient(TSmtp_MailClient.ClientGuid);

      string attachment = Path.GetTempFileName();
      File.WriteAllText(attachment, "attached");
      var mail = new TMail { ToMailAddress = "client@example.org", Subject = "Annual report", Msg = "Here it is" };
      mail.Attachments.Add(attachment);
      TCustomForm.ShowModalHook = f => ((EMailClientFormUnit.TEMailClientForm)f).SendButton.Click(); // the user sends from the preview
      try { Assert.True(manager.SendMail(mail)); }
      finally { TCustomForm.ShowModalHook = null; }

      Assert.True(session.Wait(10000));
      Assert.Contains("RCPT TO:<client@example.org>", session.Result);
      Assert.Contains("Subject: Annual report", session.Result);
      Assert.Contains(Path.GetFileName(attachment), session.Result);
    }

    /// <summary>073's send-by-e-mail command (SendAuditFileByEMailCommand.MailFile, WPF, which Mono lacks) as it runs: its mail with
    /// the file attached goes to the client it asks for by id, the system mail program's (Simple MAPI, which this machine lacks).</summary>
    [Fact]
    public void MailCommandsClientIdIsTheSystemMailProgramsWhichTakesTheAttachment()
    {
      var mail = new TMail { ToMailAddress = "", Subject = "", Msg = "E-post" };
      mail.Attachments.Add(Path.GetTempFileName());
      using (var component = new MailComponentUnit.TMailComponent(null))
      {
        component.ActivateMailClient("{A499FDF1-6FE8-41A5-A4F9-7711F0F28D59}");
        component.SendMail(mail);
      }
      var client = TMailManager.GetInstance().GetActiveClient();
      Assert.IsType<MAPI_MailClientUnit.TMapi_MailClient>(client);
      Assert.True(client.SupportsAttachments());
    }

    [Fact]
    public void SmtpSettingsAreKeptInTheManagersXml()
    {
      var manager = TMailManager.GetInstance();
      manager.RegisterMailClient(new TSmtp_MailClient());
      var smtp = (TSmtp_MailClient)manager.GetMailClient(TSmtp_MailClient.ClientGuid);
      smtp.Properties.Server = "mail.local"; smtp.Properties.Port = 2525; smtp.Properties.Password = "pw";
      string xml = manager.GetPropertiesString();
      Assert.DoesNotContain(">pw<", xml); // the password is stored encrypted
      smtp.Properties.Server = ""; smtp.Properties.Port = 0; smtp.Properties.Password = "";
      manager.SetPropertiesString(xml);
      Assert.Equal(("mail.local", (ushort)2525, "pw"), (smtp.Properties.Server, smtp.Properties.Port, smtp.Properties.Password));
    }
  }
}
