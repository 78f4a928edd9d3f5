/*
 * Shows a modal dialog for entering or editing an account's type, number, name and internal flag,
 * held in a TAccountInfoObject. ShowDlg creates the form, and Init copies the object into the
 * controls. The OK button validates the input against the accounts manager before closing the
 * dialog. Only after OK does GetData write the trimmed values back into the object.
 */
namespace AccountInfoFormUnit {
	using AccountsManagerUIInterfaceUnit;
	using Borland.Vcl;
	using AccountsManagerInterfaceUnit;
	using Borland.Delphi;
	using CYVEVIAMessagesUnit;
	using AccountsManagerUIStrings;
	using System;
	
	[Borland.Delphi.TUnitNameAttribute("AccountInfoFormUnit")]
	public class TAccountInfoForm: Borland.Vcl.TForm {
		public Borland.Vcl.TLabel AccountTypeLabel;
		public AccountTypeComboBoxUnit.TAccountTypeComboBox AccountTypeComboBox;
		public Borland.Vcl.TCheckBox InternalCheckBox;
		public Borland.Vcl.TEdit AccountNoEdit;
		public Borland.Vcl.TLabel AccountNoLabel;
		public Borland.Vcl.TLabel AccountNameLabel;
		public Borland.Vcl.TEdit AccountNameEdit;
		public Borland.Vcl.TButton OkButton;
		public Borland.Vcl.TButton CancelButton;
		public Borland.Vcl.TLabel HeaderLabel;
		/// <summary>
		/// The accounts manager stored by Init. OkButtonClick calls it, so Init must run before OK
		/// can be clicked.
		/// </summary>
		internal IAccountsManager FAM;
		/// <summary>
		/// The checks run in a fixed order, and the first failure shows a message with its own code
		/// and keeps the dialog open. Every check uses the trimmed account number. For example, a
		/// number of "  " trims to empty and stops at the first check, even if the name is blank
		/// too. An account number that already exists is rejected before its characters and length
		/// are tested.
		/// </summary>
		public void OkButtonClick(object Sender) {
			if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(AccountNoEdit.Text))) {
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.mkWarning, 2501, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIdFieldEmptyStr, "", "");
			} else 
				if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(AccountNameEdit.Text))) {
					CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.mkWarning, 2502, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountNameFieldEmptyStr, "", "");
				} else 
					if ((FAM.GetAccount(Borland.Vcl.Units.SysUtils.Trim(AccountNoEdit.Text)) != null)) {
						CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.mkWarning, 2503, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountAlreadyExistsMsgStr, "", "");
					} else 
						if ( !FAM.AccountIdContainsValidCharacters(Borland.Vcl.Units.SysUtils.Trim(AccountNoEdit.Text))) {
							CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.mkErrorMessage, 2530, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIdContainsInvalidCharactersMsgStr, "", "");
						} else 
							if ( !FAM.AccountIdHasValidLength(Borland.Vcl.Units.SysUtils.Trim(AccountNoEdit.Text))) {
								CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.mkErrorMessage, 2531, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIdHasInvalidLengthMsgStr, "", "");
							} else {
								// Setting a non-zero ModalResult ends ShowModal, and the caller
								// then sees mrOk.
								this.ModalResult = Borland.Vcl.TModalResult.mrOk;
							}
		}
		
		internal void Init(TAccountInfoObject AccountInfo, IAccountsManager AM, bool AllowAccountIdModification) {
			FAM = AM;
			// The number box is only disabled when modification is not allowed; its text still
			// goes through every check on OK.
			AccountNoEdit.Enabled = AllowAccountIdModification;
			AccountTypeComboBox.SelectedAccountType = AccountInfo.AccountType;
			AccountNoEdit.Text = AccountInfo.AccountId;
			AccountNameEdit.Text = AccountInfo.AccountName;
			InternalCheckBox.Checked = AccountInfo.Internal;
		}
		
		internal void GetData(TAccountInfoObject AccountInfo) {
			AccountInfo.AccountType = AccountTypeComboBox.SelectedAccountType;
			// Values are trimmed here just as in validation, so the stored id is the same string
			// that was checked.
			AccountInfo.AccountId = Borland.Vcl.Units.SysUtils.Trim(AccountNoEdit.Text);
			AccountInfo.AccountName = Borland.Vcl.Units.SysUtils.Trim(AccountNameEdit.Text);
			AccountInfo.Internal = InternalCheckBox.Checked;
		}
		
		public static bool ShowDlg(TAccountInfoObject AccountInfo, IAccountsManager AM, bool AllowAccountIdModification) {
			bool result = false;
			// The form has no owner, so the finally block is the only place it is freed. GetData
			// must run before Free because it reads the controls.
			TAccountInfoForm Form = new TAccountInfoForm(null);
			try {
				Form.Init(AccountInfo, AM, AllowAccountIdModification);
				result = (Form.ShowModal() == (int) Borland.Vcl.TModalResult.mrOk);
				if (result) {
					Form.GetData(AccountInfo);
				}
			} finally { Form.Free(); }
			return result;
		}
		
		public TAccountInfoForm(System.ComponentModel.Component AOwner): base(AOwner) {
		}
	}
}
