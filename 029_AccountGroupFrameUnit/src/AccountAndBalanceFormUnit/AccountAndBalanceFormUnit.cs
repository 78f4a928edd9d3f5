/*
 * A modal dialog for adding or modifying one account together with its closing balance and opening
 * balance for a given period or financial year. ShowDialog builds the form, and Init sets it up
 * for the add or modify command, filling the edits from an existing account. Key and focus
 * handlers then validate the account number and look up names in an optional chart of accounts.
 * They also turn the balance text into the FOpening and FClosing fields. InsertChanges writes the
 * account and any changed balance records back through the accounts manager. TFormatHandler turns
 * numbers into display text with fixed decimals and thousand separators.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIAMessagesUnit;
using System;
using System.Runtime.CompilerServices;

namespace AccountAndBalanceFormUnit
{
    /// <summary>
    /// The form keeps the balances being edited in FOpening and FClosing, not in the edit text. The
    /// enter and exit handlers move values between the two forms. InsertChanges reads only the
    /// fields.
    /// </summary>
    [TUnitName("AccountAndBalanceFormUnit")]
    public class TAccountAndBalanceForm : TForm
    {
        public TPanel Panel2; 
        public TButton SaveButton; 
        public TButton SelectAccountFromAccountListButton; 
        public TBevel ButtonSectionSeparationBevel; 
        public TButton CancelButton; 
        public TButton HelpButton; 
        public TButton OKButton; 
        public TPanel Panel3; 
        public TLabel AccountNameLabel; 
        public TLabel AccountNoLabel; 
        public TLabel ClosingBalanceLabel; 
        public TLabel OpeningBalanceLabel; 
        public TEdit AccountNameEdit; 
        public TEdit AccountNoEdit; 
        public TEdit ClosingBalanceEdit; 
        public TEdit OpeningBalanceEdit; 
        public TLabel OpeningBalanceLine2Label; 
        public TLabel ClosingBalanceLine2Label; 
        public TPanel AccountTypePanel; 
        public TCheckBox InternalCheckBox; 
        public AccountTypeComboBoxUnit.TAccountTypeComboBox AccountTypeComboBox; 
        public TLabel AccountTypeLabel; 
        public TCheckBox OnlyClosingBalanceCheckBox;
        /// <summary>
        /// Trimmed account number captured when the number edit gains focus. It lets exit and
        /// validation code tell whether the user actually changed it.
        /// </summary>
        internal String FOldAccountNo;
        /// <summary>
        /// Result of the last real account number check. ValidateAccountNo returns this cached
        /// value when no new check is needed.
        /// </summary>
        internal bool FAccountValid;
        /// <summary>
        /// Optional chart of accounts. When it is null, the account list button stays hidden and no
        /// names or types are looked up.
        /// </summary>
        internal AccountsManagerUIInterfaceUnit.IChartOfAccounts FCOA;
        /// <summary>
        /// Account being edited. Null means a new account that InsertChanges will create through
        /// FIAM.NewAccount.
        /// </summary>
        internal AccountsManagerInterfaceUnit.IAccount FIA;
        internal AccountsManagerInterfaceUnit.IAccountsManager FIAM;
        /// <summary>
        /// Interpreted as a period id when FIsPeriod is true, otherwise as a financial year id. The
        /// previous id uses the same meaning, and -1 means there is no previous one.
        /// </summary>
        internal int FPeriodOrFYUniqueId;
        internal int FPreviousPeriodOrFYUniqueId;
        internal bool FIsPeriod;
        /// <summary>
        /// Closing balance as last parsed from ClosingBalanceEdit. This is the value InsertChanges
        /// saves.
        /// </summary>
        internal Currency FClosing;
        internal Currency FOpening;
        internal AccountsManagerUITypes.TAccountCommand FAccountCommand;
        /// <summary>
        /// Static, so the choice is shared by every instance and carries over from one dialog to
        /// the next. Init copies it back into the check box.
        /// </summary>
        public static bool OnlyClosingBalance;
        
        /// <summary>
        /// F1 (virtual key 112) with no modifier opens help. Enter (13) in any edit is swallowed
        /// and used to move on, so it never reaches the form's default button.
        /// </summary>
        public void FormKeyDown(System.Object Sender, ref UInt16 Key, TShiftState Shift)
        {
            if (Key == 112 && Shift == new TShiftState())
            {
                HelpButtonClick(Sender);
            }
            else if (Key == 13 && ActiveControl is TEdit)
            {
                Key = 0;
                if (System.Object.Equals(ActiveControl, AccountNoEdit))
                {
                    if (FCOA != null)
                    {
                        // With a chart of accounts, a short entry of at most two characters (e.g.
                        // "4" or "40") opens the account list instead of being validated as a
                        // number.
                        String LString1 = SysUtils.Trim(AccountNoEdit.Text);
                        if ((LString1 == null ? 0 : LString1.Length) <= 2)
                        {
                            ShowAccountList();
                        }
                        else
                        {
                            // An unchanged number just moves focus to the next control. A changed
                            // one must pass validation before focus jumps to the first empty
                            // field.
                            if (!AccountNoEdit.Modified)
                            {
                                SelectNext(ActiveControl, true, true);
                            }
                            else if (ValidateAccountNo(false))
                            {
                                SetCurrField();
                            }
                        }
                    }
                    else
                    {
                        if (!AccountNoEdit.Modified)
                        {
                            SelectNext(ActiveControl, true, true);
                        }
                        else if (ValidateAccountNo(false))
                        {
                            SetCurrField();
                        }
                    }
                }
                else
                {
                    SelectNext(ActiveControl, true, true);
                }
            }
        }
        
        /// <summary>
        /// Taking focus first makes the active edit's exit handler run, so a balance still being
        /// typed is parsed into FOpening or FClosing before anything is saved.
        /// </summary>
        public void SaveButtonClick(System.Object Sender)
        {
            SaveButton.SetFocus();
            // Forced validation checks the number even if the edit was not touched. A blank name
            // blocks saving.
            if (ValidateAccountNo(true))
            {
                if (CompareStrings(SysUtils.Trim(AccountNameEdit.Text), SysUtils.EmptyStr) == 0)
                {
                    AccountNameEdit.SetFocus();
                    TMEPMessages.ErrMsg(TErrMsgKind.ekError, 2551, Borland.Delphi.Units.System.LoadResString(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountNameFieldEmptyStr"), "", "");
                }
                else
                {
                    // After saving, the form is cleared and focus goes back to the account number,
                    // ready for the next account in the same dialog.
                    InsertChanges();
                    ReSetFields();
                    AccountNoEdit.SetFocus();
                }
            }
        }
        
        public void HelpButtonClick(System.Object Sender)
        {
            HelpSystemUnit.THelpSystem.ShowHelp("AccountAndBalance_DLG");
        }
        
        public void SelectAccountFromAccountListButtonClick(System.Object Sender)
        {
            ShowAccountList();
        }
        
        /// <summary>
        /// In modify mode this is the only commit path, and it writes the changes without
        /// re-validating the account number.
        /// </summary>
        public void OKButtonClick(System.Object Sender)
        {
            InsertChanges();
        }
        
        /// <summary>
        /// Lets through only the digits '0'..'9' and control characters below space, such as
        /// backspace. Any other printable key, and Enter, is replaced with #0 so the edit ignores
        /// it.
        /// </summary>
        public void NumberEditKeyPress(System.Object Sender, ref Char Key)
        {
            if ((!(Key >= 48) || !(Key < 58)) && Key >= ' ')
            {
                Key = (char)0;
            }
            if (Key == '\r')
            {
                Key = (char)0;
            }
        }
        
        /// <summary>
        /// The text is reparsed only when there is text or a non-zero stored value. A blank edit
        /// over a zero balance leaves FClosing at zero without parsing. The parsed value is shown
        /// again with thousand separators.
        /// </summary>
        public void ClosingBalanceEditExit(System.Object Sender)
        {
            if (CompareStrings(ClosingBalanceEdit.Text, "") != 0 || FClosing != 0)
            {
                FClosing = AccountAndBalanceFormUnit.Units.AccountAndBalanceFormUnit.StringToCurrency(ClosingBalanceEdit.Text);
                ClosingBalanceEdit.Text = TFormatHandler.FormatNumber((double)FClosing, false, 2, 2, true);
            }
        }
        
        /// <summary>
        /// Same rule as the closing balance: parse the typed text into FOpening, then show it
        /// formatted with separators.
        /// </summary>
        public void OpeningBalanceEditExit(System.Object Sender)
        {
            if (CompareStrings(OpeningBalanceEdit.Text, "") != 0 || FOpening != 0)
            {
                FOpening = AccountAndBalanceFormUnit.Units.AccountAndBalanceFormUnit.StringToCurrency(OpeningBalanceEdit.Text);
                OpeningBalanceEdit.Text = TFormatHandler.FormatNumber((double)FOpening, false, 2, 2, true);
            }
        }
        
        /// <summary>
        /// On entry the value is shown without thousand separators and fully selected, so typing
        /// replaces it. Zero stays blank, because FormatNumber is called with ShowZero false.
        /// </summary>
        public void ClosingBalanceEditEnter(System.Object Sender)
        {
            if (CompareStrings(ClosingBalanceEdit.Text, "") != 0 || FClosing != 0)
            {
                ClosingBalanceEdit.Text = TFormatHandler.FormatNumber((double)FClosing, false, 2, 2, false);
                ClosingBalanceEdit.SelectAll();
            }
        }
        
        public void OpeningBalanceEditEnter(System.Object Sender)
        {
            if (CompareStrings(OpeningBalanceEdit.Text, "") != 0 || FOpening != 0)
            {
                OpeningBalanceEdit.Text = TFormatHandler.FormatNumber((double)FOpening, false, 2, 2, false);
                OpeningBalanceEdit.SelectAll();
            }
        }
        
        public void AccountNameEditKeyPress(System.Object Sender, ref Char Key)
        {
            if (Key == '\r')
            {
                Key = (char)0;
            }
        }
        
        public void AccountNoEditEnter(System.Object Sender)
        {
            // Snapshot used by AccountNoEditExit and ValidateAccountNo to skip lookups when the
            // number did not change.
            FOldAccountNo = SysUtils.Trim(AccountNoEdit.Text);
        }
        
        public void FormShow(System.Object Sender)
        {
            // In modify mode the account number edit is disabled, so focus starts on the closing
            // balance.
            if (FAccountCommand == AccountsManagerUITypes.TAccountCommand.acModify)
            {
                ClosingBalanceEdit.SetFocus();
            }
        }
        
        public void AccountNoEditExit(System.Object Sender)
        {
            AccountsManagerUIInterfaceUnit.TAccountInfoObject LAccountInfo;
            String LString1 = SysUtils.Trim(AccountNoEdit.Text);
            // Only in add mode, and only when the number changed, are the name, type and internal
            // flag filled in from the chart of accounts. This happens only for numbers the manager
            // does not already hold.
            if (CompareStrings(FOldAccountNo, LString1) != 0 && FAccountCommand == AccountsManagerUITypes.TAccountCommand.acAdd)
            {
                FIAM.AccountIdIsValid(LString1);
                if (FIAM.GetAccount(LString1) == null && FCOA != null)
                {
                    // With a matching chart entry, name, type and internal flag come from it, and
                    // the info object is freed here. Without one, only type and internal flag are
                    // taken from the chart's rules for that number.
                    LAccountInfo = FCOA.GetAccountInfo(LString1, false);
                    if (LAccountInfo != null)
                    {
                        AccountNameEdit.Text = LAccountInfo.AccountName;
                        AccountTypeComboBox.SelectedAccountType = LAccountInfo.AccountType;
                        InternalCheckBox.Checked = LAccountInfo.Internal;
                        LAccountInfo.Free();
                    }
                    else
                    {
                        AccountTypeComboBox.SelectedAccountType = FCOA.GetAccountType(LString1);
                        InternalCheckBox.Checked = FCOA.GetAccountInternal(LString1);
                    }
                }
            }
        }
        
        public void OnlyClosingBalanceCheckBoxClick(System.Object Sender)
        {
            // When only the closing balance is wanted, the opening edit is disabled. The choice is
            // also kept in the static field for later dialogs.
            OpeningBalanceEdit.Enabled = !OnlyClosingBalanceCheckBox.Checked;
            OnlyClosingBalance = OnlyClosingBalanceCheckBox.Checked;
        }
        
        /// <summary>
        /// Must run before the form is shown, since every handler relies on the interfaces and
        /// command stored here. IA may be null only for the add command. FillAccountFields needs a
        /// non-null account.
        /// </summary>
        internal void Init(AccountsManagerInterfaceUnit.IAccount IA, AccountsManagerInterfaceUnit.IAccountsManager IAM, AccountsManagerUITypes.TAccountCommand AccountCommand, bool IsPeriod, int PeriodOrFYUniqueId, int PreviousPeriodOrFYUniqueId, AccountsManagerUIInterfaceUnit.IChartOfAccounts ICOA, bool ShowInternalCheckBox)
        {
            FIA = IA;
            FIAM = IAM;
            FIsPeriod = IsPeriod;
            FPeriodOrFYUniqueId = PeriodOrFYUniqueId;
            FPreviousPeriodOrFYUniqueId = PreviousPeriodOrFYUniqueId;
            FCOA = ICOA;
            FAccountCommand = AccountCommand;
            InternalCheckBox.Visible = ShowInternalCheckBox;
            OnlyClosingBalanceCheckBox.Checked = OnlyClosingBalance;
            switch (AccountCommand)
            {
                case AccountsManagerUITypes.TAccountCommand.acAdd:
                    Caption = Borland.Delphi.Units.System.LoadResString(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AddAccountCaptionStr");
                    OKButton.Visible = false;
                    if (FCOA != null)
                    {
                        SelectAccountFromAccountListButton.Visible = true;
                    }
                    else
                    {
                        // Without a chart of accounts the list button is hidden. Save is shifted
                        // one button spacing, the distance from Cancel to Help, to the left of
                        // Cancel.
                        SaveButton.Left = CancelButton.Left - (HelpButton.Left - CancelButton.Left);
                    }
                    if (FIA != null)
                    {
                        FillAccountFields(IA);
                    }
                    break;
                case AccountsManagerUITypes.TAccountCommand.acModify:
                    Caption = Borland.Delphi.Units.System.LoadResString(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:ModifyAccountCaptionStr");
                    AccountNoEdit.Enabled = false;
                    SaveButton.Visible = false;
                    SelectAccountFromAccountListButton.Visible = false;
                    // Save and the list button are hidden in modify mode. OK moves left by one
                    // button spacing and lines up with Cancel's top edge.
                    OKButton.Left = OKButton.Left - (HelpButton.Left - CancelButton.Left);
                    OKButton.Top = CancelButton.Top;
                    FillAccountFields(IA);
                    break;
            }
        }
        
        private void FillAccountFields(AccountsManagerInterfaceUnit.IAccount IA)
        {
            AccountNoEdit.Text = IA.AccountId;
            // An account carrying the manager's placeholder name for unknown accounts gets a blank
            // name edit, so the user must type a real one.
            if (CompareStrings(IA.GetAccountName(), Borland.Delphi.Units.System.LoadResString(typeof(AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit), "AccountsManagerStringsUnit:NameToGiveToAccountsWithUnknownName")) != 0)
            {
                AccountNameEdit.Text = IA.GetAccountName();
            }
            AccountTypeComboBox.SelectedAccountType = IA.GetAccountType();
            InternalCheckBox.Checked = IA.GetInternal();
            AccountsManagerInterfaceUnit.IBalance LClosingBalance;
            AccountsManagerInterfaceUnit.IBalance LOpeningBalance;
            GetOpeningClosingBalance(out LOpeningBalance, out LClosingBalance);
            // Both fields are reset to zero first, so a missing balance record shows as blank, not
            // a stale value.
            FClosing = 0.0f;
            FOpening = 0.0f;
            // For balance sheet accounts the opening balance is the previous period's closing
            // balance. For other types both values come from the current period's single balance
            // record.
            if (IA.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.atBalanceSheet)
            {
                if (LClosingBalance != null)
                {
                    FClosing = LClosingBalance.GetClosing();
                }
                if (LOpeningBalance != null)
                {
                    FOpening = LOpeningBalance.GetClosing();
                }
            }
            else if (LClosingBalance != null)
            {
                FClosing = LClosingBalance.GetClosing();
                FOpening = LClosingBalance.GetOpening();
            }
            ClosingBalanceEdit.Text = TFormatHandler.FormatNumber((double)FClosing, false, 2, 2, true);
            OpeningBalanceEdit.Text = TFormatHandler.FormatNumber((double)FOpening, false, 2, 2, true);
        }
        
        /// <summary>
        /// Does nothing without a chart of accounts. The call passes true as its second argument,
        /// unlike the plain lookups elsewhere, which pass false. A selected account that the
        /// manager already holds is refused with an error and the number is cleared.
        /// </summary>
        internal void ShowAccountList()
        {
            if (FCOA != null)
            {
                AccountsManagerUIInterfaceUnit.TAccountInfoObject LAccountInfoObj = FCOA.GetAccountInfo(SysUtils.Trim(AccountNoEdit.Text), true);
                if (LAccountInfoObj != null)
                {
                    if (!FIAM.AccountExists(LAccountInfoObj.AccountId))
                    {
                        AccountNoEdit.Text = LAccountInfoObj.AccountId;
                        AccountNameEdit.Text = LAccountInfoObj.AccountName;
                        AccountTypeComboBox.SelectedAccountType = LAccountInfoObj.AccountType;
                    }
                    else
                    {
                        TMEPMessages.ErrMsg(TErrMsgKind.ekError, 2529, Borland.Delphi.Units.System.LoadResString(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountAlreadyExistsMsgStr"), "", "");
                        AccountNoEdit.Text = "";
                    }
                    LAccountInfoObj.Free();
                }
                else
                {
                    String LString1 = AccountNoEdit.Text;
                    // When nothing is chosen, a short entry of at most two characters is cleared
                    // so the user starts over. Longer text is kept.
                    if ((LString1 == null ? 0 : LString1.Length) <= 2)
                    {
                        AccountNoEdit.Text = "";
                    }
                }
                SetCurrField();
            }
        }
        
        /// <summary>
        /// Moves focus to the first empty field in order: number, then name, otherwise the closing
        /// balance.
        /// </summary>
        internal void SetCurrField()
        {
            if (CompareStrings(AccountNoEdit.Text, "") == 0)
            {
                AccountNoEdit.SetFocus();
            }
            else if (CompareStrings(AccountNameEdit.Text, "") == 0)
            {
                AccountNameEdit.SetFocus();
            }
            else
            {
                ClosingBalanceEdit.SetFocus();
            }
        }
        
        /// <summary>
        /// Copies each changed field onto the account and saves it once if anything changed. A
        /// unique id of -1 means the account has never been stored, so it is saved anyway. The
        /// internal flag counts only when its check box is visible.
        /// </summary>
        internal void InsertChanges()
        {
            if (FIA == null)
            {
                FIA = FIAM.NewAccount();
            }
            bool LModified = false;
            if (CompareStrings(FIA.AccountId, SysUtils.Trim(AccountNoEdit.Text)) != 0)
            {
                FIA.AccountId = AccountNoEdit.Text;
                LModified = true;
            }
            if (CompareStrings(FIA.GetAccountName(), SysUtils.Trim(AccountNameEdit.Text)) != 0)
            {
                FIA.SetAccountName(AccountNameEdit.Text);
                LModified = true;
            }
            if (FIA.GetAccountType() != AccountTypeComboBox.SelectedAccountType)
            {
                FIA.SetAccountType(AccountTypeComboBox.SelectedAccountType);
                LModified = true;
            }
            if (InternalCheckBox.Visible && FIA.GetInternal() != InternalCheckBox.Checked)
            {
                FIA.SetInternal(InternalCheckBox.Checked);
                LModified = true;
            }
            if (LModified || FIA.GetUniqueId() == -1)
            {
                FIAM.AddOrModifyAccount(FIA);
            }
            // Balances are fetched after the account is saved, using the account's unique id. Only
            // balance records that already exist are updated. When none is found, nothing is
            // written for that value.
            AccountsManagerInterfaceUnit.IBalance LOpeningBalance, LClosingBalance;
            GetOpeningClosingBalance(out LOpeningBalance, out LClosingBalance);
            if (LClosingBalance != null)
            {
                bool LModifiedBalance = false;
                // Only profit and loss accounts store the opening balance on the current record.
                // The closing value is always compared and written.
                if (FIA.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.atProfitAndLoss && LClosingBalance.GetOpening() != FOpening)
                {
                    LClosingBalance.SetOpening(FOpening);
                    LModifiedBalance = true;
                }
                if (LClosingBalance.GetClosing() != FClosing)
                {
                    LClosingBalance.SetClosing(FClosing);
                    LModifiedBalance = true;
                }
                if (LModifiedBalance)
                {
                    FIAM.AddOrModifyBalance(LClosingBalance);
                }
            }
            // A balance sheet account's opening value is saved as the closing balance of the
            // previous period's record.
            if (LOpeningBalance != null && LOpeningBalance.GetClosing() != FOpening)
            {
                LOpeningBalance.SetClosing(FOpening);
                FIAM.AddOrModifyBalance(LOpeningBalance);
            }
        }
        
        /// <summary>
        /// Clearing FIA makes the next InsertChanges create a new account. The account type
        /// selection is left as it was.
        /// </summary>
        internal void ReSetFields()
        {
            FIA = null;
            AccountNoEdit.Text = "";
            AccountNameEdit.Text = "";
            InternalCheckBox.Checked = false;
            FClosing = 0.0f;
            ClosingBalanceEdit.Text = "";
            FOpening = 0.0f;
            OpeningBalanceEdit.Text = "";
        }
        
        /// <summary>
        /// A new check runs only when forced or when the edit was modified since the last check.
        /// Otherwise the cached FAccountValid is returned, and it starts out false for a new form.
        /// </summary>
        internal bool ValidateAccountNo(bool ForceCheck = false)
        {
            bool RESULT;
            if (ForceCheck || AccountNoEdit.Modified)
            {
                String LString1 = SysUtils.Trim(AccountNoEdit.Text);
                FAccountValid = FIAM.AccountIdIsValid(LString1);
                if (FAccountValid)
                {
                    AccountNoEdit.Text = LString1;
                    // In add mode an existing number is rejected with a warning. Otherwise, if the
                    // number differs from the one captured on entry, the chart supplies a name,
                    // but only when the name edit is still blank.
                    if (FAccountCommand == AccountsManagerUITypes.TAccountCommand.acAdd && FIAM.GetAccount(LString1) != null)
                    {
                        TMEPMessages.ErrMsg(TErrMsgKind.ekWarning, 2505, Borland.Delphi.Units.System.LoadResString(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountAlreadyExistsMsgStr"), "", "");
                        FAccountValid = false;
                    }
                    else if (FCOA != null && CompareStrings(FOldAccountNo, LString1) != 0)
                    {
                        AccountsManagerUIInterfaceUnit.TAccountInfoObject LAccountInfo = FCOA.GetAccountInfo(LString1, false);
                        if (LAccountInfo != null && CompareStrings(AccountNameEdit.Text, "") == 0)
                        {
                            AccountNameEdit.Text = LAccountInfo.AccountName;
                        }
                        if (LAccountInfo != null)
                        {
                            LAccountInfo.Free();
                        }
                    }
                }
                else if (CompareStrings(LString1, "") != 0)
                {
                    if (!FIAM.AccountIdHasValidLength(LString1))
                    {
                        TMEPMessages.ErrMsg(TErrMsgKind.ekWarning, 2504, Borland.Delphi.Units.System.LoadResString(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountIdHasInvalidLengthMsgStr"), "", "");
                    }
                    else
                    {
                        TMEPMessages.ErrMsg(TErrMsgKind.ekWarning, 2528, Borland.Delphi.Units.System.LoadResString(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountIdContainsInvalidCharactersMsgStr"), "", "");
                    }
                }
                // Clearing Modified stops the next Enter or Save from repeating the same check
                // unless forced.
                AccountNoEdit.Modified = false;
            }
            RESULT = FAccountValid;
            return RESULT;
        }
        
        /// <summary>
        /// FIA must not be null. An account with unique id -1 has no stored balances, so both
        /// outputs stay null. A list must hold exactly one balance to be used. Zero or several
        /// matches leave the output null.
        /// </summary>
        internal void GetOpeningClosingBalance(out AccountsManagerInterfaceUnit.IBalance OpeningBalance, out AccountsManagerInterfaceUnit.IBalance ClosingBalance)
        {
            ClosingBalance = null;
            OpeningBalance = null;
            if (FIA.GetUniqueId() != -1)
            {
                AccountsManagerInterfaceUnit.IBalanceQuery LQuery = FIAM.NewBalanceQuery();
                LQuery.SetAccountUniqueId(FIA.GetUniqueId());
                if (FIsPeriod)
                {
                    LQuery.SetPeriodUniqueId(FPeriodOrFYUniqueId);
                }
                else
                {
                    LQuery.SetFinancialYearUniqueId(FPeriodOrFYUniqueId);
                }
                AccountsManagerInterfaceUnit.IBalanceList LBalanceList = FIAM.GetBalanceList(LQuery);
                if (LBalanceList.GetCount() == 1)
                {
                    ClosingBalance = LBalanceList.GetBalance(0);
                }
                // The same query is reused with only its period or year id switched. For example,
                // with ids 7 and 6 the closing balance comes from 7 and the opening balance from
                // 6's record.
                if (FIA.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.atBalanceSheet && FPreviousPeriodOrFYUniqueId != -1)
                {
                    if (FIsPeriod)
                    {
                        LQuery.SetPeriodUniqueId(FPreviousPeriodOrFYUniqueId);
                    }
                    else
                    {
                        LQuery.SetFinancialYearUniqueId(FPreviousPeriodOrFYUniqueId);
                    }
                    LBalanceList = FIAM.GetBalanceList(LQuery);
                    if (LBalanceList.GetCount() == 1)
                    {
                        OpeningBalance = LBalanceList.GetBalance(0);
                    }
                }
            }
        }
        
        /// <summary>
        /// The form has no owner and is freed in the finally block even if Init or ShowModal
        /// raises. The result is true only for the mrOk modal result.
        /// </summary>
        public static bool ShowDialog(AccountsManagerInterfaceUnit.IAccount IA, AccountsManagerInterfaceUnit.IAccountsManager IAM, AccountsManagerUITypes.TAccountCommand AccountCommand, bool IsPeriod, int PeriodOrFYUniqueId, int PreviousPeriodOrFYUniqueId, AccountsManagerUIInterfaceUnit.IChartOfAccounts ICOA, bool ShowInternalCheckBox)
        {
            bool RESULT;
            TAccountAndBalanceForm DAccountAndBalanceForm = new TAccountAndBalanceForm(null);
            try
            {
                DAccountAndBalanceForm.Init(IA, IAM, AccountCommand, IsPeriod, PeriodOrFYUniqueId, PreviousPeriodOrFYUniqueId, ICOA, ShowInternalCheckBox);
                RESULT = DAccountAndBalanceForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
            }
            finally
            {
                DAccountAndBalanceForm.Free();
            }
            return RESULT;
        }
        
        /// <summary>
        /// Ordinal comparison with null treated as an empty string, so a null text compares equal
        /// to "".
        /// </summary>
        private static int CompareStrings(String Left, String Right)
        {
            return String.CompareOrdinal(Left == null ? "" : Left, Right == null ? "" : Right);
        }
        
        static TAccountAndBalanceForm()
        {
            // Forces the unit's class constructor to run before this form type is used.
            RuntimeHelpers.RunClassConstructor(typeof(AccountAndBalanceFormUnit.Units.AccountAndBalanceFormUnit).TypeHandle);
        }
        
        public TAccountAndBalanceForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
    
    /// <summary>
    /// Helper that turns numbers into display text for the balance edits. It uses the current
    /// SysUtils decimal and thousand separators.
    /// </summary>
    internal class TFormatHandler
    {
        /// <summary>
        /// Zero becomes an empty string unless ShowZero is set. Any other value gets its decimals
        /// fixed first, and separators are added afterwards.
        /// </summary>
        public static String FormatNumber(double Value, bool ShowZero, int MinDec, int MaxDec, bool ThousandSep)
        {
            String RESULT;
            if (Value == 0 && !ShowZero)
            {
                RESULT = "";
            }
            else
            {
                RESULT = GetDoubleAsString(Value, MinDec, MaxDec);
                if (ThousandSep)
                {
                    RESULT = GetThousandSeparatedNumber(RESULT);
                }
            }
            return RESULT;
        }
        
        public static String GetDoubleAsString(double Value, int MinDec, int MaxDec)
        {
            String RESULT;
            int LPosOfDec;
            int LNumDec;
            // Counts the digits after the decimal separator in FloatToStr's text. Pos is 1-based:
            // "1234.5" gives position 5 and 6 - 5 = 1 decimal.
            LPosOfDec = Borland.Delphi.Units.System.Pos(Borland.Vcl.Units.SysUtils.DecimalSeparator, SysUtils.FloatToStr(Value));
            if (LPosOfDec > 0)
            {
                String LString1 = SysUtils.FloatToStr(Value);
                int LInteger2;
                if (LString1 == null)
                {
                    LInteger2 = 0;
                }
                else
                {
                    LInteger2 = LString1.Length;
                }
                LNumDec = LInteger2 - LPosOfDec;
            }
            else
            {
                LNumDec = 0;
            }
            // Too few decimals are padded with zeros, adding the separator when there are none.
            // With MinDec 2, "12" becomes "12.00" and "1234.5" becomes "1234.50".
            if (LNumDec < MinDec)
            {
                if (LNumDec == 0)
                {
                    RESULT = SysUtils.FloatToStr(Value) + SysUtils.DecimalSeparator;
                }
                else
                {
                    RESULT = SysUtils.FloatToStr(Value);
                }
                RESULT = RESULT + Borland.Vcl.Units.StrUtils.DupeString("0", MinDec - LNumDec);
            }
            else
            {
                if (LNumDec > MaxDec)
                {
                    // Too many decimals are rounded to MaxDec places through a scaled long, then
                    // printed fixed. With MaxDec 2, 1.237 scales to 123.7, rounds to 124 and
                    // prints as "1.24".
                    RESULT = SysUtils.FloatToStrF(checked((long)System.Math.Round(Value * Borland.Vcl.Units.Math.Power(10, MaxDec))) / Borland.Vcl.Units.Math.Power(10, MaxDec), Borland.Vcl.TFloatFormat.ffFixed, 15, MaxDec);
                }
                else
                {
                    RESULT = SysUtils.FloatToStr(Value);
                }
            }
            return RESULT;
        }
        
        /// <summary>
        /// Splits off a leading minus and the fractional part, then prepends groups of three digits
        /// from the right. With ',' as separator, "-1234567.50" yields LeftSide "1234567", then
        /// ",567.50", then ",234,567.50", and finally "-1,234,567.50".
        /// </summary>
        public static String GetThousandSeparatedNumber(String S)
        {
            String RESULT;
            String LeftSide;
            String Sign;
            int Pos;
            Sign = "";
            RESULT = S;
            if ((S == null ? 0 : S.Length) > 0 && S[0] == '-')
            {
                Sign = "-";
                RESULT = CopyString(S, 2, (S == null ? 0 : S.Length) - 1);
            }
            Pos = Borland.Delphi.Units.System.Pos(Borland.Vcl.Units.SysUtils.DecimalSeparator, RESULT);
            if (Pos > 0)
            {
                LeftSide = CopyString(RESULT, 1, Pos - 1);
                RESULT = CopyString(RESULT, Pos, RESULT == null ? 0 : RESULT.Length);
            }
            else
            {
                LeftSide = RESULT;
                RESULT = "";
            }
            while ((LeftSide == null ? 0 : LeftSide.Length) > 3)
            {
                RESULT = Borland.Vcl.Units.SysUtils.ThousandSeparator.ToString() + CopyString(LeftSide, (LeftSide == null ? 0 : LeftSide.Length) - 2, 3) + RESULT;
                LeftSide = CopyString(LeftSide, 1, (LeftSide == null ? 0 : LeftSide.Length) - 3);
            }
            RESULT = Sign + LeftSide + RESULT;
            return RESULT;
        }
        
        /// <summary>
        /// 1-based substring that clamps its arguments. An index below 1 becomes 1, and a count
        /// past the end is shortened. An empty or out-of-range request returns "" rather than
        /// throwing.
        /// </summary>
        private static String CopyString(String S, int Index, int Count)
        {
            int LLength = S == null ? 0 : S.Length;
            if (Index < 1)
            {
                Index = 1;
            }
            if (Count <= 0 || Index > LLength)
            {
                return "";
            }
            if (Count > LLength - Index + 1)
            {
                Count = LLength - Index + 1;
            }
            return S.Substring(Index - 1, Count);
        }
        
        static TFormatHandler()
        {
            // Forces the unit's class constructor to run before this helper is used.
            RuntimeHelpers.RunClassConstructor(typeof(AccountAndBalanceFormUnit.Units.AccountAndBalanceFormUnit).TypeHandle);
        }
    }
}
