using System;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Vcl;

namespace SMTP_MailClientUnit
{
	[Borland.Delphi.TUnitName("SMTP_MailClientUnit")]
	public partial class TSmtp_MailClient : MailManagerUnit.TMailClient
	{
		///<summary>Type: String</summary>
		public const string ClientGuid = "{055F7119-3B41-4D24-A960-1566458A45FB}";
		public TSmtpSettingsRecord Properties = default(TSmtpSettingsRecord);
		protected internal override string GetName()
		{
			return "Simple Mail Transfer Protocol client (SMTP)";
		}
		protected internal override void SaveXmlProperties(Borland.Vcl.IXMLNode PropertiesElement)
		{
			base.SaveXmlProperties(PropertiesElement);
			{
				var with_1 = this.Properties;
				// Element names here must match the names LoadXmlProperties looks up; renaming one
				// drops that setting on the next load.
				MailManagerUnit.TMailClient_Xml.AddTextElement(MailManagerUnit.TMailClient_Xml.MetaTMailClient_Xml.Instance, PropertiesElement, "server", with_1.Server);
				MailManagerUnit.TMailClient_Xml.AddTextElement(MailManagerUnit.TMailClient_Xml.MetaTMailClient_Xml.Instance, PropertiesElement, "port", Borland.Vcl.Units.SysUtils.IntToStr(with_1.Port));
				MailManagerUnit.TMailClient_Xml.AddTextElement(MailManagerUnit.TMailClient_Xml.MetaTMailClient_Xml.Instance, PropertiesElement, "simple-authorisation",
					MailManagerUnit.TMailClient_Xml.GetBooleanAsString(MailManagerUnit.TMailClient_Xml.MetaTMailClient_Xml.Instance, with_1.SimpleAuthorisation));
				MailManagerUnit.TMailClient_Xml.AddTextElement(MailManagerUnit.TMailClient_Xml.MetaTMailClient_Xml.Instance, PropertiesElement, "username", with_1.Username);
				string encryptedPassword;
				Borland.Delphi.AnsiString ansiPassword;
				// The password is narrowed to an ANSI string before obscuring, so characters
				// outside the active code page may not survive a save and load round trip.
				ansiPassword.Data = Borland.Delphi.Units.System.WStrToAStr(with_1.Password);
				encryptedPassword = CYVEVIACryptUnit.TCrypt.SimpleEncrypt(ansiPassword);
				MailManagerUnit.TMailClient_Xml.AddTextElement(MailManagerUnit.TMailClient_Xml.MetaTMailClient_Xml.Instance, PropertiesElement, "password", encryptedPassword);
				MailManagerUnit.TMailClient_Xml.AddTextElement(MailManagerUnit.TMailClient_Xml.MetaTMailClient_Xml.Instance, PropertiesElement, "sender-name", with_1.SenderName);
				MailManagerUnit.TMailClient_Xml.AddTextElement(MailManagerUnit.TMailClient_Xml.MetaTMailClient_Xml.Instance, PropertiesElement, "sender-email", with_1.SenderEmail);
			}
		}
		/// <summary>
		/// Every read sits inside one try that swallows all exceptions, so a missing
		/// "smtp-settings" node or a non-numeric port stops loading at that point and keeps
		/// whatever values were already set, with no error shown.
		/// </summary>
		protected internal override void LoadXmlProperties(Borland.Vcl.IXMLNode client, Borland.Vcl.IXMLNode PropertiesElement)
		{
			base.LoadXmlProperties(client, PropertiesElement);
			try
			{
				string Password = "";
				// Loading looks for a "smtp-settings" child, while SaveXmlProperties writes its
				// elements straight under PropertiesElement; the two only meet if the base class
				// or caller supplies that wrapping.
				Borland.Vcl.IXMLNode Node = PropertiesElement.GetChildNodes().FindNode("smtp-settings");
				Borland.Vcl.IXMLNode TmpNode = default(Borland.Vcl.IXMLNode);
				{
					var with_2 = Node.GetChildNodes();
					TmpNode = with_2.FindNode("server");
					if (TmpNode != null)
					{
						this.Properties.Server = TmpNode.GetText();
					}
					TmpNode = with_2.FindNode("port");
					if (TmpNode != null)
					{
						// The parsed integer is cast to ushort without a range check, so a stored
						// value above 65535 wraps, for example 70000 becomes 4464.
						this.Properties.Port = (ushort)Borland.Vcl.Units.SysUtils.StrToInt(TmpNode.GetText());
					}
					TmpNode = with_2.FindNode("simple-authorisation");
					if (TmpNode != null)
					{
						// An unrecognised text yields false rather than an exception, so a
						// malformed flag turns login off instead of aborting the load.
						this.Properties.SimpleAuthorisation = Borland.Vcl.Units.SysUtils.StrToBool(TmpNode.GetText(), false);
					}
					TmpNode = with_2.FindNode("username");
					if (TmpNode != null)
					{
						this.Properties.Username = TmpNode.GetText();
					}
					TmpNode = with_2.FindNode("sender-name");
					if (TmpNode != null)
					{
						this.Properties.SenderName = TmpNode.GetText();
					}
					TmpNode = with_2.FindNode("sender-email");
					if (TmpNode != null)
					{
						this.Properties.SenderEmail = TmpNode.GetText();
					}
					// The password is read last and decrypted after the block, so when the element
					// is absent the empty string is passed through SimpleDecrypt and its result
					// replaces the current password.
					TmpNode = with_2.FindNode("password");
					if (TmpNode != null)
					{
						Password = TmpNode.GetText();
					}
				}
				{
					Borland.Delphi.AnsiString ansiPassword;
					ansiPassword.Data = Borland.Delphi.Units.System.WStrToAStr(Password);
					this.Properties.Password = CYVEVIACryptUnit.TCrypt.SimpleDecrypt(ansiPassword);
				}
			}
			catch (Exception)
			{
			}
		}
		public TSmtp_MailClient()
		{
		}
		public override bool SupportsAttachments()
		{
			return true;
		}
		public override bool SupportsMailType(MailManagerUnit.TMessageType MessageType)
		{
			// Only plain text mail is accepted; other message types are reported as unsupported to
			// the mail manager.
			return MessageType == MailManagerUnit.TMessageType.mtText;
		}
		public override bool SendMail(MailManagerUnit.TMail Mail)
		{
			bool result = default(bool);
			IdMessage.TIdMessage Message = new IdMessage.TIdMessage(null);
			IdSMTP.TIdSMTP SMTP = new IdSMTP.TIdSMTP(null);
			result = true;
			try
			{
				Message.From.Name = Properties.SenderName;
				Message.From.Address = Properties.SenderEmail;
				Message.ReplyTo.EMailAddresses = Properties.SenderEmail;
				{
					var with_4 = SMTP;
					// Without simple authorisation the stored username and password are not handed
					// to the SMTP component at all.
					if (Properties.SimpleAuthorisation)
					{
						with_4.AuthType = IdSMTP.TIdSMTPAuthenticationType.satDefault;
						with_4.Username = Properties.Username;
						with_4.Password = Properties.Password;
					}
					else
					{
						with_4.AuthType = IdSMTP.TIdSMTPAuthenticationType.satNone;
					}
					with_4.Host = Properties.Server;
					with_4.Port = Properties.Port;
					// The review form runs after the connection settings are copied onto the SMTP
					// component, so cancelling it leaves the result true and nothing is sent or
					// reported; callers cannot tell a cancel from a successful send by the return
					// value alone.
					if (EMailClientFormUnit.TEMailClientForm.ShowForm(EMailClientFormUnit.TEMailClientForm.MetaTEMailClientForm.Instance, Mail))
					{
						Message.Recipients.EMailAddresses = Mail.ToMailAddress;
						Message.BccList.EMailAddresses = Mail.BccMailAddress;
						Message.CCList.EMailAddresses = Mail.CcMailAddress;
						Message.Subject = Mail.Subject;
						Message.Body.Text = Mail.Msg;
						{
							// stop is raised by one so the do-while can test for inequality; with
							// 3 attachments it covers indexes 0, 1 and 2, and with none the outer
							// check skips the loop.
							int stop = Mail.Attachments.Count - 1;
							int FileIndex = 0;
							if (stop >= FileIndex)
							{
								stop++;
								do
								{
									// The constructed part is not kept; passing
									// Message.MessageParts as the owner is what adds it to the
									// message.
									new IdAttachmentFile.TIdAttachmentFile(Message.MessageParts, Mail.Attachments[FileIndex]);
								}
								while (++FileIndex != stop);
							}
						}
						try
						{
							// Disconnect sits in a finally inside the catch, so a failed send
							// still closes the connection before the error is shown.
							with_4.Connect();
							try
							{
								with_4.Send(Message);
							}
							finally
							{
								with_4.Disconnect();
							}
						}
						catch (Exception E)
						{
							result = false;
							// Some exceptions carry no text, so a fixed message is shown instead
							// of an empty dialog.
							if (E.Message != Borland.Vcl.Units.SysUtils.EmptyStr)
							{
								Borland.Vcl.Units.Dialogs.ShowMessage(E.Message);
							}
							else
							{
								Borland.Vcl.Units.Dialogs.ShowMessage("Connection failure!");
							}
						}
					}
				}
			}
			finally
			{
				Message.Free();
				SMTP.Free();
			}
			return result;
		}
		public override bool PropertiesOk(ref string ErrorMsg)
		{
			return true;
		}
		public override bool HasProperties()
		{
			return true;
		}
		public override void ShowProperties()
		{
			SmtpPropertyFormUnit.TSmtpSettingsForm.ShowForm(SmtpPropertyFormUnit.TSmtpSettingsForm.MetaTSmtpSettingsForm.Instance, this);
		}
		public override string GetCaption()
		{
			return Borland.Delphi.Units.System.LoadResString(typeof(MailManagerStringsUnit.Units.MailManagerStringsUnit), MailManagerStringsUnit.Units.MailManagerStringsUnit.SMTPClientCaption);
		}
		public override string ClientGuidId()
		{
			// ClientGuid identifies this client type; changing it would stop settings saved under
			// the old value from being matched.
			return ClientGuid;
		}
		public override string HelpKeyword()
		{
			return "";
		}
	}

	[StructLayout(LayoutKind.Auto)]
	[Borland.Delphi.TUnitName("SMTP_MailClientUnit")]
	public struct TSmtpSettingsRecord
	{
		public string Server;
		public ushort Port;
		public bool SimpleAuthorisation;
		public string Username;
		public string Password;
		public string SenderName;
		public string SenderEmail;
	}
}

namespace SmtpPropertyFormUnit
{
	[Borland.Delphi.TUnitName("SmtpPropertyFormUnit")]
	public partial class TSmtpSettingsForm : Borland.Vcl.TForm
	{
		public Borland.Vcl.TButton OkButton;
		public Borland.Vcl.TButton CancelButton;
		public SmtpPropertyFrameUnit.TSmtpPropertyFrame SmtpPropertyFrame;
		[Borland.Delphi.TMethod(4u)]
		public static bool ShowForm(TSmtpSettingsForm.MetaTSmtpSettingsForm Self, SMTP_MailClientUnit.TSmtp_MailClient Smtp_MailClient)
		{
			bool result = default(bool);
			// The form is created with no owner, so it stays alive after ShowModal returns.
			TSmtpSettingsForm SmtpSettingsForm = new TSmtpSettingsForm(null);
			{
				var with_5 = SmtpSettingsForm;
				var with_6 = with_5.SmtpPropertyFrame;
				with_6.Init(Smtp_MailClient);
				// Settings are written back only when the dialog closes with OK; any other result
				// leaves the client's Properties untouched.
				result = with_5.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
				if (result)
				{
					with_6.SaveData();
				}
			}
			return result;
		}
		//------------------------------
		// TForm Stuff
		//------------------------------
		public TSmtpSettingsForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifier("CreateNew")]
		public TSmtpSettingsForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateNew) : base(AOwner, Dummy, CreateNew)
		{
		}
	}
}

namespace SmtpPropertyFrameUnit
{
	[Borland.Delphi.TUnitName("SmtpPropertyFrameUnit")]
	public partial class TSmtpPropertyViewer : Borland.Vcl.TPanel
	{
		internal TSmtpPropertyFrame FFrame;
		//----------------------------------
		// Constructor
		//----------------------------------
		public TSmtpPropertyViewer(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// The frame is owned and parented by the panel and fills it, so it is destroyed with
			// the viewer.
			FFrame = new TSmtpPropertyFrame(this);
			FFrame.Parent = this;
			FFrame.Align = Borland.Vcl.TAlign.alClient;
			base.DoubleBuffered = true;
			base.BevelOuter = Borland.Vcl.TBevelCut.bvNone;
		}
		//-----------------------------------
		// Public Methods
		//-----------------------------------
		public void Init(SMTP_MailClientUnit.TSmtp_MailClient aSmtp_MailClient)
		{
			FFrame.Init(aSmtp_MailClient);
		}
		public void SaveData()
		{
			FFrame.SaveData();
		}
	}
}

#if WIN32_UNIT_REPEAT // repeat of 004_Flyweigh/src/Borland/Vcl/Units/Windows.cs and 001_MvPlanningUnit/src/Borland/Vcl/Units/ShellAPI.cs
namespace Borland.Vcl.Units
{
	//---------------------------------
	// Unit Windows
	//---------------------------------
	internal sealed class Windows
	{
		[DllImport("advapi32.dll", EntryPoint="RegOpenKeyEx", CharSet=CharSet.Auto, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegOpenKeyEx([THandle] IntPtr hKey, string lpSubKey, uint ulOptions, uint samDesired, [THandle] out IntPtr phkResult);
		
		[DllImport("advapi32.dll", EntryPoint="RegQueryValueEx", CharSet=CharSet.Auto, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegQueryValueEx([THandle] IntPtr hKey, string lpValueName, IntPtr lpReserved, out uint lpType, [In] [Out] byte[] lpData, ref uint lpcbData);
		
		[DllImport("advapi32.dll", EntryPoint="RegCloseKey", CharSet=CharSet.Ansi, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegCloseKey([THandle] IntPtr hKey);
		
		[DllImport("kernel32.dll", EntryPoint="GetVersionEx", CharSet=CharSet.Auto, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool GetVersionEx(ref Borland.Vcl._OSVERSIONINFO lpVersionInformation);
		
		[DllImport("kernel32.dll", EntryPoint="LoadLibrary", CharSet=CharSet.Auto, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr LoadLibrary(string lpLibFileName);
		
		[DllImport("kernel32.dll", EntryPoint="FreeLibrary", CharSet=CharSet.Ansi, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool FreeLibrary([THandle] IntPtr hLibModule);
		
		[DllImport("kernel32.dll", EntryPoint="GetProfileInt", CharSet=CharSet.Auto, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern uint GetProfileInt(string lpAppName, string lpKeyName, int nDefault);
		
		internal static void Initialization()
		{
		}
		
		private sealed class _Glob
		{
			private Borland.Delphi.LongBool BOOL;
			private IntPtr LPCWSTR;
			private IntPtr PSID;
			private IntPtr PSECURITY_DESCRIPTOR;
			private IntPtr FARPROC;
			private IntPtr TFarProc;
			private IntPtr PROC_22;
			private IntPtr ENUMRESTYPEPROC;
			private IntPtr ENUMRESNAMEPROC;
			private IntPtr ENUMRESLANGPROC;
			private Borland.Vcl._OSVERSIONINFO TOSVersionInfo;
			private Borland.Vcl._OSVERSIONINFO OSVERSIONINFO;
			private IntPtr TWinTrustSubject;
			private IntPtr HDEVNOTIFY;
		}
		
		static Windows()
		{
			Windows.Initialization();
		}
	}
	//---------------------------------
	// Unit ShellAPI
	//---------------------------------
	internal sealed class ShellAPI
	{
		[DllImport("shell32.dll", EntryPoint="ShellExecute", CharSet=CharSet.Auto, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr ShellExecute([THandle] IntPtr hWnd, string Operation, string FileName, string Parameters, IntPtr Directory, int ShowCmd);
		
		internal static void Initialization()
		{
		}
		
		static ShellAPI()
		{
			ShellAPI.Initialization();
		}
	}
}
#endif

namespace AttachFilesFormUnit.Units
{
	public sealed class AttachFilesFormUnit
	{
		private sealed class _Glob
		{
			private TAttachFilesForm TAttachFilesForm;
		}
		
		public static void Initialization()
		{
		}
		
		static AttachFilesFormUnit()
		{
			AttachFilesFormUnit.Initialization();
		}
	}
}

namespace MailManagerUnit.Units
{
	public sealed class MailManagerUnit
	{
		public const string cMailManagerSection = "MailManager";
		public const string cMailManagerSettings = "MailManagerSettings";
		public const string cMailManagerSettingsConverted = "MailManagerSettingsConverted";
		private sealed class _Glob
		{
			private TMessageType TMessageType;
			private TMail TMail;
			private TMailClient_Xml TMailClient_Xml;
			private TMailClient TMailClient;
			private TMailManager TMailManager;
		}
		
		internal static TMailManager MailManager;
		/// <summary>
		/// Passing a local object to FreeAndNil and writing it back clears the static reference
		/// after the manager is freed.
		/// </summary>
		public static void Finalization()
		{
			object managerObject = MailManager;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref managerObject);
			MailManager = managerObject as TMailManager;
		}
		
		public static void Initialization()
		{
			// Registering the finalizer from the static constructor ties freeing the manager to
			// the first use of this class.
			Borland.Delphi.Units.System.AddFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
		}
		
		static MailManagerUnit()
		{
			MailManagerUnit.Initialization();
		}
	}
}

namespace EMailClientFormUnit.Units
{
	public sealed class EMailClientFormUnit
	{
		private sealed class _Glob
		{
			private TEMailClientForm TEMailClientForm;
		}
		
		public static void Initialization()
		{
		}
		
		static EMailClientFormUnit()
		{
			EMailClientFormUnit.Initialization();
		}
	}
}

namespace MailManagerStringsUnit.Units
{
	///<summary>
	///Contains strings from MailManagerUnit to be resourced.
	///</summary>
	public sealed class MailManagerStringsUnit
	{
		///<summary>Type: String</summary>
		[Borland.Delphi.TResourceKeyString]
		public const string MapiClientCaption = "MailManagerStringsUnit:MapiClientCaption";
		///<summary>Type: String</summary>
		[Borland.Delphi.TResourceKeyString]
		public const string SMTPClientCaption = "MailManagerStringsUnit:SMTPClientCaption";
		///<summary>Type: String</summary>
		[Borland.Delphi.TResourceKeyString]
		public const string MailToClientCaption = "MailManagerStringsUnit:MailToClientCaption";
		
		public static void Initialization()
		{
		}
		
		static MailManagerStringsUnit()
		{
			MailManagerStringsUnit.Initialization();
		}
	}
}

namespace MailTo_MailClientUnit.Units
{
	public sealed class MailTo_MailClientUnit
	{
		private sealed class _Glob
		{
			private TMailTo_MailClient TMailTo_MailClient;
		}
		
		public static void Initialization()
		{
		}
		
		static MailTo_MailClientUnit()
		{
			MailTo_MailClientUnit.Initialization();
		}
	}
}

namespace SyvoRix.Units
{
	internal sealed partial class SyvoRix
	{
		private sealed class _Glob
		{
			private MapiFileDesc MapiFileDesc;
			private MapiFileDesc TMapiFileDesc;
			private MapiFileTagExt MapiFileTagExt;
			private MapiFileTagExt TMapiFileTagExt;
			private MapiRecipDesc MapiRecipDesc;
			private MapiRecipDesc TMapiRecipDesc;
			private MapiMessage MapiMessage;
			private MapiMessage TMapiMessage;
		}
		
		internal static bool MAPIAvailable;
		[DllImport("MAPI32.DLL", EntryPoint="MAPILogon", CharSet=CharSet.Ansi, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern uint _MapiLogOn(uint ulUIParam, string lpszProfileName, string lpszPassword, uint flFlags, uint ulReserved, out uint lplhSession);
		
		[DllImport("MAPI32.DLL", EntryPoint="MAPILogoff", CharSet=CharSet.Ansi, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern uint _MapiLogOff(uint lhSession, uint ulUIParam, uint flFlags, uint ulReserved);
		
		[DllImport("MAPI32.DLL", EntryPoint="MAPISendMail", CharSet=CharSet.Ansi, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern uint _MapiSendMail(uint lhSession, uint ulUIParam, [In] ref MapiMessage lpMessage, uint flFlags, uint ulReserved);
		
		/// <summary>
		/// When MAPI is not available the wrappers return 1 instead of calling into MAPI32.DLL, and
		/// MapiLogOn also sets the session to 0, so callers must treat any non-zero result as
		/// failure.
		/// </summary>
		internal static uint MapiLogOn(uint ulUIParam, string lpszProfileName, string lpszPassword, uint flFlags, uint ulReserved, out uint lplhSession)
		{
			uint result = default(uint);
			// Each wrapper calls InitMapi first so MAPIAvailable reflects the current state before
			// any import from MAPI32.DLL is touched.
			InitMapi();
			if (MAPIAvailable)
			{
				result = _MapiLogOn(ulUIParam, lpszProfileName, lpszPassword, flFlags, ulReserved, out lplhSession);
			}
			else
			{
				lplhSession = 0;
				result = 1u;
			}
			return result;
		}
		internal static uint MapiLogOff(uint lhSession, uint ulUIParam, uint flFlags, uint ulReserved)
		{
			uint result = default(uint);
			InitMapi();
			if (MAPIAvailable)
			{
				result = _MapiLogOff(lhSession, ulUIParam, flFlags, ulReserved);
			}
			else
			{
				result = 1u;
			}
			return result;
		}
		internal static uint MapiSendMail(uint lhSession, uint ulUIParam, [In] MapiMessage lpMessage, uint flFlags, uint ulReserved)
		{
			uint result = default(uint);
			InitMapi();
			if (MAPIAvailable)
			{
				// MapiSendMail takes the message by value and passes a reference to that local
				// copy to the native call.
				result = _MapiSendMail(lhSession, ulUIParam, ref lpMessage, flFlags, ulReserved);
			}
			else
			{
				result = 1u;
			}
			return result;
		}
		
		internal static void Initialization()
		{
		}
		
		static SyvoRix()
		{
			SyvoRix.Initialization();
		}
	}
}
