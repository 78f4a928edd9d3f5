// 035: what the mail units name and the part lacks: the SMTP settings frame (server, port, login, sender) that the
// settings form and viewer hold, the mail preview form the SMTP client shows before sending, the class-method forms
// of the XML helpers (class reference first), typed class references, and the attach form's CreateNew.
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using MailManagerUnit;

namespace MailManagerUnit
{
	public partial class TMailClient_Xml
	{
		public static void AddTextElement(__na21253d601aa31a4612b438b Self, IXMLNode ParentElement, string ElementName, string Value) { AddTextElement(ParentElement, ElementName, Value); }
		public static string GetBooleanAsString(__na21253d601aa31a4612b438b Self, bool B) { return GetBooleanAsString(B); }
	}
}

namespace SmtpPropertyFormUnit
{
	public partial class TSmtpSettingsForm { public partial class MetaTSmtpSettingsForm { public static new MetaTSmtpSettingsForm Instance; } }
}

namespace AttachFilesFormUnit
{
	public partial class TAttachFilesForm
	{
		public TAttachFilesForm(Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 Env) : base(AOwner, Dummy, Env) { }
	}
}

namespace SmtpPropertyFrameUnit
{
	public partial class TSmtpPropertyFrame
	{
		public TEdit ServerEdit, PortEdit, UsernameEdit, PasswordEdit, SenderNameEdit, SenderEmailEdit;
		public TCheckBox SimpleAuthorisationCheckBox;
		SMTP_MailClientUnit.TSmtp_MailClient FClient;

		public TSmtpPropertyFrame(Component AOwner) : base(AOwner) { }

		public void Init(SMTP_MailClientUnit.TSmtp_MailClient aSmtp_MailClient)
		{
			FClient = aSmtp_MailClient;
			var p = aSmtp_MailClient.Properties;
			ServerEdit.Text = p.Server; PortEdit.Text = p.Port.ToString(); SimpleAuthorisationCheckBox.Checked = p.SimpleAuthorisation;
			UsernameEdit.Text = p.Username; PasswordEdit.Text = p.Password; SenderNameEdit.Text = p.SenderName; SenderEmailEdit.Text = p.SenderEmail;
		}

		public void SaveData()
		{
			ushort port;
			FClient.Properties.Server = ServerEdit.Text;
			if (ushort.TryParse(PortEdit.Text, out port)) FClient.Properties.Port = port;
			FClient.Properties.SimpleAuthorisation = SimpleAuthorisationCheckBox.Checked;
			FClient.Properties.Username = UsernameEdit.Text; FClient.Properties.Password = PasswordEdit.Text;
			FClient.Properties.SenderName = SenderNameEdit.Text; FClient.Properties.SenderEmail = SenderEmailEdit.Text;
		}
	}
}

namespace EMailClientFormUnit
{
	public partial class TEMailClientForm
	{
		public TEdit ToEdit, CcEdit, BccEdit, SubjectEdit;
		public TMemo MessageMemo;
		public TButton SendButton, CancelButton;

		public TEMailClientForm(Component AOwner) : base(AOwner) { }
		public TEMailClientForm(Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 Env) : base(AOwner, Dummy, Env) { }

		public void SendButtonClick(object Sender) { ModalResult = TModalResult.mrOk; }

		/// <summary>Shows the mail for a last look; the recipients, subject and text as edited are kept when it is sent (OK).</summary>
		[TMethod(4u)]
		public static bool ShowForm(__na21253d601aa31a4612b438b Self, TMail Mail)
		{
			var Form = new TEMailClientForm(null);
			try
			{
				Form.ToEdit.Text = Mail.ToMailAddress; Form.CcEdit.Text = Mail.CcMailAddress; Form.BccEdit.Text = Mail.BccMailAddress;
				Form.SubjectEdit.Text = Mail.Subject; Form.MessageMemo.Lines.Text = Mail.Msg;
				if (Form.ShowModal() != (int)TModalResult.mrOk) return false;
				Mail.ToMailAddress = Form.ToEdit.Text; Mail.CcMailAddress = Form.CcEdit.Text; Mail.BccMailAddress = Form.BccEdit.Text;
				Mail.Subject = Form.SubjectEdit.Text; Mail.Msg = Form.MessageMemo.Lines.Text;
				return true;
			}
			finally { Form.Free(); }
		}
	}
}
