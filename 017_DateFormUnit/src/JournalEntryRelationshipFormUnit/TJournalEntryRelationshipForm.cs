/*
 * Edits a journal entry relationship expression in a modal dialog.
 * ShowJournalEntryRelationshipForm creates the form and calls Init, which copies the expression
 * into an operator combo box, characteristic check boxes, two radio buttons and two account id
 * frames that it builds at run time. GetData copies the controls back only when the dialog returns
 * 1 (mrOk). Between those calls, the event handlers keep enablement consistent: the operator's
 * parameter count gates the whole double-entry area, the five ledger-entry check boxes gate the
 * radio buttons, and the radio choice and list contents gate the account id panels. The controls
 * hold the edited state; the fields hold the query manager, the frames, two carried counts and a
 * focus flag.
 */
using System;
using Borland.Delphi;

namespace JournalEntryRelationshipFormUnit
{
    [Borland.Delphi.TUnitNameAttribute("JournalEntryRelationshipFormUnit")]
    public class TJournalEntryRelationshipForm : Borland.Vcl.TForm
    {
        public Borland.Vcl.TLabel JournalEntryRelationshipLabel;
        public Borland.Vcl.TComboBox OperatorComboBox;
        public Borland.Vcl.TLabel CharacteristicsThatMustBeInAccordanceLabel;
        public Borland.Vcl.TCheckBox LedgerEntryAccountIdMustBeInAccordanceCheckBox;
        public Borland.Vcl.TCheckBox LedgerEntryAmountMustBeInAccordanceCheckBox;
        public Borland.Vcl.TCheckBox LedgerEntryTextMustBeInAccordanceCheckBox;
        public Borland.Vcl.TCheckBox LedgerEntryDateMustBeInAccordanceCheckBox;
        public Borland.Vcl.TCheckBox LedgerEntryObjectMustBeInAccordanceCheckBox;
        public Borland.Vcl.TLabel LedgerEntryCharacteristicsThatMustBeInAccordanceLabel;
        public Borland.Vcl.TLabel JournalEntryCharacteristicsThatMustBeInAccordanceLabel;
        public Borland.Vcl.TCheckBox JournalEntryTextMustBeInAccordanceCheckBox;
        public Borland.Vcl.TCheckBox JournalEntryDateMustBeInAccordanceCheckBox;
        public Borland.Vcl.TCheckBox JournalEntryRegisteredDateMustBeInAccordanceCheckBox;
        public Borland.Vcl.TLabel TheseLedgerEntriesMustBeInAccordanceLabel;
        public Borland.Vcl.TRadioButton AllLedgerEntriesMustBeInAccordanceRadioButton;
        public Borland.Vcl.TRadioButton OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton;
        public Borland.Vcl.TLabel ConcernsBothCOATLabel;
        public Borland.Vcl.TButton SelectAccountIdInSectionClassificationListButton;
        public Borland.Vcl.TButton ClearBothCOATAccountIdButton;
        public Borland.Vcl.TCheckBox AllAccountIdsMustExistCheckBox;
        public Borland.Vcl.TCheckBox CertainNumberOfOccurrencesShallExistCheckBox;
        public Borland.Vcl.TPanel DoubleJournalEntryPanel;
        public Borland.Vcl.TPanel AccountIdPanel;
        public Borland.Vcl.TBevel ButtonSectionBevel;
        public Borland.Vcl.TButton OKButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TButton HelpButton;
        public Borland.Vcl.TPanel NewCOATAccountIdsPanel;
        public Borland.Vcl.TPanel OldCOATAccountIdsPanel;
        /// <summary>
        /// Set by Init. It is passed to the section picker and asked which chart-of-accounts type
        /// is active.
        /// </summary>
        internal TaQueryManagerUnit.TTaQueryManager FTaQueryManager;
        /// <summary>
        /// Both frames are created in Init and parented to their panels. Every handler below reads
        /// their lists, so none may run before Init.
        /// </summary>
        internal AccountIdsFrameUnit.TAccountIdsFrame FNewCOATAccountIdsFrame;
        internal AccountIdsFrameUnit.TAccountIdsFrame FOldCOATAccountIdsFrame;
        internal int FNewCOATAccountIdsCount;
        internal int FOldCOATAccountIdsCount;
        /// <summary>
        /// Only the two Enter handlers raise this flag, and only while they check the Only
        /// specified radio button. OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButtonClick
        /// reads it and, while it is true, leaves ActiveControl alone. Init resets it to false.
        /// </summary>
        internal bool FDoNotChangeActiveControlWhenChangingToOnlySpecifiedEtc;
        /// <summary>
        /// Key holds a Windows virtual-key code: 112 is F1 and 27 is Escape. F1 opens help only
        /// with no modifier held. Escape clicks Cancel with no modifier or with Alt alone, so
        /// Shift+Esc or Ctrl+Esc do nothing here.
        /// </summary>
        public void FormKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
        {
            if (Key == 112 && Shift == new Borland.Vcl.TShiftState())
            {
                HelpButtonClick(Sender);
            }
            else if (Key == 27)
            {
                if ((Shift == new Borland.Vcl.TShiftState()) || (Shift == Borland.Vcl.TShiftState.ssAlt))
                {
                    CancelButton.Click();
                }
            }
        }

        public void HelpButtonClick(object Sender)
        {
            HelpSystemUnit.THelpSystem.ShowHelp("Query_EditJournalEntryRelationshipExpression");
        }

        /// <summary>
        /// Lets the user pick accounts by section and merges the result into both frames. A frame's
        /// list changes only when the picker returns 1 and the picked ids for that chart type are
        /// non-empty; null counts as empty. If the frame's current list normalizes to empty, the
        /// picked ids replace it. Otherwise the two are joined with CRLF and
        /// MakeAccountIdListProper normalizes the whole: existing 1910 plus picked 2440 becomes the
        /// normalized form of "1910" CRLF "2440". Focus returns to the new-type frame whatever the
        /// picker returned.
        /// </summary>
        public void SelectAccountIdInSectionClassificationListButtonClick(object Sender)
        {
            string NewCOATAccountIds;
            string OldCOATAccountIds;
            if (SelectAccountsBySelectingSectionsFormUnit.TSelectAccountsBySelectingSectionsForm.ShowSelectAccountsBySelectingSectionsForm(FTaQueryManager, out NewCOATAccountIds, out OldCOATAccountIds) == 1)
            {
                if ((NewCOATAccountIds ?? string.Empty) != Borland.Vcl.Units.SysUtils.EmptyStr)
                {
                    if ((SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(FNewCOATAccountIdsFrame.COATAccountIds.AccountIds) ?? string.Empty) == Borland.Vcl.Units.SysUtils.EmptyStr)
                        FNewCOATAccountIdsFrame.COATAccountIds.AccountIds = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(NewCOATAccountIds);
                    else
                        FNewCOATAccountIdsFrame.COATAccountIds.AccountIds = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(FNewCOATAccountIdsFrame.COATAccountIds.AccountIds + "\r\n" + NewCOATAccountIds);
                }
                if ((OldCOATAccountIds ?? string.Empty) != Borland.Vcl.Units.SysUtils.EmptyStr)
                {
                    if ((SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(FOldCOATAccountIdsFrame.COATAccountIds.AccountIds) ?? string.Empty) == Borland.Vcl.Units.SysUtils.EmptyStr)
                        FOldCOATAccountIdsFrame.COATAccountIds.AccountIds = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(OldCOATAccountIds);
                    else
                        FOldCOATAccountIdsFrame.COATAccountIds.AccountIds = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(FOldCOATAccountIdsFrame.COATAccountIds.AccountIds + "\r\n" + OldCOATAccountIds);
                }
            }
            FNewCOATAccountIdsFrame.SetFocus();
        }

        /// <summary>
        /// Empties both lists in one step and puts focus back in the new-type frame.
        /// </summary>
        public void ClearBothCOATAccountIdButtonClick(object Sender)
        {
            FNewCOATAccountIdsFrame.Clear();
            FOldCOATAccountIdsFrame.Clear();
            FNewCOATAccountIdsFrame.SetFocus();
        }

        /// <summary>
        /// Looks up OperatorComboBoxParameterCount by the selected item index. An operator with
        /// parameters enables the whole double-entry area; one without disables it. The panel state
        /// computed below is applied last and overrides what that call set.
        /// </summary>
        public void OperatorComboBoxChange(object Sender)
        {
            if (JournalEntryRelationshipFormUnit.Units.JournalEntryRelationshipFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 0)
                EnableOrDisableWholeDoubleJournalEntryPanel(true);
            else
                EnableOrDisableWholeDoubleJournalEntryPanel(false);
            // The account id panels end up enabled when the operator has parameters and either
            // Only specified is checked, or both lists are empty and at least one ledger-entry box
            // is checked. Example: All checked, an empty new list and a non-empty old list disable
            // both panels; the same lists with Only specified checked enable them.
            // ChangePossiblyTheseLedgerEntriesMustBeInAccordanceCheckBoxes repeats this exact
            // expression, so a change to one must be copied to the other.
            NewCOATAccountIdsPanel.Enabled = !(JournalEntryRelationshipFormUnit.Units.JournalEntryRelationshipFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] <= 0 || !OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Checked && (!FNewCOATAccountIdsFrame.COATAccountIds.IsEmpty() || !FOldCOATAccountIdsFrame.COATAccountIds.IsEmpty() || (!LedgerEntryAccountIdMustBeInAccordanceCheckBox.Checked && !LedgerEntryAmountMustBeInAccordanceCheckBox.Checked && (!LedgerEntryTextMustBeInAccordanceCheckBox.Checked && !LedgerEntryDateMustBeInAccordanceCheckBox.Checked) && !LedgerEntryObjectMustBeInAccordanceCheckBox.Checked)));
            // The old-type panel takes the new-type panel's state, so the two never differ after
            // this line.
            OldCOATAccountIdsPanel.Enabled = NewCOATAccountIdsPanel.Enabled;
        }

        /// <summary>
        /// Each of the five ledger-entry handlers only re-runs
        /// ChangePossiblyTheseLedgerEntriesMustBeInAccordanceCheckBoxes, because the radio buttons
        /// depend on whether any of these boxes is checked.
        /// </summary>
        public void LedgerEntryAccountIdMustBeInAccordanceCheckBoxClick(object Sender)
        {
            ChangePossiblyTheseLedgerEntriesMustBeInAccordanceCheckBoxes();
        }

        public void LedgerEntryAmountMustBeInAccordanceCheckBoxClick(object Sender)
        {
            ChangePossiblyTheseLedgerEntriesMustBeInAccordanceCheckBoxes();
        }

        public void LedgerEntryTextMustBeInAccordanceCheckBoxClick(object Sender)
        {
            ChangePossiblyTheseLedgerEntriesMustBeInAccordanceCheckBoxes();
        }

        public void LedgerEntryDateMustBeInAccordanceCheckBoxClick(object Sender)
        {
            ChangePossiblyTheseLedgerEntriesMustBeInAccordanceCheckBoxes();
        }

        public void LedgerEntryObjectMustBeInAccordanceCheckBoxClick(object Sender)
        {
            ChangePossiblyTheseLedgerEntriesMustBeInAccordanceCheckBoxes();
        }

        /// <summary>
        /// The journal-entry boxes take no part in any enablement rule, so their click handlers do
        /// nothing. Only GetData reads their values.
        /// </summary>
        public void JournalEntryTextMustBeInAccordanceCheckBoxClick(object Sender)
        {
        }

        public void JournalEntryDateMustBeInAccordanceCheckBoxClick(object Sender)
        {
        }

        public void JournalEntryRegisteredDateMustBeInAccordanceCheckBoxClick(object Sender)
        {
        }

        /// <summary>
        /// Passing false does not always disable the account id panels.
        /// EnableOrDisableWholeAccountIdPanel keeps them enabled while both lists are empty and a
        /// ledger-entry box is checked.
        /// </summary>
        public void AllLedgerEntriesMustBeInAccordanceRadioButtonClick(object Sender)
        {
            EnableOrDisableWholeAccountIdPanel(false);
        }

        public void OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButtonClick(object Sender)
        {
            EnableOrDisableWholeAccountIdPanel(true);
            // Unless an Enter handler is running, focus goes to the new-type frame. It moves to
            // the old-type frame when only the old list has ids, or when both lists are empty and
            // the old chart-of-accounts type is active. Example: both lists empty with the old
            // type active puts focus in the old-type frame; both empty with it inactive leaves
            // focus in the new-type frame.
            if (!FDoNotChangeActiveControlWhenChangingToOnlySpecifiedEtc)
            {
                base.ActiveControl = FNewCOATAccountIdsFrame;
                if (FNewCOATAccountIdsFrame.COATAccountIds.IsEmpty() && !FOldCOATAccountIdsFrame.COATAccountIds.IsEmpty())
                    base.ActiveControl = FOldCOATAccountIdsFrame;
                if (FNewCOATAccountIdsFrame.COATAccountIds.IsEmpty() && FOldCOATAccountIdsFrame.COATAccountIds.IsEmpty() && FTaQueryManager.OldChartOfAccountsTypeActive())
                    base.ActiveControl = FOldCOATAccountIdsFrame;
            }
        }

        public void NewCOATAccountIdsMemoChange(object Sender)
        {
            // Both change handlers keep the Clear button enabled while either list has ids. They
            // also re-evaluate the exists check box after every edit, since its rule depends on
            // both lists.
            ClearBothCOATAccountIdButton.Enabled = !(FNewCOATAccountIdsFrame.COATAccountIds.IsEmpty() && FOldCOATAccountIdsFrame.COATAccountIds.IsEmpty());
            AllAccountIdsMustExistCheckBox.Enabled = ShallAllAccountIdsMustExistCheckBoxBeEnabled();
        }

        public void OldCOATAccountIdsMemoChange(object Sender)
        {
            ClearBothCOATAccountIdButton.Enabled = !(FNewCOATAccountIdsFrame.COATAccountIds.IsEmpty() && FOldCOATAccountIdsFrame.COATAccountIds.IsEmpty());
            AllAccountIdsMustExistCheckBox.Enabled = ShallAllAccountIdsMustExistCheckBoxBeEnabled();
        }

        public void NewCOATAccountIdsMemoEnter(object Sender)
        {
            // Entering either frame switches the choice to Only specified. The flag is raised
            // around the assignment so that, if
            // OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButtonClick runs as a result, it
            // does not move focus away from the frame being entered. The flag is lowered again
            // right after.
            FDoNotChangeActiveControlWhenChangingToOnlySpecifiedEtc = true;
            if (!OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Checked)
                OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Checked = true;
            FDoNotChangeActiveControlWhenChangingToOnlySpecifiedEtc = false;
        }

        public void OldCOATAccountIdsMemoEnter(object Sender)
        {
            FDoNotChangeActiveControlWhenChangingToOnlySpecifiedEtc = true;
            if (!OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Checked)
                OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Checked = true;
            FDoNotChangeActiveControlWhenChangingToOnlySpecifiedEtc = false;
        }

        public void FormCloseQuery(object Sender, ref bool CanClose)
        {
            // Closing is never refused; no validation happens before the dialog closes.
            CanClose = true;
        }

        /// <summary>
        /// Init must run before the form is shown, because it creates the frames that the handlers
        /// use. An expression that contains nothing is shown with defaults: the double journal
        /// entry operator, account id and amount checked, every other box unchecked, and both
        /// frames cleared.
        /// </summary>
        internal void Init(TaQueryManagerUnit.TTaQueryManager TaQueryManager, JournalEntryRelationshipExpressionUnit.TJournalEntryRelationshipExpression AExpression)
        {
            FTaQueryManager = TaQueryManager;
            FDoNotChangeActiveControlWhenChangingToOnlySpecifiedEtc = false;
            // The exists box is hidden from the user, but the handlers still toggle its Enabled
            // state. GetData saves it as checked only while it is enabled.
            AllAccountIdsMustExistCheckBox.Visible = false;
            TaExpressionUnit.TOperatorInExpression operatorInExpression;
            if (AExpression.ContainsSomething())
                operatorInExpression = AExpression.Operator;
            else
                operatorInExpression = TaExpressionUnit.TOperatorInExpression.oieDoubleJournalEntry;
            DoubleJournalEntryPanel.Color = Borland.Vcl.TColor.clBtnFace;
            AccountIdPanel.Color = Borland.Vcl.TColor.clBtnFace;
            // The new-type caption substitutes the type's name for the %NewCOAT placeholder and
            // appends the in-use marker when that type is active; the old-type caption is chosen
            // as a whole. In each caption pair the ampersand marks a different accelerator letter
            // for the new and old frames, so the Alt keys don't clash.
            string S = Borland.Vcl.Units.SysUtils.StringReplace("&Kontonummer för kontoplanstypen %NewCOAT", "%NewCOAT", TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfNewChartOfAccountsType, Borland.Vcl.TReplaceFlags.rfReplaceAll);
            if (TaQueryManager.NewChartOfAccountsTypeActive())
                S = S + " (används nu)".ToString() + ":";
            else
                S = S + ":";
            string oldCoatCaptionString;
            if (TaQueryManager.OldChartOfAccountsTypeActive())
                oldCoatCaptionString = "K&ontonummer för kontoplanstypen BAS 96 (används nu):";
            else
                oldCoatCaptionString = "K&ontonummer för kontoplanstypen BAS 96:";
            // Each frame is owned by its panel, fills it, starts from the expression's list for
            // its chart type and is hooked to its change handler. The frames must exist before the
            // enablement calls below, since all of those read the lists.
            FNewCOATAccountIdsFrame = new AccountIdsFrameUnit.TAccountIdsFrame(NewCOATAccountIdsPanel);
            FNewCOATAccountIdsFrame.Parent = NewCOATAccountIdsPanel;
            FNewCOATAccountIdsFrame.Align = Borland.Vcl.TAlign.alClient;
            FNewCOATAccountIdsFrame.Init(TaQueryManager, S, "Välj ur konto&förteckning", "&Töm", "&Ändra", AccountIdExpressionUnit.TCoatType.ctNew, AExpression.NewCOATAccountIds);
            FNewCOATAccountIdsFrame.OnChange += new Borland.Vcl.TNotifyEvent(NewCOATAccountIdsMemoChange);
            FOldCOATAccountIdsFrame = new AccountIdsFrameUnit.TAccountIdsFrame(OldCOATAccountIdsPanel);
            FOldCOATAccountIdsFrame.Parent = OldCOATAccountIdsPanel;
            FOldCOATAccountIdsFrame.Align = Borland.Vcl.TAlign.alClient;
            FOldCOATAccountIdsFrame.Init(TaQueryManager, oldCoatCaptionString, "Välj ur kontofö&rteckning", "T&öm", "Ä&ndra", AccountIdExpressionUnit.TCoatType.ctOld, AExpression.OldCOATAccountIds);
            FOldCOATAccountIdsFrame.OnChange += new Borland.Vcl.TNotifyEvent(OldCOATAccountIdsMemoChange);
            // Only two items are mapped. Index 1 is the double journal entry operator and index 0
            // covers everything else, which GetData stores as oieNoExpression, so any other
            // operator loaded from the expression is saved back as no expression.
            if (operatorInExpression == TaExpressionUnit.TOperatorInExpression.oieDoubleJournalEntry)
                OperatorComboBox.ItemIndex = 1;
            else
                OperatorComboBox.ItemIndex = 0;
            if (AExpression.ContainsSomething())
            {
                LedgerEntryAccountIdMustBeInAccordanceCheckBox.Checked = AExpression.LedgerEntryAccountIdMustBeInAccordance;
                LedgerEntryAmountMustBeInAccordanceCheckBox.Checked = AExpression.LedgerEntryAmountMustBeInAccordance;
                LedgerEntryTextMustBeInAccordanceCheckBox.Checked = AExpression.LedgerEntryTextMustBeInAccordance;
                LedgerEntryDateMustBeInAccordanceCheckBox.Checked = AExpression.LedgerEntryDateMustBeInAccordance;
                LedgerEntryObjectMustBeInAccordanceCheckBox.Checked = AExpression.LedgerEntryObjectMustBeInAccordance;
                JournalEntryTextMustBeInAccordanceCheckBox.Checked = AExpression.JournalEntryTextMustBeInAccordance;
                JournalEntryDateMustBeInAccordanceCheckBox.Checked = AExpression.JournalEntryDateMustBeInAccordance;
                JournalEntryRegisteredDateMustBeInAccordanceCheckBox.Checked = AExpression.JournalEntryRegisteredDateMustBeInAccordance;
                AllAccountIdsMustExistCheckBox.Checked = AExpression.AllAccountIdsMustExist;
                CertainNumberOfOccurrencesShallExistCheckBox.Checked = AExpression.CertainNumberOfOccurrencesShallExist;
            }
            else
            {
                LedgerEntryAccountIdMustBeInAccordanceCheckBox.Checked = true;
                LedgerEntryAmountMustBeInAccordanceCheckBox.Checked = true;
                LedgerEntryTextMustBeInAccordanceCheckBox.Checked = false;
                LedgerEntryDateMustBeInAccordanceCheckBox.Checked = false;
                LedgerEntryObjectMustBeInAccordanceCheckBox.Checked = false;
                JournalEntryTextMustBeInAccordanceCheckBox.Checked = false;
                JournalEntryDateMustBeInAccordanceCheckBox.Checked = false;
                JournalEntryRegisteredDateMustBeInAccordanceCheckBox.Checked = false;
                FNewCOATAccountIdsFrame.Clear();
                FOldCOATAccountIdsFrame.Clear();
                AllAccountIdsMustExistCheckBox.Checked = false;
                CertainNumberOfOccurrencesShallExistCheckBox.Checked = false;
            }
            // The radio choice and the Clear button follow the expression's own lists, not the
            // frames. An id in either list selects Only specified.
            if (AExpression.NewCOATAccountIds.IsEmpty() && AExpression.OldCOATAccountIds.IsEmpty())
                AllLedgerEntriesMustBeInAccordanceRadioButton.Checked = true;
            else
                OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Checked = true;
            ClearBothCOATAccountIdButton.Enabled = !(AExpression.NewCOATAccountIds.IsEmpty() && AExpression.OldCOATAccountIds.IsEmpty());
            AllAccountIdsMustExistCheckBox.Enabled = ShallAllAccountIdsMustExistCheckBoxBeEnabled();
            // Runs the handlers by hand so that all enablement matches the loaded values. The
            // operator pass comes first because it can disable the whole area; the final account
            // panel call reapplies the radio choice.
            OperatorComboBoxChange(null);
            ChangePossiblyTheseLedgerEntriesMustBeInAccordanceCheckBoxes();
            EnableOrDisableWholeAccountIdPanel(OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Checked);
            base.ActiveControl = OperatorComboBox;
            // Both counts are taken from the expression, and GetData writes them back unchanged.
            FNewCOATAccountIdsCount = AExpression.NewCOATAccountIdsCount;
            FOldCOATAccountIdsCount = AExpression.OldCOATAccountIdsCount;
        }

        /// <summary>
        /// Copies the controls, the account id lists among them, back into AExpression.
        /// </summary>
        internal void GetData(JournalEntryRelationshipExpressionUnit.TJournalEntryRelationshipExpression AExpression)
        {
            // Mirrors Init's mapping: item 1 saves the double journal entry operator, and any
            // other index saves oieNoExpression.
            int itemIndex = OperatorComboBox.ItemIndex;
            if (itemIndex == 1)
                AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieDoubleJournalEntry;
            else
                AExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            AExpression.LedgerEntryAccountIdMustBeInAccordance = LedgerEntryAccountIdMustBeInAccordanceCheckBox.Checked;
            AExpression.LedgerEntryAmountMustBeInAccordance = LedgerEntryAmountMustBeInAccordanceCheckBox.Checked;
            AExpression.LedgerEntryTextMustBeInAccordance = LedgerEntryTextMustBeInAccordanceCheckBox.Checked;
            AExpression.LedgerEntryDateMustBeInAccordance = LedgerEntryDateMustBeInAccordanceCheckBox.Checked;
            AExpression.LedgerEntryObjectMustBeInAccordance = LedgerEntryObjectMustBeInAccordanceCheckBox.Checked;
            AExpression.JournalEntryTextMustBeInAccordance = JournalEntryTextMustBeInAccordanceCheckBox.Checked;
            AExpression.JournalEntryDateMustBeInAccordance = JournalEntryDateMustBeInAccordanceCheckBox.Checked;
            AExpression.JournalEntryRegisteredDateMustBeInAccordance = JournalEntryRegisteredDateMustBeInAccordanceCheckBox.Checked;
            // A checked box that is disabled is saved as false. It is disabled when each list
            // holds at most one account, when a long digit run is present, or when the account
            // panel is off.
            AExpression.AllAccountIdsMustExist = AllAccountIdsMustExistCheckBox.Checked && AllAccountIdsMustExistCheckBox.Enabled;
            AExpression.NewCOATAccountIds.Assign(FNewCOATAccountIdsFrame.COATAccountIds);
            AExpression.OldCOATAccountIds.Assign(FOldCOATAccountIdsFrame.COATAccountIds);
            AExpression.NewCOATAccountIdsCount = FNewCOATAccountIdsCount;
            AExpression.OldCOATAccountIdsCount = FOldCOATAccountIdsCount;
            AExpression.CertainNumberOfOccurrencesShallExist = CertainNumberOfOccurrencesShallExistCheckBox.Checked;
        }

        /// <summary>
        /// Keeps the radio buttons usable only while at least one ledger-entry box is checked. With
        /// all five unchecked, Only specified falls back to All, and the label and both radios are
        /// disabled. Once a box is checked again, all three are re-enabled; the disabled Only
        /// specified button is the sign that they were off.
        /// EnableOrDisableWholeDoubleJournalEntryPanel enables the label and All but leaves Only
        /// specified for this method to decide.
        /// </summary>
        internal void ChangePossiblyTheseLedgerEntriesMustBeInAccordanceCheckBoxes()
        {
            if (!LedgerEntryAccountIdMustBeInAccordanceCheckBox.Checked && !LedgerEntryAmountMustBeInAccordanceCheckBox.Checked && (!LedgerEntryTextMustBeInAccordanceCheckBox.Checked && !LedgerEntryDateMustBeInAccordanceCheckBox.Checked) && !LedgerEntryObjectMustBeInAccordanceCheckBox.Checked)
            {
                if (OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Checked)
                    AllLedgerEntriesMustBeInAccordanceRadioButton.Checked = true;
                TheseLedgerEntriesMustBeInAccordanceLabel.Enabled = false;
                AllLedgerEntriesMustBeInAccordanceRadioButton.Enabled = false;
                OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Enabled = false;
            }
            else if (!OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Enabled)
            {
                TheseLedgerEntriesMustBeInAccordanceLabel.Enabled = true;
                AllLedgerEntriesMustBeInAccordanceRadioButton.Enabled = true;
                OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Enabled = true;
            }
            // Recomputed after the radio choice may have changed above, using the same rule as
            // OperatorComboBoxChange.
            NewCOATAccountIdsPanel.Enabled = !(JournalEntryRelationshipFormUnit.Units.JournalEntryRelationshipFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] <= 0 || !OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Checked && (!FNewCOATAccountIdsFrame.COATAccountIds.IsEmpty() || !FOldCOATAccountIdsFrame.COATAccountIds.IsEmpty() || (!LedgerEntryAccountIdMustBeInAccordanceCheckBox.Checked && !LedgerEntryAmountMustBeInAccordanceCheckBox.Checked && (!LedgerEntryTextMustBeInAccordanceCheckBox.Checked && !LedgerEntryDateMustBeInAccordanceCheckBox.Checked) && !LedgerEntryObjectMustBeInAccordanceCheckBox.Checked)));
            OldCOATAccountIdsPanel.Enabled = NewCOATAccountIdsPanel.Enabled;
        }

        /// <summary>
        /// Turns the whole double-entry area on or off. Enabling hands the radio buttons and
        /// account panels to ChangePossiblyTheseLedgerEntriesMustBeInAccordanceCheckBoxes and
        /// EnableOrDisableWholeAccountIdPanel, so the order matters. Those calls can undo what the
        /// lines above just enabled: with no ledger-entry box checked, the label and All end up
        /// disabled again.
        /// </summary>
        internal void EnableOrDisableWholeDoubleJournalEntryPanel(bool AEnable)
        {
            if (AEnable)
            {
                CharacteristicsThatMustBeInAccordanceLabel.Enabled = true;
                LedgerEntryCharacteristicsThatMustBeInAccordanceLabel.Enabled = true;
                LedgerEntryAccountIdMustBeInAccordanceCheckBox.Enabled = true;
                LedgerEntryAmountMustBeInAccordanceCheckBox.Enabled = true;
                LedgerEntryTextMustBeInAccordanceCheckBox.Enabled = true;
                LedgerEntryDateMustBeInAccordanceCheckBox.Enabled = true;
                LedgerEntryObjectMustBeInAccordanceCheckBox.Enabled = true;
                JournalEntryCharacteristicsThatMustBeInAccordanceLabel.Enabled = true;
                JournalEntryTextMustBeInAccordanceCheckBox.Enabled = true;
                JournalEntryDateMustBeInAccordanceCheckBox.Enabled = true;
                JournalEntryRegisteredDateMustBeInAccordanceCheckBox.Enabled = true;
                TheseLedgerEntriesMustBeInAccordanceLabel.Enabled = true;
                AllLedgerEntriesMustBeInAccordanceRadioButton.Enabled = true;
                ChangePossiblyTheseLedgerEntriesMustBeInAccordanceCheckBoxes();
                EnableOrDisableWholeAccountIdPanel(OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Checked);
                CertainNumberOfOccurrencesShallExistCheckBox.Enabled = true;
            }
            else
            {
                CharacteristicsThatMustBeInAccordanceLabel.Enabled = false;
                LedgerEntryCharacteristicsThatMustBeInAccordanceLabel.Enabled = false;
                LedgerEntryAccountIdMustBeInAccordanceCheckBox.Enabled = false;
                LedgerEntryAmountMustBeInAccordanceCheckBox.Enabled = false;
                LedgerEntryTextMustBeInAccordanceCheckBox.Enabled = false;
                LedgerEntryDateMustBeInAccordanceCheckBox.Enabled = false;
                LedgerEntryObjectMustBeInAccordanceCheckBox.Enabled = false;
                JournalEntryCharacteristicsThatMustBeInAccordanceLabel.Enabled = false;
                JournalEntryTextMustBeInAccordanceCheckBox.Enabled = false;
                JournalEntryDateMustBeInAccordanceCheckBox.Enabled = false;
                JournalEntryRegisteredDateMustBeInAccordanceCheckBox.Enabled = false;
                TheseLedgerEntriesMustBeInAccordanceLabel.Enabled = false;
                AllLedgerEntriesMustBeInAccordanceRadioButton.Enabled = false;
                OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Enabled = false;
                EnableOrDisableWholeAccountIdPanel(false);
                CertainNumberOfOccurrencesShallExistCheckBox.Enabled = false;
            }
        }

        /// <summary>
        /// Enabling turns on every account id control and recomputes the Clear button and the
        /// exists box from the lists. Disabling turns off the new frame's label, the old frame, the
        /// shared label and both buttons. It keeps both panels enabled while both lists are empty
        /// and a ledger-entry box is checked. Example: All selected, empty lists and amount checked
        /// leave the panels enabled; a single id in either list disables them.
        /// </summary>
        internal void EnableOrDisableWholeAccountIdPanel(bool AEnable)
        {
            if (AEnable)
            {
                FNewCOATAccountIdsFrame.NewCOATAccountIdLabel.Enabled = true;
                NewCOATAccountIdsPanel.Enabled = true;
                FOldCOATAccountIdsFrame.Enabled = true;
                OldCOATAccountIdsPanel.Enabled = true;
                ConcernsBothCOATLabel.Enabled = true;
                SelectAccountIdInSectionClassificationListButton.Enabled = true;
                ClearBothCOATAccountIdButton.Enabled = !(FNewCOATAccountIdsFrame.COATAccountIds.IsEmpty() && FOldCOATAccountIdsFrame.COATAccountIds.IsEmpty());
                AllAccountIdsMustExistCheckBox.Enabled = ShallAllAccountIdsMustExistCheckBoxBeEnabled();
            }
            else
            {
                FNewCOATAccountIdsFrame.NewCOATAccountIdLabel.Enabled = false;
                NewCOATAccountIdsPanel.Enabled = !(!FNewCOATAccountIdsFrame.COATAccountIds.IsEmpty() || !FOldCOATAccountIdsFrame.COATAccountIds.IsEmpty() || (!LedgerEntryAccountIdMustBeInAccordanceCheckBox.Checked && !LedgerEntryAmountMustBeInAccordanceCheckBox.Checked && (!LedgerEntryTextMustBeInAccordanceCheckBox.Checked && !LedgerEntryDateMustBeInAccordanceCheckBox.Checked) && !LedgerEntryObjectMustBeInAccordanceCheckBox.Checked));
                FOldCOATAccountIdsFrame.Enabled = false;
                OldCOATAccountIdsPanel.Enabled = NewCOATAccountIdsPanel.Enabled;
                ConcernsBothCOATLabel.Enabled = false;
                SelectAccountIdInSectionClassificationListButton.Enabled = false;
                ClearBothCOATAccountIdButton.Enabled = false;
                AllAccountIdsMustExistCheckBox.Enabled = false;
            }
        }

        internal bool ShallAllAccountIdsMustExistCheckBoxBeEnabled()
        {
            // The box is enabled only when at least one list is neither empty nor a single account
            // (as judged by AccountIdListContainsOnlyOneAccount), and neither list holds a run of
            // six or more digits. Example: two accounts in the new list and an empty old list
            // enable it; adding 123456 to either list disables it.
            return !((FNewCOATAccountIdsFrame.COATAccountIds.IsEmpty() || SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(FNewCOATAccountIdsFrame.COATAccountIds)) && (FOldCOATAccountIdsFrame.COATAccountIds.IsEmpty() || SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(FOldCOATAccountIdsFrame.COATAccountIds)) || (TJournalEntryRelationshipForm.CountOccurrencesOfCertainNumbers(FNewCOATAccountIdsFrame.COATAccountIds) || TJournalEntryRelationshipForm.CountOccurrencesOfCertainNumbers(FOldCOATAccountIdsFrame.COATAccountIds)));
        }

        /// <summary>
        /// Creates an unowned form and frees it in finally, even if Init or ShowModal throws. The
        /// expression is changed only when the modal result is 1 (mrOk); any other result leaves
        /// AExpression untouched. The caller receives the modal result.
        /// </summary>
        public static int ShowJournalEntryRelationshipForm(TaQueryManagerUnit.TTaQueryManager TaQueryManager, JournalEntryRelationshipExpressionUnit.TJournalEntryRelationshipExpression AExpression)
        {
            TJournalEntryRelationshipForm entryRelationshipForm = new TJournalEntryRelationshipForm(null);
            int modalResult;
            try
            {
                entryRelationshipForm.Init(TaQueryManager, AExpression);
                modalResult = entryRelationshipForm.ShowModal();
                if (modalResult == 1)
                    entryRelationshipForm.GetData(AExpression);
            }
            finally
            {
                entryRelationshipForm.Free();
            }
            return modalResult;
        }

        public TJournalEntryRelationshipForm(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// Reports whether the list text contains more than five consecutive ASCII digits. It walks
        /// the trimmed text with a 1-based index and a space appended, so a run at the very end is
        /// still closed and checked. The appended space also makes the loop body run at least once,
        /// so an empty list returns false.
        /// </summary>
        private static bool CountOccurrencesOfCertainNumbers(AccountIdExpressionUnit.TAccountIdList AAccountIds)
        {
            bool isDigit;
            int digitRunStart;
            bool found = false;
            bool previousWasDigit;
            string text = Borland.Vcl.Units.SysUtils.Trim(AAccountIds.AccountIds) + " ";
            previousWasDigit = false;
            digitRunStart = -1;
            int index = 1;
            int length = text.Length;
            if (length >= index)
            {
                // Raising the bound by one makes the loop cover index 1 through text.Length
                // inclusive and stop at the raised value.
                length++;
                do
                {
                    isDigit = Borland.Delphi.Units.System.Pos(text[index - 1].ToString(), "0123456789") > 0;
                    if (isDigit && digitRunStart == -1)
                        digitRunStart = index;
                    // At the first non-digit after a run, index minus the run's start is the run's
                    // length. In "1910 123456 ", the run 1910 gives 5 - 1 = 4, and 123456 gives 12
                    // - 6 = 6, which is greater than 5, so the method returns true. This check
                    // must come before the reset below, which discards the start.
                    if (previousWasDigit && !isDigit && (index - digitRunStart) > 5)
                    {
                        found = true;
                        break;
                    }
                    if (!isDigit)
                        digitRunStart = -1;
                    previousWasDigit = isDigit;
                    ++index;
                }
                while (index != length);
            }
            return found;
        }
    }
}
