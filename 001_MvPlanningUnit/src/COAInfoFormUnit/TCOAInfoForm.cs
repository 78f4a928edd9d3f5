namespace COAInfoFormUnit
{
	using SysUtils = Borland.Vcl.Units.SysUtils;
	using CYVEVIAMessagesUnit;
	using HelpSystemUnit;
	using AccountTypeComboBoxUnit;
	using AccountsManagerInterfaceUnit;
	using Borland.Vcl;
	using System;
	using Borland.Vcl.Samples.Spin;
	using System.ComponentModel;
	using System.Windows.Forms;
	using AccountsManagerUIInterfaceUnit;
	using AMUtilities_sveUnit;
	using AccountsManagerUIStrings.Units;
	
	/// <summary>
	/// Dialog for adding or editing one ledger account and the two SRU codes on its balance for the
	/// chosen period or financial year. In add mode it stays open after each save, so several
	/// accounts can be entered in a row.
	/// </summary>
	public class TCOAInfoForm : TForm
	{
		public TPanel Panel2;
		public TButton SaveButton;
		public TButton SelectAccountFromAccountListButton;
		public TBevel ButtonSectionSeparationBevel;
		public TButton CancelButton;
		public TButton HelpButton;
		public TButton OKButton;
		public TPanel Panel1;
		public TPanel Panel3;
		public TLabel AccountNameLabel;
		public TLabel AccountNoLabel;
		public TEdit AccountNameEdit;
		public TEdit AccountNoEdit;
		public TLabel Label1;
		public TAccountTypeComboBox AccountTypeComboBox;
		public TCheckBox InternalCheckBox;
		public TEdit SRU1Edit;
		public TEdit SRU2Edit;
		public TLabel SRU1Label;
		public TLabel SRU2Label;
		
		private string FOldAccountNo;
		private bool FAccountValid;
		private IChartOfAccounts FCOA;
		private IAccount FIA;
		private IAccountsManager FIAM;
		private int FPeriodOrFYUniqueId;
		private int FPreviousPeriodOrFYUniqueId;
		private bool FIsPeriod;
		private TAccountCommand FCommand;
		
		public TCOAInfoForm(Component AOwner) : base(AOwner)
		{
		}
		
		// Form Event handlers
		
		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// Key 112 is F1 with no modifier, which opens the same help as the Help button. Enter
			// inside an edit box is consumed here and moves the focus on instead of closing the
			// dialog.
			if (Key == 112 && Shift == default(TShiftState))
				HelpButtonClick(Sender);
			else
				if (Key == 13 && ActiveControl != null && ActiveControl is TEdit)
			{
				Key = 0;
				
				if (object.Equals(ActiveControl, AccountNoEdit))
				{
					// Show the account list if COA is not null and AccountNoEdit is at most 2 characters
					
					if (FCOA != null && (SysUtils.Trim(AccountNoEdit.Text) ?? "").Length <= 2)
						ShowAccountList();
					else
					{
						// SetFocus to AccountNameEdit if a valid account id has been entered
						
						if (ValidateAccountNo())
							SetCurrField();
					}
				}
				else
					SelectNext(ActiveControl, true, true);
			}
		}
		
		public void SaveButtonClick(object Sender)
		{
			// Set the focus to the save button, in order for the onexit on the other controls to be executed
			
			SaveButton.SetFocus();
			
			// Validate the account data, before allowing modifications
			
			if (ValidateAccountNo(true))
			{
				// Save changes to the database
				
				InsertChanges();
				
				// Reinitialize all fields
				
				ReSetFields();
				
				// Focus returns to the account number so that the next account can be typed
				// straight away.
				AccountNoEdit.SetFocus();
			}
		}
		
		public void HelpButtonClick(object Sender)
		{
			THelpSystem.ShowHelp("AccountAndBalance_DLG");
		}

		public void SelectAccountFromAccountListButtonClick(object Sender)
		{
			ShowAccountList();
		}
		
		public void OKButtonClick(object Sender)
		{
			InsertChanges();
		}

		public void NumberEditKeyPress(object Sender, ref char Key)
		{
			// Only digits and control characters (below 32) get through, so backspace still works.
			// Enter is dropped as well, because FormKeyDown handles it.
			if (!(Key >= '0' && Key <= '9') && Key >= 32)
				Key = '\0';
			else
				if (Key == 13)
					Key = '\0';
		}
		
		public void AccountNameEditKeyPress(object Sender, ref char Key)
		{
			if (Key == 13)
				Key = '\0';
		}
		
		public void AccountNoEditEnter(object Sender)
		{
			// The number as it was on entry is kept so that ValidateAccountNo refills the fields
			// from the chart only when the number has actually changed.
			FOldAccountNo = SysUtils.Trim(AccountNoEdit.Text);
		}
		
		public void AccountNoEditExit(object Sender)
		{
			ValidateAccountNo();
		}

		public void FormShow(object Sender)
		{
			if (FCommand == TAccountCommand.acModify)
				AccountNameEdit.SetFocus();
		}
		
		/// <summary>
		/// Formats the SRU codes properly
		/// </summary>
		
		public void SRU2EditExit(object Sender)
		{
			((TEdit) Sender).Text = FormatSRUCode(((TEdit) Sender).Text);
		}

		// Creates an instance of the form and initiates it
		internal void Init(IAccount ia, IAccountsManager IAM, TAccountCommand command, bool IsPeriod, int PeriodOrFYUniqueId, int PreviousPeriodOrFYUniqueId, IChartOfAccounts ICOA, bool ShowInternalCheckBox)
		{
			FIA = ia;
			FIAM = IAM;
			FIsPeriod = IsPeriod;
			FPeriodOrFYUniqueId = PeriodOrFYUniqueId;
			FPreviousPeriodOrFYUniqueId = PreviousPeriodOrFYUniqueId;
			FCOA = ICOA;
			FCommand = command;
			
			InternalCheckBox.Visible = ShowInternalCheckBox;
			
			switch (command)
			{
				case TAccountCommand.acAdd:
					
					// Hide the OK button
					
					OKButton.Visible = false;
					
					// Change the text on cancel button to "Close" in swedish
					
					CancelButton.Caption = "St&äng";
					
					if (FCOA != null)
						SelectAccountFromAccountListButton.Visible = true;
					else
					{
						
						// Move the save button into the blank space left by the hidden OK button
						
						SaveButton.Left = CancelButton.Left - (HelpButton.Left - CancelButton.Left);
					}

					// If an IAccount instance exists, set all the fields from this instance
					
					if (FIA != null)
						SetFields(FIA);
					
					break;
				
				case TAccountCommand.acModify:
					
					AccountNoEdit.Enabled = false;
					
					SaveButton.Visible = false;
					SelectAccountFromAccountListButton.Visible = false;
					
					// Move the OK button into the blank space left by the hidden Save button (and select account button)
					
					OKButton.Left = OKButton.Left - (HelpButton.Left - CancelButton.Left);
					OKButton.Top = CancelButton.Top;
					
					// Set all fields from the IAccount instance
					
					SetFields(FIA);
					
					break;
			}
		}
		
		internal void ShowAccountList()
		{
			if (FCOA != null)
			{
				TAccountInfoObject ACCInfo;
				ACCInfo = FCOA.GetAccountInfo(SysUtils.Trim(AccountNoEdit.Text), true);
				
				if (ACCInfo != null)
				{
					// A chart entry whose number is already in the ledger is rejected and the
					// number is cleared, so the same account cannot be added twice.
					if (!FIAM.AccountExists(ACCInfo.AccountId))
					{
						AccountNoEdit.Text = ACCInfo.AccountId;
						AccountNameEdit.Text = ACCInfo.AccountName;
						AccountTypeComboBox.SelectedAccountType = ACCInfo.AccountType;
						SRU1Edit.Text = FormatSRUCode(ACCInfo.ExtendedInfo.Values["SRUCode1"]);
						SRU2Edit.Text = FormatSRUCode(ACCInfo.ExtendedInfo.Values["SRUCode2"]);
					}
					else
					{
						TMEPMessages.ErrMsg(TErrMsgKind.ecDeveloper, 2529, global::AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountAlreadyExistsMsgStr);
						AccountNoEdit.Text = "";
					}
					
					// The info object is freed here whichever branch ran above.
					Borland.Delphi.TObjectHelper.Free(ACCInfo);
				}
				else
				{
					// A short search prefix that matched nothing is cleared. A longer entry is
					// left in place so it can still be validated as typed.
					if ((AccountNoEdit.Text ?? "").Length <= 2)
						AccountNoEdit.Text = "";
				}
				
				SetCurrField();
			}
		}
		
		internal void SetCurrField()
		{
			if (AccountNoEdit.Text == "")
				AccountNoEdit.SetFocus();
			else
				if (AccountNameEdit.Text == "")
				AccountNameEdit.SetFocus();
		}
		
		/// <summary>
		/// The account row is written only when a field differs, but the balance is always written
		/// so that the SRU codes are kept. A blank SRU box is stored as 0, which FormatSRUCode
		/// shows as blank again.
		/// </summary>
		internal void InsertChanges()
		{
			bool IAccountChanged;
			
			// Create a new IAccount instance if there is no IAccount instance,
			
			if (FIA == null)
				FIA = FIAM.NewAccount();

			IAccountChanged = false;
			
			// Set the account data (all common account information except SRU)

			if (FIA.AccountId != SysUtils.Trim(AccountNoEdit.Text))
			{
				FIA.AccountId = AccountNoEdit.Text;		
				IAccountChanged = true;
			}
			
			if (FIA.GetAccountName() != SysUtils.Trim(AccountNameEdit.Text))
			{
				FIA.SetAccountName(AccountNameEdit.Text);
				IAccountChanged = true;
			}
			
			if (FIA.GetAccountType() != AccountTypeComboBox.SelectedAccountType)
			{
				FIA.SetAccountType(AccountTypeComboBox.SelectedAccountType);
				IAccountChanged = true;
			}
			
			if (FIA.GetInternal() != InternalCheckBox.Checked)
			{
				FIA.SetInternal(InternalCheckBox.Checked);
				IAccountChanged = true;
			}

			// Save account data in data storage if needed
			
			if (IAccountChanged)
				FIAM.AddOrModifyAccount(FIA);
			
			// Get the IBalance instance for this period or year
			
			IBalance IB;
			IB = GetBalance(FIA);
			
			// Set the SRU codes
			
			if (SRU1Edit.Text != "")
				TAMUtilities_sve.SetSruCode1(IB,SysUtils.StrToInt(SRU1Edit.Text));
			else
				TAMUtilities_sve.SetSruCode1(IB, 0);
			
			if (SRU2Edit.Text != "")
				TAMUtilities_sve.SetSruCode2(IB,SysUtils.StrToInt(SRU2Edit.Text));
			else
				TAMUtilities_sve.SetSruCode2(IB, 0);
			
			// Save SRU data in data storage
			
			FIAM.AddOrModifyBalance(IB);
		}
		
		/// <summary>
		/// Resets all input fields
		/// </summary>
		
		internal void ReSetFields()
		{
			// Dropping the account makes the next InsertChanges create a new one instead of
			// overwriting the one just saved. The account type is left as it was.
			FIA = null;
			
			AccountNoEdit.Text = "";
			AccountNameEdit.Text = "";
			SRU1Edit.Text = "";
			SRU2Edit.Text = "";

			InternalCheckBox.Checked = false;
		}
		
		/// <summary>
		/// Sets all the input fields from the supplied IAccount instance
		/// </summary>

		internal void SetFields(IAccount IA)
		{
			AccountNoEdit.Text = IA.AccountId;
			AccountNameEdit.Text = IA.GetAccountName();
			AccountTypeComboBox.SelectedAccountType = IA.GetAccountType();
			InternalCheckBox.Checked = IA.GetInternal();

			// Get the IBalance instance for this period and set the SRU fields from this instance, if it exists
			
			IBalance idISRU;
			idISRU = GetBalance(IA);
			
			if (idISRU != null)
			{
				SRU1Edit.Text = FormatSRUCode(TAMUtilities_sve.GetSruCode1(idISRU));
				SRU2Edit.Text = FormatSRUCode(TAMUtilities_sve.GetSruCode2(idISRU));
			}
		}

		/// <summary>
		/// Gets the IBalance instance for this account and financial year
		/// </summary>

		internal IBalance GetBalance(IAccount IA)
		{
			IBalanceQuery IBQ;
			IBQ = FIAM.NewBalanceQuery();
			IBQ.SetAccountUniqueId(IA.GetUniqueId());
			
			if (FIsPeriod)
				IBQ.SetPeriodUniqueId(FPeriodOrFYUniqueId);
			else
				IBQ.SetFinancialYearUniqueId(FPeriodOrFYUniqueId);
			
			// Get the account balance list for the account and financial year
			
			IBalanceList IBL;
			IBL = FIAM.GetBalanceList(IBQ);
			
			// A balance is returned only when exactly one matches. Zero matches or several give
			// null.
			if (IBL.GetCount() == 1)
				return IBL.GetBalance(0);
			
			return null;
		}

		// Validates the account no edit field
		
		internal bool ValidateAccountNo(bool ForceCheck = false)
		{
			TAccountInfoObject ACCInfo;
			string Entry;
			
			// Validate account if ForceCheck or if the account has been modified
			
			if (ForceCheck || AccountNoEdit.Modified)
			{
				// Get the entry and check if it is an id it is not valid entry mask
				
				Entry = SysUtils.Trim(AccountNoEdit.Text);
				FAccountValid = FIAM.AccountIdIsValid(Entry);
				
				// Account valid
				
				if (FAccountValid)
				{
					AccountNoEdit.Text = Entry;
					
					// An existing number is only an error when adding. In modify mode the number
					// box is disabled.
					if (FCommand == TAccountCommand.acAdd && FIAM.GetAccount(Entry) != null)
					{
						TMEPMessages.ErrMsg(TErrMsgKind.ecUser, 2505, global::AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountAlreadyExistsMsgStr);
						FAccountValid = false;
					}
					
					// Fill in the account data from the chart of accounts if the account number has changed

					else if (FCOA != null && FOldAccountNo != Entry)
					{
						ACCInfo = FCOA.GetAccountInfo(Entry, false);
	
						if (ACCInfo != null)
						{
							AccountNameEdit.Text = ACCInfo.AccountName;
							AccountTypeComboBox.SelectedAccountType = ACCInfo.AccountType;
							SRU1Edit.Text = FormatSRUCode(ACCInfo.ExtendedInfo.Values["SRUCode1"]);
							SRU2Edit.Text = FormatSRUCode(ACCInfo.ExtendedInfo.Values["SRUCode2"]);
							
							Borland.Delphi.TObjectHelper.Free(ACCInfo);
						}
					}
				}
				else
				{
					// An empty entry is invalid but gives no message, so leaving the box blank
					// stays quiet.
					if (Entry != "")
					{
						if (!FIAM.AccountIdHasValidLength(Entry))
							TMEPMessages.ErrMsg(TErrMsgKind.ecUser, 2504, global::AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIdHasInvalidLengthMsgStr);
						else
							TMEPMessages.ErrMsg(TErrMsgKind.ecUser, 2528, global::AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIdContainsInvalidCharactersMsgStr);
					}
				}

				AccountNoEdit.Modified = false;
			}
			
			return FAccountValid;
		}
		
		/// <summary>
		/// Formats the SRU code, returning an empty string for zero
		/// </summary>
		
		internal string FormatSRUCode(int SRUCode)
		{
			if (SRUCode == 0)
				return "";
			
			return SysUtils.IntToStr(SRUCode);
		}

		/// <summary>
		/// Formats the SRU code given as text, returning an empty string for blank input
		/// </summary>
		
		internal string FormatSRUCode(string SRUCode)
		{
			if (SysUtils.Trim(SRUCode) == "")
				return "";
			
			// Non-numeric text makes StrToInt throw. The value is normalised through the integer
			// overload, so "0" becomes blank and, for example, " 7281 " becomes "7281".
			return FormatSRUCode(SysUtils.StrToInt(SysUtils.Trim(SRUCode)));
		}
		
		/// <summary>
		/// Convenience method for showing COA Info
		/// </summary>
		
		public static bool ShowDialog(IAccount ia, IAccountsManager IAM, TAccountCommand command, bool IsFinancialYear, int PeriodOrFYUniqueId, int PreviousPeriodOrFYUniqueId, IChartOfAccounts ICOA, bool ShowInternalCheckBox)
		{
			TCOAInfoForm thisForm = new TCOAInfoForm(null);
			
			try
			{
				// The flag is inverted here because Init takes IsPeriod while callers pass
				// IsFinancialYear.
				thisForm.Init(ia, IAM, command, !IsFinancialYear, PeriodOrFYUniqueId, PreviousPeriodOrFYUniqueId, ICOA, ShowInternalCheckBox);
				return (thisForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk);
			}
			finally
			{
				thisForm.Free();
			}
		}
	}
}
