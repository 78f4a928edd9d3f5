using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Borland.Delphi;
using Borland.Vcl;
using CYVEVIAMessagesUnit;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace JournalEntryFormMainFrameUnit
{
    #region units

#if UNIT_REPEAT // repeat of Units/JournalEntryFormMainFrameUnit.cs
    namespace Units
    {
        public class JournalEntryFormMainFrameUnit
        {
        }
    }
#endif

    #endregion
}

namespace JournalEntryFormMainFrameUnit
{
    #region Types
    #region TLedgerRowData

    /// <summary>
    /// TLedgerRowData is one grid row as returned by the LedgerRowData indexer. Amount is the debit
    /// column value.
    /// </summary>
    public struct TLedgerRowData
    {
        public string Accountid;
        public string Text;
        public Currency Amount;
    }
    #endregion
    #endregion

    public partial class TJournalEntryFormMainFrame : TFrame
    {
        #region fields
        public Borland.Vcl.TPageControl LedgerEntriesPageControl;
        public Borland.Vcl.TTabSheet LedgerEntriesTabSheet;
        public Borland.Vcl.TLabel DifferenceLabel;
        public MvModelViewControlsUnit.TNumericMvLabel DiffNumericMvLabel;
        public Borland.Vcl.TLabel XAccountNameLabel;
        public Borland.Vcl.TLabel AccountNameLabel;
        public Borland.Vcl.TLabel ResultLabel;
        public Borland.Vcl.TLabel ResultAmountLabel;
        public Borland.Vcl.TLabel BalanceLabel;
        public Borland.Vcl.TLabel AccountBalanceAmountLabel;
        public MvEndlessControlUnit.TMvEndless LEMvEndless;
        public MvModelViewControlsUnit.TStrMvEdit AccountIdStrMvEdit;
        public MvModelViewControlsUnit.TStrMvEdit TextStrMvEdit;
        public MvModelViewControlsUnit.TFloatMvEdit DebitFloatMvEdit;
        public MvModelViewControlsUnit.TFloatMvEdit CreditFloatMvEdit;
        public Borland.Vcl.TPanel SumPanel;
        public Borland.Vcl.TLabel SumLabel;
        public MvModelViewControlsUnit.TNumericMvLabel DebitSumNumericMvLabel;
        public MvModelViewControlsUnit.TNumericMvLabel CreditSumNumericMvLabel;
        public Borland.Vcl.TTabSheet JournalEntryCancelledTabSheet;
        public Borland.Vcl.TLabel JournalEntryCancelledLabel;
        public MvModelUnit.TModelManager ModelManager;
        public MvViewUnit.TView View;
        internal AccountsManagerInterfaceUnit.IAccountsManager FAM;
        internal MvModelUnit.IObserver FSumObserver;
        internal AccountsManagerInterfaceUnit.IJournalList FJournals;
        internal AccountsManagerInterfaceUnit.IJournalEntryQuery FJEQuery;
        internal AccountsManagerInterfaceUnit.IJournalEntryList FJournalEntries;
        internal AccountsManagerInterfaceUnit.IJournalEntry FJournalEntry;
        internal AccountsManagerInterfaceUnit.IFinancialYear FYear;
        internal int[] FOriginalColumnsWidth;
        internal int FMaxTextColumnWidth;
        internal int FMaxEndlessWidth;
        internal Currency FCurrentResult;
        internal int FCurrentJournalEntryIndex;
        internal string FCurrentJournalId;
        internal int FCurrentRow;
        internal AccountsManagerUIInterfaceUnit.IChartOfAccounts FCOAInfo;
        internal bool FUseInternal;
        internal int FJournalEntryOriginUniqueId;
        internal JournalEntryFormFrame2ViewerUnit.TFieldToPlaceCursorInWhenNewJournalEntry FFieldToPlaceCursorInWhenNewJournalEntry;
        internal AccountsManagerUITypes.TShowDialogFunctionOfAddOrEditAccountForm FShowDialogFunctionOfAddOrEditAccountForm;
        internal AccountsManagerUITypes.TGetFinancialYearResultFunction FFinancialYearResultFunction;
        internal string FNRJournalEntryText;
        internal string FNRAccountId1;
        internal string FNRAccountName1;
        internal string FNRAccountId2;
        internal string FNRAccountName2;
        internal int FYearId;
        internal int FPrevYearId;
        internal JournalEntryFormFrame2ViewerUnit.TJournalEntryFormFrame2Viewer FHeader;
        internal bool FClearEnabled;
        internal bool FIsNewJournalEntryWhenFormIsShown;
        internal bool FFormShallBeShown;
        internal Currency FResultInternal;
        internal int[] FAccountingObjectTypesUniqueIdFilter;
        internal bool FAutomaticBalance;
        internal bool FAutoFillText;
        internal Borland.Vcl.TStringList FJournalsFilter;
        internal CSharpApplicationEventsUnit.TCSharpApplicationEvents ApplicationEvents;
        #endregion

        static TJournalEntryFormMainFrame()
        {
            // This forces the unit's class constructor to run before the frame type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryFormMainFrameUnit.Units.JournalEntryFormMainFrameUnit).TypeHandle);
        }

        #region events
        #region event in
        public void AccountIdStrMvEditChange(object Sender)
        {
            AccountsManagerInterfaceUnit.IAccount Account;

            // A single space typed as the account id opens the account chooser instead of being
            // kept.
            if (SysUtils.CompareStr(((MvModelViewControlsUnit.TStrMvEdit)Sender).Value, " ") == 0)
                {
                Account = ChooseAccountFormUnit.TChooseAccountForm.ShowDlg(default(AccountsManagerInterfaceUnit.IAccount), "", FAM, true, true, true, FUseInternal, FYearId, FPrevYearId, FCOAInfo, FShowDialogFunctionOfAddOrEditAccountForm);
                if (Account != null)
                    {
                    AccountIdStrMvEdit.Value = Account.AccountId;
                    }
                 else
                    {
                    ((MvModelViewControlsUnit.TStrMvEdit)Sender).Value = "";
                    }
                }
             else
                if (SysUtils.CompareStr(((MvModelViewControlsUnit.TStrMvEdit)Sender).Value, "") != 0 && !FAM.AccountIdIsValid(((MvModelViewControlsUnit.TStrMvEdit)Sender).Value))
                    {
                    if (!FAM.AccountIdHasValidLength(((MvModelViewControlsUnit.TStrMvEdit)Sender).Value))
                        {
                        // Ids of one or two valid characters are left alone here, because
                        // AccountIdStrMvEditExit opens the chooser for them.
                        if ((((MvModelViewControlsUnit.TStrMvEdit)Sender).Value ?? "").Length < 3)
                            {
                            if (FAM.AccountIdContainsValidCharacters(((MvModelViewControlsUnit.TStrMvEdit)Sender).Value))
                                {
                                return;
                                }

                            TMEPMessages.ErrMsg(TErrMsgKind.ekInfo, 2540, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIdContainsInvalidCharactersMsgStr, "", "");
                            }
                         else
                            {
                            TMEPMessages.ErrMsg(TErrMsgKind.ekInfo, 2539, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIdHasInvalidLengthMsgStr, "", "");
                            }
                        }
                     else
                        {
                        TMEPMessages.ErrMsg(TErrMsgKind.ekInfo, 2540, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIdContainsInvalidCharactersMsgStr, "", "");
                        }

                    ((MvModelViewControlsUnit.TStrMvEdit)Sender).Value = "";
                    }
        }

        public void AccountIdStrMvEditDblClick(object Sender)
        {
            AccountsManagerInterfaceUnit.IAccount Account;

            Account = ChooseAccountFormUnit.TChooseAccountForm.ShowDlg(default(AccountsManagerInterfaceUnit.IAccount), ((MvModelViewControlsUnit.TStrMvEdit)Sender).Value, FAM, true, true, true, FUseInternal, FYearId, FPrevYearId, FCOAInfo, FShowDialogFunctionOfAddOrEditAccountForm);
            if (Account != null)
                {
                AccountIdStrMvEdit.Value = Account.AccountId;
                }
             else
                {
                ((MvModelViewControlsUnit.TStrMvEdit)Sender).Value = "";
                }
        }

        public void AccountIdStrMvEditExit(object Sender)
        {
            Boolean JournalEntryUpdated;
            AccountsManagerInterfaceUnit.IAccount Account = null;
            MvModelUnit.TFloatMd DebitMd = null;
            MvModelUnit.TFloatMd CreditMd = null;
            object IL;
            Currency Diff;
            Int32 I;
            MvModelUnit.TGridMd LedgerEntries;

            // With auto-fill on, any non-empty id counts as an update, so the row text gets filled
            // even for an existing account.
            if (SysUtils.CompareStr(AccountIdStrMvEdit.Value, "") != 0 && FAutoFillText)
                {
                JournalEntryUpdated = true;
                }
             else
                {
                JournalEntryUpdated = false;
                }

            // An id of one or two characters is treated as a search prefix for the chooser rather
            // than as a full account id.
            if ((((MvModelViewControlsUnit.TStrMvEdit)Sender).Value ?? "").Length > 0 && (((MvModelViewControlsUnit.TStrMvEdit)Sender).Value ?? "").Length < 3)
                {
                Account = ChooseAccountFormUnit.TChooseAccountForm.ShowDlg(default(AccountsManagerInterfaceUnit.IAccount), ((MvModelViewControlsUnit.TStrMvEdit)Sender).Value, FAM, true, true, true, FUseInternal, FYearId, FPrevYearId, FCOAInfo, FShowDialogFunctionOfAddOrEditAccountForm);
                if (Account != null)
                    {
                    AccountIdStrMvEdit.Value = Account.AccountId;
                    JournalEntryUpdated = true;
                    }
                 else
                    {
                    JournalEntryUpdated = false;
                    ((MvModelViewControlsUnit.TStrMvEdit)Sender).Value = "";
                    }
                }
             else
                if (SysUtils.CompareStr(((MvModelViewControlsUnit.TStrMvEdit)Sender).Value, "") != 0 && !FAM.AccountExists(((MvModelViewControlsUnit.TStrMvEdit)Sender).Value))
                    {
                    // Declining to create the account clears the field and returns early, skipping
                    // change tracking, text fill and balancing.
                    if (TMEPMessages.AskMsg(2533, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountNotExistsAskCreate, TAskMsgBtn.qbYesNo) == TAskMsgResult.mrYes)
                        {
                        Account = FAM.NewAccount();
                        AMUIUtilitiesUnit.TAMUIUtilities.InitAccountFromCOA(Account, ((MvModelViewControlsUnit.TStrMvEdit)Sender).Value, FCOAInfo, "");
                        if (FShowDialogFunctionOfAddOrEditAccountForm != null)
                            {
                            FShowDialogFunctionOfAddOrEditAccountForm(Account, FAM, AccountsManagerUITypes.TAccountCommand.acAdd, true, FYearId, FPrevYearId, FCOAInfo, FUseInternal);
                            }

                        // Existence is checked again after the dialog, because the account only
                        // exists if the dialog saved it.
                        if (!FAM.AccountExists(((MvModelViewControlsUnit.TStrMvEdit)Sender).Value))
                            {
                            JournalEntryUpdated = false;
                            ((MvModelViewControlsUnit.TStrMvEdit)Sender).Value = "";
                            }
                         else
                            {
                            // The id is copied back only when it differs, such as after
                            // InitAccountFromCOA or the dialog changed it.
                            if (SysUtils.CompareStr(Account.AccountId, AccountIdStrMvEdit.Value) != 0)
                                {
                                AccountIdStrMvEdit.Value = Account.AccountId;
                                }

                            JournalEntryUpdated = true;
                            }
                        }
                     else
                        {
                        ((MvModelViewControlsUnit.TStrMvEdit)Sender).Value = "";

                        return;
                        }
                    }

            JournalEntryStrValueChanged(Sender);

            if (JournalEntryUpdated)
                {
                SetLedgerEntryText();

                LedgerEntries = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers");
                // This is the index of the last row holding data, skipping the trailing empty
                // input row that FillModel and message 11024 keep at the end. Automatic balancing
                // only acts when the cursor is on that row.
                I = LedgerEntries.RowCount() - 1;
                if (LedgerEntries.EmptyRow(I))
                    {
                    I--;
                    }

                // Grid row N maps to model row N-1, because model addresses such as debit[N] are
                // 1-based, the same as grid rows.
                if (FAutomaticBalance && LEMvEndless.Row - 1 == I)
                    {
                    GetCreditDebitModels(LEMvEndless.Row, ref DebitMd, ref CreditMd);

                    IL = ModelManager.GetModelWithAddress("/root/difference");
                    Diff = (Currency)((MvModelUnit.TFloatMd)IL).Value;

                    // The difference model holds total debit minus total credit with this row
                    // included. Taking this row's own amounts out leaves what the row must carry
                    // for the entry to balance. Example: other rows debit 100 and credit 40, so 60
                    // has to go on this row's credit side.
                    Diff = Diff + (Currency)DebitMd.Value - (Currency)CreditMd.Value;
                    if (Diff != (Currency)0)
                        {
                        if (SysUtils.CompareStr(GetAccountId(LEMvEndless.Row), "") == 0)
                            {
                            TMEPMessages.ErrMsg(TErrMsgKind.ekWarning, 2532, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIsMissingOnLine, "", "");

                            // The jump back to the row is posted rather than done here, so it runs
                            // after this exit handler and the grid's own focus change have
                            // finished. The row goes in lParam, and WMCommand's 11025 branch reads
                            // it back from Msg.Ctl.
                            Borland.Vcl.Units.Windows.PostMessage(Handle, 273 /* WM_COMMAND */, new IntPtr(11025), new IntPtr(LEMvEndless.Row));

                            return;
                            }

                        // The remaining difference goes on one side only and the other side is
                        // zeroed, so a balanced row never holds both a debit and a credit.
                        if (Diff < (Currency)0)
                            {
                            CreditMd.Value = (double)(-Diff);
                            DebitMd.Value = 0;
                            }
                         else
                            {
                            CreditMd.Value = 0;
                            DebitMd.Value = (double)Diff;
                            }

                        // Account is only set here when the chooser or creation path ran, so it is
                        // looked up by id for the result label check.
                        if (Account == null)
                            {
                            Account = FAM.GetAccount(((MvModelViewControlsUnit.TStrMvEdit)Sender).Value);
                            }

                        if ((Account != null) && (Account.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.ltResultAccount))
                            {
                            UpdateResultAmountLabel();
                            }
                        }
                    }

                SetAccountInfo(LEMvEndless.Row);
                }
             else
                {
                ClearAccountInfo();
                }
        }

        public void AccountIdStrMvEditKeyPress(object Sender, ref char Key)
        {
            if (!FAM.AccountIdContainsValidCharacters(System.Convert.ToString(Key)))
                {
                // Setting Key to #0 drops the keystroke, so only valid account id characters reach
                // the editor.
                Key = '\u0000';
                }
        }

        public void DebitFloatMvEditExit(object Sender)
        {
            JournalEntryFloatValueChanged(Sender);
        }

        public void DebitFloatMvEditKeyPress(object Sender, ref char Key)
        {
            DebitCreditFloatMvEditKeyPress(Sender, ref Key);
        }

        public void DebitFloatMvEditPostExit(object Sender)
        {
            MvModelUnit.TFloatMd DebitMd = null;
            MvModelUnit.TFloatMd CreditMd = null;
            AccountsManagerInterfaceUnit.IAccount Account;

            if (SysUtils.CompareStr(DebitFloatMvEdit.Text, "") != 0)
                {
                GetCreditDebitModels(LEMvEndless.Row, ref DebitMd, ref CreditMd);

                if (SysUtils.CompareStr(GetAccountId(LEMvEndless.Row), "") == 0)
                    {
                    TMEPMessages.ErrMsg(TErrMsgKind.ekWarning, 2533, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIsMissingOnLine, "", "");

                    // Without an account both amounts are zeroed so no unassigned amount stays in
                    // the sums.
                    CreditMd.Value = 0;
                    DebitMd.Value = 0;

                    Borland.Vcl.Units.Windows.PostMessage(Handle, 273 /* WM_COMMAND */, new IntPtr(11025), new IntPtr(LEMvEndless.Row));
                    }
                 else
                    {
                    // A negative debit is moved to the credit column as a positive amount;
                    // otherwise the credit column is cleared, so the row carries one side only.
                    if (CreditMd.Value < 0)
                        {
                        DebitMd.Value = -CreditMd.Value;

                        CreditMd.Value = 0;
                        }
                     else
                        {
                        DebitMd.Value = 0;
                        }

                    if (SysUtils.CompareStr(GetAccountId(LEMvEndless.Row), "") != 0)
                        {
                        Account = FAM.GetAccount(GetAccountId(LEMvEndless.Row));
                        if ((Account != null) && (Account.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.ltResultAccount))
                            {
                            UpdateResultAmountLabel();
                            }
                        }


                    ClearAccountInfo();

                    // Message 11024 moves to the next row and adds an empty row when the last one
                    // is in use.
                    Borland.Vcl.Units.Windows.PostMessage(Handle, 273 /* WM_COMMAND */, new IntPtr(11024), System.IntPtr.Zero);
                    }
                }
        }

        public void CreditFloatMvEditExit(object Sender)
        {
            JournalEntryFloatValueChanged(Sender);

        }

        public void CreditFloatMvEditKeyPress(object Sender, ref char Key)
        {
            DebitCreditFloatMvEditKeyPress(Sender, ref Key);

        }

        public void CreditFloatMvEditPostExit(object Sender)
        {
            MvModelUnit.TFloatMd DebitMd = null;
            MvModelUnit.TFloatMd CreditMd = null;
            AccountsManagerInterfaceUnit.IAccount Account;

            if (SysUtils.CompareStr(CreditFloatMvEdit.Text, "") != 0)
                {
                GetCreditDebitModels(LEMvEndless.Row, ref DebitMd, ref CreditMd);

                if (SysUtils.CompareStr(GetAccountId(LEMvEndless.Row), "") == 0)
                    {
                    TMEPMessages.ErrMsg(TErrMsgKind.ekWarning, 2533, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIsMissingOnLine, "", "");

                    CreditMd.Value = 0;
                    DebitMd.Value = 0;

                    Borland.Vcl.Units.Windows.PostMessage(Handle, 273 /* WM_COMMAND */, new IntPtr(11025), new IntPtr(LEMvEndless.Row));
                    }
                 else
                    {
                    // The mirror of the debit case: a negative credit becomes a positive debit,
                    // otherwise the debit column is cleared.
                    if (DebitMd.Value < 0)
                        {
                        CreditMd.Value = -DebitMd.Value;

                        DebitMd.Value = 0;
                        }
                     else
                        {
                        CreditMd.Value = 0;
                        }

                    if (SysUtils.CompareStr(GetAccountId(LEMvEndless.Row), "") != 0)
                        {
                        Account = FAM.GetAccount(GetAccountId(LEMvEndless.Row));
                        if ((Account != null) && (Account.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.ltResultAccount))
                            {
                            UpdateResultAmountLabel();
                            }
                        }
                    }
                }
        }

        public void TextStrMvEditExit(object Sender)
        {
            JournalEntryStrValueChanged(Sender);
        }

        public void LEMvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
        {
            // FCurrentRow stops account info being recomputed when a different column of the same
            // row is selected. ClearAccountInfo sets it to -1 to force a refresh.
            if (ARow != FCurrentRow)
                {
                FCurrentRow = ARow;
                // Row 0 is the header. Rows 1..RowCount map to model rows, so SetAccountInfo is
                // called only for those.
                if (ARow > 0 && ARow < ((MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers")).RowCount() + 1)
                    {
                    SetAccountInfo(ARow);
                    }
                }
        }

        public Boolean LEMvEndlessDeleteEndlessRow(object Sender, Int32 Row)
        {
            Boolean LEMvEndlessDeleteEndlessRowRet = default;
            MvModelUnit.TGridMd LedgerEntries;

            LEMvEndlessDeleteEndlessRowRet = false;

            LedgerEntries = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers");
            // The grid always keeps at least one row. Deleting the last one adds a fresh empty row
            // in its place.
            if (LedgerEntries.RowCount() > 0)
                {
                LedgerEntries.DeleteRow(Row - 1);

                if (LedgerEntries.RowCount() == 0)
                    {
                    LedgerEntries.AddRow();
                    }

                UpdateResultAmountLabel();
                SetAccountInfo(Row);
                }

            // This always returns false.
            return LEMvEndlessDeleteEndlessRowRet;
        }
        #endregion

        #region event internal
        /// <summary>
        /// On idle the sum panel is moved so its right edge lines up with the right edge of the
        /// grid's visible columns, following scrolling and width changes.
        /// </summary>
        internal void ApplicationEventsIdle(object Sender, ref Boolean Done)
        {
            Int32 ALeft;
            Int32 I;
            Int32 Last;

            ALeft = LEMvEndless.Left;
            for (I = LEMvEndless.LeftCol, Last = LEMvEndless.ColCount - 1; I <= Last; I++)
                {
                ALeft = ALeft + LEMvEndless.get_ColWidths(I) + LEMvEndless.GridLineWidth;
                }

            SumPanel.Left = ALeft - SumPanel.Width;
        }
        #endregion
        #endregion

        #region messages
        #region WMCommand
        [MessageMethodAttribute(273 /* WM_COMMAND */)]
        public virtual void WMCommand(ref Borland.Vcl.TWMCommand Msg)
        {
            MvModelUnit.TGridMd LedgerEntries;

            switch (Msg.ItemID)
            {
                case 11024:
                    LedgerEntries = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers");
                    // A new row is added only when the last row has content, so there is never
                    // more than one trailing empty row.
                    if (!LedgerEntries.EmptyRow(LedgerEntries.RowCount() - 1))
                        {
                        LedgerEntries.AddRow();
                        }

                    // The clamp keeps the cursor on the last row when it is already there.
                    LEMvEndless.Row = Borland.Vcl.Units.Math.Min(LEMvEndless.Row + 1, LedgerEntries.RowCount());
                    LEMvEndless.Col = 0;
                    break;
                case 11025:
                    LEMvEndless.Row = (int)Msg.Ctl;
                    LEMvEndless.Col = 0;
                    break;
                default:
                    base.WMCommand(ref Msg);
                    break;
            }
        }
        #endregion
        #endregion
        #region methods
        #region method internal
        internal void AddAccountingObjectTypeColumn(Int32 ColIndex, [In] string Address, AccountsManagerInterfaceUnit.IAccountingObjectType AccountingObjectType)
        {
            MvModelViewControlsUnit.TStrMvComboBox ComboBox;
            AccountsManagerInterfaceUnit.IAccountingObjectQuery AOQuery;
            AccountsManagerInterfaceUnit.IAccountingObjectList AOList;
            Int32 J;
            Int32 Last;
            MvEndlessControlUnit.TMvEndlessColumn NewCol;

            ComboBox = new MvModelViewControlsUnit.TStrMvComboBox(this);
            ComboBox.Address = Address;
            ComboBox.Parent = LEMvEndless;
            ComboBox.Style = Borland.Vcl.TComboBoxStyle.csDropDownList;
            // A 1000 ms delay allows typing several characters of an object id before the combo
            // box matches.
            ComboBox.AutoCompleteDelay = 1000;

            AOQuery = FAM.NewAccountingObjectQuery();
            AOQuery.SetAccountingObjectTypeUniqueId(AccountingObjectType.GetUniqueId());
            AOQuery.SetSortOrder(AccountsManagerInterfaceUnit.TAccountingObjectSortOrder.aosoObjectId);

            AOList = FAM.GetAccountingObjectList(AOQuery);

            // The leading empty item lets a row have no accounting object of this type.
            ComboBox.Items.Add("");

            for (J = 0, Last = AOList.GetCount() - 1; J <= Last; J++)
            {
                ComboBox.Items.Add(AOList.GetAccountingObject(J).GetObjectId());
            }

            NewCol = new MvEndlessControlUnit.TMvEndlessColumn(AccountingObjectType.GetObjectTypeName(), Borland.Vcl.TAlignment.taLeftJustify, ComboBox, 90);
            // The column stores the object type id in Tag, which UpdateJournalEntry reads back to
            // build addresses and look up objects.
            NewCol.Control.Tag = AccountingObjectType.GetUniqueId();

            LEMvEndless.Columns.Insert(ColIndex, NewCol);
        }

        internal void DebitCreditFloatMvEditKeyPress(object Sender, ref char Key)
        {
            if (Key == '*')
            {
                if (BalanceLedgerEntry())
                    {
                    ClearAccountInfo();

                    Borland.Vcl.Units.Windows.PostMessage(Handle, 273 /* WM_COMMAND */, new IntPtr(11024), System.IntPtr.Zero);

                    // The '*' is consumed only when balancing was applied; otherwise it reaches
                    // the editor as a normal key.
                    Key = '\u0000';
                    }
            }
        }

        internal Int32 ObjectTypeColumnCount()
        {
            Int32 ObjectTypeColumnCountRet = default;
            Int32 I;
            MvEndlessControlUnit.TMvEndlessColumn Col;

            ObjectTypeColumnCountRet = 0;
            for (I = LEMvEndless.Columns.Count - 1; I >= 0; I--)
            {
                Col = LEMvEndless.Columns[I];
                if (IsAccountingObjectsMd(Col.Control))
                {
                    ObjectTypeColumnCountRet++;
                }
            }

            return ObjectTypeColumnCountRet;
        }

        internal void GetCreditDebitModels(Int32 Row, ref MvModelUnit.TFloatMd Credit, ref MvModelUnit.TFloatMd Debit)
        {
            Debit = (MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/debit[" + Borland.Vcl.Units.SysUtils.IntToStr(Row) + "]");
            Credit = (MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/credit[" + Borland.Vcl.Units.SysUtils.IntToStr(Row) + "]");
        }

        internal void JournalEntryFloatValueChanged(object Sender)
        {
            double FloatValue;

            if (!AnythingChanged)
            {
                if (FJournalEntry != null)
                {
                    FloatValue = 0;
                    AccountsManagerInterfaceUnit.ILedgerEntryList LedgerEntries = FJournalEntry.GetLedgerEntryList(false);

                    // Rows beyond the saved ledger entries, and new entries (id -1), count as
                    // changed as soon as the editor holds a non-zero value.
                    if (FJournalEntry.GetUniqueId() != -1 && LEMvEndless.Row <= LedgerEntries.GetCount())
                    {
                        var LedgerEntry = LedgerEntries.GetLedgerEntry(LEMvEndless.Row - 1);
                        if (LedgerEntry.GetAmount() > (Currency)0)
                        {
                            FloatValue = ((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/debit[" + Borland.Vcl.Units.SysUtils.IntToStr(LEMvEndless.Row) + "]")).Value;
                        }
                        else
                            if (LedgerEntry.GetAmount() < (Currency)0)
                            {
                                FloatValue = -((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/credit[" + Borland.Vcl.Units.SysUtils.IntToStr(LEMvEndless.Row) + "]")).Value;
                            }

                        // The saved signed amount is compared with the grid value in the same sign
                        // convention: debit positive, credit negative.
                        if (LedgerEntry.GetAmount() != (Currency)FloatValue)
                        {
                            AnythingChanged = true;
                        }
                    }
                    else
                        if (((MvModelViewControlsUnit.TFloatMvEdit)Sender).Value != 0)
                        {
                            AnythingChanged = true;
                        }
                }
            }
        }

        internal void SetLedgerEntryText()
        {
            // Only an empty text is filled, with the previous row's text or, on the first row, the
            // journal entry text from the header.
            if (SysUtils.CompareStr(((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/text[" + Borland.Vcl.Units.SysUtils.IntToStr(LEMvEndless.Row) + "]")).Value, "") == 0)
                {
                if (LEMvEndless.Row > 1)
                    {
                    ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/text[" + Borland.Vcl.Units.SysUtils.IntToStr(LEMvEndless.Row) + "]")).Value =
                        ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/text[" + Borland.Vcl.Units.SysUtils.IntToStr(LEMvEndless.Row - 1) + "]")).Value;
                    }
                 else
                    {
                    ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/text[" + Borland.Vcl.Units.SysUtils.IntToStr(LEMvEndless.Row) + "]")).Value = Header.JournalEntryText;
                    }
                }
        }

        internal void SetHeader([In] JournalEntryFormFrame2ViewerUnit.TJournalEntryFormFrame2Viewer Value)
        {
            if (FHeader != null)
            {
                FHeader.RemoveFreeNotification(this);
            }

            FHeader = Value;
            FHeader.Init(this);

            if (FHeader != null)
            {
                FHeader.FreeNotification(this);
            }
        }

        internal AccountsManagerInterfaceUnit.IAccountsManager GetAccountsManager()
        {
            return FAM;
        }

        internal Boolean Validate()
        {
            Boolean ValidateRet = default;
            Int32 I;
            Int32 Last;
            MvModelUnit.TColMd AccountIdMd;
            MvModelUnit.TColMd DebitMd;
            MvModelUnit.TColMd CreditMd;
            String AccountId;
            AccountsManagerInterfaceUnit.IAccount Account;

            ValidateRet = false;

            if (Header.Validate())
                {
                // A non-zero debit/credit difference blocks saving before any row is checked.
                if (((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/difference")).Value != 0)
                    {
                    TMEPMessages.ErrMsg(TErrMsgKind.ekWarning, 2524, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.DebitCreditDifferenceStr, "", "");
                    }
                 else
                    {
                    AccountIdMd = (MvModelUnit.TColMd)ModelManager.GetModelWithAddress("/root/ledgers/accountid");
                    DebitMd = (MvModelUnit.TColMd)ModelManager.GetModelWithAddress("/root/ledgers/debit");
                    CreditMd = (MvModelUnit.TColMd)ModelManager.GetModelWithAddress("/root/ledgers/credit");

                    for (I = 0, Last = AccountIdMd.ModelCount() - 1; I <= Last; I++)
                        {
                        AccountId = Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)AccountIdMd.GetModel(I)).Value);

                        if (!FAM.AccountIdIsValid(AccountId))
                            {
                            // An invalid account id only blocks saving on rows that carry an
                            // amount; blank rows pass.
                            if ((((MvModelUnit.TFloatMd)DebitMd.GetModel(I)).Value != 0) || (((MvModelUnit.TFloatMd)CreditMd.GetModel(I)).Value != 0))
                                {
                                // The cursor is put on the offending row before the message so the
                                // user lands on it.
                                LEMvEndless.Row = I + 1;
                                LEMvEndless.Col = 0;

                                if (SysUtils.CompareStr(AccountId, SysUtils.EmptyStr) == 0)
                                    {
                                    TMEPMessages.ErrMsg(TErrMsgKind.ekWarning, 2525, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIsMissingStr, "", "");
                                    }
                                 else
                                    if (!FAM.AccountIdHasValidLength(AccountId))
                                        {
                                        TMEPMessages.ErrMsg(TErrMsgKind.ekInfo, 2539, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIdHasInvalidLengthMsgStr, "", "");
                                        }
                                    else
                                        {
                                        TMEPMessages.ErrMsg(TErrMsgKind.ekInfo, 2540, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIdContainsInvalidCharactersMsgStr, "", "");
                                        }

                                return ValidateRet;
                                }
                            }

                        // Unknown but valid ids may be created on the spot. Declining, or
                        // cancelling the dialog, aborts validation.
                        if (SysUtils.CompareStr(AccountId, "") != 0 && !FAM.AccountExists(AccountId))
                            {
                            LEMvEndless.Row = I + 1;
                            LEMvEndless.Col = 0;

                            if (TMEPMessages.AskMsg(2533, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountNotExistsAskCreate, TAskMsgBtn.qbYesNo) == TAskMsgResult.mrYes)
                                {
                                Account = FAM.NewAccount();
                                AMUIUtilitiesUnit.TAMUIUtilities.InitAccountFromCOA(Account, AccountId, FCOAInfo, "");
                                if (FShowDialogFunctionOfAddOrEditAccountForm != null)
                                    {
                                    FShowDialogFunctionOfAddOrEditAccountForm(Account, FAM, AccountsManagerUITypes.TAccountCommand.acAdd, true, FYearId, FPrevYearId, FCOAInfo, FUseInternal);
                                    }

                                if (!FAM.AccountExists(AccountId))
                                    {
                                    return ValidateRet;
                                    }
                                }
                             else
                                {
                                return ValidateRet;
                                }
                            }
                        }

                    ValidateRet = true;
                    }
                }

            return ValidateRet;
        }

        internal Boolean GetAnythingChanged()
        {
            return ModelManager.Changed;
        }

        internal void SetAnythingChanged([In] Boolean Value)
        {
            ModelManager.Changed = Value;
        }

        internal Boolean GetJournalEntryIsEmpty()
        {
            Boolean GetJournalEntryIsEmptyRet = default;
            // The entry counts as empty when it has one row and that row has no account or no
            // amount. Example: an account with both amounts 0 is still empty.
            GetJournalEntryIsEmptyRet = ((MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers")).RowCount() == 1 &&
                    (SysUtils.CompareStr(((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/accountid[1]")).Value, Borland.Vcl.Units.SysUtils.EmptyStr) == 0 ||
                    (((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/debit[1]")).Value == 0 &&
                    ((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/credit[1]")).Value == 0));

            return GetJournalEntryIsEmptyRet;
        }

        internal Boolean GetLastLedgerEntryRowIsEmpty()
        {
            Boolean GetLastLedgerEntryRowIsEmptyRet = default;
            String LastLedgerEntryRowIndex;

            LastLedgerEntryRowIndex = Borland.Vcl.Units.SysUtils.IntToStr(((MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers")).RowCount());

            // RowCount is compared as a string, and "0" means no rows and therefore not "last row
            // empty".
            GetLastLedgerEntryRowIsEmptyRet = SysUtils.CompareStr(LastLedgerEntryRowIndex, "0") != 0 && SysUtils.CompareStr(((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/accountid[" + LastLedgerEntryRowIndex + "]")).Value, Borland.Vcl.Units.SysUtils.EmptyStr) == 0 &&
                SysUtils.CompareStr(((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/text[" + LastLedgerEntryRowIndex + "]")).Value, Borland.Vcl.Units.SysUtils.EmptyStr) == 0 &&
                ((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/debit[" + LastLedgerEntryRowIndex + "]")).Value == 0 &&
                ((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/credit[" + LastLedgerEntryRowIndex + "]")).Value == 0;

            return GetLastLedgerEntryRowIsEmptyRet;
        }

        internal void UpdateResultAmountLabel()
        {
            FCurrentResult = GetResult();

            // A loss is shown as a positive amount followed by the loss text.
            if (FCurrentResult > (Currency)0)
            {
                ResultAmountLabel.Caption = Borland.Vcl.Units.SysUtils.CurrToStrF(FCurrentResult, Borland.Vcl.TFloatFormat.ffNumber, 2) + " " + AccountsManagerUIStrings.Units.AccountsManagerUIStrings.ProfitStr;
            }
            else
                if (FCurrentResult < (Currency)0)
                    {
                    ResultAmountLabel.Caption = Borland.Vcl.Units.SysUtils.CurrToStrF(-FCurrentResult, Borland.Vcl.TFloatFormat.ffNumber, 2) + " " + AccountsManagerUIStrings.Units.AccountsManagerUIStrings.LossStr;
                    }
                 else
                    {
                    // A zero result is shown without a profit or loss suffix.
                    ResultAmountLabel.Caption = Borland.Vcl.Units.SysUtils.CurrToStrF((Currency)0, Borland.Vcl.TFloatFormat.ffNumber, 2);
                    }
        }

        internal Int32 GetObjectUniqueIdFromObjectId([In] string ObjectId, Int32 ObjectTypeUniqueId)
        {
            Int32 GetObjectUniqueIdFromObjectIdRet = default;
            Int32 Index;
            Int32 Last;
            AccountsManagerInterfaceUnit.IAccountingObjectQuery Query;
            AccountsManagerInterfaceUnit.IAccountingObjectList List;

            // -1 is returned when no object of that type has the given id.
            GetObjectUniqueIdFromObjectIdRet = -1;

            Query = FAM.NewAccountingObjectQuery();
            Query.SetAccountingObjectTypeUniqueId(ObjectTypeUniqueId);
            Query.SetSortOrder(AccountsManagerInterfaceUnit.TAccountingObjectSortOrder.aosoObjectId);

            List = FAM.GetAccountingObjectList(Query);

            for (Index = 0, Last = List.GetCount() - 1; Index <= Last; Index++)
            {
                if (SysUtils.CompareStr(List.GetAccountingObject(Index).GetObjectId(), ObjectId) == 0)
                {
                    GetObjectUniqueIdFromObjectIdRet = List.GetAccountingObject(Index).GetUniqueId();
                    break;
                }
            }

            return GetObjectUniqueIdFromObjectIdRet;
        }

        internal Boolean GetJournalEntryIsEmptied()
        {
            Boolean GetJournalEntryIsEmptiedRet = default;
            Int32 I;
            Int32 Last;
            MvModelUnit.TGridMd LedgerEntries;

            GetJournalEntryIsEmptiedRet = false;
            if (FJournalEntry != null)
            {
                if (FJournalEntry.GetUniqueId() != -1)
                {
                    // Emptied means a saved entry whose grid now sums to zero on both sides with
                    // every row empty. A new entry (id -1) is never emptied.
                    if (((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/debitsum")).Value == 0 && ((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/creditsum")).Value == 0)
                    {
                        LedgerEntries = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers");
                        for (I = 0, Last = LedgerEntries.RowCount() - 1; I <= Last; I++)
                        {
                            if (!LedgerEntries.EmptyRow(I))
                            {
                                return GetJournalEntryIsEmptiedRet;
                            }
                        }

                        GetJournalEntryIsEmptiedRet = true;
                    }
                }
            }

            return GetJournalEntryIsEmptiedRet;
        }

        internal Currency GetResultOfCurrentJournalEntry()
        {
            Currency GetResultOfCurrentJournalEntryRet = default;
            Int32 I;
            Int32 Last;
            MvModelUnit.TGridMd LedgerEntries;
            String AccountId;
            AccountsManagerInterfaceUnit.IAccount Account;

            GetResultOfCurrentJournalEntryRet = (Currency)0;
            LedgerEntries = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers");
            for (I = 0, Last = LedgerEntries.RowCount() - 1; I <= Last; I++)
            {
                AccountId = ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/accountid[" + Borland.Vcl.Units.SysUtils.IntToStr(I + 1) + "]")).Value;
                Account = FAM.GetAccount(AccountId);
                if (Account != null)
                {
                    if (Account.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.ltResultAccount)
                    {
                        // A result account adds its credit and subtracts its debit. Example:
                        // revenue credited 500 and expense debited 200 give a result of 300, shown
                        // as profit.
                        GetResultOfCurrentJournalEntryRet = GetResultOfCurrentJournalEntryRet - (Currency)((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/debit[" + Borland.Vcl.Units.SysUtils.IntToStr(I + 1) + "]")).Value
                                + (Currency)((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/credit[" + Borland.Vcl.Units.SysUtils.IntToStr(I + 1) + "]")).Value;
                    }
                }
            }

            return GetResultOfCurrentJournalEntryRet;
        }

        internal Boolean FilterAccountingObjectType(Int32 UniqueId)
        {
            Boolean FilterAccountingObjectTypeRet = default;
            Int32 I;
            Int32 Last;

            // A null filter means no type is filtered out.
            for (I = 0, Last = (FAccountingObjectTypesUniqueIdFilter != null ? FAccountingObjectTypesUniqueIdFilter.Length : 0) - 1; I <= Last; I++)
            {
                if (FAccountingObjectTypesUniqueIdFilter[I] == UniqueId)
                {
                    FilterAccountingObjectTypeRet = true;
                    return FilterAccountingObjectTypeRet;
                }
            }

            FilterAccountingObjectTypeRet = false;

            return FilterAccountingObjectTypeRet;
        }

        internal Boolean IsAccountingObjectsMd(Borland.Vcl.TControl Ctrl)
        {
            bool IsAccountingObjectsMdRet = default;
            // Object columns are recognised only by a combo box bound to an address containing
            // "object_", the prefix MakeAccountingObjectsAddress produces.
            IsAccountingObjectsMdRet = Ctrl is MvModelViewControlsUnit.TStrMvComboBox && Borland.Vcl.Units.SysUtils.AnsiPos("object_", ((MvModelViewControlsUnit.TStrMvComboBox)Ctrl).Address) > 0;

            return IsAccountingObjectsMdRet;
        }

        internal string MakeAccountingObjectsAddress(Int32 UniqueId)
        {
            return "object_" + Borland.Vcl.Units.SysUtils.IntToStr(UniqueId);
        }

        internal Int32 GetLedgerCount()
        {
            Int32 GetLedgerCountRet = default;
            MvModelUnit.TGridMd LedgerEntries;

            LedgerEntries = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers");
            if (LedgerEntries != null)
            {
                GetLedgerCountRet = LedgerEntries.RowCount();
            }
            else
            {
                GetLedgerCountRet = 0;
            }

            return GetLedgerCountRet;
        }

        internal TLedgerRowData GetLedgerRowData([In] Int32 Index)
        {
            TLedgerRowData GetLedgerRowDataRet = default;
            MvModelUnit.TGridMd LedgerEntries;

            GetLedgerRowDataRet = new TLedgerRowData();
            LedgerEntries = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers");
            if (LedgerEntries != null)
                {
                GetLedgerRowDataRet.Accountid = ((MvModelUnit.TStrMd)LedgerEntries.GetModelWithAddress(Borland.Vcl.Units.SysUtils.Format("accountid[%d]", new object[] { Index + 1 }))).Value;
                GetLedgerRowDataRet.Text = ((MvModelUnit.TStrMd)LedgerEntries.GetModelWithAddress(Borland.Vcl.Units.SysUtils.Format("text[%d]", new object[] { Index + 1 }))).Value;
                // Amount is taken from the debit column only.
                GetLedgerRowDataRet.Amount = (Currency)((MvModelUnit.TFloatMd)LedgerEntries.GetModelWithAddress(Borland.Vcl.Units.SysUtils.Format("debit[%d]", new object[] { Index + 1 }))).Value;
                }

            return GetLedgerRowDataRet;
        }
        #endregion

        #region method protected
        #region Notification
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
        {
            base.Notification(AComponent, Operation);

            // The header reference is dropped when the header component is freed, so it is never
            // used after release.
            if ((Operation == Borland.Vcl.TOperation.opRemove) && object.Equals(AComponent, FHeader))
            {
                FHeader = null;
            }
        }
        #endregion
        #endregion

        #region method private
        private static void SetLedgerStrValue(MvModelUnit.TGridMd LedgerEntries, Int32 Row, [In] string Address, [In] string Value)
        {
            ((MvModelUnit.TStrMd)LedgerEntries.GetModelWithAddress(Address).GetModel(Row)).Value = Value;
        }

        private static void SetLedgerFloatValue(MvModelUnit.TGridMd LedgerEntries, Int32 Row, [In] string Address, double Value)
        {
            ((MvModelUnit.TFloatMd)LedgerEntries.GetModelWithAddress(Address).GetModel(Row)).Value = Value;
        }
        #endregion

        #region method public
        #region create destroy
        public TJournalEntryFormMainFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {

            // The design-time grid width and text column width are kept as the targets and the
            // upper limit that HandleObjectColumns restores.
            FMaxEndlessWidth = LEMvEndless.ClientWidth;
            FMaxTextColumnWidth = LEMvEndless.Columns[1].Width;

            FJournalsFilter = new Borland.Vcl.TStringList();

            // The application events object is created without an owner, so Destroy frees it
            // explicitly.
            ApplicationEvents = new CSharpApplicationEventsUnit.TCSharpApplicationEvents(null);

            ApplicationEvents.OnIdle += ApplicationEventsIdle;

        }

        public override void Destroy()
        {
            object Events;

            if (!Disposed_)
            {

                FJournalsFilter.Free();

                // FreeAndNil needs an object variable passed by reference, hence the copy and the
                // write-back of the nil result.
                Events = ApplicationEvents;
                SysUtils.FreeAndNil(ref Events);
                ApplicationEvents = Events as CSharpApplicationEventsUnit.TCSharpApplicationEvents;

                base.Destroy();
                Disposed_ = true;
            }
        }
        #endregion

        #region events
        #region event in
        public void JournalEntryStrValueChanged(object Sender)
        {
            String StrValue;
            String SenderName;
            AccountsManagerInterfaceUnit.ILedgerEntryList LedgerEntries;
            AccountsManagerInterfaceUnit.ILedgerEntry LedgerEntry;

            if (!AnythingChanged)
            {
                StrValue = "";
                // For a new entry any non-empty value marks the entry changed.
                if (FJournalEntry.GetUniqueId() != -1)
                {
                    SenderName = ((MvModelViewControlsUnit.TStrMvEdit)Sender).Name;

                    // The sender is identified by component name, so renaming these editors breaks
                    // change tracking.
                    if (SysUtils.CompareStr(SenderName, "JournalEntryTextStrMvEdit") == 0 && (MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/journaltext") != null)
                    {
                        StrValue = FJournalEntry.GetJournalEntryText();
                    }
                    else
                    {
                        LedgerEntries = FJournalEntry.GetLedgerEntryList(true);

                        if (LedgerEntries != null && LEMvEndless.Row <= LedgerEntries.GetCount())
                        {
                            LedgerEntry = LedgerEntries.GetLedgerEntry(LEMvEndless.Row - 1);

                            if (SysUtils.CompareStr(SenderName, "AccountIdStrMvEdit") == 0)
                            {
                                StrValue = AMUtilitiesUnit.TAMUtilities.GetAccountByUniqueId(LedgerEntry.GetAccountUniqueId(), FAM).AccountId;
                            }
                            else
                            if (SysUtils.CompareStr(SenderName, "TextStrMvEdit") == 0 && (MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/text[" + Borland.Vcl.Units.SysUtils.IntToStr(LEMvEndless.Row) + "]") != null)
                            {
                                StrValue = LedgerEntry.GetLedgerEntryText();
                            }
                        }
                        else
                        {
                            StrValue = "";
                        }
                    }

                    if (SysUtils.CompareStr(((MvModelViewControlsUnit.TStrMvEdit)Sender).Value, StrValue) != 0)
                    {
                        AnythingChanged = true;
                    }
                }
                else
                if (SysUtils.CompareStr(((MvModelViewControlsUnit.TStrMvEdit)Sender).Value, "") != 0)
                {
                    AnythingChanged = true;
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Init sets FormShallBeShown to false when no financial year exists or the user cancels
        /// number selection; callers must check it before showing the form.
        /// </summary>
        public void Init(AccountsManagerInterfaceUnit.IJournalEntry JournalEntry, AccountsManagerInterfaceUnit.IAccountsManager AccountsManager, AccountsManagerUIInterfaceUnit.IChartOfAccounts COAInfo, Int32 JournalEntryOriginUniqueId, string JournalId, [In] string CompanyName, JournalEntryFormFrame2ViewerUnit.TFieldToPlaceCursorInWhenNewJournalEntry FieldToPlaceCursorInWhenNewJournalEntry, AccountsManagerUITypes.TShowDialogFunctionOfAddOrEditAccountForm ShowDialogFunctionOfAddOrEditAccountForm, AccountsManagerUITypes.TGetFinancialYearResultFunction FinancialYearResultFunction, [In] string NRJournalEntryText, [In] string NRAccountId1, [In] string NRAccountName1, [In] string NRAccountId2, [In] string NRAccountName2, TObjectList JEFormLedgerEntryList, [In] Boolean aAutomaticBalance, [In] Boolean aAutoFillText)
        {
            Boolean JournalEntryCancelled = false;
            AccountsManagerInterfaceUnit.IFinancialYearList Years;
            String InvoiceNumber;
            Int32 I;
            Int32 Last;

            FAM = AccountsManager;

            FFinancialYearResultFunction = FinancialYearResultFunction;

            FAutomaticBalance = aAutomaticBalance;
            FAutoFillText = aAutoFillText;

            // The last two financial years are fetched: index 0 is the working year and index 1,
            // if present, is the previous one.
            Years = FAM.GetLastXFinancialYearList(2);

            if (Years.GetCount() == 0)
                {
                TMEPMessages.ErrMsg(TErrMsgKind.ekWarning, 2537, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.NoFinancialYearsExist, "", "");

                FormShallBeShown = false;
                }
             else
                {
                FormShallBeShown = true;

                TabStop = false;

                AccountNameLabel.Caption = "";
                AccountBalanceAmountLabel.Caption = "";

                ResultLabel.Visible = FinancialYearResultFunction != null;
                ResultAmountLabel.Visible = ResultLabel.Visible;

                // The column widths are recorded before any object columns are added.
                FOriginalColumnsWidth = new int[LEMvEndless.Columns.Count];

                for (I = 0, Last = LEMvEndless.Columns.Count - 1; I <= Last; I++)
                    {
                    FOriginalColumnsWidth[I] = LEMvEndless.Columns[I].Width;
                    }

                if (JournalEntry == null)
                    {
                    JournalEntry = AccountsManager.NewJournalEntry();

                    FIsNewJournalEntryWhenFormIsShown = true;
                    // JournalId is passed by reference and may be replaced by the journal the
                    // number was drawn for. A cancelled dialog sets JournalEntryCancelled.
                    InvoiceNumber = AMUIUtilitiesUnit.TAMUIUtilities.GetNextNewJournalEntryId(Years.GetFinancialYear(0).GetUniqueId(), ref JournalId, FAM, out JournalEntryCancelled, FJournalsFilter);
                    }
                 else
                    {
                    FIsNewJournalEntryWhenFormIsShown = false;
                    InvoiceNumber = "";
                    }

                UpdateJournals();
                // If no journal remains after filtering, one is created so the header has a
                // journal to choose.
                if (Journals.GetCount() == 0)
                    {
                    AccountsManager.AddOrModifyJournal(AccountsManager.NewJournal(JournalId));

                    UpdateJournals();
                    }

                BuildModel(false);
                FillModel(JournalEntry, false);

                if (FIsNewJournalEntryWhenFormIsShown)
                    {
                    Header.Init2(JournalId);
                    }
                 else
                    {
                    Header.Init2(JournalEntry.GetJournalUniqueId());
                    }

                FYear = Years.GetFinancialYear(0);
                FYearId = FYear.GetUniqueId();

                if (Years.GetCount() == 1)
                    {
                    // -1 means there is no previous year.
                    FPrevYearId = -1;
                    }
                 else
                    {
                    FPrevYearId = Years.GetFinancialYear(1).GetUniqueId();
                    }

                FJEQuery = FAM.NewJournalEntryQuery();
                FJEQuery.SetJournalEntryDateAsFrom(FYear.GetBeginDate());
                FJEQuery.SetJournalEntryDateUpTo(FYear.GetEndDate());
                FJEQuery.SetJournalEntryOriginUniqueId(JournalEntryOriginUniqueId);
                FJEQuery.SetSortOrder(AccountsManagerInterfaceUnit.TJournalEntrySortOrder.jesoJournalEntryDate);

                FJournalEntries = FAM.GetJournalEntryList(FJEQuery);

                if (FIsNewJournalEntryWhenFormIsShown)
                    {
                    // A new entry sits one past the last saved entry, which is the index that
                    // ShowNextJournalEntry also uses for new entries.
                    FCurrentJournalEntryIndex = FJournalEntries.GetCount();
                    }
                 else
                    {
                    FCurrentJournalEntryIndex = GetJEIndex(JournalEntry);
                    }

                ClearEnabled = true;

                if (FIsNewJournalEntryWhenFormIsShown)
                    {
                    ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/number")).Value = InvoiceNumber;

                    // The user cancelled choosing a number, so the form is not shown and the rest
                    // of the setup is skipped.
                    if (JournalEntryCancelled)
                        {
                        FormShallBeShown = false;

                        return;
                        }

                    Clear(true);
                    }

                FCOAInfo = COAInfo;
                FJournalEntryOriginUniqueId = JournalEntryOriginUniqueId;
                FFieldToPlaceCursorInWhenNewJournalEntry = FieldToPlaceCursorInWhenNewJournalEntry;

                FUseInternal = true;

                FShowDialogFunctionOfAddOrEditAccountForm = ShowDialogFunctionOfAddOrEditAccountForm;

                FNRJournalEntryText = NRJournalEntryText;
                FNRAccountId1 = NRAccountId1;
                FNRAccountName1 = NRAccountName1;
                FNRAccountId2 = NRAccountId2;
                FNRAccountName2 = NRAccountName2;

                Header.CompanyName = CompanyName;

                // Filling the model during setup does not count as a user change. Entries passed
                // in are marked changed again by FillAtInitFromLedgerEntryList.
                AnythingChanged = false;

                if (JEFormLedgerEntryList != null)
                    {
                    FillAtInitFromLedgerEntryList(JEFormLedgerEntryList);
                    }

                UpdateResultAmountLabel();
                }
        }

        public Boolean BalanceLedgerEntry()
        {
            Boolean BalanceLedgerEntryRet = default;
            TCustomForm Form;
            Int32 I;
            MvModelUnit.TGridMd LedgerEntries;
            Currency DiffAmount;
            MvModelUnit.TFloatMd DebitMd = null;
            MvModelUnit.TFloatMd CreditMd = null;

            BalanceLedgerEntryRet = false;

            Form = Borland.Vcl.Units.Forms.GetParentForm(this, true);
            // Balancing with '*' only applies while a debit or credit editor inside the grid has
            // focus and the cursor is in one of the last two columns.
            if (Form != null && Form.ActiveControl is MvModelViewControlsUnit.TFloatMvEdit && Form.ActiveControl.Parent != null && Form.ActiveControl.Parent is MvEndlessControlUnit.TMvEndless && LEMvEndless.Col >= LEMvEndless.Columns.Count - 2)
            {
                LedgerEntries = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers");
                I = LedgerEntries.RowCount() - 1;
                if (LedgerEntries.EmptyRow(I))
                {
                    I--;
                }

                // Only the last data row is balanced, so earlier rows are never overwritten.
                if (LEMvEndless.Row - 1 == I)
                {
                    GetCreditDebitModels(LEMvEndless.Row, ref DebitMd, ref CreditMd);

                    DiffAmount = (Currency)((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/difference")).Value;

                    DiffAmount = DiffAmount + (Currency)DebitMd.Value - (Currency)CreditMd.Value;
                    if (DiffAmount != (Currency)0)
                    {
                        // A row without an account cannot take the balancing amount. The cursor is
                        // sent back to that row and false is returned, so the '*' key is not
                        // swallowed.
                        if (SysUtils.CompareStr(GetAccountId(LEMvEndless.Row), "") == 0)
                        {
                            TMEPMessages.ErrMsg(TErrMsgKind.ekWarning, 2532, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AccountIsMissingOnLine, "", "");

                            Borland.Vcl.Units.Windows.PostMessage(Handle, 273 /* WM_COMMAND */, new IntPtr(11025), new IntPtr(LEMvEndless.Row));
                        }
                        else
                        {
                            if (DiffAmount < (Currency)0)
                            {
                                CreditMd.Value = (double)(-DiffAmount);
                                DebitMd.Value = 0;
                            }
                            else
                            {
                                CreditMd.Value = 0;
                                DebitMd.Value = (double)DiffAmount;
                            }

                            BalanceLedgerEntryRet = true;
                        }
                    }
                }
            }

            return BalanceLedgerEntryRet;
        }

        public void BuildModel([DefaultParameterValue(false)] Boolean OnlyRebuildLedgerEntriesPart)
        {
            MvModelUnit.TMd RootMd;
            MvModelUnit.TGridMd Ledgers;
            MvModelUnit.TColMd DebitMd;
            MvModelUnit.TColMd CreditMd;
            MvModelUnit.TFloatMd DebitSumMd;
            MvModelUnit.TFloatMd CreditSumMd;
            MvModelUnit.TFloatMd DiffMd;
            MvModelUnit.IAddress Address;

            // The view is detached while models are replaced and reattached at the end, so it
            // never binds to deleted models.
            View.ModelManager = null;
            #region free observers
            // The old sum observer is unregistered from both columns before the columns are
            // rebuilt.
            if (FSumObserver != null)
            {
                Address = new MvModelUnit.TAddress();
                Address.SetPath("/root/ledgers/debit");
                ModelManager.UnregisterObserverInModel(Address, FSumObserver);
                Address.SetPath("/root/ledgers/credit");
                ModelManager.UnregisterObserverInModel(Address, FSumObserver);

                FSumObserver = null;
            }
            #endregion
            DeleteAccountingObjectTypeColumns(-1);
            #region models
            if (!OnlyRebuildLedgerEntriesPart)
            {
                RootMd = new MvModelUnit.TMd("root");

                RootMd.AddModel(new MvModelUnit.TStrMd("number"), true);
                RootMd.AddModel(new MvModelUnit.TStrMd("serie"), true);
                RootMd.AddModel(new MvModelUnit.TDateMd("date"), true);
                RootMd.AddModel(new MvModelUnit.TStrMd("journaltext"), true);
            }
            else
            {
                RootMd = ModelManager.Model;

                // A partial rebuild keeps the header models and replaces only the ledger grid and
                // the three sum models, which are re-added below.
                RootMd.DeleteModel(RootMd.IndexOf(ModelManager.GetModelWithAddress("/root/ledgers")), true);
                RootMd.DeleteModel(RootMd.IndexOf(ModelManager.GetModelWithAddress("/root/debitsum")), true);
                RootMd.DeleteModel(RootMd.IndexOf(ModelManager.GetModelWithAddress("/root/creditsum")), true);
                RootMd.DeleteModel(RootMd.IndexOf(ModelManager.GetModelWithAddress("/root/difference")), true);
            }

            Ledgers = new MvModelUnit.TGridMd("ledgers");

            Ledgers.AddModel(new MvModelUnit.TColMd("accountid", new MvModelUnit.TStrMd("")), true);

            HandleObjectColumns(Ledgers);

            Ledgers.AddModel(new MvModelUnit.TColMd("text", new MvModelUnit.TStrMd("")), true);
            DebitMd = new MvModelUnit.TColMd("debit", new MvModelUnit.TFloatMd(""));
            Ledgers.AddModel(DebitMd, true);
            CreditMd = new MvModelUnit.TColMd("credit", new MvModelUnit.TFloatMd(""));
            Ledgers.AddModel(CreditMd, true);

            RootMd.AddModel(Ledgers, true);

            DebitSumMd = new MvModelUnit.TFloatMd("debitsum");
            RootMd.AddModel(DebitSumMd, true);
            CreditSumMd = new MvModelUnit.TFloatMd("creditsum");
            RootMd.AddModel(CreditSumMd, true);
            DiffMd = new MvModelUnit.TFloatMd("difference");
            RootMd.AddModel(DiffMd, true);

            FSumObserver = new TJournalEntryFormMainFrame.TSumObserver(DebitMd, CreditMd, DebitSumMd, CreditSumMd, DiffMd);
            // Any change in the debit or credit column recomputes the totals and the difference.
            ModelManager.RegisterObserverToModel(DebitMd.GetAddress(), FSumObserver, true);
            ModelManager.RegisterObserverToModel(CreditMd.GetAddress(), FSumObserver, true);

            if (!OnlyRebuildLedgerEntriesPart)
            {
                ModelManager.Model = RootMd;
            }
            #endregion

            View.ModelManager = ModelManager;

            AnythingChanged = false;
        }

        public void HandleObjectColumns([DefaultParameterValue(null)] MvModelUnit.TGridMd LedgerEntries)
        {
            Int32 I;
            Int32 Last;
            AccountsManagerInterfaceUnit.IAccountingObjectTypeQuery AOTQuery;
            AccountsManagerInterfaceUnit.IAccountingObjectTypeList AOTList;
            AccountsManagerInterfaceUnit.IAccountingObjectType AccountingObjectType;
            Int32 Col;
            string Address;

            AOTQuery = FAM.NewAccountingObjectTypeQuery();
            AOTQuery.SetSortOrder(AccountsManagerInterfaceUnit.TAccountingObjectTypeSortOrder.aotsoObjectTypeId);

            AOTList = FAM.GetAccountingObjectTypeList(AOTQuery);

            if (LedgerEntries == null)
            {
                LedgerEntries = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers");
            }
            // New object columns are placed after the existing ones. Col+1 in the grid allows for
            // the account id column in front.
            Col = ObjectTypeColumnCount();
            for (I = 0, Last = AOTList.GetCount() - 1; I <= Last; I++)
            {
                AccountingObjectType = AOTList.GetAccountingObjectType(I);
                if (!FilterAccountingObjectType(AccountingObjectType.GetUniqueId()) && AMUtilitiesUnit.TAMUtilities.AccountingObjectsOfThisTypeExist(AccountingObjectType.GetUniqueId(), FAM))
                {
                    if (!ExistsAcountingObjectTypeCol(AccountingObjectType.GetUniqueId()))
                    {
                        Address = MakeAccountingObjectsAddress(AccountingObjectType.GetUniqueId());

                        AddAccountingObjectTypeColumn(Col + 1, "ledgers/" + Address, AccountingObjectType);

                        LedgerEntries.InsertColumn(Col, new MvModelUnit.TColMd(Address, new MvModelUnit.TStrMd("", "")));

                        Col++;
                    }
                }
                else
                    if (ExistsAcountingObjectTypeCol(AccountingObjectType.GetUniqueId()))
                    {
                        DeleteAccountingObjectTypeColumns(AccountingObjectType.GetUniqueId());

                        Address = MakeAccountingObjectsAddress(AccountingObjectType.GetUniqueId());

                        LedgerEntries.DeleteModel(LedgerEntries.FindIndex(Address), true);

                        // Col is decreased after a removal so later insertions keep their place.
                        Col--;
                    }
            }

            LEMvEndless.UpdateUiColumnWidth();

            var ClientWidth = LEMvEndless.ClientWidth;
            var ColIndex = ObjectTypeColumnCount() + 1;
            var TextColumnWidth = LEMvEndless.Columns[ColIndex].Width;
            // The text column absorbs the width change from adding or removing object columns, so
            // the grid keeps its design width.
            if (ClientWidth > FMaxEndlessWidth)
            {
                TextColumnWidth = TextColumnWidth - (ClientWidth - FMaxEndlessWidth);
            }
            else
                if (ClientWidth < FMaxEndlessWidth)
                {
                    TextColumnWidth = TextColumnWidth + (FMaxEndlessWidth - ClientWidth);
                }

            // The text width is clamped between 100 and the design width. Example: width 60
            // becomes 100, and a width above the design width falls back to the design width.
            TextColumnWidth = Borland.Vcl.Units.Math.MinIntValue(new int[] { Borland.Vcl.Units.Math.MaxIntValue(new int[] { TextColumnWidth, 100 }), FMaxTextColumnWidth });

            LEMvEndless.Columns[ColIndex].Width = TextColumnWidth;

            LEMvEndless.ClientWidth = FMaxEndlessWidth;
        }

        public void Clear([DefaultParameterValue(true)] Boolean ClearHeader)
        {
            Int32 I;
            MvModelUnit.TGridMd LedgerEntries;

            if (ClearHeader && Header != null)
            {
                Header.Clear(this);
            }

            LedgerEntries = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers");
            // All rows except the first are deleted and the first is blanked, so the grid keeps
            // its single input row.
            for (I = LedgerEntries.RowCount() - 1; I >= 1; I--)
            {
                LedgerEntries.DeleteRow(I);
            }

            LEMvEndless.Row = 1;
            LEMvEndless.Col = 0;
            ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/accountid[1]")).Value = "";
            ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/text[1]")).Value = "";
            ((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/debit[1]")).Value = 0;
            ((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/credit[1]")).Value = 0;
            ClearAccountInfo();
            UpdateResultAmountLabel();

            // Clear marks the entry changed; callers that want it clean reset the flag afterwards.
            AnythingChanged = true;
        }

        public void ClearAccountInfo()
        {
            AccountNameLabel.Caption = "";
            AccountBalanceAmountLabel.Caption = "";

            FCurrentRow = -1;
        }

        public void CancelCurrentJournalEntry()
        {
            if (TMEPMessages.AskMsg(2527, Borland.Vcl.Units.SysUtils.Format(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.CancelJournalEntryQuestionStr, new object[] { Borland.Vcl.Units.StrUtils.IfThen(SysUtils.CompareStr(Header.JournalId, "") != 0, Header.JournalId + " ", "") + Header.JournalEntryId }), TAskMsgBtn.qbYesNo) == TAskMsgResult.mrYes)
            {
                FAM.CancelJournalEntryButDeleteIfLast(FJournalEntry);
                AnythingChanged = false;

                // With no entries left, or only this entry and it is saved, there is nothing to
                // browse to and the form closes.
                if (FJournalEntries.GetCount() == 0 || (FJournalEntries.GetCount() == 1 && (FJournalEntry.GetUniqueId() != -1)))
                {
                    Borland.Vcl.Units.Forms.GetParentForm(this, true).Close();
                }
                else
                {
                    // At index 0 the index is bumped so ShowPreviousJournalEntry's decrement lands
                    // back on 0.
                    if (FCurrentJournalEntryIndex == 0)
                    {
                        FCurrentJournalEntryIndex++;
                    }

                    ShowPreviousJournalEntry();

                    UpdateResultAmountLabel();
                }
            }

        }

        public void CancelWholeJournal()
        {
            Int32 I;
            Boolean FoundOne;
            Boolean AllFound;
            AccountsManagerInterfaceUnit.IJournalEntryQuery JEQuery;
            AccountsManagerInterfaceUnit.IJournalEntryList JournalEntries;
            AccountsManagerInterfaceUnit.IJournalEntry JournalEntry;

            JEQuery = FAM.NewJournalEntryQuery();
            JEQuery.SetJournalUniqueId(Header.JournalUniqueId);
            JEQuery.SetJournalEntryDateAsFrom(FYear.GetBeginDate());
            JEQuery.SetJournalEntryDateUpTo(FYear.GetEndDate());
            JEQuery.SetCancelled(AccountsManagerInterfaceUnit.TExtendedBoolean.ebFalse);
            JEQuery.SetSortOrder(AccountsManagerInterfaceUnit.TJournalEntrySortOrder.jesoInvoiceNumberDown);

            JournalEntries = FAM.GetJournalEntryList(JEQuery);

            FoundOne = false;
            // At least one entry of this origin must exist in the journal for the year, otherwise
            // only a warning is shown.
            for (I = JournalEntries.GetCount() - 1; I >= 0; I--)
                {
                if (JournalEntries.GetJournalEntry(I).GetJournalEntryOriginUniqueId() == FJournalEntryOriginUniqueId)
                    {
                    FoundOne = true;
                    break;
                    }
                }

            if (!FoundOne)
                {
                TMEPMessages.ErrMsg(TErrMsgKind.ekWarning, 2550, Borland.Vcl.Units.SysUtils.Format(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.NoJournalEntriesExistInJournalStr, new object[] { Borland.Vcl.Units.StrUtils.IfThen(SysUtils.CompareStr(Header.JournalId, "") != 0, Header.JournalId, "\"" + Header.JournalId + "\""), Borland.Vcl.Units.SysUtils.DateToStr(FYear.GetBeginDate()), Borland.Vcl.Units.SysUtils.DateToStr(FYear.GetEndDate()) }), "", "");
                }
             else
                {
                if (TMEPMessages.AskMsg(2549, Borland.Vcl.Units.SysUtils.Format(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.CancelWholeJournalQuestionStr, new object[] { Borland.Vcl.Units.StrUtils.IfThen(SysUtils.CompareStr(Header.JournalId, "") != 0, Header.JournalId, "\"" + Header.JournalId + "\""), Borland.Vcl.Units.SysUtils.DateToStr(FYear.GetBeginDate()), Borland.Vcl.Units.SysUtils.DateToStr(FYear.GetEndDate()) }), TAskMsgBtn.qbYesNo) == TAskMsgResult.mrYes)
                    {
                    AllFound = true;
                    // The loop runs from the last list position backwards. While entries keep
                    // matching this origin, one whose original id differs from both neighbours is
                    // deleted and the others are cancelled. After the first non-matching entry,
                    // later matches are only cancelled.
                    for (I = JournalEntries.GetCount() - 1; I >= 0; I--)
                        {
                        if (JournalEntries.GetJournalEntry(I).GetJournalEntryOriginUniqueId() == FJournalEntryOriginUniqueId)
                            {
                            if (AllFound)
                                {
                                if (SysUtils.CompareStr(JournalEntries.GetJournalEntry(I).GetJournalEntryOriginalId(), Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                                    {
                                    if (I == 0 || SysUtils.CompareStr(JournalEntries.GetJournalEntry(I - 1).GetJournalEntryOriginalId(), JournalEntries.GetJournalEntry(I).GetJournalEntryOriginalId()) != 0)
                                        {
                                        if (I == JournalEntries.GetCount() - 1 || SysUtils.CompareStr(JournalEntries.GetJournalEntry(I + 1).GetJournalEntryOriginalId(), JournalEntries.GetJournalEntry(I).GetJournalEntryOriginalId()) != 0)
                                            {
                                            FAM.DeleteJournalEntry(JournalEntries.GetJournalEntry(I));
                                            }
                                         else
                                            {
                                            FAM.CancelJournalEntry(JournalEntries.GetJournalEntry(I));
                                            }
                                        }
                                     else
                                        {
                                        FAM.CancelJournalEntry(JournalEntries.GetJournalEntry(I));
                                        }
                                    }
                                 else
                                    {
                                    FAM.CancelJournalEntry(JournalEntries.GetJournalEntry(I));
                                    }
                                }
                             else
                                {
                                FAM.CancelJournalEntry(JournalEntries.GetJournalEntry(I));
                                }
                            }
                         else
                            {
                            AllFound = false;
                            }
                        }

                    // The browse list is reloaded with the form's own query so it reflects the
                    // cancellations.
                    FJournalEntries = FAM.GetJournalEntryList(FJEQuery);

                    if (FJournalEntries.GetCount() == 0)
                        {
                        Borland.Vcl.Units.Forms.GetParentForm(this, true).Close();
                        }
                     else
                        {
                        FCurrentJournalEntryIndex = 0;
                        JournalEntry = FJournalEntries.GetJournalEntry(FCurrentJournalEntryIndex);
                        FillModel(JournalEntry, false);

                        FCurrentRow = -1;
                        SetAccountInfo(LEMvEndless.Row);

                        UpdateResultAmountLabel();
                        }
                    }
                }
        }

        /// <summary>
        /// FillModel always resets the changed flag and recomputes the internal year result for the
        /// loaded entry.
        /// </summary>
        public void FillModel(AccountsManagerInterfaceUnit.IJournalEntry JournalEntry, [DefaultParameterValue(false)] Boolean OnlyFillLedgerEntriesPart)
        {
            MvModelUnit.TGridMd LedgerEntries;
            Int32 I;
            Int32 Last;
            AccountsManagerInterfaceUnit.IJournal TempJournal;
            AccountsManagerInterfaceUnit.ILedgerEntryQuery LEQuery;
            AccountsManagerInterfaceUnit.ILedgerEntryList LEList;
            Boolean DeleteEnabled;

            FJournalEntry = null;

            LedgerEntries = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers");
            LedgerEntries.DeleteAllRows();

            FJournalEntry = JournalEntry;

            if (!OnlyFillLedgerEntriesPart)
                {
                ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/number")).Value = JournalEntry.GetJournalEntryId();
                TempJournal = AMUtilitiesUnit.TAMUtilities.GetJournal(JournalEntry, FAM);
                if (TempJournal != null)
                    {
                    ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/serie")).Value = TempJournal.GetJournalId();
                    }
                 else
                    {
                    ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/serie")).Value = "";
                    }
                ((MvModelUnit.TDateMd)ModelManager.GetModelWithAddress("/root/date")).Value = JournalEntry.GetJournalEntryDate();
                ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/journaltext")).Value = JournalEntry.GetJournalEntryText();
                }

            if (JournalEntry.GetCancelled())
                {
                LedgerEntriesPageControl.ActivePage = JournalEntryCancelledTabSheet;
                }
             else
                {
                LedgerEntriesPageControl.ActivePage = LedgerEntriesTabSheet;

                #region fill ledger entries
                // Ledger rows are loaded only for saved entries (id -1 is unsaved) or for a
                // ledger-only refill.
                if ((JournalEntry.GetUniqueId() != -1) | OnlyFillLedgerEntriesPart)
                    {
                    LEQuery = FAM.NewLedgerEntryQuery();
                    LEQuery.SetJournalEntryUniqueId(JournalEntry.GetUniqueId());
                    LEQuery.SetSortOrder(AccountsManagerInterfaceUnit.TLedgerEntrySortOrder.lesoOrderNumberWithinJournalEntry);

                    LEList = FAM.GetLedgerEntryList(LEQuery);
                    for (I = 0, Last = LEList.GetCount() - 1; I <= Last; I++)
                        {
                        LedgerEntries.AddRow();
                        AddLedgerEntry(LEList.GetLedgerEntry(I), I, LedgerEntries);
                        }
                    }
                #endregion

                // A trailing empty row is always added for input. Cancelled entries get none
                // because the cancelled sheet is shown instead.
                LedgerEntries.AddRow();
                }

            // Delete is enabled only for an unsaved entry.
            DeleteEnabled = FJournalEntry.GetUniqueId() == -1;

            Header.EnableControls(DeleteEnabled);

            if (FFinancialYearResultFunction != null)
            {
                FResultInternal = FFinancialYearResultFunction();
            }
            else
            {
                FResultInternal = (Currency)0;
            }

            // FResultInternal is the year result with this entry's saved result-account amounts
            // removed. GetResult adds back whatever the grid holds now, so edits are not counted
            // twice. Example: year result 1000 including 200 from this entry gives 800 here; if
            // the grid is changed to 300, GetResult shows 1100.
            FResultInternal = FResultInternal - GetResultOfCurrentJournalEntry();

            AnythingChanged = false;
        }

        public void FillAtInitFromLedgerEntryList(TObjectList JEFormLedgerEntryList)
        {
            AccountsManagerUITypes.TJEFormLedgerEntry LedgerEntry;
            Int32 NextFreeRow;
            Int32 I;
            Int32 Last;
            MvModelUnit.TGridMd LedgerEntries;

            Clear(false);
            LedgerEntries = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers");
            // If the last row is empty, filling starts there; otherwise a row is added and filling
            // starts after the last row.
            if (GetLastLedgerEntryRowIsEmpty())
                {
                NextFreeRow = LedgerEntries.RowCount();
                }
             else
                {
                NextFreeRow = LedgerEntries.RowCount() + 1;
                LedgerEntries.AddRow();
                }

            for (Last = JEFormLedgerEntryList.Count - 1, I = 0; I <= Last; I++)
                {
                LedgerEntries.AddRow();

                LedgerEntry = JEFormLedgerEntryList.get_Items(I) as AccountsManagerUITypes.TJEFormLedgerEntry;

                ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/accountid[" + Borland.Vcl.Units.SysUtils.IntToStr(NextFreeRow) + "]")).Value = LedgerEntry.AccountId;
                ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/text[" + Borland.Vcl.Units.SysUtils.IntToStr(NextFreeRow) + "]")).Value = LedgerEntry.LedgerEntryText;
                // Zero or negative amounts go to credit as positive values, positive amounts to
                // debit.
                if (LedgerEntry.Amount > (Currency)0)
                    {
                    ((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/debit[" + Borland.Vcl.Units.SysUtils.IntToStr(NextFreeRow) + "]")).Value = (double)LedgerEntry.Amount;
                    }
                 else
                    {
                    ((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/credit[" + Borland.Vcl.Units.SysUtils.IntToStr(NextFreeRow) + "]")).Value = (double)(-LedgerEntry.Amount);
                    }

                NextFreeRow++;
                }

            AnythingChanged = true;
        }

        public String GetAccountId(Int32 Row)
        {
            String GetAccountIdRet = default;
            if ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/accountid[" + Borland.Vcl.Units.SysUtils.IntToStr(Row) + "]") != null)
            {
                GetAccountIdRet = ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/accountid[" + Borland.Vcl.Units.SysUtils.IntToStr(Row) + "]")).Value;
            }
            else
            {
                GetAccountIdRet = "";
            }

            return GetAccountIdRet;
        }

        public int GetJEIndex(AccountsManagerInterfaceUnit.IJournalEntry JournalEntry)
        {
            int GetJEIndexRet = default;
            Int32 I;
            Int32 Last;

            GetJEIndexRet = 0;
            for (I = 0, Last = FJournalEntries.GetCount() - 1; I <= Last; I++)
            {
                if (FJournalEntries.GetJournalEntry(I).GetUniqueId() == JournalEntry.GetUniqueId())
                {
                    GetJEIndexRet = I;
                    break;
                }
            }

            return GetJEIndexRet;
        }

        public Int32 GetJEIndexForLastJEInCurrentJournalOrPrevious()
        {
            Int32 GetJEIndexForLastJEInCurrentJournalOrPreviousRet = default;
            Int32 I;
            Int32 JournalUniqueId;
            Int32 PreviousA;
            Int32 PreviousX;
            Int32 Position;
            string JournalIdsList;

            GetJEIndexForLastJEInCurrentJournalOrPreviousRet = 0;

            JournalIdsList = AMUtilitiesUnit.TAMUtilities.GetAllJournalUniqueIdsSortedByJournalId(FAM, false);

            // JournalIdsList is a comma-separated list of journal ids sorted by journal id. The
            // position of ",id," gives a journal's rank in that order, and AnsiPos returns 0 when
            // the id is not found.
            PreviousA = Borland.Vcl.Units.SysUtils.AnsiPos("," + Borland.Vcl.Units.SysUtils.IntToStr(Header.JournalUniqueId) + ",", JournalIdsList);
            PreviousX = -1;

            // This walks the year's entries from the end and returns the first index whose journal
            // ranks at or after the current journal. PreviousX skips repeated lookups for runs of
            // the same journal.
            for (I = FJournalEntries.GetCount() - 1; I >= 0; I--)
                {
                JournalUniqueId = FJournalEntries.GetJournalEntry(I).GetJournalUniqueId();
                if (JournalUniqueId != PreviousX)
                    {
                    Position = Borland.Vcl.Units.SysUtils.AnsiPos("," + Borland.Vcl.Units.SysUtils.IntToStr(JournalUniqueId) + ",", JournalIdsList);
                    if (Position >= PreviousA)
                        {
                        GetJEIndexForLastJEInCurrentJournalOrPreviousRet = I;
                        break;
                        }

                    PreviousX = JournalUniqueId;
                    }
                }

            return GetJEIndexForLastJEInCurrentJournalOrPreviousRet;
        }

        public String GetNextNewJournalEntryId()
        {
            String GetNextNewJournalEntryIdRet = default;
            Boolean TempBoolean;

            GetNextNewJournalEntryIdRet = GetNextNewJournalEntryId(out TempBoolean);

            return GetNextNewJournalEntryIdRet;
        }

        public String GetNextNewJournalEntryId(out Boolean UserPressedCancel)
        {
            return AMUIUtilitiesUnit.TAMUIUtilities.GetNextNewJournalEntryId(FYear.GetUniqueId(), Header.JournalUniqueId, FAM, out UserPressedCancel, FJournalsFilter);
        }

        public Currency GetResult()
        {
            return FResultInternal + GetResultOfCurrentJournalEntry();
        }

        public void SetAccountInfo(Int32 Row)
        {
            Currency AccountBalance;
            AccountsManagerInterfaceUnit.IAccountQuery AccountQuery;
            String AccountId;
            AccountsManagerInterfaceUnit.IAccount account;
            AccountsManagerInterfaceUnit.ILedgerEntryQuery LEQuery;
            AccountsManagerInterfaceUnit.ILedgerEntryList LEList;
            Int32 I;
            Int32 Last;

            AccountBalanceAmountLabel.Caption = "";
            AccountNameLabel.Caption = "";
            
            AccountId = GetAccountId(Row);
            if (SysUtils.CompareStr(AccountId, "") != 0)
            {
                AccountQuery = FAM.NewAccountQuery();
                AccountQuery.SetAccountId(AccountId);
                AccountQuery.SetFinancialYearUniqueId(FYearId);
                AccountsManagerInterfaceUnit.IAccountList AccountList = FAM.GetAccountList(AccountQuery);
                if (AccountList.GetCount() == 1)
                {
                    account = AccountList.GetAccount(0);
                    AccountNameLabel.Caption = account.GetAccountName();
                    AccountBalance = account.GetFinancialYearBalance(FYearId).GetClosing();

                    #region adjust for non saved journal entry
                    // The closing balance already contains this entry's saved ledger amounts, so
                    // they are subtracted here. The grid amounts added back below then replace
                    // them without double counting.
                    if ((FJournalEntry != null) && (FJournalEntry.GetUniqueId() != -1))
                        {
                        LEQuery = FAM.NewLedgerEntryQuery();
                        LEQuery.SetJournalEntryUniqueId(FJournalEntry.GetUniqueId());
                        LEQuery.SetAccountUniqueId(account.GetUniqueId());

                        LEList = FAM.GetLedgerEntryList(LEQuery);

                        for (I = 0, Last = LEList.GetCount() - 1; I <= Last; I++)
                            {
                            AccountBalance = AccountBalance - LEList.GetLedgerEntry(I).GetAmount();
                            }
                        }
                    #endregion
                }
                else
                {
                    AccountBalance = (Currency)0;
                }

                // Every grid row with the same account id is added, so a balance shown while
                // editing includes rows not yet saved. Example: closing 1000, saved row 50 in this
                // entry, grid debit 80 on that account gives 1030.
                for (I = 0, Last = ((MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers")).RowCount() - 1; I <= Last; I++)
                {
                    if (SysUtils.CompareStr(((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/accountid[" + Borland.Vcl.Units.SysUtils.IntToStr(I + 1) + "]")).Value, AccountId) == 0)
                    {
                        AccountBalance = AccountBalance + (Currency)((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/debit[" + Borland.Vcl.Units.SysUtils.IntToStr(I + 1) + "]")).Value
                            - (Currency)((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/credit[" + Borland.Vcl.Units.SysUtils.IntToStr(I + 1) + "]")).Value;
                    }
                }

                AccountBalanceAmountLabel.Caption = Borland.Vcl.Units.SysUtils.CurrToStrF(AccountBalance, Borland.Vcl.TFloatFormat.ffNumber, 2);
            }
        }

        public void AddNetResultLedgerEntries()
        {
            MvModelUnit.TGridMd LedgerEntries;
            Int32 NextFreeRow;
            AccountsManagerInterfaceUnit.IAccount Account;

            FCurrentResult = GetResult();

            // The net-result text fills the journal text only when it is blank.
            if (SysUtils.CompareStr(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/journaltext")).Value), Borland.Vcl.Units.SysUtils.EmptyStr) == 0)
            {
                ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/journaltext")).Value = FNRJournalEntryText;
            }

            LedgerEntries = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers");
            if (GetLastLedgerEntryRowIsEmpty())
            {
                NextFreeRow = LedgerEntries.RowCount();
            }
            else
            {
                NextFreeRow = LedgerEntries.RowCount() + 1;
                LedgerEntries.AddRow();
            }
            // Two rows are added for the two booking lines; with the free row above this keeps one
            // empty row at the end.
            LedgerEntries.AddRow();
            LedgerEntries.AddRow();

            Account = FAM.GetAccount(FNRAccountId1);
            // A missing result account is created from the chart of accounts and saved at once, so
            // the row refers to an existing account.
            if (Account == null)
            {
                Account = FAM.NewAccount();
                AMUIUtilitiesUnit.TAMUIUtilities.InitAccountFromCOA(Account, FNRAccountId1, FCOAInfo, FNRAccountName1);
                FAM.AddOrModifyAccount(Account);
            }

            ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/accountid[" + Borland.Vcl.Units.SysUtils.IntToStr(NextFreeRow) + "]")).Value = Account.AccountId;
            ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/text[" + Borland.Vcl.Units.SysUtils.IntToStr(NextFreeRow) + "]")).Value = Account.GetAccountName();
            // The result is booked on opposite sides of the two accounts. Example: a profit of 300
            // debits the first account 300 and credits the second 300; a loss of 300 does the
            // reverse.
            if (FCurrentResult > (Currency)0)
            {
                ((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/debit[" + Borland.Vcl.Units.SysUtils.IntToStr(NextFreeRow) + "]")).Value = (double)FCurrentResult;
            }
            else
            {
                ((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/credit[" + Borland.Vcl.Units.SysUtils.IntToStr(NextFreeRow) + "]")).Value = (double)(-FCurrentResult);
            }

            Account = FAM.GetAccount(FNRAccountId2);
            if (Account == null)
            {
                Account = FAM.NewAccount();
                AMUIUtilitiesUnit.TAMUIUtilities.InitAccountFromCOA(Account, FNRAccountId2, FCOAInfo, FNRAccountName2);
                FAM.AddOrModifyAccount(Account);
            }

            NextFreeRow++;

            ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/accountid[" + Borland.Vcl.Units.SysUtils.IntToStr(NextFreeRow) + "]")).Value = Account.AccountId;
            ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/ledgers/text[" + Borland.Vcl.Units.SysUtils.IntToStr(NextFreeRow) + "]")).Value = Account.GetAccountName();
            if (FCurrentResult > (Currency)0)
            {
                ((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/credit[" + Borland.Vcl.Units.SysUtils.IntToStr(NextFreeRow) + "]")).Value = (double)FCurrentResult;
            }
            else
            {
                ((MvModelUnit.TFloatMd)ModelManager.GetModelWithAddress("/root/ledgers/debit[" + Borland.Vcl.Units.SysUtils.IntToStr(NextFreeRow) + "]")).Value = (double)(-FCurrentResult);
            }

            UpdateResultAmountLabel();
            LEMvEndless.Row = LedgerEntries.RowCount();
            LEMvEndless.Col = 0;

            AnythingChanged = true;

        }

        public Boolean UpdateJournalEntry()
        {
            Boolean UpdateJournalEntryRet = default;
            Boolean CanHaveChangedTheRelativePositions;

            UpdateJournalEntryRet = UpdateJournalEntry(out CanHaveChangedTheRelativePositions);

            return UpdateJournalEntryRet;
        }

        /// <summary>
        /// UpdateJournalEntry returns false without saving anything when validation fails. On
        /// success it reloads the model from the stored entry and clears the changed flag.
        /// </summary>
        public Boolean UpdateJournalEntry(out Boolean CanHaveChangedTheRelativePositions)
        {
            Boolean UpdateJournalEntryRet = default;
            MvModelUnit.TGridMd LedgerEntries;
            Int32 I;
            Int32 Last;
            AccountsManagerInterfaceUnit.ILedgerEntry LedgerEntry;
            Int32 RowCount;
            String AccountingObjectId;
            Int32 AccountingObjectUniqueId;
            Boolean DisableObservers;
            Int32 LastColumn;
            MvEndlessControlUnit.TMvEndlessColumn AccountingObjectColumn;
            Int32 J;
            MvModelUnit.TMd AOMd;

            UpdateJournalEntryRet = false;

            CanHaveChangedTheRelativePositions = false;

            #region validate
            if (Validate())
                {
                FJournalEntry.SetJournalEntryId(((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/number")).Value);
                if (SysUtils.CompareStr(FJournalEntry.GetJournalEntryOriginalId(), "") == 0)
                    {
                    FJournalEntry.SetJournalEntryOriginalId(FJournalEntry.GetJournalEntryId());
                    }

                FJournalEntry.SetJournalUniqueId(Header.JournalUniqueId);
                FJournalEntry.SetJournalEntryDate(((MvModelUnit.TDateMd)ModelManager.GetModelWithAddress("/root/date")).Value);
                FJournalEntry.SetJournalEntryText(((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/journaltext")).Value);
                FJournalEntry.SetJournalEntryOriginUniqueId(FJournalEntryOriginUniqueId);

                // This is true only for a new entry whose journal is not the last one in
                // FJournals, which is sorted by journal id. ShowPreviousJournalEntry uses it to
                // locate the saved entry again by index.
                CanHaveChangedTheRelativePositions = FJournalEntry.GetUniqueId() == -1 && FJournalEntry.GetJournalUniqueId() != FJournals.GetJournal(FJournals.GetCount() - 1).GetUniqueId();

                FAM.AddOrModifyJournalEntry(FJournalEntry);

                #region save ledger entries
                if (!FJournalEntry.GetCancelled())
                {
                    LedgerEntries = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/ledgers");

                    RowCount = LedgerEntries.RowCount();
                    // Above 20 rows the accounts manager's observers are stopped during the bulk
                    // rewrite. The finally block always restarts them, including when a save call
                    // throws.
                    DisableObservers = RowCount > 20;

                    if (DisableObservers)
                    {
                        FAM.StopObservers();
                    }

                    try
                    {
                        // All saved ledger entries of this journal entry are deleted first and
                        // then rebuilt from the grid in row order, so grid order becomes the
                        // stored order number.
                        AMUtilitiesUnit.TAMUtilities.DeleteLedgerEntriesForJournalEntry(FJournalEntry.GetUniqueId(), FAM);

                        for (I = 0, Last = RowCount - 1; I <= Last; I++)
                        {
                            LedgerEntry = FAM.NewLedgerEntry(FJournalEntry);
                            LedgerEntry.SetOrderNumberWithinJournalEntry(I);
                            LedgerEntry.SetAccountUniqueId(FAM.GetUniqueIdByAccountId(((MvModelUnit.TStrMd)LedgerEntries.GetModelWithAddress("accountid[" + Borland.Vcl.Units.SysUtils.IntToStr(I + 1) + "]")).Value, false));
                            LedgerEntry.SetLedgerEntryText(((MvModelUnit.TStrMd)LedgerEntries.GetModelWithAddress("text[" + Borland.Vcl.Units.SysUtils.IntToStr(I + 1) + "]")).Value);
                            LedgerEntry.SetLedgerEntryDate(FJournalEntry.GetJournalEntryDate());
                            // A stored amount is debit minus credit: positive for debit, negative
                            // for credit. FillAtInitFromLedgerEntryList and
                            // JournalEntryFloatValueChanged read the same sign convention.
                            LedgerEntry.SetAmount((Currency)(((MvModelUnit.TFloatMd)LedgerEntries.GetModelWithAddress("debit[" + Borland.Vcl.Units.SysUtils.IntToStr(I + 1) + "]")).Value - ((MvModelUnit.TFloatMd)LedgerEntries.GetModelWithAddress("credit[" + Borland.Vcl.Units.SysUtils.IntToStr(I + 1) + "]")).Value));

                            // Rows with no known account (id -1) or a zero amount are not stored,
                            // which also drops the trailing empty input row.
                            if ((LedgerEntry.GetAccountUniqueId() != -1) && (LedgerEntry.GetAmount() != (Currency)0))
                            {
                                FAM.AddOrModifyLedgerEntry(LedgerEntry, -1);
                            }

                            for (J = 0, LastColumn = LEMvEndless.Columns.Count - 1; J <= LastColumn; J++)
                                {
                                AccountingObjectColumn = LEMvEndless.Columns[J];

                                if (IsAccountingObjectsMd(AccountingObjectColumn.Control))
                                    {
                                    // The column control's Tag holds the accounting object type id
                                    // set in AddAccountingObjectTypeColumn; it rebuilds the model
                                    // address, such as object_7[3].
                                    AOMd = LedgerEntries.GetModelWithAddress(MakeAccountingObjectsAddress(AccountingObjectColumn.Control.Tag) + "[" + Borland.Vcl.Units.SysUtils.IntToStr(I + 1) + "]");
                                    if (AOMd != null)
                                        {
                                        AccountingObjectId = ((MvModelUnit.TStrMd)AOMd).Value;

                                        if (SysUtils.CompareStr(AccountingObjectId, "") != 0)
                                            {
                                            AccountingObjectUniqueId = GetObjectUniqueIdFromObjectId(AccountingObjectId, AccountingObjectColumn.Control.Tag);

                                            // An object association needs a stored ledger entry
                                            // id, so rows skipped above get no associations, and
                                            // object ids not found return -1 and are ignored.
                                            if ((LedgerEntry.GetUniqueId() != -1) && (AccountingObjectUniqueId != -1))
                                                {
                                                FAM.AddLedgerEntryObjectAssociation(LedgerEntry.GetUniqueId(), AccountingObjectUniqueId);
                                                }
                                            }
                                        }
                                    }
                                }
                        }
                    }
                    finally
                    {
                        if (DisableObservers)
                        {
                            FAM.StartObservers();
                        }
                    }
                }
                #endregion

                FillModel(FJournalEntry, false);

                UpdateResultAmountLabel();
                AnythingChanged = false;

                UpdateJournalEntryRet = true;
            }
            #endregion


            return UpdateJournalEntryRet;
        }

        public void UpdateJournals()
        {
            Int32 I;
            AccountsManagerInterfaceUnit.IJournalQuery JQuery;

            JQuery = FAM.NewJournalQuery();

            JQuery.SetSortOrder(AccountsManagerInterfaceUnit.TJournalSortOrder.jsoJournalId);

            FJournals = FAM.GetJournalList(JQuery);

            // Journals named in the filter are removed. The loop runs backwards because Delete
            // shifts later items.
            if (FJournalsFilter.Count > 0)
                {
                for (I = FJournals.GetCount() - 1; I >= 0; I--)
                    {
                    if (FJournalsFilter.IndexOf(FJournals.GetJournal(I).GetJournalId()) >= 0)
                        {
                        FJournals.Delete(I);
                        }
                    }
                }
        }

        public void PlaceCursorWhenFormIsShown()
        {
            Int32 I;
            Int32 Last;

            if (FIsNewJournalEntryWhenFormIsShown)
                {
                switch (FFieldToPlaceCursorInWhenNewJournalEntry)
                    {
                    case JournalEntryFormFrame2ViewerUnit.TFieldToPlaceCursorInWhenNewJournalEntry.ftpciJournalEntryDate:
                        Header.SetFocusToJournalEntryDateField();
                        break;

                    case JournalEntryFormFrame2ViewerUnit.TFieldToPlaceCursorInWhenNewJournalEntry.ftpciJournalEntryText:
                        Header.SetFocusToJournalEntryTextField();
                        break;
                    }
                }
             else
                {
                // The cursor goes to the first row without an account, or to the last row if every
                // row has one.
                LEMvEndless.Row = LEMvEndless.Rows - 1;

                for (I = 1, Last = LEMvEndless.Rows - 2; I <= Last; I++)
                    {
                    if (SysUtils.CompareStr(GetAccountId(I), Borland.Vcl.Units.SysUtils.EmptyStr) == 0)
                        {
                        LEMvEndless.Row = I;

                        break;
                        }
                    }

                LEMvEndless.Col = 0;
                LEMvEndless.SetFocus();
                }
        }

        public void PlaceCursorAsWhenNewJournalEntry()
        {
            switch (FFieldToPlaceCursorInWhenNewJournalEntry)
                {
                case JournalEntryFormFrame2ViewerUnit.TFieldToPlaceCursorInWhenNewJournalEntry.ftpciJournalEntryDate:
                    Header.SetFocusToJournalEntryDateField();
                    break;

                case JournalEntryFormFrame2ViewerUnit.TFieldToPlaceCursorInWhenNewJournalEntry.ftpciJournalEntryText:
                    Header.SetFocusToJournalEntryTextField();
                    break;
                }
        }

        public Boolean ShowFirstJournalEntryEnabled()
        {
            return FCurrentJournalEntryIndex > 0;
        }

        public Boolean ShowPreviousJournalEntryEnabled()
        {
            return FCurrentJournalEntryIndex > 0;
        }

        public Boolean ShowNextJournalEntryEnabled()
        {
            Boolean ShowNextJournalEntryEnabledRet = default;

            // Next is always enabled because stepping past the last entry creates a new one.
            ShowNextJournalEntryEnabledRet = true;

            return ShowNextJournalEntryEnabledRet;
        }

        public Boolean ShowLastJournalEntryEnabled()
        {
            return FCurrentJournalEntryIndex < FJournalEntries.GetCount() - 1;
        }

        public Boolean ShowFirstJournalEntry()
        {
            Boolean ShowFirstJournalEntryRet = default;
            AccountsManagerInterfaceUnit.IJournalEntry JournalEntry;

            ShowFirstJournalEntryRet = true;
            Boolean UpdatedJournalEntry;

            UpdatedJournalEntry = false;

            StopEditing();

            FCurrentJournalId = Header.JournalId;

            // An unsaved new entry is saved without asking; a saved entry is saved only when the
            // user confirms. If saving fails, the current entry stays.
            if (AnythingChanged && !JournalEntryIsEmpty)
            {
                if (FJournalEntry.GetUniqueId() == -1 || TMEPMessages.AskMsg(2508, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.JournalEntryChangedAskSaveChanges, TAskMsgBtn.qbYesNo) == TAskMsgResult.mrYes)
                {
                    UpdatedJournalEntry = UpdateJournalEntry();
                    if (!UpdatedJournalEntry)
                    {
                        ShowFirstJournalEntryRet = false;
                    }
                }
            }

            if (ShowFirstJournalEntryRet)
            {
                // The list is reloaded because saving may have added or moved entries.
                FJournalEntries = FAM.GetJournalEntryList(FJEQuery);

                FCurrentJournalEntryIndex = 0;
                JournalEntry = FJournalEntries.GetJournalEntry(FCurrentJournalEntryIndex);
                FillModel(JournalEntry, false);
            }

            FCurrentRow = -1;
            SetAccountInfo(LEMvEndless.Row);

            return UpdatedJournalEntry;
        }

        public Boolean ShowPreviousJournalEntry()
        {
            Boolean ShowPreviousJournalEntryRet = default;
            AccountsManagerInterfaceUnit.IJournalEntry JournalEntry;
            Boolean RepositionCurrentJournalEntryIndex;
            Boolean UpdatedJournalEntry;

            UpdatedJournalEntry = false;

            ShowPreviousJournalEntryRet = true;
            StopEditing();

            FCurrentJournalId = Header.JournalId;

            RepositionCurrentJournalEntryIndex = false;
            if (AnythingChanged && !JournalEntryIsEmpty)
            {
                if (FJournalEntry.GetUniqueId() == -1 || TMEPMessages.AskMsg(2508, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.JournalEntryChangedAskSaveChanges, TAskMsgBtn.qbYesNo) == TAskMsgResult.mrYes)
                {
                    UpdatedJournalEntry = UpdateJournalEntry(out RepositionCurrentJournalEntryIndex);
                    if (!UpdatedJournalEntry)
                    {
                        ShowPreviousJournalEntryRet = false;
                    }
                }
            }

            if (ShowPreviousJournalEntryRet)
            {
                FJournalEntries = FAM.GetJournalEntryList(FJEQuery);

                // When leaving an untouched new entry, the index is set to the last entry of the
                // current or an earlier journal. The +1 offsets the decrement below so that entry
                // is the one shown.
                if (!AnythingChanged && (FJournalEntry.GetUniqueId() == -1))
                {
                    FCurrentJournalEntryIndex = GetJEIndexForLastJEInCurrentJournalOrPrevious();
                    FCurrentJournalEntryIndex++;
                }

                if (RepositionCurrentJournalEntryIndex)
                {
                    FCurrentJournalEntryIndex = GetJEIndex(FJournalEntry);
                    // If the saved entry sits at index 0, the bump keeps the decrement below from
                    // going to -1.
                    if (FCurrentJournalEntryIndex == 0)
                    {
                        FCurrentJournalEntryIndex++;
                    }
                }

                FCurrentJournalEntryIndex--;
                JournalEntry = FJournalEntries.GetJournalEntry(FCurrentJournalEntryIndex);
                FillModel(JournalEntry, false);
            }

            FCurrentRow = -1;
            SetAccountInfo(LEMvEndless.Row);

            return UpdatedJournalEntry;
        }

        public Boolean ShowNextJournalEntry()
        {
            Boolean ShowNextJournalEntryRet = default;
            AccountsManagerInterfaceUnit.IJournalEntry JournalEntry;
            Boolean UpdatedJournalEntry;
            TDateTime JournalEntryDate;

            UpdatedJournalEntry = false;

            ShowNextJournalEntryRet = true;
            StopEditing();

            FCurrentJournalId = Header.JournalId;

            if (AnythingChanged && !JournalEntryIsEmpty)
            {
                if (FJournalEntry.GetUniqueId() == -1 || TMEPMessages.AskMsg(2508, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.JournalEntryChangedAskSaveChanges, TAskMsgBtn.qbYesNo) == TAskMsgResult.mrYes)
                {
                    UpdatedJournalEntry = UpdateJournalEntry();
                    if (!UpdatedJournalEntry)
                    {
                        ShowNextJournalEntryRet = false;
                    }
                }
            }

            if (ShowNextJournalEntryRet)
            {
                FJournalEntries = FAM.GetJournalEntryList(FJEQuery);

                FCurrentJournalEntryIndex++;

                // Moving one past the last saved entry opens a new blank entry. It keeps the
                // journal and the date of the entry just left and draws the next number for that
                // journal.
                if (FCurrentJournalEntryIndex == FJournalEntries.GetCount())
                {
                    JournalEntry = FAM.NewJournalEntry();
                    JournalEntryDate = ((MvModelUnit.TDateMd)ModelManager.GetModelWithAddress("/root/date")).Value;
                    FillModel(JournalEntry, false);

                    ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/serie")).Value = FCurrentJournalId;
                    ((MvModelUnit.TDateMd)ModelManager.GetModelWithAddress("/root/date")).Value = JournalEntryDate;
                    ((MvModelUnit.TStrMd)ModelManager.GetModelWithAddress("/root/number")).Value = GetNextNewJournalEntryId();

                    Clear(true);
                    AnythingChanged = false;

                    switch (FFieldToPlaceCursorInWhenNewJournalEntry)
                    {
                        case JournalEntryFormFrame2ViewerUnit.TFieldToPlaceCursorInWhenNewJournalEntry.ftpciJournalEntryDate:
                            Header.SetFocusToJournalEntryDateField();
                            break;

                        case JournalEntryFormFrame2ViewerUnit.TFieldToPlaceCursorInWhenNewJournalEntry.ftpciJournalEntryText:
                            Header.SetFocusToJournalEntryTextField();
                            break;
                    }
                }
                else
                if (FCurrentJournalEntryIndex < FJournalEntries.GetCount())
                {
                    JournalEntry = FJournalEntries.GetJournalEntry(FCurrentJournalEntryIndex);
                    FillModel(JournalEntry, false);
                }
                else
                {
                    // There is nothing beyond the end, so the index is restored and the current
                    // entry stays shown.
                    FCurrentJournalEntryIndex--;
                }
            }

            FCurrentRow = -1;
            SetAccountInfo(LEMvEndless.Row);

            return UpdatedJournalEntry;
        }

        public Boolean ShowLastJournalEntry()
        {
            Boolean ShowLastJournalEntryRet = default;
            AccountsManagerInterfaceUnit.IJournalEntry JournalEntry;
            Boolean UpdatedJournalEntry;

            UpdatedJournalEntry = false;

            ShowLastJournalEntryRet = true;
            StopEditing();

            FCurrentJournalId = Header.JournalId;

            if (AnythingChanged && !JournalEntryIsEmpty)
            {
                if (FJournalEntry.GetUniqueId() == -1 || TMEPMessages.AskMsg(2508, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.JournalEntryChangedAskSaveChanges, TAskMsgBtn.qbYesNo) == TAskMsgResult.mrYes)
                {
                    UpdatedJournalEntry = UpdateJournalEntry();
                    if (!UpdatedJournalEntry)
                    {
                        ShowLastJournalEntryRet = false;
                    }
                }
            }

            if (ShowLastJournalEntryRet)
            {
                FJournalEntries = FAM.GetJournalEntryList(FJEQuery);

                FCurrentJournalEntryIndex = FJournalEntries.GetCount() - 1;
                JournalEntry = FJournalEntries.GetJournalEntry(FCurrentJournalEntryIndex);
                FillModel(JournalEntry, false);
            }

            FCurrentRow = -1;
            SetAccountInfo(LEMvEndless.Row);

            return UpdatedJournalEntry;
        }

        public void StopEditing()
        {
            View.StopEditing();
            Header.StopEditing();
        }

        #endregion

        #region properties
        [Browsable(false)]
        public JournalEntryFormFrame2ViewerUnit.TJournalEntryFormFrame2Viewer Header
        {
            get
            {
                return FHeader;
            }
            [param: In]
            set
            {
                SetHeader(value);
            }
        }

        [Browsable(false)]
        public AccountsManagerInterfaceUnit.IAccountsManager AccountsManager
        {
            get
            {
                return GetAccountsManager();
            }
        }

        [Browsable(false)]
        public Boolean AnythingChanged
        {
            get
            {
                return GetAnythingChanged();
            }
            [param: In]
            set
            {
                SetAnythingChanged(value);
            }
        }

        [Browsable(false)]
        public AccountsManagerInterfaceUnit.IJournalList Journals
        {
            get
            {
                return FJournals;

            }
        }

        [Browsable(false)]
        public AccountsManagerInterfaceUnit.IJournalEntry JournalEntry
        {
            get
            {
                return FJournalEntry;
            }
        }

        [Browsable(false)]
        public AccountsManagerInterfaceUnit.IFinancialYear Year
        {
            get
            {
                return FYear;
            }
        }

        [Browsable(false)]
        public Boolean ClearEnabled
        {
            get
            {
                return FClearEnabled;
            }
            set
            {
                FClearEnabled = value;
            }
        }

        [Browsable(false)]
        public Boolean FormShallBeShown
        {
            get
            {
                return FFormShallBeShown;
            }
            set
            {
                FFormShallBeShown = value;
            }
        }

        [Browsable(false)]
        public Boolean JournalEntryIsEmpty
        {
            get
            {
                return GetJournalEntryIsEmpty();
            }
        }

        [Browsable(false)]
        public Boolean JournalEntryIsEmptied
        {
            get
            {
                return GetJournalEntryIsEmptied();
            }
        }

        [Browsable(false)]
        public Boolean AutomaticBalance
        {
            get
            {
                return FAutomaticBalance;
            }
            set
            {
                FAutomaticBalance = value;
            }
        }

        [Browsable(false)]
        public Int32[] AccountingObjectTypesUniqueIdFilter
        {
            get
            {
                return FAccountingObjectTypesUniqueIdFilter;
            }
            set
            {
                FAccountingObjectTypesUniqueIdFilter = value;
            }
        }

        [Browsable(false)]
        public TStringList JournalsFilter
        {
            get
            {
                Borland.Vcl.TStringList GetJournalsFilterRet = default;
                GetJournalsFilterRet = FJournalsFilter;

                return GetJournalsFilterRet;
            }
        }

        [Browsable(false)]
        public Int32 Ledgercount
        {
            get
            {
                return GetLedgerCount();
            }
        }

        /// <summary>
        /// The indexer is 0-based, and GetLedgerRowData adds 1 for the 1-based model addresses.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("LedgerRowData")]
        [Browsable(false)]
        public TLedgerRowData this[[In] int Index]
        {
            get { return GetLedgerRowData(Index); }
        }

        #endregion

        #endregion

        #region TSumObserver
        /// <summary>
        /// TSumObserver keeps the debit sum, credit sum and difference models in step with the
        /// ledger columns it was built with.
        /// </summary>
        internal class TSumObserver : MvModelUnit.IObserver
        {
            internal MvModelUnit.TColMd FDebitColMd;
            internal MvModelUnit.TColMd FCreditColMd;
            internal MvModelUnit.TFloatMd FDebitSumMd;
            internal MvModelUnit.TFloatMd FCreditSumMd;
            internal MvModelUnit.TFloatMd FDiffMd;

            public TSumObserver(MvModelUnit.TColMd aDebitColMd, MvModelUnit.TColMd aCreditColMd, MvModelUnit.TFloatMd aDebitSumMd, MvModelUnit.TFloatMd aCreditSumMd, MvModelUnit.TFloatMd aDiffMd)
            {
                FDebitColMd = aDebitColMd;
                FCreditColMd = aCreditColMd;
                FDebitSumMd = aDebitSumMd;
                FCreditSumMd = aCreditSumMd;
                FDiffMd = aDiffMd;
            }

            internal virtual void Changed(MvModelUnit.IObserverMessage Msg)
            {
                // The totals are recomputed over the whole columns on every change. The difference
                // is debit sum minus credit sum. Example: debits 150 and credits 100 give 50.
                FDebitSumMd.Value = (double)GetSum(FDebitColMd);
                FCreditSumMd.Value = (double)GetSum(FCreditColMd);
                FDiffMd.Value = FDebitSumMd.Value - FCreditSumMd.Value;
            }

            void MvModelUnit.IObserver.Changed(MvModelUnit.IObserverMessage Msg)
            {
                Changed(Msg);
            }

            internal string GetObserverName()
            {
                return "- [" + GetType().Name + "]";
            }

            string MvModelUnit.IObserver.GetObserverName()
            {
                return GetObserverName();
            }

            internal Currency GetSum(MvModelUnit.TColMd ColMd)
            {
                Currency GetSumRet = default;
                Int32 I;
                Int32 Last;

                GetSumRet = (Currency)0;
                for (I = 0, Last = ColMd.RowCount() - 1; I <= Last; I++)
                {
                    // Each amount is converted to Currency before adding, so the total is
                    // accumulated at fixed four-decimal precision.
                    GetSumRet = GetSumRet + (Currency)((MvModelUnit.TFloatMd)ColMd.GetModel(I)).Value;
                }

                return GetSumRet;
            }
        }
        #endregion
    }
}
