// 035: the system mail (Simple MAPI) client's body, which the part lacks: MAPISendMail with the mail's recipients and
// attachments, the user's mail program showing the message (MAPI_DIALOG, MAPI_LOGON_UI).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MailManagerUnit;
using SyvoRix;

namespace MAPI_MailClientUnit
{
	public partial class TMapi_MailClient
	{
		public const string ClientGuid = "{A499FDF1-6FE8-41A5-A4F9-7711F0F28D59}"; // the id 073's mail commands and 001's print dialog ask for
		const uint MAPI_TO = 1, MAPI_CC = 2, MAPI_BCC = 3, MAPI_LOGON_UI = 1, MAPI_DIALOG = 8;

		protected internal override string GetName() { return "Simple MAPI client (system mail program)"; }
		public override string GetCaption() { return Borland.Delphi.Units.System.LoadResString(typeof(MailManagerStringsUnit.Units.MailManagerStringsUnit), MailManagerStringsUnit.Units.MailManagerStringsUnit.MapiClientCaption); }
		public override string ClientGuidId() { return ClientGuid; }
		public override bool SupportsAttachments() { return true; }
		public override bool SupportsMailType(TMessageType MessageType) { return MessageType == TMessageType.mtText; }

		static void AddRecipients(List<MapiRecipDesc> List, string Addresses, uint RecipClass)
		{
			foreach (var a in (Addresses ?? "").Split(',', ';'))
				if (a.Trim() != "") List.Add(new MapiRecipDesc { ulRecipClass = RecipClass, lpszName = a.Trim(), lpszAddress = "SMTP:" + a.Trim() });
		}

		static IntPtr ToArray<T>(T[] Items)
		{
			int size = Marshal.SizeOf(typeof(T));
			IntPtr p = Marshal.AllocHGlobal(Math.Max(1, size * Items.Length));
			for (int i = 0; i < Items.Length; i++) Marshal.StructureToPtr(Items[i], p + i * size, false);
			return p;
		}

		public override bool SendMail(TMail Mail)
		{
			var recips = new List<MapiRecipDesc>();
			AddRecipients(recips, Mail.ToMailAddress, MAPI_TO);
			AddRecipients(recips, Mail.CcMailAddress, MAPI_CC);
			AddRecipients(recips, Mail.BccMailAddress, MAPI_BCC);
			var frame = new RecipientFrame { RecipArray = recips.ToArray() };
			var files = new MapiFileDesc[Mail.Attachments.Count];
			for (int i = 0; i < files.Length; i++)
				files[i] = new MapiFileDesc { nPosition = uint.MaxValue, lpszPathName = Mail.Attachments[i], lpszFileName = System.IO.Path.GetFileName(Mail.Attachments[i]) };
			var msg = new MapiMessage { lpszSubject = Mail.Subject, lpszNoteText = Mail.Msg, nRecipCount = (uint)frame.RecipArray.Length,
				lpRecips = ToArray(frame.RecipArray), nFileCount = (uint)files.Length, lpFiles = ToArray(files) };
			try { return SyvoRix.Units.SyvoRix.MapiSendMail(0, 0, msg, MAPI_DIALOG | MAPI_LOGON_UI, 0) == 0; }
			finally { Marshal.FreeHGlobal(msg.lpRecips); Marshal.FreeHGlobal(msg.lpFiles); }
		}
	}
}
