/*
 * Modal dialog for editing a customer's name, address lines and logo path, and in wider variants
 * also phone, mail, web, Titel and Cvr. Each static ShowDlg builds a fresh unowned form and fills
 * it through the matching SetData overload. It then shows the form modally and, only on OK, copies
 * the edited values back into the caller's ref arguments through the matching GetData overload,
 * freeing the form in every case. The overloads chain: each wider SetData or GetData first calls
 * the next narrower one, then handles its own extra fields. The narrowest SetData hides the
 * optional panels, and each wider one re-shows its panel and restores its height.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace CustomerInfoFormUnit {
	[TUnitName("CustomerInfoFormUnit")]
	public partial class TCustomerInfoForm : TForm {

		public void HelpButtonClick(object Sender) {
			// An empty topic means SetData hid the help button, so the shortcut in FormKeyDown
			// does nothing either.
			if(FHelpTopic != SysUtils.EmptyStr)
				HelpSystemUnit.THelpSystem.ShowHelp(FHelpTopic);
		}

		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift) {
			// Key code 112 pressed with an empty shift state reuses the help button's handler.
			if(Key == 112 & Shift == 0)
				HelpButtonClick(null);
		}

		public void SelectLogoPathSpeedButtonClick(object Sender) {
			string path = LogoPathEdit.Text;
			// The edit box keeps its old text when the path dialog returns false.
			if(ShowPathUnit.TShowPath.ShowPathDlgBox(ref path, ""))
				LogoPathEdit.Text = path;
		}

		internal void SetData(string aName, string aInfo0, string aInfo1, string aInfo2, string aInfo3, string aLogoPath, string aHelpTopic, bool HideLogoPath) {
			Info0Edit.Text = aInfo0;
			Info1Edit.Text = aInfo1;
			Info2Edit.Text = aInfo2;
			Info3Edit.Text = aInfo3;
			FHelpTopic = SysUtils.Trim(aHelpTopic);
			// With no help topic the buttons close the gap. The assignment order matters: with Ok
			// at 140, Cancel at 220 and Help at 300, Ok moves to 220 and then Cancel to 300.
			// Swapping the two lines would read Cancel's already-moved position.
			if(FHelpTopic == "") {
				HelpButton.Visible = false;
				OkButton.Left = CancelButton.Left;
				CancelButton.Left = HelpButton.Left;
			}
			PanelTitel.Visible = false;
			PanelOther.Visible = false;
			// Both optional panels are hidden and their heights removed, e.g. 400 - 40 - 80 = 280.
			// The wider overloads add each height back when they re-show a panel, so the net
			// height stays consistent.
			Height = Height - PanelTitel.Height - PanelOther.Height;
			if(HideLogoPath) {
				// The logo panel height is removed before the panel is hidden. GetData checks this
				// visibility to decide whether to write the logo path back.
				Height-=PanelLogo.Height;
				PanelLogo.Visible = false;
			}
			else 
				LogoPathEdit.Text = aLogoPath;
		}

		/// <summary>
		/// The narrow overload runs first, so PanelOther starts hidden and its height is added back
		/// here exactly once.
		/// </summary>
		internal void SetData(string aName, string aInfo0, string aInfo1, string aInfo2, string aInfo3, string aLogoPath, string aHelpTopic, string aPhone, string aMail, string aWww, bool HideLogoPath) {
			SetData(aName, aInfo0, aInfo1, aInfo2, aInfo3, aLogoPath, aHelpTopic, HideLogoPath);
			PanelOther.Visible= true;
			Height+= PanelOther.Height;
			PhoneEdit.Text= aPhone;
			MailEdit.Text= aMail;
			WwwEdit.Text = aWww;
		}

		/// <summary>
		/// This overload calls the contact overload, which calls the basic one, so the height goes
		/// back up for both PanelOther and PanelTitel.
		/// </summary>
		internal void SetData(string aName, string aInfo0, string aInfo1, string aInfo2, string aInfo3, string aLogoPath, string aHelpTopic, string aTitel, string aPhone, string aMail, string aWww, string aCvr, bool HideLogoPath) {
			SetData(aName, aInfo0, 
				aInfo1, aInfo2, aInfo3, aLogoPath, aHelpTopic, aPhone, aMail, aWww, HideLogoPath);
			PanelTitel.Visible= true;
			Height+= PanelTitel.Height;
			eTitel.Text = aTitel;
			eCvr.Text = aCvr;
			// Puts Info2 and Info3 side by side under their new labels: Info2 is 40 wide, and
			// Info3 starts at 56 and is 56 narrower than Info1. With Info1 200 wide, Info3 becomes
			// 144. PanelAddress then shrinks by 8.
			labInfo2.Left= Info1Edit.Left;
			labInfo2.Top= 44;
			labInfo2.Visible= true;	
			labInfo3.Left= 56;
			labInfo3.Top= labInfo2.Top;
			labInfo3.Visible= true;	
			Info2Edit.Top= 60;
			Info2Edit.Width= 40;
			Info3Edit.Top= Info2Edit.Top;
			Info3Edit.Left= 56;
			Info3Edit.Width= Info1Edit.Width-56;
			PanelAddress.Height= PanelAddress.Height-8;
		}

		internal void GetData(ref string aName, ref string aInfo0, ref string aInfo1, ref string aInfo2, ref string aInfo3, ref string aLogoPath) {
			aName = Info0Edit.Text;
			aInfo0 = Info0Edit.Text;
			aInfo1 = Info1Edit.Text;
			aInfo2 = Info2Edit.Text;
			aInfo3 = Info3Edit.Text;
			// When the logo panel is hidden, the caller's aLogoPath is left untouched instead of
			// being overwritten with the unused edit text.
			if(PanelLogo.Visible)
				aLogoPath = LogoPathEdit.Text;
		}

		/// <summary>
		/// The values are read straight from the edits; the basic overload runs first for the
		/// shared fields.
		/// </summary>
		internal void GetData(ref string aName, ref string aInfo0, ref string aInfo1, ref string aInfo2, ref string aInfo3, ref string aLogoPath, ref string aPhone, ref string aMail, ref string aWww) {
			GetData(ref aName, ref aInfo0,
				ref aInfo1, ref aInfo2, ref aInfo3, ref aLogoPath);
			aPhone= PhoneEdit.Text;
			aMail= MailEdit.Text;
			aWww= WwwEdit.Text;
		}

		internal void GetData(ref string aName, ref string aInfo0, ref string aInfo1, ref string aInfo2, ref string aInfo3, ref string aLogoPath, ref string aTitel, ref string aPhone, ref string aMail, ref string aWww, ref string aCvr) {
			GetData(ref aName, ref aInfo0,
				ref aInfo1, ref aInfo2, ref aInfo3, ref aLogoPath, ref aPhone, ref aMail, ref aWww);
			aTitel = eTitel.Text;
			aCvr = eCvr.Text;
		}
		#region Fields
		public TPanel PanelName;

		public TLabel NameLabel;

		public TEdit Info0Edit;

		public TPanel PanelAddress;

		public TPanel PanelTitel;

		public TLabel labTitel;

		public TEdit eTitel;

		public TLabel AddressLabel;

		public TEdit Info1Edit;

		public TEdit Info2Edit;

		public TEdit Info3Edit;

		public TPanel PanelLogo;

		public TLabel LogoFilepathLabel;

		public TSpeedButton SelectLogoPathSpeedButton;

		public TEdit LogoPathEdit;

		public TPanel PanelOther;

		public TEdit PhoneEdit;

		public TLabel Label1;

		public TLabel Label2;

		public TEdit MailEdit;

		public TLabel Label3;

		public TEdit WwwEdit;

		public TPanel Panel1;

		public TButton OkButton;

		public TButton CancelButton;

		public TButton HelpButton;

		public TEdit eCvr;

		public TLabel Label4;

		public TLabel labInfo2;

		public TLabel labInfo3;

		/// <summary>
		/// Trimmed help topic set by SetData. Empty disables both the help button and the keyboard
		/// shortcut.
		/// </summary>
		internal string FHelpTopic;
		#endregion

		#region Methods
		/// <summary>
		/// The ref arguments keep their original values unless the dialog ends with OK. The form is
		/// freed in finally, so an exception from SetData, ShowModal or GetData still releases it.
		/// </summary>
		public static bool ShowDlg(TCustomerInfoForm.TCustomerInfoFormClass Self, ref string aName, ref string aInfo0, ref string aInfo1, ref string aInfo2, ref string aInfo3, ref string aLogoPath, ref string aHelpTopic, [DefaultParameterValue(false)] bool HideLogoPath) {
			bool result;
			TCustomerInfoForm CustomerInfoForm_1 = new TCustomerInfoForm(null);
			try {
				CustomerInfoForm_1.SetData(aName, aInfo0, aInfo1, aInfo2, aInfo3, aLogoPath, aHelpTopic, HideLogoPath);
				// ShowModal returns an int, so the OK value is cast for the comparison.
				result = (CustomerInfoForm_1.ShowModal() == ((int)System.Windows.Forms.DialogResult.OK));
				if(result)
					CustomerInfoForm_1.GetData(ref aName, ref aInfo0, ref aInfo1, ref aInfo2, ref aInfo3, ref aLogoPath);
			} finally {
				CustomerInfoForm_1.Free();
			}
			return result;
		}

		/// <summary>
		/// Same flow as the basic ShowDlg, with the contact-field overloads of SetData and GetData.
		/// </summary>
		public static bool ShowDlg(TCustomerInfoForm.TCustomerInfoFormClass Self, ref string aName, ref string aInfo0, ref string aInfo1, ref string aInfo2, ref string aInfo3, ref string aLogoPath, ref string aHelpTopic, ref string aPhone, ref string aMail, ref string aWww, [DefaultParameterValue(false)] bool HideLogoPath) {
			bool result;
			TCustomerInfoForm CustomerInfoForm_1 = new TCustomerInfoForm(null);
			try {
				CustomerInfoForm_1.SetData(aName, aInfo0, aInfo1, aInfo2, aInfo3, aLogoPath, aHelpTopic, aPhone, aMail, aWww, HideLogoPath);
				result = (CustomerInfoForm_1.ShowModal() == ((int)System.Windows.Forms.DialogResult.OK));
				if(result)
					CustomerInfoForm_1.GetData(ref aName, ref aInfo0, ref aInfo1, ref aInfo2, ref aInfo3, ref aLogoPath, ref aPhone, ref aMail, ref aWww);
			} finally {
				CustomerInfoForm_1.Free();
			}
			return result;
		}

		/// <summary>
		/// Same flow again, using the widest overloads, which also carry Titel and Cvr.
		/// </summary>
		public static bool ShowDlg(TCustomerInfoForm.TCustomerInfoFormClass Self, ref string aName, ref string aInfo0, ref string aInfo1, ref string aInfo2, ref string aInfo3, ref string aLogoPath, ref string aHelpTopic, ref string aTitel, ref string aPhone, ref string aMail, ref string aWww, ref string aCvr, [DefaultParameterValue(false)] bool HideLogoPath) {
			bool result;
			TCustomerInfoForm CustomerInfoForm_1 = new TCustomerInfoForm(null);
			try {
				CustomerInfoForm_1.SetData(aName, aInfo0, aInfo1, aInfo2, aInfo3, aLogoPath, aHelpTopic, aTitel, aPhone, aMail, aWww, aCvr, HideLogoPath);
				result = (CustomerInfoForm_1.ShowModal() == ((int)System.Windows.Forms.DialogResult.OK));
				if(result)
					CustomerInfoForm_1.GetData(ref aName, ref aInfo0, ref aInfo1, ref aInfo2, ref aInfo3, ref aLogoPath, ref aTitel, ref aPhone, ref aMail, ref aWww, ref aCvr);
			} finally {
				CustomerInfoForm_1.Free();
			}
			return result;
		}
		#endregion
		static TCustomerInfoForm() {
			// Runs the unit's class constructor before this type is first used, so unit-level
			// initialization happens first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoFormUnit.Units.CustomerInfoFormUnit).TypeHandle);
		}

		public TCustomerInfoForm(System.ComponentModel.Component AOwner) : base(AOwner) {
		}

		[TIdentifier("CreateNew")]
		public TCustomerInfoForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0), In]Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 __unused__) : base(AOwner, Dummy, __unused__) {
		}
	}
}
