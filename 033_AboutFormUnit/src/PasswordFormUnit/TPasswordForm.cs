/*
 * Modal dialog that asks for a new password twice and hands it back upper-cased. Execute builds
 * the form without an owner, shows it modally and frees it in a finally block. The password is
 * copied out only when the dialog closes with mrOk. OKButtonClick sets mrOk only after both edits
 * match without regard to case, so Execute never returns entries that differ.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace PasswordFormUnit
{
	namespace Units
	{
		public partial class PasswordFormUnit
		{
		}
	}

	[TUnitName("PasswordFormUnit")]
	public partial class TPasswordForm : TForm
	{
		public TLabel PasswordLabel;
		public TEdit PasswordEdit;
		public TLabel VerifieraLabel;
		public TEdit VerifieraPEdit;
		public TButton OKButton;
		public TButton CancelButton;
		public TButton HelpButton;
		public TShape Shape1;
		public TBevel Bevel1;
		public TLabel Label1;
		public TLabel Label2;

		public void HelpButtonClick(object Sender)
		{
			HelpSystemUnit.THelpSystem.ShowHelp("ChangePassword");
		}

		public void OKButtonClick(object Sender)
		{
			// AnsiCompareText ignores case, so "abc" and "ABC" count as equal, which fits the
			// upper-casing done in Execute.
			if (SysUtils.AnsiCompareText(PasswordEdit.Text, VerifieraPEdit.Text) == 0) {
				base.ModalResult = TModalResult.mrOk;
			} else {
				// The mismatch text is loaded from the UserNameAndPasswordFormUnit resources, the
				// same string that dialog uses.
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekErrMsg, 3750,
					Borland.Delphi.Units.System.LoadResString(typeof(
					UserNameAndPasswordFormUnit.Units.UserNameAndPasswordFormUnit),
					"UserNameAndPasswordFormUnit:cPasswordsNotSameMsg"), "", "")
				;
				// ModalResult stays unset, so the dialog stays open; focus returns to the first
				// edit and both fields are cleared for a fresh entry.
				this.ActiveControl = PasswordEdit;
				PasswordEdit.Text = "";
				VerifieraPEdit.Text = "";
			}
		}

		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// 112 is the Windows virtual-key code for F1; only F1 without Shift, Ctrl or Alt opens
			// help.
			if (Key == 112 && Shift == 0) {

				this.HelpButtonClick(Sender);
			}
		}

		public void FormDestroy(object Sender)
		{
			// Pending window messages are handled before the form goes away.
			Forms.Application.ProcessMessages();
		}

		public static bool Execute(ref string UserPassword)
		{
			TPasswordForm aPWd;
			bool Result;
			aPWd = new TPasswordForm(null);
			try {

				Result = aPWd.ShowModal() == (int)TModalResult.mrOk;

				if (Result) {
					// The text is read before Free in the finally block releases the form.
					UserPassword = SysUtils.AnsiUpperCase(aPWd.PasswordEdit.Text);
				}
			} finally {
				aPWd.Free();
			}

			return Result;
		}

		static TPasswordForm()
		{
			// Forces the unit's class constructor to run before this form type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.PasswordFormUnit).TypeHandle);
		}

		public TPasswordForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{}

		[TIdentifier("CreateNew")]
		public TPasswordForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((
			TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 Reserved) : base(AOwner, Dummy, Reserved)
		{}
	}
}
