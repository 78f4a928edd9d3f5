/*
 * Shows a modal dialog for editing two account ID lists, one for the new chart of accounts type
 * and one for the old (BAS 96) type, and writes them back into a super account ID expression.
 * ShowAccountIdForm creates the form and calls Init, which places the form, builds the captions
 * and creates one account-ID frame per list. It then shows the form modally and, on OK, GetData
 * copies both lists back. FormCloseQuery validates both lists before an OK close is allowed.
 * IsOkToCloseWithAccountIds runs the same validation for a single memo and list.
 */
using System;

namespace AccountIdFormUnit
{
    public partial class TAccountIdForm : Borland.Vcl.TForm
    {
        public LabeledLine.TLabeledLine ChooseAccountIdsLabeledLine;
        public Borland.Vcl.TLabel ConcernsBothCOATLabel;
        public Borland.Vcl.TButton ClearBothCOATAccountIdButton;
        public LabeledLine.TLabeledLine ChooseSectionsLabeledLine;
        public Borland.Vcl.TLabel SectionsInSectionClassificationListLabel;
        public Borland.Vcl.TListBox SectionsInSectionClassificationListListBox;
        public Borland.Vcl.TButton SelectSectionInSectionClassificationListButton;
        public Borland.Vcl.TButton DeleteSectionsInSectionClassificationListButton;
        public Borland.Vcl.TButton ClearSectionsInSectionClassificationListButton;
        public Borland.Vcl.TCheckBox ExcludeAccountsWithNotSpecifiedVatCheckBox;
        public Borland.Vcl.TComboBox VatComboBox;
        public Borland.Vcl.TCheckBox VatOutCheckBox;
        public Borland.Vcl.TPanel EmbeddedHelpPanel;
        public Borland.Vcl.TLabel HelpLabel;
        public Borland.Vcl.TBevel ButtonSectionBevel;
        public Borland.Vcl.TBitBtn EmbeddedHelpButton;
        public Borland.Vcl.TButton ExtraEmbeddedHelpButton;
        public Borland.Vcl.TButton OKButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TButton HelpButton;
        public Borland.Vcl.TTimer StartTimer;
        public Borland.Vcl.TLabel RubbishLabel;
        /// <summary>
        /// Host panel for the new-type frame created in Init; the frame is aligned to fill it.
        /// </summary>
        public Borland.Vcl.TPanel NewCOATAccountIdsPanel;
        /// <summary>
        /// Host panel for the old-type frame created in Init, filled the same way.
        /// </summary>
        public Borland.Vcl.TPanel OldCOATAccountIdsPanel;

        /// <summary>
        /// Taken from the query manager in Init.
        /// </summary>
        internal AccountsManagerInterfaceUnit.IAccountsManager FAccountsManager;
        internal TaQueryManagerUnit.TTaQueryManager FTaQueryManager;
        /// <summary>
        /// Created in Init and owned by NewCOATAccountIdsPanel; it holds the working copy of the
        /// new-type list until GetData copies it out.
        /// </summary>
        internal AccountIdsFrameUnit.TAccountIdsFrame FNewCOATAccountIdsFrame;
        /// <summary>
        /// The old-type counterpart of FNewCOATAccountIdsFrame, created in Init and owned by
        /// OldCOATAccountIdsPanel.
        /// </summary>
        internal AccountIdsFrameUnit.TAccountIdsFrame FOldCOATAccountIdsFrame;

        /// <summary>
        /// Copied from the expression in Init and passed to the help system when F1 or the Help
        /// button is used.
        /// </summary>
        internal String FHelpTopicId;
        /// <summary>
        /// Copied from the expression in Init; any value other than scaeqNone makes the start timer
        /// press OK by itself.
        /// </summary>
        internal TransactionAnalysisTypes.TSpecialCreateAndEditQuery FSpecialCreateAndEditQueryThatHasNotBeenShown;
        /// <summary>
        /// Backing field of EmbeddedHelpVisible; set it through the property so the form is resized
        /// along with it.
        /// </summary>
        internal Boolean FEmbeddedHelpVisible;

        public TAccountIdForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        public void FormShow(object Sender)
        {
            EmbeddedHelpPanel.ParentBackground = false;
        }

        /// <summary>
        /// F1 with no modifier opens help. Escape with no modifier, or with Shift alone, acts like
        /// the Cancel button; other Escape combinations are ignored.
        /// </summary>
        public void FormKeyDown(object Sender, ref UInt16 Key, Borland.Vcl.TShiftState Shift)
        {
            if ((Key == 112)/*vk_F1*/ && (Shift == 0))
                this.HelpButtonClick(Sender);
            else if (Key == 27/*vk_Escape*/)
            {
                if ((Shift == 0) || (Shift == Borland.Vcl.TShiftState.ssShift))
                    this.CancelButton.Click();
            }
        }

        public void StartTimerTimer(object Sender)
        {
            // The timer is switched off first, so this handler runs at most once for each time the
            // timer is enabled.
            StartTimer.Enabled = false;
            // A pending special create-and-edit query is confirmed without user input. Clicking OK
            // still passes through FormCloseQuery validation.
            if (FSpecialCreateAndEditQueryThatHasNotBeenShown != TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqNone)
                OKButton.Click();
        }

        public void EmbeddedHelpButtonClick(object Sender)
        {
            // Toggling through the property also resizes the form and swaps the button captions.
            // Focus then returns to OK.
            this.EmbeddedHelpVisible = !this.EmbeddedHelpVisible;
            OKButton.SetFocus();
        }

        public void ExtraEmbeddedHelpButtonClick(object Sender)
        {
            this.EmbeddedHelpButtonClick(Sender);
        }

        public void HelpButtonClick(object Sender)
        {
            HelpSystemUnit.THelpSystem.ShowHelp(this.FHelpTopicId);
        }

        public void ClearBothCOATAccountIdButtonClick(object Sender)
        {
            // Both lists are emptied, and focus moves to the new-type frame so typing can start
            // there.
            FNewCOATAccountIdsFrame.Clear();
            FOldCOATAccountIdsFrame.Clear();
            FNewCOATAccountIdsFrame.SetFocus();
        }

        public void SelectSectionInSectionClassificationListButtonClick(object Sender)
        {
        }

        public void DeleteSectionsInSectionClassificationListButtonClick(object Sender)
        {
        }

        public void ClearSectionsInSectionClassificationListButtonClick(object Sender)
        {
        }

        public void FormCloseQuery(object Sender, ref Boolean CanClose)
        {
            String AccountId = null;
            SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode ValidateAccountIdListErrorCode;
            Int32 InvalidAccountIdIndexInAccountIdList = 0, SelStart = 0;

            // Closing is allowed by default; only an OK close is checked below.
            CanClose = true;

            if (this.ModalResult == Borland.Vcl.TModalResult.mrOk)
            {
                // GetKeyState returns a negative value while a key is held. Holding Shift, Ctrl or
                // Alt (vk_menu) while confirming therefore turns off the advanced five-digit check
                // for this close.
                Boolean CheckCtrlKeyIsDown = (Borland.Vcl.Units.Windows.GetKeyState(16/*vk_shift*/) < 0) ||
                  (Borland.Vcl.Units.Windows.GetKeyState(17/*vk_control*/) < 0) || (Borland.Vcl.Units.Windows.GetKeyState(18/*vk_menu*/) < 0);

                // New COAT stuff
                // ----------------------
                ValidateAccountIdListErrorCode = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.ValidateAccountIdList(FNewCOATAccountIdsFrame.COATAccountIds.AccountIds, out AccountId, out InvalidAccountIdIndexInAccountIdList, out SelStart, FTaQueryManager.DoAdvancedValidationOfFiveDigitAccountIds && !CheckCtrlKeyIsDown);
                // Both a valid list and an empty list pass. Any other code shows an error message
                // whose reply decides the outcome.
                if (!((ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecSucceeded) || (ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecEmpty)))
                {
                    switch (TaMiscellaneousRoutinesUnit.Units.TaMiscellaneousRoutinesUnit.ShowValidateAccountIdListErrorMessage(ValidateAccountIdListErrorCode, AccountId, InvalidAccountIdIndexInAccountIdList, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrErrorInAccounts, new object[] { TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfNewChartOfAccountsType })))
                    {
                        // Retry keeps the dialog open and focuses the new-type memo. It selects
                        // the problem spot: one character for an invalid character, or the whole
                        // offending account ID when an index is reported.
                        case CYVEVIAMessagesUnit.TAskMsgResult.amrRetry:
                            FNewCOATAccountIdsFrame.SetFocus();
                            // The reported position is moved back by one and clamped at zero, so
                            // SelStart values of 0 and 1 both place the caret at the start.
                            FNewCOATAccountIdsFrame.COATAccountIdsMemo.SelStart = Math.Max(SelStart - 1, 0);
                            if (ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecInvalidCharacter)
                                FNewCOATAccountIdsFrame.COATAccountIdsMemo.SelLength = 1;
                            else
                                if (InvalidAccountIdIndexInAccountIdList != 0)
                                    FNewCOATAccountIdsFrame.COATAccountIdsMemo.SelLength = (AccountId ?? String.Empty).Length;
                            CanClose = false;
                            break;
                        // Ignore accepts the list as it is and lets the close continue.
                        case CYVEVIAMessagesUnit.TAskMsgResult.amrIgnore:
                            break;
                        // Any other reply, such as Cancel, keeps the dialog open without moving
                        // focus.
                        default: // CYVEVIAMessagesUnit.TAskMsgResult.amrCancel
                            CanClose = false;
                            break;
                    }
                }

                // The old-type list is checked only if the new-type list was accepted, so at most
                // one error message is shown per close attempt.
                if (CanClose)
                {
                    // Old COAT stuff
                    // ----------------------
                    ValidateAccountIdListErrorCode = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.ValidateAccountIdList(FOldCOATAccountIdsFrame.COATAccountIds.AccountIds, out AccountId, out InvalidAccountIdIndexInAccountIdList, out SelStart, FTaQueryManager.DoAdvancedValidationOfFiveDigitAccountIds && !CheckCtrlKeyIsDown);
                    if (!((ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecSucceeded) || (ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecEmpty)))
                    {
                        switch (TaMiscellaneousRoutinesUnit.Units.TaMiscellaneousRoutinesUnit.ShowValidateAccountIdListErrorMessage(ValidateAccountIdListErrorCode, AccountId, InvalidAccountIdIndexInAccountIdList, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrErrorInAccounts, new object[] { TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfOldChartOfAccountsType })))
                        {
                            case CYVEVIAMessagesUnit.TAskMsgResult.amrRetry:
                                FOldCOATAccountIdsFrame.SetFocus();
                                FOldCOATAccountIdsFrame.COATAccountIdsMemo.SelStart = Math.Max(SelStart - 1, 0);
                                if (ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecInvalidCharacter)
                                    FOldCOATAccountIdsFrame.COATAccountIdsMemo.SelLength = 1;
                                else
                                    if (InvalidAccountIdIndexInAccountIdList != 0)
                                        FOldCOATAccountIdsFrame.COATAccountIdsMemo.SelLength = (AccountId ?? String.Empty).Length;
                                CanClose = false;
                                break;
                            case CYVEVIAMessagesUnit.TAskMsgResult.amrIgnore:
                                break;
                            default: // CYVEVIAMessagesUnit.TAskMsgResult.amrCancel
                                CanClose = false;
                                break;
                        }
                    }
                }

                // One more check applies only when both lists are accepted, are ordinally
                // identical and hold exactly one account.
                if (CanClose && (String.CompareOrdinal(FNewCOATAccountIdsFrame.COATAccountIds.AccountIds, FOldCOATAccountIdsFrame.COATAccountIds.AccountIds) == 0) &&
                    SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(FNewCOATAccountIdsFrame.COATAccountIds.AccountIds))
                    if (((FNewCOATAccountIdsFrame.COATAccountIds.AccountIds ?? String.Empty).Length == 4) && (Borland.Delphi.Units.System.Pos("," + FNewCOATAccountIdsFrame.COATAccountIds.AccountIds + ",",
                      ",3710,3750,3751,3752,3790,4700,4990,8880,8881,8882,8885,8886,8890,8891,8892,8899,8910,8920,8990,8999,") == 0)/* FAccountIdListsWithWronglyEqualFourDigitAccountIds */)
                        switch (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1001, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrSameAccountsForNewAndOldChartOfAccountsType, new object[] { Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrMaybeErrorInAccounts, new object[] { TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfNewChartOfAccountsType + "/" + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfOldChartOfAccountsType }), FNewCOATAccountIdsFrame.COATAccountIds.AccountIds }), CYVEVIAMessagesUnit.TAskMsgBtn.ambIgnoreCancel))
                        {
                            // On this branch the old-type memo is focused with its whole text
                            // selected, so the user can retype that list.
                            case CYVEVIAMessagesUnit.TAskMsgResult.amrRetry:
                                FOldCOATAccountIdsFrame.SetFocus();
                                FOldCOATAccountIdsFrame.COATAccountIdsMemo.SelStart = 0;
                                FOldCOATAccountIdsFrame.COATAccountIdsMemo.SelLength = (FOldCOATAccountIdsFrame.COATAccountIds.AccountIds ?? String.Empty).Length;
                                CanClose = false;
                                break;
                            case CYVEVIAMessagesUnit.TAskMsgResult.amrIgnore:
                                break;
                            default: // CYVEVIAMessagesUnit.TAskMsgResult.amrCancel
                                // As above, any reply other than Ignore keeps the dialog open.
                                CanClose = false;
                                break;
                        }
            }
        }

        internal void Init(TaQueryManagerUnit.TTaQueryManager TaQueryManager, AccountIdExpressionUnit.TSuperAccountIdExpression AExpression, Borland.Vcl.TForm AOwnerForm)
        {
            Int32 OwnerTop, OwnerLeft;
            String NewCOATCaption, OldCOATCaption;

            // The query manager has to be stored before the frames are created, because both
            // frames receive it.
            FTaQueryManager = TaQueryManager;
            FAccountsManager = FTaQueryManager.AccountsManager;

            // The priority scheme must be as follows:
            // 
            // (i)   If the form can be moved completely into the visible screen, it is done so.
            // (ii)  Otherwise, the form is placed in a suitable default position by giving positioning values in the DFM file.
            //       No special code is needed here.

            if (AOwnerForm != null)
            {
                // The dialog is placed with its bottom 7 pixels above the owner's bottom edge and
                // centred horizontally. For example, an owner with Top 100 and Height 500, and a
                // dialog 300 high, gives 100+500-300-7 = 293. An owner with Left 50 and Width 800,
                // and a dialog 400 wide, gives 50+200 = 250.
                OwnerTop = AOwnerForm.Top + AOwnerForm.Height - this.Height - 7;
                OwnerLeft = AOwnerForm.Left + ((AOwnerForm.Width - this.Width) / 2);
                // The computed position is used only if all four edges fall inside the screen work
                // area. Otherwise the position set on the form itself is kept.
                if (OwnerTop >= Borland.Vcl.Units.Forms.Screen.WorkAreaTop)
                    if (OwnerTop + this.Height <= Borland.Vcl.Units.Forms.Screen.WorkAreaRect.Bottom)
                        if (OwnerLeft >= Borland.Vcl.Units.Forms.Screen.WorkAreaLeft)
                            if (OwnerLeft + this.Width <= Borland.Vcl.Units.Forms.Screen.WorkAreaRect.Right)
                            {
                                // poDesigned makes the form keep the Top and Left assigned here
                                // instead of repositioning itself.
                                this.Position = Borland.Vcl.TPosition.poDesigned;
                                this.Top = OwnerTop;
                                this.Left = OwnerLeft;
                            }
            }

            FHelpTopicId = AExpression.EditExpressionFormHelpTopicId;
            FSpecialCreateAndEditQueryThatHasNotBeenShown = AExpression.SpecialCreateAndEditQueryThatHasNotBeenShown;
            this.Caption = AExpression.EditExpressionFormCaption;
            // The placeholder is replaced with the new chart type's name, and "(används nu)" is
            // appended when that type is active. The old-type caption uses fixed text.
            NewCOATCaption = Borland.Vcl.Units.SysUtils.StringReplace("&Kontonummer för kontoplanstypen %NewCOAT", "%NewCOAT", TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfNewChartOfAccountsType, Borland.Vcl.TReplaceFlags.rfReplaceAll);
            if (TaQueryManager.NewChartOfAccountsTypeActive())
                NewCOATCaption = NewCOATCaption + " " + "(" + "används nu" + ")" + ":";
            else
                NewCOATCaption = NewCOATCaption + ":";
            if (TaQueryManager.OldChartOfAccountsTypeActive())
                OldCOATCaption = "K&ontonummer för kontoplanstypen BAS 96 (används nu):";
            else
                OldCOATCaption = "K&ontonummer för kontoplanstypen BAS 96:";

            // A pending special query supplies its own account IDs. These are copied into the
            // expression before the frames are built, so the frames start with them.
            if (AExpression.SpecialCreateAndEditQueryThatHasNotBeenShown != TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqNone)
            {
                AExpression.NewCOATAccountIds.Assign(AExpression.SpecialCreateAndEditQueryNewCOATAccountIds);
                AExpression.OldCOATAccountIds.Assign(AExpression.SpecialCreateAndEditQueryOldCOATAccountIds);
            }

            // Each frame takes its host panel as owner and parent and fills it. Its Init receives
            // the caption, button texts, chart type and the expression's list for that type.
            FNewCOATAccountIdsFrame = new AccountIdsFrameUnit.TAccountIdsFrame(NewCOATAccountIdsPanel);
            FNewCOATAccountIdsFrame.Parent = NewCOATAccountIdsPanel;
            FNewCOATAccountIdsFrame.Align = Borland.Vcl.TAlign.alClient;
            FNewCOATAccountIdsFrame.Init(TaQueryManager, NewCOATCaption, "Välj ur konto&förteckning", "&Töm", "&Ändra", AccountIdExpressionUnit.TCoatType.ctNew, AExpression.NewCOATAccountIds);

            FOldCOATAccountIdsFrame = new AccountIdsFrameUnit.TAccountIdsFrame(OldCOATAccountIdsPanel);
            FOldCOATAccountIdsFrame.Parent = OldCOATAccountIdsPanel;
            FOldCOATAccountIdsFrame.Align = Borland.Vcl.TAlign.alClient;
            FOldCOATAccountIdsFrame.Init(TaQueryManager, OldCOATCaption, "Välj ur kontofö&rteckning", "T&öm", "Ä&ndra", AccountIdExpressionUnit.TCoatType.ctOld, AExpression.OldCOATAccountIds);

            // Clear both is enabled when at least one of the two starting lists is non-empty.
            ClearBothCOATAccountIdButton.Enabled = !(AExpression.NewCOATAccountIds.IsEmpty() && AExpression.OldCOATAccountIds.IsEmpty());

            // This assignment goes through the setter, which shrinks the form by the help panel
            // height plus 7 even though the field already holds false.
            this.EmbeddedHelpVisible = false;
            EmbeddedHelpPanel.Font.Color = Borland.Vcl.Units.Graphics.clInfoText;
            // Info-tip colours are used for the help panel.
            EmbeddedHelpPanel.Color = Borland.Vcl.Units.Graphics.clInfoBk;
        }

        /// <summary>
        /// The frames' lists are copied into the expression. ShowAccountIdForm calls this only
        /// after an OK result.
        /// </summary>
        internal void GetData(AccountIdExpressionUnit.TSuperAccountIdExpression AExpression)
        {
            AExpression.NewCOATAccountIds.Assign(FNewCOATAccountIdsFrame.COATAccountIds);
            AExpression.OldCOATAccountIds.Assign(FOldCOATAccountIdsFrame.COATAccountIds);
        }

        /// <summary>
        /// The setter does not compare with the current value, so every assignment adds or removes
        /// the panel height plus 7.
        /// </summary>
        internal void SetEmbeddedHelpVisible(Boolean AValue)
        {
            FEmbeddedHelpVisible = AValue;

            if (FEmbeddedHelpVisible)
            {
                EmbeddedHelpPanel.Visible = true;
                this.Height = this.Height + EmbeddedHelpPanel.Height + 7;
                EmbeddedHelpButton.Caption = "&<<";
                ExtraEmbeddedHelpButton.Caption = "&>";
                // If the grown form now extends below the work area, it is centred vertically when
                // it fits, or else top-aligned. For example, a work area with top 0 and height
                // 1000 and a form 600 high gives a Top of 200. Shrinking never moves the form.
                if (this.Top + this.Height > Borland.Vcl.Units.Forms.Screen.WorkAreaRect.Bottom)
                    if (this.Height < Borland.Vcl.Units.Forms.Screen.WorkAreaHeight)
                        this.Top = Borland.Vcl.Units.Forms.Screen.WorkAreaTop + ((Borland.Vcl.Units.Forms.Screen.WorkAreaHeight - this.Height) / 2);
                    else
                        this.Top = Borland.Vcl.Units.Forms.Screen.WorkAreaTop;
            }
            else
            {
                EmbeddedHelpPanel.Visible = false;
                this.Height = this.Height - EmbeddedHelpPanel.Height - 7;
                EmbeddedHelpButton.Caption = "&>>";
                ExtraEmbeddedHelpButton.Caption = "&<";
            }
        }

        internal Boolean EmbeddedHelpVisible
        {
            get
            {
                return FEmbeddedHelpVisible;
            }
            set
            {
                SetEmbeddedHelpVisible(value);
            }
        }

        /// <summary>
        /// The returned value is the modal result as an integer. The expression is updated only on
        /// mrOk.
        /// </summary>
        public static int ShowAccountIdForm(TaQueryManagerUnit.TTaQueryManager TaQueryManager, AccountIdExpressionUnit.TSuperAccountIdExpression AExpression, Borland.Vcl.TForm AOwnerForm = null)
        {
            Int32 Result;

            // The form is created without an owner; the finally block frees it even if Init or
            // ShowModal throws.
            TAccountIdForm AccountIdForm = new TAccountIdForm(null);
            try
            {
                AccountIdForm.Init(TaQueryManager, AExpression, AOwnerForm);
                Result = AccountIdForm.ShowModal();
                if (Result == (Int32)Borland.Vcl.TModalResult.mrOk)
                    AccountIdForm.GetData(AExpression);

                // if AExpression is SpecialCreateAndEditQueryExpression
                if (AExpression.IsSpecialCreateAndEditQueryExpression())
                    AExpression.ClearSpecialCreateAndEditQueryExpression();
            }
            finally
            {
                AccountIdForm.Free();
            }

            return Result;
        }

        /// <summary>
        /// Returns false when the user chose Retry or Cancel for an invalid list. An empty or valid
        /// list, or an Ignore reply, returns true.
        /// </summary>
        public static Boolean IsOkToCloseWithAccountIds(TAccountIdForm.f Self, TaQueryManagerUnit.TTaQueryManager TaQueryManager, Borland.Vcl.TMemo Memo, AccountIdExpressionUnit.TAccountIdList AccountIds)
        {
            String AccountId = null;
            SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode ValidateAccountIdListErrorCode;
            Int32 InvalidAccountIdIndexInAccountIdList = 0, SelStart = 0;

            Boolean Result = true;

            // As in FormCloseQuery, holding Shift, Ctrl or Alt turns off the advanced five-digit
            // check.
            Boolean CheckCtrlKeyIsDown = (Borland.Vcl.Units.Windows.GetKeyState(16/*vk_shift*/) < 0) ||
                  (Borland.Vcl.Units.Windows.GetKeyState(17/*vk_control*/) < 0) || (Borland.Vcl.Units.Windows.GetKeyState(18/*vk_menu*/) < 0);

            // The memo text is normalised and stored into AccountIds before validation. The
            // caller's list is therefore updated whatever the validation result.
            AccountIds.AccountIds = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(Memo.Text);
            ValidateAccountIdListErrorCode = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.ValidateAccountIdList(AccountIds.AccountIds, out AccountId, out InvalidAccountIdIndexInAccountIdList, out SelStart, TaQueryManager.DoAdvancedValidationOfFiveDigitAccountIds && !CheckCtrlKeyIsDown);
            if (!((ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecSucceeded) || (ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecEmpty)))
                switch (TaMiscellaneousRoutinesUnit.Units.TaMiscellaneousRoutinesUnit.ShowValidateAccountIdListErrorMessage(ValidateAccountIdListErrorCode, AccountId, InvalidAccountIdIndexInAccountIdList, Borland.Vcl.Units.SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrErrorInAccounts, new object[] { TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNameOfNewChartOfAccountsType })))
                {
                    // Retry focuses the memo and selects the problem spot the same way as
                    // FormCloseQuery. The error message always names the new chart type.
                    case CYVEVIAMessagesUnit.TAskMsgResult.amrRetry:
                        Memo.SetFocus();
                        Memo.SelStart = Math.Max(SelStart - 1, 0);
                        if (ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecInvalidCharacter)
                            Memo.SelLength = 1;
                        else
                            if (InvalidAccountIdIndexInAccountIdList != 0)
                            Memo.SelLength = (AccountId ?? String.Empty).Length;
                        Result = false;
                        break;
                    case CYVEVIAMessagesUnit.TAskMsgResult.amrIgnore:
                        break;
                    default: // CYVEVIAMessagesUnit.TAskMsgResult.amrCancel
                        Result = false;
                        break;
                }

            return Result;
        }
    }
}
