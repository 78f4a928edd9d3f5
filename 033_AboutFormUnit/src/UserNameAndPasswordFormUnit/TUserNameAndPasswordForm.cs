/*
 * Modal dialog that collects a user name and a password entered twice. Execute prefills the name,
 * shows the form modally and frees it in a finally block. It copies the name and the password back
 * exactly as typed, and only when the dialog closes with mrOk. OKButtonClick sets mrOk only when a
 * name is given and both password edits match without regard to case; in every other case the
 * dialog stays open.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace UserNameAndPasswordFormUnit
{
	namespace Units
	{
		public partial class UserNameAndPasswordFormUnit
		{
		}
	}

	[TUnitName("UserNameAndPasswordFormUnit")]
	public partial class TUserNameAndPasswordForm : TForm
	{
		public TLabel NamnLabel;
		public TEdit NameEdit;

		public void OKButtonClick(object Sender)
		{
			// With an empty name the click does nothing: no message appears and the dialog stays
			// open.
			if (!string.IsNullOrEmpty(NameEdit.Text)) {

				// SameText ignores case, so passwords that differ only in case still count as a
				// match.
				if (SysUtils.SameText(PasswordEdit.Text, VerifieraPEdit.Text)) {
					base.ModalResult = TModalResult.mrOk;
				} else {
					// The error text comes from this unit's own resource string, the same one the
					// password dialog loads.
					CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekErrMsg, 3750,
						Borland.Delphi.Units.System.LoadResString(typeof(
						Units.UserNameAndPasswordFormUnit),
						"UserNameAndPasswordFormUnit:cPasswordsNotSameMsg"), "", "")
					;
					// Both edits are cleared after a mismatch; unlike in the password dialog,
					// focus is not moved.
					VerifieraPEdit.Text = "";
					PasswordEdit.Text = "";
				}
			}
		}

		public TEdit PasswordEdit;
		public TEdit VerifieraPEdit;
		public TLabel PasswordLabel;
		public TLabel VerifieraLabel;

		public void HelpButtonClick(object Sender)
		{
			HelpSystemUnit.THelpSystem.ShowHelp("UsernameAndPassword");
		}

		public TButton OKButton;
		public TButton CancelButton;
		public TButton HelpButton;
		public TShape Shape1;
		public TLabel Label1;
		public TLabel Label2;
		public TBevel Bevel1;

		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// 112 is the F1 virtual-key code; only F1 without modifiers opens help.
			if (Key == 112 && Shift == 0) {

				this.HelpButtonClick(Sender);
			}
		}

		public void FormDestroy(object Sender)
		{
			Forms.Application.ProcessMessages();
		}

		public static bool Execute(ref string UserName, ref string UserPassword)
		{
			TUserNameAndPasswordForm aPWd;
			bool Result;
			aPWd = new TUserNameAndPasswordForm(null);
			try {
				aPWd.NameEdit.Text = UserName;

				Result = aPWd.ShowModal() == (int)TModalResult.mrOk;

				if (Result) {
					// Both values are read before the finally block frees the form, and neither is
					// upper-cased, unlike in the other two dialogs.
					UserName = aPWd.NameEdit.Text;

					UserPassword = aPWd.PasswordEdit.Text;
				}
			} finally {
				aPWd.Free();
			}

			return Result;
		}

		static TUserNameAndPasswordForm()
		{
			// Forces the unit's class constructor to run before this form type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.UserNameAndPasswordFormUnit).TypeHandle);
		}

		public TUserNameAndPasswordForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{}

		[TIdentifier("CreateNew")]
		public TUserNameAndPasswordForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue
			((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 Reserved) : base(AOwner, Dummy, Reserved)
		{}
	}
}
