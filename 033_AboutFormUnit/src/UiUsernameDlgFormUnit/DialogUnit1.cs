/*
 * Modal dialog that asks for a user name, prefilled with the caller's value, and returns it
 * upper-cased. ShowUsernameDlg creates the form without an owner, shows it modally and frees it in
 * a finally block. AUserName changes only when the dialog closes with mrOk and is left as it was
 * otherwise.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace UiUsernameDlgFormUnit
{
	namespace Units
	{
		public partial class UiUsernameDlgFormUnit
		{
		}
	}

	[TUnitName("UiUsernameDlgFormUnit")]
	public partial class TUserNameDlgForm : TForm
	{
		public TLabel NamnLabel;
		public TEdit NameEdit;

		public void HelpButtonClick(object Sender)
		{
			HelpSystemUnit.THelpSystem.ShowHelp("UserName");
		}

		public TButton HelpButton;
		public TButton CancelButton;
		public TButton OKButton;

		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// 112 is the F1 virtual-key code; only F1 without modifiers opens help.
			if (Key == 112 && Shift == 0) {

				this.HelpButtonClick(Sender);
			}
		}

		public void FormDestroy(object Sender)
		{
			// Pending window messages are handled before the form goes away.
			Forms.Application.ProcessMessages();
		}

		public static bool ShowUsernameDlg(ref string AUserName)
		{
			TUserNameDlgForm aUserNameDlgForm;
			bool Result;
			aUserNameDlgForm = new TUserNameDlgForm(null);
			try {
				aUserNameDlgForm.NameEdit.Text = AUserName;

				Result = aUserNameDlgForm.ShowModal() == (int)TModalResult.mrOk;

				if (Result) {
					// Upper-casing follows the user's locale rules, and the text is read before
					// the finally block frees the form.
					AUserName = SysUtils.UpperCase(aUserNameDlgForm.NameEdit.Text, TLocaleOptions.loUserLocale);
				}
			} finally {
				aUserNameDlgForm.Free();
			}

			return Result;
		}

		static TUserNameDlgForm()
		{
			// Forces the unit's class constructor to run before this form type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.UiUsernameDlgFormUnit).TypeHandle);
		}

		public TUserNameDlgForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{}

		[TIdentifier("CreateNew")]
		public TUserNameDlgForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 Reserved)
			: base(AOwner, Dummy, Reserved)
		{}
	}
}
