/*
 * Keeps a list of mail client objects, tracks the active one by its GUID string, and sends mail
 * through that client after checking that it can handle the message. RegisterMailClient frees any
 * client whose GUID is already listed, and lookups by index, GUID or caption all walk the same
 * list. GetPropertiesString and SetPropertiesString turn the active GUID and each client's
 * settings into XML text and back, and SaveSettings and ReadSettings store that text through a
 * settings singleton. Clients must be registered before ReadSettings, because loading only applies
 * settings to clients already in the list. TMailClient is the abstract base each client fills in,
 * TMail carries one message, and TMailClient_Xml holds helpers for writing XML text elements.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace MailManagerUnit
{
	[TUnitName("MailManagerUnit")]
	public partial class TMailManager : IDisposable
	{
		/// <summary>
		/// GUID of the active client. It is empty until it is set, and it is never checked against
		/// the list, so GetActiveClient can return null.
		/// </summary>
		internal string FActiveClient;
		/// <summary>
		/// Registration order is the index order used by GetMailClient(int), MoveMailClient and the
		/// XML output.
		/// </summary>
		internal TObjectList FClientList;
		protected internal bool Disposed_;
		public TMailManager()
		{
			this.FActiveClient = "";
			this.FClientList = new TObjectList();
			this.FClientList.Clear();
		}
		
		public virtual void Dispose()
		{
			if (Disposed_)
				return ;
			// FreeAndNil takes a ref object, so the field goes through a local and is written back
			// as null.
			object tmp = this.FClientList;
			SysUtils.FreeAndNil(ref tmp);
			this.FClientList = (tmp as TObjectList);
			Disposed_ = true;
		}
		
		public static TMailManager GetInstance()
		{
			if ((MailManagerUnit.Units.MailManagerUnit.MailManager == null))
			{
				MailManagerUnit.Units.MailManagerUnit.MailManager = new TMailManager();
			}
			return MailManagerUnit.Units.MailManagerUnit.MailManager;
		}
		
		public void RegisterMailClient(TMailClient MailClient)
		{
			try
			{
				string strClientGUID = MailClient.ClientGuidId();
				// On a duplicate GUID the first registered client stays and the new object is
				// freed, so the caller must not use it afterwards. Clients that keep the base
				// ClientGuidId all return "" and count as duplicates of each other.
				if ((GetMailClient(strClientGUID) == null))
				{
					TMailManager.Debug(System.String.Concat("TMailManager.RegisterMailClient, FClientList.Add(MailClient), strClientGUID = ", strClientGUID));
					this.FClientList.Add(MailClient);
				}
				else
				{
					TMailManager.Debug(System.String.Concat("TMailManager.RegisterMailClient, Already added!, strClientGUID = ", strClientGUID));
					MailClient.Free();
					MailClient = null;
				}
			}
			finally
			{
			}
		}
		
		/// <summary>
		/// Returns true only if the active client reports valid properties, supports
		/// Mail.MessageType, has no attachments to handle or supports them, and its own SendMail
		/// succeeds. For example, a mail with two attachments sent to a client whose
		/// SupportsAttachments is false returns false without any send attempt. The PropertiesOk
		/// error text is discarded.
		/// </summary>
		public bool SendMail(TMail Mail)
		{
			TMailClient MailClient;
			bool Result = false;
			MailClient = GetActiveClient();
			string OptionsError = default(string);
			if ((MailClient.PropertiesOk(ref OptionsError) && MailClient.SupportsMailType(Mail.MessageType)))
			{
				if (((Mail.Attachments.Count == 0) || MailClient.SupportsAttachments()))
				{
					if (MailClient.SendMail(Mail))
					{
						Result = true;
					}
				}
			}
			return Result;
		}
		
		public void ActivateMailClient(int Index)
		{
			// Stores the GUID rather than the index, so the choice survives reordering by
			// MoveMailClient.
			FActiveClient = GetMailClient(Index).ClientGuidId();
		}
		
		public void ActivateMailClient(string ClientGuid)
		{
			// The GUID is accepted as given, with no check that a matching client is registered.
			FActiveClient = ClientGuid;
		}
		
		public TMailClient GetActiveClient()
		{
			return GetMailClient(FActiveClient);
		}
		
		public TMailClient GetMailClient(int Index)
		{
			TMailClient Result = null;
			try
			{
				TMailManager.Debug(System.String.Concat("TMailManager.GetMailClient, Index = ", SysUtils.IntToStr(Index)));
				TMailManager.Debug(System.String.Concat("TMailManager.GetMailClient, FClientList.Count = ", SysUtils.IntToStr(this.FClientList.Count)));
				// An out-of-range index throws in the list access and the catch turns that into a
				// null result. For example, Index 3 with Count 3 returns null.
				Result = (TMailClient)this.FClientList[Index];
			}
			catch (System.Exception Ex)
			{
				string message = Ex.Message;
			}
			return Result;
		}
		
		public TMailClient GetMailClient(string ClientGuid)
		{
			TMailClient MailClient;
			TMailClient Result = null;
			for (int Index = 0; Index <= this.FClientList.Count - 1; Index++)
			{
				MailClient = GetMailClient(Index);
				// A null GUID compares as an empty string, and the ordinal comparison treats case
				// differences as different GUIDs.
				if (MailClient != null && System.String.CompareOrdinal(ClientGuid ?? "", MailClient.ClientGuidId() ?? "") == 0)
				{
					Result = MailClient;
					break;
				}
			}
			return Result;
		}
		
		public TMailClient GetMailClientFromCaption(string Caption)
		{
			TMailClient Result = null;
			for (int i = 0; i <= GetMailClientCount() - 1; i++)
			{
				// The first client whose caption matches exactly wins. A null Caption matches an
				// empty caption.
				if (System.String.CompareOrdinal(GetMailClient(i).GetCaption() ?? "", Caption ?? "") == 0)
				{
					Result = GetMailClient(i);
					break;
				}
			}
			return Result;
		}
		
		public int GetMailClientCount()
		{
			return this.FClientList.Count;
		}
		
		/// <summary>
		/// Moves the client one place up or down. The caller must keep Index-1 or Index+1 within
		/// 0..Count-1.
		/// </summary>
		public void MoveMailClient(int Index, bool Up)
		{
			if (Up)
			{
				this.FClientList.Move(Index, (Index - 1));
			}
			else
			{
				this.FClientList.Move(Index, (Index + 1));
			}
		}
		
		/// <summary>
		/// Builds a mail-manager root holding metadata/version, the active-client text and a
		/// mail-clients element. mail-clients gets one mail-client per registered client with its
		/// client-guid and a properties element, whose smtp-settings child the client fills through
		/// SaveXmlProperties.
		/// </summary>
		public string GetPropertiesString()
		{
			TMailClient MailClient;
			IXMLNode Element;
			string Result = default(string);
			IXMLDocument XMLDocument = default(IXMLDocument);
			try
			{
				XMLDocument = new TXMLDocument(null);
				XMLDocument.SetActive(true);
				// Whitespace is preserved both in the wrapper's parse options and in the
				// underlying DOM.
				XMLDocument.SetParseOptions(XMLDocument.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
				((IDOMParseOptions)XMLDocument.GetDOMDocument()).preserveWhiteSpace = true;
				IXMLNode RootElement = XMLDocument.AddChild("mail-manager");
				IXMLNode MetaElement = RootElement.AddChild("metadata", -1);
				IXMLNode ActiveClientElement = RootElement.AddChild("active-client", -1);
				ActiveClientElement.SetText(FActiveClient);
				IXMLNode ClientListElement = RootElement.AddChild("mail-clients", -1);
				Element = MetaElement.AddChild("version", -1);
				Element.SetText("1.0.0");
				for (int Index = 0; Index <= this.FClientList.Count - 1; Index++)
				{
					MailClient = this.FClientList[Index] as TMailClient;
					IXMLNode ClientElement = ClientListElement.AddChild("mail-client", -1);
					Element = ClientElement.AddChild("client-guid", -1);
					Element.SetText(MailClient.ClientGuidId());
					IXMLNode PropertiesElement = ClientElement.AddChild("properties", -1);
					Element = PropertiesElement.AddChild("metadata", -1);
					Element = Element.AddChild("version", -1);
					Element.SetText("1.0.0");
					IXMLNode SmtpElement = PropertiesElement.AddChild("smtp-settings", -1);
					MailClient.SaveXmlProperties(SmtpElement);
				}
			}
			finally
			{
				if ((XMLDocument != null))
				{
					// The text is read in finally from whatever tree was built, and any exception
					// still propagates.
					Result = XMLDocument.GetXML().Text;
				}
			}
			return Result;
		}
		
		public void SetPropertiesString(string Properties)
		{
			// Null or empty text leaves all state unchanged.
			if (!System.String.IsNullOrEmpty(Properties))
			{
				TMailClient MailClient;
				string ClientGuid, Version;
				IXMLNode RootElement, MetaElement, VersionElement, ActiveClientElement, ClientListElement, ClientElement, GuidElement, PropertiesElement;
				IXMLDocument XMLDocument = null;
				try
				{
					XMLDocument = new TXMLDocument(null);
					XMLDocument.LoadFromXML(Properties);
					RootElement = XMLDocument.GetDocumentElement();
					MetaElement = RootElement.GetChildNodes().FindNode("metadata");
					VersionElement = MetaElement.GetChildNodes().FindNode("version");
					Version = VersionElement.GetText();
					ActiveClientElement = RootElement.GetChildNodes().FindNode("active-client");
					// The active GUID is taken from the text as is, even when no registered client
					// has it.
					FActiveClient = ActiveClientElement.GetText();
					ClientListElement = RootElement.GetChildNodes().FindNode("mail-clients");
					ClientElement = ClientListElement.GetChildNodes().First();
					if ((ClientElement != null))
					{
						do
						{
							GuidElement = ClientElement.GetChildNodes().FindNode("client-guid");
							ClientGuid = GuidElement.GetText();
							PropertiesElement = ClientElement.GetChildNodes().FindNode("properties");
							// Entries whose GUID matches no registered client are skipped, so
							// their settings are not kept. The whole properties element is passed,
							// with null as the first argument.
							MailClient = GetMailClient(ClientGuid);
							if ((MailClient != null))
							{
								MailClient.LoadXmlProperties(null, PropertiesElement);
							}
							// Walks every sibling after the first child of mail-clients.
							ClientElement = ClientElement.NextSibling();
						}
						while(!(ClientElement == null));
					}
				}
				finally
				{
					if ((XMLDocument != null))
					{
						XMLDocument = null;
					}
				}
			}
		}
		
		public void SaveSettings()
		{
			// Stores the XML under section "MailManager", key "MailManagerSettings".
			CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("MailManager", "MailManagerSettings", GetPropertiesString(), false);
		}
		
		public void ReadSettings()
		{
			string Settings = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("MailManager", "MailManagerSettings", "", false);
			// When nothing has been stored yet, the current state is written out as the starting
			// value instead of being loaded.
			if (System.String.IsNullOrEmpty(Settings))
			{
				CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("MailManager", "MailManagerSettings", GetPropertiesString(), false);
			}
			else
			{
				// Loads into the shared instance from GetInstance, which need not be this object.
				GetInstance().SetPropertiesString(Settings);
			}
		}
		
		public static void Debug(string debugText)
		{
			System.Diagnostics.Debug.Write(debugText);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	[TUnitName("MailManagerUnit")]
	public abstract partial class TMailClient
	{
		protected internal abstract string GetName();
		
		public abstract bool SupportsAttachments();
		
		public abstract bool SupportsMailType(TMessageType MessageType);
		
		public abstract bool SendMail(TMail Mail);
		
		public abstract string GetCaption();
		
		/// <summary>
		/// The base class writes nothing. Overrides add their settings under the smtp-settings
		/// element they receive.
		/// </summary>
		protected internal virtual void SaveXmlProperties(IXMLNode PropertiesElement)
		{
		}
		
		/// <summary>
		/// Receives the whole properties element from SetPropertiesString, which passes null for
		/// the first argument.
		/// </summary>
		protected internal virtual void LoadXmlProperties(IXMLNode client, IXMLNode PropertiesElement)
		{
		}
		
		/// <summary>
		/// The base reports no problem. An override returning false makes TMailManager.SendMail
		/// refuse to send.
		/// </summary>
		public virtual bool PropertiesOk(ref string ErrorMsg)
		{
			return true;
		}
		
		public virtual bool HasProperties()
		{
			return false;
		}
		
		public virtual void ShowProperties()
		{
		}
		
		/// <summary>
		/// Every subclass that does not override this returns "", which collides in
		/// RegisterMailClient and in GUID lookups.
		/// </summary>
		public virtual string ClientGuidId()
		{
			return "";
		}

		public virtual string HelpKeyword()
		{
			return "";
		}
		
		[System.ComponentModel.Browsable(false)]
		public string Name
		{
			get
			{
				return GetName();
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	[TUnitName("MailManagerUnit")]
	public partial class TMail : IDisposable
	{
		internal string FToMailAddress;
		internal string FCcMailAddress;
		internal string FBccMailAddress;
		internal string FSubject;
		internal string FMsg;
		internal TMessageType FMessageType;
		/// <summary>
		/// Holds attachment file paths, created here and freed by Dispose. Assigning Attachments
		/// replaces the reference, so Dispose then frees the new list.
		/// </summary>
		internal TStringList FAttachments;
		protected internal bool Disposed_;
		public TMail()
		{
			this.FAttachments = new TStringList();
		}
		
		public virtual void Dispose()
		{
			if (Disposed_)
				return ;
			this.FAttachments.Free();
			Disposed_ = true;
		}
		
		[System.ComponentModel.Browsable(false)]
		public string ToMailAddress
		{
			get
			{
				return this.FToMailAddress;
			}
			set
			{
				this.FToMailAddress = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string CcMailAddress
		{
			get
			{
				return this.FCcMailAddress;
			}
			set
			{
				this.FCcMailAddress = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string BccMailAddress
		{
			get
			{
				return this.FBccMailAddress;
			}
			set
			{
				this.FBccMailAddress = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string Subject
		{
			get
			{
				return this.FSubject;
			}
			set
			{
				this.FSubject = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string Msg
		{
			get
			{
				return this.FMsg;
			}
			set
			{
				this.FMsg = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TMessageType MessageType
		{
			get
			{
				return this.FMessageType;
			}
			set
			{
				this.FMessageType = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TStringList Attachments
		{
			get
			{
				return this.FAttachments;
			}
			set
			{
				this.FAttachments = value;
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	[TUnitName("MailManagerUnit")]
	public partial class TMailClient_Xml
	{
		/// <summary>
		/// Writes lowercase text so that GetStringToBoolean reads the value back.
		/// </summary>
		public static string GetBooleanAsString(bool B)
		{
			string Result;
			if (B)
			{
				Result = "true";
			}
			else
			{
				Result = "false";
			}
			return Result;
		}
		
		public static bool GetStringToBoolean(string S)
		{
			// Only the exact lowercase "true" gives true. "True", "1" and null all give false.
			return (System.String.CompareOrdinal(S, "true") == 0);
		}
		
		public static void AddTextElement(IXMLNode ParentElement, string ElementName, string Value)
		{
			// An index of -1 appends the child after any existing children.
			IXMLNode NewElement = ParentElement.AddChild(ElementName, -1);
			NewElement.SetText(Value);
		}
		
		public static IXMLNode AddSubElement(IXMLNode ParentElement, string ElementName)
		{
			return ParentElement.AddChild(ElementName, -1);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
