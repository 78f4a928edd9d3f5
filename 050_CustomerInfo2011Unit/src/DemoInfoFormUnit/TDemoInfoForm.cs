/*
 * Shows a modal dialog about a demo period, either counting down the remaining days or saying the
 * demo has ended, and lets the user open help or start a license manager to activate. One of two
 * static ShowDialog overloads builds the form, sets flags and captions, and runs it modally.
 * FormShow then picks one of four tab pages from those flags. Once the license manager has been
 * started, the form rechecks the global customer info when the application is reactivated, when
 * UpdateState is called, or when a registered window message arrives. As soon as the demo is no
 * longer active, it switches to the activated page and closes with mrOk.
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
namespace DemoInfoFormUnit
{
[TUnitName("DemoInfoFormUnit")]
public partial class TDemoInfoForm: TForm
{
	/// <summary>
	/// Virtual-key code of the F1 key, matched in FormKeyDown.
	/// </summary>
	private const System.UInt16 VK_F1 = 0x70;
	/// <summary>
	/// Hover and normal font colors for the labels styled as links; the paired buttons reuse them
	/// on focus enter and exit.
	/// </summary>
	private static readonly TColor LinkHoverColor = (TColor) 0xB00000;
	private static readonly TColor LinkColor = TColor.clBlue;
	public TButton CloseButton;
	public TPageControl PageControl;
	public TTabSheet TabSheet1;
	public TLabel Label1;
	public TLabel ContactLabel;
	public TLabel DemoTimeLeftLabel;
	public TLabel StartLicensHandlerLabel;
	public TTabSheet TabSheet2;
	public TLabel Label3;
	public TButton StartLicenshandlerButton;
	public TButton ContactButton;
	public TTabSheet TabSheet3;
	public TLabel Label4;
	public TLabel OldDemoTimeLeftLabel;
	public TLabel OldVersionContactLabel;
	public TButton OldVersionContactButton;
	public TTabSheet TabSheet4;
	public TLabel Label6;
	public TLabel Label7;
	public TLabel EndedDemoStartLicensHandlerLabel;
	public TLabel EndedDemoContactLabel;
	public TButton EndedDemoStartLicensHandlerButton;
	public TButton EndedDemoContactButton;
	public TTabSheet TabSheet5;
	public TLabel Label8;
	public TLabel Label10;
	public TLabel OldVersionEndedDemoContactLabel;
	public TButton OldVersionEndedDemoContactButton;
	public TShape TopShape;
	public TShape MiddleShape;
	public TImage TelroVoSEImage;
	public TImage TelroVoNOImage;
	public TImage TelroVoDKImage;
	public TLabel AppNameLabel;
	public TApplicationEvents ApplicationEvents;
	/// <summary>
	/// Set by ShowDialog when the day count is zero or negative; selects the ended-demo page in
	/// FormShow.
	/// </summary>
	internal Boolean FExpiredLicense;
	/// <summary>
	/// True from the moment the license manager is launched until an activation is detected; it
	/// gates the recheck in ApplicationEventsActivate and the extra reload after ShowModal.
	/// </summary>
	internal Boolean FLicenseManagerStarted;
	/// <summary>
	/// True for the first ShowDialog overload, which makes FormShow use TabSheet3 and TabSheet5
	/// instead of TabSheet1 and TabSheet4.
	/// </summary>
	internal Boolean FUseOldLicenseDialog;
	/// <summary>
	/// Message id returned by RegisterWindowMessage in FormCreate and compared in WndProc.
	/// </summary>
	internal UInt32 FCustomMessage;
	public enum TLogotype : byte {
		lNJ,
		lRalrenor,
		lRallara
	}
	
	public void FormShow (System.Object Sender)
	{
		// Falls back to Arial when the Calibri font is not installed.
		if (Borland.Vcl.Units.Forms.Screen.Fonts.IndexOf("Calibri") == -1)
		{
			AppNameLabel.Font.Name = "Arial";
		}
		AppNameLabel.Caption = Borland.Vcl.Units.Forms.Application.Title;
		// If the one-line title is wider than 175 pixels, every space becomes a line break so the
		// title wraps; e.g. a three-word title ends up on three lines.
		if (AppNameLabel.Width > 175)
		{
			AppNameLabel.Caption = Borland.Vcl.Units.SysUtils.StringReplace(Borland.Vcl.Units.Forms.Application.Title, " ", "\r\n", 0);
		}
		StartLicensHandlerLabel.Font.Color = LinkColor;
		ContactLabel.Font.Color = LinkColor;
		OldVersionContactLabel.Font.Color = LinkColor;
		// Page choice: old dialog with an expired demo gives TabSheet5, old dialog with days left
		// gives TabSheet3, new dialog with an expired demo gives TabSheet4, otherwise TabSheet1.
		// TabSheet2 is only reached after activation.
		if (FUseOldLicenseDialog)
		{
			if (FExpiredLicense)
			{
				PageControl.ActivePage = TabSheet5;
			}
			else
			{
				PageControl.ActivePage = TabSheet3;
			}
		}
		else
		{
			if (FExpiredLicense)
			{
				PageControl.ActivePage = TabSheet4;
				// Focus goes to the start button only if it is visible, since VCL raises an error
				// when focusing an invisible control.
				if (EndedDemoStartLicensHandlerButton.Visible)
				{
					this.ActiveControl = EndedDemoStartLicensHandlerButton;
				}
			}
			else
			{
				PageControl.ActivePage = TabSheet1;
				if (StartLicenshandlerButton.Visible)
				{
					this.ActiveControl = StartLicenshandlerButton;
				}
			}
		}
	}
	
	public void FormKeyDown (System.Object Sender, ref System.UInt16 Key, TShiftState Shift)
	{
		// Shift equal to 0 means no Shift, Ctrl or Alt modifier is held, so only a plain F1 opens
		// the contact help page.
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
		// Set before launching so that the next application activation, when the user returns from
		// the license manager, triggers a recheck.
		FLicenseManagerStarted = true;
		System.String MaterialNum = default(System.String);
		// MaterialNum stays null unless the global customer info is a TCustomerInfo2011, and the
		// launch itself only happens in that same case.
		if ((CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo is CustomerInfo2011Unit.TCustomerInfo2011))
		{
			MaterialNum = ((CustomerInfo2011Unit.TCustomerInfo2011) CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo).MaterialNum;
		}
		if ((CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo is CustomerInfo2011Unit.TCustomerInfo2011))
		{
			CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.LaunchLicenseManager(MaterialNum);
		}
	}
	
	public void ApplicationEventsActivate (System.Object Sender)
	{
		// Runs on every application activation but does nothing until the license manager has been
		// started from this form.
		if (FLicenseManagerStarted)
		{
			if ((CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo is CustomerInfo2011Unit.TCustomerInfo2011))
			{
				(CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo as CustomerInfo2011Unit.TCustomerInfo2011).Reload();
				// A demo that is no longer active after the reload counts as a successful
				// activation: the confirmation page is shown, Close becomes the default button and
				// the modal loop ends with mrOk.
				if (! CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.DemoActive)
				{
					PageControl.ActivePage = TabSheet2;
					FLicenseManagerStarted = false;
					StartLicenshandlerButton.Default = false;
					CloseButton.Default = true;
					this.ModalResult = Borland.Vcl.TModalResult.mrOk;
				}
			}
		}
	}
	
	public void StartLicensHandlerButtonEnter (System.Object Sender)
	{
		LinkLabelMouseEnter(StartLicensHandlerLabel);
	}
	
	public void StartLicensHandlerButtonExit (System.Object Sender)
	{
		LinkLabelMouseLeave(StartLicensHandlerLabel);
	}
	
	public void ContactButtonEnter (System.Object Sender)
	{
		LinkLabelMouseEnter(ContactLabel);
	}
	
	public void ContactButtonExit (System.Object Sender)
	{
		LinkLabelMouseLeave(ContactLabel);
	}
	
	public void OldVersionContactButtonEnter (System.Object Sender)
	{
		LinkLabelMouseEnter(OldVersionContactLabel);
	}
	
	public void OldVersionContactButtonExit (System.Object Sender)
	{
		LinkLabelMouseLeave(OldVersionContactLabel);
	}
	
	public void EndedDemoStartLicensHandlerButtonEnter (System.Object Sender)
	{
		LinkLabelMouseEnter(EndedDemoStartLicensHandlerLabel);
	}
	
	public void EndedDemoStartLicensHandlerButtonExit (System.Object Sender)
	{
		LinkLabelMouseLeave(EndedDemoStartLicensHandlerLabel);
	}
	
	public void OldVersionEndedDemoContactButtonEnter (System.Object Sender)
	{
		LinkLabelMouseEnter(OldVersionEndedDemoContactLabel);
	}
	
	public void OldVersionEndedDemoContactButtonExit (System.Object Sender)
	{
		LinkLabelMouseLeave(OldVersionEndedDemoContactLabel);
	}
	
	public void EndedDemoContactButtonEnter (System.Object Sender)
	{
		LinkLabelMouseEnter(EndedDemoContactLabel);
	}
	
	public void EndedDemoContactButtonExit (System.Object Sender)
	{
		LinkLabelMouseLeave(EndedDemoContactLabel);
	}
	
	public void FormCreate (System.Object Sender)
	{
		// The same string yields the same message id in every process that registers it, so
		// another process can signal this form that activation is done.
		FCustomMessage = Borland.Vcl.Units.Windows.RegisterWindowMessage("CyveviaLicenseManagerD137F784-6A4C-43FD-8962-DDA417FB6C3A");
	}
	
	/// <summary>
	/// Same check as ApplicationEventsActivate but without requiring FLicenseManagerStarted, so an
	/// activation signalled by message is honoured even if it was not started from this dialog.
	/// </summary>
	internal void OnActivationDone ()
	{
		if ((CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo is CustomerInfo2011Unit.TCustomerInfo2011))
		{
			(CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo as CustomerInfo2011Unit.TCustomerInfo2011).Reload();
			if (! CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.DemoActive)
			{
				PageControl.ActivePage = TabSheet2;
				FLicenseManagerStarted = false;
				StartLicenshandlerButton.Default = false;
				CloseButton.Default = true;
				this.ModalResult = Borland.Vcl.TModalResult.mrOk;
			}
		}
	}
	
	protected internal override void WndProc (ref Borland.Vcl.TMessage Message)
	{
		// Default handling runs first; the registered message is checked in addition to it, not
		// instead of it.
		base.WndProc(ref Message);
		if (Message.Msg == FCustomMessage)
		{
			OnActivationDone();
		}
	}
	
	[TMethod(4u)]
	public static void ShowDialog (TDemoInfoForm.TDemoInfoFormClass Self, System.Int32 DaysLeftOnDemo)
	{
		TDemoInfoForm demoInfoForm = new TDemoInfoForm(null);
		try
		{
			// Old-style dialog: the day count is written into OldDemoTimeLeftLabel, whose
			// design-time caption serves as the Format pattern.
			demoInfoForm.FUseOldLicenseDialog = true;
			// Zero or negative days means the demo has ended, and the caption is left as designed.
			if (DaysLeftOnDemo > 0)
			{
				demoInfoForm.OldDemoTimeLeftLabel.Caption = Borland.Vcl.Units.SysUtils.Format(demoInfoForm.OldDemoTimeLeftLabel.Caption, new object[]{Borland.Vcl.Units.SysUtils.IntToStr(DaysLeftOnDemo)});
			}
			else
			{
				demoInfoForm.FExpiredLicense = true;
			}
			demoInfoForm.Caption = Licensestrings.Units.Licensestrings.sOldDialogCaption;
			// The contact links open the help system, so they are hidden when it is absent.
			if (! HelpSystemUnit.THelpSystem.IsHelpSystemPresent())
			{
				demoInfoForm.OldVersionContactLabel.Visible = false;
				demoInfoForm.OldVersionContactButton.Visible = false;
				demoInfoForm.OldVersionEndedDemoContactLabel.Visible = false;
				demoInfoForm.OldVersionEndedDemoContactButton.Visible = false;
			}
			demoInfoForm.ShowModal();
		}
		finally
		{
			// Free in finally releases the form even if ShowModal raises.
			demoInfoForm.Free();
		}
	}
	
	[TMethod(4u)]
	public static void ShowDialog (TDemoInfoForm.TDemoInfoFormClass Self, System.Int32 DaysLeftOnDemo, System.String AppCode, [System.Runtime.InteropServices.DefaultParameterValue(TDemoInfoForm.TLogotype.lNJ)] TDemoInfoForm.TLogotype Logotype, [System.Runtime.InteropServices.DefaultParameterValue("")] System.String ContactLabelText)
	{
		TDemoInfoForm demoInfoForm = new TDemoInfoForm(null);
		try
		{
			demoInfoForm.FUseOldLicenseDialog = false;
			if (DaysLeftOnDemo > 0)
			{
				demoInfoForm.DemoTimeLeftLabel.Caption = Borland.Vcl.Units.SysUtils.Format(demoInfoForm.DemoTimeLeftLabel.Caption, new object[]{Borland.Vcl.Units.SysUtils.IntToStr(DaysLeftOnDemo)});
			}
			else
			{
				demoInfoForm.FExpiredLicense = true;
			}
			demoInfoForm.Caption = Licensestrings.Units.Licensestrings.sNewDialogCaption;
			if (! HelpSystemUnit.THelpSystem.IsHelpSystemPresent())
			{
				demoInfoForm.ContactLabel.Visible = false;
				demoInfoForm.ContactButton.Visible = false;
				demoInfoForm.EndedDemoContactLabel.Visible = false;
				demoInfoForm.EndedDemoContactButton.Visible = false;
			}
			// Only TelroVoSEImage is made visible, whatever Logotype is passed.
			demoInfoForm.TelroVoSEImage.Visible = true;
			// A non-empty ContactLabelText replaces both contact captions; otherwise the designer
			// text stays.
			if (ContactLabelText != Borland.Vcl.Units.SysUtils.EmptyStr)
			{
				demoInfoForm.ContactLabel.Caption = ContactLabelText;
				demoInfoForm.EndedDemoContactLabel.Caption = ContactLabelText;
			}
			demoInfoForm.ShowModal();
			// Still true if the dialog closed before an activation was detected; the customer info
			// is reloaded once more so the caller sees any change made by the license manager.
			if (demoInfoForm.FLicenseManagerStarted)
			{
				if ((CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo is CustomerInfo2011Unit.TCustomerInfo2011))
				{
					(CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo as CustomerInfo2011Unit.TCustomerInfo2011).Reload();
				}
			}
		}
		finally
		{
			demoInfoForm.Free();
		}
	}
	
	[TMethod(4u)]
	public static void UpdateState (TDemoInfoForm.TDemoInfoFormClass Self)
	{
		// Walks every open form and reruns the activation check on each TDemoInfoForm, letting
		// callers force the recheck without waiting for an application activation.
		for (System.Int32 i = 0; i <= Borland.Vcl.Units.Forms.Screen.CustomFormCount - 1; i ++)
		{
			if ((Borland.Vcl.Units.Forms.Screen.get_CustomForms(i) is TDemoInfoForm))
			{
				((TDemoInfoForm) Borland.Vcl.Units.Forms.Screen.get_CustomForms(i)).ApplicationEventsActivate(null);
			}
		}
	}
	
	static TDemoInfoForm ()
	{
		// Forces the unit's class constructor to run so unit-level initialization is done before
		// the form is used.
		RuntimeHelpers.RunClassConstructor(typeof(DemoInfoFormUnit.Units.DemoInfoFormUnit).TypeHandle);
	}
	
	public TDemoInfoForm(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}
	
	[TIdentifier("CreateNew")]
	public TDemoInfoForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 Dummy, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310) 0)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Flags) : base(AOwner, Dummy, Flags)
	{
	}
}
}
