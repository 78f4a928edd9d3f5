// 035: the mail-link (mailto:) client's body, which the part lacks: the shell opens a mailto: address with the
// recipients, subject and text; a mail link carries no attachments.
using System;
using MailManagerUnit;

namespace MailTo_MailClientUnit
{
	public partial class TMailTo_MailClient
	{
		public const string ClientGuid = "{3B9F2D47-81C6-4E0A-A5D3-7C1E9B24F608}";

		protected internal override string GetName() { return "Mail link client (mailto:)"; }
		public override string GetCaption() { return Borland.Delphi.Units.System.LoadResString(typeof(MailManagerStringsUnit.Units.MailManagerStringsUnit), MailManagerStringsUnit.Units.MailManagerStringsUnit.MailToClientCaption); }
		public override string ClientGuidId() { return ClientGuid; }
		public override bool SupportsAttachments() { return false; }
		public override bool SupportsMailType(TMessageType MessageType) { return MessageType == TMessageType.mtText; }

		/// <summary>The mailto: address of a mail (RFC 6068): recipients, then cc, bcc, subject and body as escaped fields.</summary>
		public static string MailToUrl(TMail Mail)
		{
			var frame = new MailFrame { Mail = Mail };
			string url = "mailto:" + (frame.Mail.ToMailAddress ?? "").Replace(';', ','), sep = "?";
			foreach (var f in new[] { new[] { "cc", frame.Mail.CcMailAddress }, new[] { "bcc", frame.Mail.BccMailAddress }, new[] { "subject", frame.Mail.Subject }, new[] { "body", frame.Mail.Msg } })
				if (!string.IsNullOrEmpty(f[1])) { url += sep + f[0] + "=" + Uri.EscapeDataString(f[1]); sep = "&"; }
			return url;
		}

		public override bool SendMail(TMail Mail)
		{
			return (long)Borland.Vcl.Units.ShellAPI.ShellExecute(IntPtr.Zero, "open", MailToUrl(Mail), null, IntPtr.Zero, 1) > 32;
		}
	}
}
