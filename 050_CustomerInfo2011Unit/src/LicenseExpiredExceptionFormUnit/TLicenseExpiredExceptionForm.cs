/*
 * Warns that a license is expiring, shows the days left, and closes once the license turns valid
 * again. ShowDialog creates, configures and shows the form modally, then frees it. At 10 or fewer
 * days, MoveArrowTimer slides an arrow toward the license-handler link and, when the arrow
 * finishes, starts FlashDaysLeftTimer. Clicking that link launches the license manager and sets
 * FLicenseManagerStarted. After that, either the application regaining focus or the registered
 * window message reloads the customer info and ends the dialog if the expiration date is after
 * today.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DateUtils = Borland.Vcl.Units.DateUtils;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Windows = Borland.Vcl.Units.Windows;
using Forms = Borland.Vcl.Units.Forms;
using Math = Borland.Vcl.Units.Math;
using CyveviaSystemTypes;
using CustomerInfo2011Unit;
namespace LicenseExpiredExceptionFormUnit {
	[TUnitNameAttribute("LicenseExpiredExceptionFormUnit")]
	public partial class TLicenseExpiredExceptionForm: TForm {
		public TLabel Label1;
		public TButton CloseButton;
		public TLabel ContactLabel;
		public TLabel LicenceTimeLeftLabel;
		public TLabel LicenceTimeLeftLabel2;
		public TLabel StartLicensHandlerLabel;
		public TShape TopShape;
		public TShape MiddleShape;
		public TImage TelroVoSEImage;
		public TImage TelroVoNOImage;
		public TImage TelroVoDKImage;
		public TLabel AppNameLabel;
		public TImage ArrowImage;
		public TTimer NagTimer;
		public TApplicationEvents ApplicationEvents;
		public TTimer FlashDaysLeftTimer;
		public TTimer MoveArrowTimer;
		public enum TLogotype: byte {
			lNJ,
			lRalrenor,
			lRallara
		}
		internal string FAppCode;
		/// <summary>
		/// Once set, application activation and the end of ShowDialog reload customer info; it is
		/// cleared only when the reload finds an expiration date after today.
		/// </summary>
		internal bool FLicenseManagerStarted;
		internal string FOriginalCloseButtonCaption;
		/// <summary>
		/// Counts down by one per NagTimer tick and is shown after the close button caption.
		/// </summary>
		internal int FNagTimeInSeconds;
		internal bool FNagTimeDone;
		/// <summary>
		/// Message id from RegisterWindowMessage, matched in WndProc.
		/// </summary>
		internal uint FCustomMessage;
		/// <summary>
		/// Once true, the arrow moves right until its animation stops.
		/// </summary>
		internal bool FArrowGoesBackwards;
		public void FormShow(object Sender) {
			// Falls back to Arial when Calibri is not installed.
			if (Forms.Screen.Fonts.IndexOf("Calibri") == -1) {
				AppNameLabel.Font.Name = "Arial";
			}
			AppNameLabel.Caption = Forms.Application.Title;
			// A title wider than 175 pixels gets a line break at every space, so "Case Manager
			// Pro" shows on three lines.
			if (AppNameLabel.Width > 175) {
				AppNameLabel.Caption = SysUtils.StringReplace(Forms.Application.Title, " ", "\r\n", default(TReplaceFlags));
			}
			StartLicensHandlerLabel.Font.Color = TColor.clBlue;
			ContactLabel.Font.Color = TColor.clBlue;
		}
		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift) {
			// Only key code 112 with no shift-state keys held opens the contact page, the same as
			// clicking the link.
			if (Key == 112 && Shift == default(TShiftState)) {
				ContactLabelClick(Sender);
			}
		}
		public void ContactLabelClick(object Sender) {
			StopFlashingDaysLeft();
			HideArrow();
			HelpSystemUnit.THelpSystem.ShowHelp("Contact_Page");
		}
		/// <summary>
		/// Hover colour shared by the link labels; MouseLeave restores the clBlue that FormShow
		/// sets.
		/// </summary>
		public void LinkLabelMouseEnter(object Sender) {
			((TLabel)(Sender)).Font.Color = ((TColor)(11534336));
		}
		public void LinkLabelMouseLeave(object Sender) {
			((TLabel)(Sender)).Font.Color = TColor.clBlue;
		}
		public void StartLicensHandlerLabelClick(object Sender) {
			StopFlashingDaysLeft();
			HideArrow();
			FLicenseManagerStarted = true;
			// A TCustomerInfo2011 passes its material number to the manager; any other customer
			// info passes an empty string.
			if (TMEPGlobal.GetInstance().CustomerInfo is TCustomerInfo2011) {
				TMEPGlobal.GetInstance().CustomerInfo.LaunchLicenseManager(((TCustomerInfo2011)(TMEPGlobal.GetInstance().CustomerInfo)).MaterialNum);
			} else {
				TMEPGlobal.GetInstance().CustomerInfo.LaunchLicenseManager("");
			}
		}
		public void NagTimerTimer(object Sender) {
			// Starting from 10, the first tick shows the caption followed by 9; at zero the timer
			// stops, the button is enabled and the plain caption is restored.
			FNagTimeInSeconds--;
			CloseButton.Caption = FOriginalCloseButtonCaption + " " + SysUtils.IntToStr(FNagTimeInSeconds);
			if (FNagTimeInSeconds <= 0) {
				NagTimer.Enabled = false;
				FNagTimeDone = true;
				CloseButton.Enabled = true;
				CloseButton.Caption = FOriginalCloseButtonCaption;
			}
		}
		public void ApplicationEventsActivate(object Sender) {
			// If the reloaded expiration date is not after today, the form stays open and the flag
			// stays set for the next activation.
			if (FLicenseManagerStarted) {
				if (TMEPGlobal.GetInstance().CustomerInfo is TCustomerInfo2011) {
					((TCustomerInfo2011)(TMEPGlobal.GetInstance().CustomerInfo)).Reload();
					if (TMEPGlobal.GetInstance().CustomerInfo.LicenceExpirationDate > DateUtils.Today()) {
						FLicenseManagerStarted = false;
						CloseButton.Default = true;
						Close();
					}
				}
			}
		}
		public void FlashDaysLeftTimerTimer(object Sender) {
			// The count stays visible for 900 ms and hidden for 500 ms per cycle.
			LicenceTimeLeftLabel2.Visible = !LicenceTimeLeftLabel2.Visible;
			FlashDaysLeftTimer.Interval = Math.IfThen(LicenceTimeLeftLabel2.Visible, 900, 500);
		}
		public void MoveArrowTimerTimer(object Sender) {
			// The first tick puts the arrow level with the link, just left of the close button,
			// then speeds the timer up to 12 ms.
			if (!ArrowImage.Visible) {
				ArrowImage.Top = StartLicensHandlerLabel.Top + 2;
				ArrowImage.Left = CloseButton.Left - (ArrowImage.Width + 2);
				ArrowImage.Visible = true;
				MoveArrowTimer.Interval = 12;
			}
			// The arrow moves left 3 px per tick until it is within 2 px of the link's right end,
			// then right 1 px per tick until 10 px past it. For a link ending at 200, it goes left
			// to about 202 and back to 210, then flashing begins.
			if (FArrowGoesBackwards == false) {
				if (ArrowImage.Left > StartLicensHandlerLabel.Left + StartLicensHandlerLabel.Width + 2) {
					ArrowImage.Left -= 3;
				} else {
					FArrowGoesBackwards = true;
				}
			} else if (ArrowImage.Left < StartLicensHandlerLabel.Left + StartLicensHandlerLabel.Width + 10) {
				ArrowImage.Left++;
			} else {
				MoveArrowTimer.Enabled = false;
				FlashDaysLeftTimer.Enabled = true;
			}
		}
		public void LicenceTimeLeftLabel2Click(object Sender) {
			StopFlashingDaysLeft();
		}
		public void ArrowImageClick(object Sender) {
			HideArrow();
		}
		/// <summary>
		/// Same check as on activation, but setting ModalResult ends ShowModal instead of calling
		/// Close.
		/// </summary>
		internal void OnActivationDone() {
			if (TMEPGlobal.GetInstance().CustomerInfo is TCustomerInfo2011) {
				((TCustomerInfo2011)(TMEPGlobal.GetInstance().CustomerInfo)).Reload();
				if (TMEPGlobal.GetInstance().CustomerInfo.LicenceExpirationDate > DateUtils.Today()) {
					FLicenseManagerStarted = false;
					CloseButton.Default = true;
					this.ModalResult = TModalResult.mrOk;
				}
			}
		}
		internal void StopFlashingDaysLeft() {
			FlashDaysLeftTimer.Enabled = false;
			LicenceTimeLeftLabel2.Visible = true;
		}
		internal void HideArrow() {
			MoveArrowTimer.Enabled = false;
			ArrowImage.Visible = false;
		}
		/// <summary>
		/// The base class handles every message first; only a message matching the registered id
		/// triggers the license check.
		/// </summary>
		protected internal override void WndProc(ref TMessage Message) {
			base.WndProc(ref Message);
			if (Message.Msg == FCustomMessage) {
				OnActivationDone();
			}
		}
		public TLicenseExpiredExceptionForm(Component AOwner) : base(AOwner) {
			// Every process that registers the same string gets the same message id.
			FCustomMessage = Windows.RegisterWindowMessage("CyveviaLicenseManagerD137F784-6A4C-43FD-8962-DDA417FB6C3A");
			FOriginalCloseButtonCaption = CloseButton.Caption;
			FNagTimeInSeconds = 10;
			FNagTimeDone = true;
		}
		[TMethodAttribute(4)]
		public static void ShowDialog(TLicenseExpiredExceptionForm.TLicenseExpiredExceptionFormClass Self, int DaysLeftOnLicence, [In] string AppCode, TLogotype Logotype = TLogotype.lNJ, [In] string ContactLabelText = "") {
			TLicenseExpiredExceptionForm LicenseExpiredExceptionForm = new TLicenseExpiredExceptionForm(null);
			try {
				// Drops the "%s" placeholder; the day count goes in the second label, placed 4 px
				// to the right.
				LicenseExpiredExceptionForm.LicenceTimeLeftLabel.Caption = SysUtils.Trim(SysUtils.StringReplace(LicenseExpiredExceptionForm.LicenceTimeLeftLabel.Caption, "%s", SysUtils.EmptyStr, TReplaceFlags.rfIgnoreCase));
				LicenseExpiredExceptionForm.LicenceTimeLeftLabel2.Top = LicenseExpiredExceptionForm.LicenceTimeLeftLabel.Top;
				LicenseExpiredExceptionForm.LicenceTimeLeftLabel2.Left = LicenseExpiredExceptionForm.LicenceTimeLeftLabel.Left + LicenseExpiredExceptionForm.LicenceTimeLeftLabel.Width + 4;
				LicenseExpiredExceptionForm.LicenceTimeLeftLabel2.Caption = SysUtils.IntToStr(DaysLeftOnLicence);
				LicenseExpiredExceptionForm.FAppCode = AppCode;
				if (HelpSystemUnit.THelpSystem.IsHelpSystemPresent() == false) {
					LicenseExpiredExceptionForm.ContactLabel.Visible = false;
				}
				LicenseExpiredExceptionForm.TelroVoSEImage.Visible = true;
				if (ContactLabelText != SysUtils.EmptyStr) {
					LicenseExpiredExceptionForm.ContactLabel.Caption = ContactLabelText;
				}
				// The count is enlarged, bolded and raised 2 px, and the arrow animation starts.
				// Above 10 days neither animation timer is enabled here.
				if (DaysLeftOnLicence <= 10) {
					LicenseExpiredExceptionForm.LicenceTimeLeftLabel2.Top -= 2;
					LicenseExpiredExceptionForm.LicenceTimeLeftLabel2.Font.Size = 10;
					LicenseExpiredExceptionForm.LicenceTimeLeftLabel2.Font.Style = TFontStyles.fsBold;
					LicenseExpiredExceptionForm.MoveArrowTimer.Enabled = true;
				}
				LicenseExpiredExceptionForm.ShowModal();
				// Reloads again only if the manager was launched and no later check found a valid
				// date.
				if (LicenseExpiredExceptionForm.FLicenseManagerStarted && TMEPGlobal.GetInstance().CustomerInfo is TCustomerInfo2011) {
					((TCustomerInfo2011)(TMEPGlobal.GetInstance().CustomerInfo)).Reload();
				}
			} finally {
				// Freeing in finally releases the form even if ShowModal raises.
				LicenseExpiredExceptionForm.Free();
			}
		}
	}
}
