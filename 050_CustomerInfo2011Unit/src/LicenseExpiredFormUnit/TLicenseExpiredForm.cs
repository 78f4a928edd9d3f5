/*
 * Shows a modal notice that the license is about to expire or has expired, with the remaining days
 * in the text, and lets the user open help or start a license manager to renew. ShowDialog picks
 * the warning or expired page, formats and adjusts the main text, then runs the form modally.
 * After the license manager is launched, an application reactivation or a registered window
 * message reloads the global customer info. The dialog closes once the expiration date lies after
 * today, and ShowDialog reloads once more if the dialog was closed before that happened.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace LicenseExpiredFormUnit
{
[TUnitName("LicenseExpiredFormUnit")]
public partial class TLicenseExpiredForm: TForm
{
	private const System.UInt16 VK_F1 = 0x70;
	private static readonly TColor LinkHoverColor = (TColor) 0xB00000;
	private static readonly TColor LinkColor = TColor.clBlue;
	public TButton CloseButton;
	public TLabel ContactLabel;
	public TLabel StartLicensHandlerLabel;
	public TShape TopShape;
	public TShape MiddleShape;
	public TImage TelroVoSEImage;
	public TImage TelroVoNOImage;
	public TImage TelroVoDKImage;
	public TLabel AppNameLabel;
	public TApplicationEvents ApplicationEvents;
	public TPageControl PageControl;
	public TTabSheet WarningTabSheet;
	public TLabel MainLabel;
	public TTabSheet ExpiredTabSheet;
	public TLabel Label1;
	internal System.String FAppCode;
	/// <summary>
	/// True from launching the license manager until a renewal is detected; checked again after
	/// ShowModal.
	/// </summary>
	internal Boolean FLicenseManagerStarted;
	internal UInt32 FCustomMessage;
	public enum TLogotype : byte {
		lNJ,
		lRalrenor,
		lRallara
	}
	
	public void FormShow (System.Object Sender)
	{
		// Falls back to Arial when Calibri is not installed, and wraps a title wider than 175
		// pixels at each space.
		if (Borland.Vcl.Units.Forms.Screen.Fonts.IndexOf("Calibri") == -1)
		{
			AppNameLabel.Font.Name = "Arial";
		}
		AppNameLabel.Caption = Borland.Vcl.Units.Forms.Application.Title;
		if (AppNameLabel.Width > 175)
		{
			AppNameLabel.Caption = Borland.Vcl.Units.SysUtils.StringReplace(Borland.Vcl.Units.Forms.Application.Title, " ", "\r\n", 0);
		}
		StartLicensHandlerLabel.Font.Color = LinkColor;
		ContactLabel.Font.Color = LinkColor;
	}
	
	public void FormKeyDown (System.Object Sender, ref System.UInt16 Key, TShiftState Shift)
	{
		if (Key == VK_F1 && Shift == 0)
		{
			ContactLabelClick(Sender);
		}
	}
	
	public void ContactLabelClick (System.Object Sender)
	{
		HelpSystemUnit.THelpSystem.ShowHelp("Contact_Page");
	}
	
	public void LinkLabelMouseEnter (System.Object Sender)
	{
		((TLabel) Sender).Font.Color = LinkHoverColor;
	}
	
	public void LinkLabelMouseLeave (System.Object Sender)
	{
		((TLabel) Sender).Font.Color = LinkColor;
	}
	
	public void StartLicensHandlerLabelClick (System.Object Sender)
	{
		FLicenseManagerStarted = true;
		// A TCustomerInfo2011 passes its MaterialNum to the license manager; any other customer
		// info launches it with an empty argument.
		if ((CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo is CustomerInfo2011Unit.TCustomerInfo2011))
		{
			CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.LaunchLicenseManager(((CustomerInfo2011Unit.TCustomerInfo2011) CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo).MaterialNum);
		}
		else
		{
			CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.LaunchLicenseManager("");
		}
	}
	
	public void ApplicationEventsActivate (System.Object Sender)
	{
		if (FLicenseManagerStarted)
		{
			if ((CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo is CustomerInfo2011Unit.TCustomerInfo2011))
			{
				(CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo as CustomerInfo2011Unit.TCustomerInfo2011).Reload();
				// Renewal is detected only when the reloaded expiration date is strictly after
				// today; a date equal to today keeps the dialog open.
				if (CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.LicenceExpirationDate > Borland.Vcl.Units.DateUtils.Today())
				{
					FLicenseManagerStarted = false;
					CloseButton.Default = true;
					this.Close();
				}
			}
		}
	}
	
	public void FormCreate (System.Object Sender)
	{
		// Same registered message string as in TDemoInfoForm, so one activation signal reaches
		// both forms.
		FCustomMessage = Borland.Vcl.Units.Windows.RegisterWindowMessage("CyveviaLicenseManagerD137F784-6A4C-43FD-8962-DDA417FB6C3A");
	}
	
	/// <summary>
	/// Runs the renewal check whenever the registered message arrives, without requiring
	/// FLicenseManagerStarted.
	/// </summary>
	internal void OnActivationDone ()
	{
		if ((CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo is CustomerInfo2011Unit.TCustomerInfo2011))
		{
			(CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo as CustomerInfo2011Unit.TCustomerInfo2011).Reload();
			if (CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.LicenceExpirationDate > Borland.Vcl.Units.DateUtils.Today())
			{
				FLicenseManagerStarted = false;
				CloseButton.Default = true;
				this.Close();
			}
		}
	}
	
	protected internal override void WndProc (ref Borland.Vcl.TMessage Message)
	{
		base.WndProc(ref Message);
		if (Message.Msg == FCustomMessage)
		{
			OnActivationDone();
		}
	}
	
	[TMethod(4u)]
	public static void ShowDialog (TLicenseExpiredForm.TLicenseExpiredFormClass Self, System.Int32 DaysLeftOnLicence, System.String AppCode, [System.Runtime.InteropServices.DefaultParameterValue(TLicenseExpiredForm.TLogotype.lNJ)] TLicenseExpiredForm.TLogotype Logotype, [System.Runtime.InteropServices.DefaultParameterValue("")] System.String ContactLabelText)
	{
		TLicenseExpiredForm licenseExpiredForm = new TLicenseExpiredForm(null);
		try
		{
			licenseExpiredForm.FAppCode = AppCode;
			// Zero or negative days selects the expired page and a positive count selects the
			// warning page; MainLabel is formatted with the count in both cases.
			if (DaysLeftOnLicence <= 0)
			{
				licenseExpiredForm.PageControl.ActivePage = licenseExpiredForm.ExpiredTabSheet;
			}
			else
			{
				licenseExpiredForm.PageControl.ActivePage = licenseExpiredForm.WarningTabSheet;
			}
			licenseExpiredForm.MainLabel.Caption = Borland.Vcl.Units.SysUtils.Format(licenseExpiredForm.MainLabel.Caption, new object[]{Borland.Vcl.Units.SysUtils.IntToStr(DaysLeftOnLicence)});
			// For exactly one day the plural word in the formatted text is swapped for " dag",
			// with the word chosen by Logotype; e.g. with lNJ " dagar" becomes " dag".
			// StringReplace with flags 0 replaces only the first match, case-sensitively.
			if (DaysLeftOnLicence == 1)
			{
				switch (Logotype)
				{
				case TLicenseExpiredForm.TLogotype.lNJ: 
					licenseExpiredForm.MainLabel.Caption = Borland.Vcl.Units.SysUtils.StringReplace(licenseExpiredForm.MainLabel.Caption, " dagar", " dag", 0);
					break;
				
				case TLicenseExpiredForm.TLogotype.lRalrenor: 
					licenseExpiredForm.MainLabel.Caption = Borland.Vcl.Units.SysUtils.StringReplace(licenseExpiredForm.MainLabel.Caption, " dager", " dag", 0);
					break;
				
				case TLicenseExpiredForm.TLogotype.lRallara: 
					licenseExpiredForm.MainLabel.Caption = Borland.Vcl.Units.SysUtils.StringReplace(licenseExpiredForm.MainLabel.Caption, " dage", " dag", 0);
					break;
				
				}
			}
			// The contact link opens help, so it is hidden when no help system is present.
			if (! HelpSystemUnit.THelpSystem.IsHelpSystemPresent())
			{
				licenseExpiredForm.ContactLabel.Visible = false;
			}
			licenseExpiredForm.TelroVoSEImage.Visible = true;
			// A non-empty text overrides the contact caption; otherwise the designer text stays.
			if (ContactLabelText != Borland.Vcl.Units.SysUtils.EmptyStr)
			{
				licenseExpiredForm.ContactLabel.Caption = ContactLabelText;
			}
			licenseExpiredForm.ShowModal();
			// Reloads again if the dialog closed before a renewal was detected, so the caller
			// reads the newest license data.
			if (licenseExpiredForm.FLicenseManagerStarted)
			{
				if ((CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo is CustomerInfo2011Unit.TCustomerInfo2011))
				{
					(CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo as CustomerInfo2011Unit.TCustomerInfo2011).Reload();
				}
			}
		}
		finally
		{
			// Released in finally even if ShowModal raises.
			licenseExpiredForm.Free();
		}
	}
	
	static TLicenseExpiredForm ()
	{
		RuntimeHelpers.RunClassConstructor(typeof(LicenseExpiredFormUnit.Units.LicenseExpiredFormUnit).TypeHandle);
	}
	
	public TLicenseExpiredForm(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}
	
	[TIdentifier("CreateNew")]
	public TLicenseExpiredForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 Dummy, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310) 0)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Flags) : base(AOwner, Dummy, Flags)
	{
	}
}
}
