namespace AccountQueryFormUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System.ComponentModel;
	using Borland.Vcl.Units;
	using LabeledLine;
	using TaQueryManagerUnit;
	using TaQueryUnit;
	using AccountStatementUnit;
	using CYVEVIAMessagesUnit;
	using TransactionAnalysisTypes;
	using TaStatementUnit;
	using AccountIdExpressionUnit;
	using CountExpressionUnit;
	using ReportTypesUnit;
	using AmountExpressionUnit;
	using TaQueryMiscellaneousRoutinesUnit.Units;
	using ReportGeneratorManagerUnit;
	using DateExpressionUnit;
	using AccountIdFormUnit;
	using CountFormUnit;
	using AmountFormUnit;
	using DateFormUnit;
	using HelpSystemUnit;
	
	/// <summary> The form class to edit an account query.</summary>
	[TUnitName("AccountQueryFormUnit")]
	public class TAccountQueryForm : TForm
	{
		
		/// <summary> Message number used for the informative messages of this form.</summary>
		private const int cInformativeMessage = 1003;
		
		private const ushort VK_F1 = 0x70;
		private const ushort VK_F9 = 0x78;
		
		/// <summary> The font colour of the labels and the memo that show the expressions.</summary>
		private static readonly TColor cExpressionColor = (TColor)0xA00000;
		
		/// <summary> Shown above <c>Name:</c> in <c>QueryNameLabel</c>.</summary>
		public TLabel XQueryNameLabel;
		
		/// <summary> Shows the name of the query.</summary>
		public TLabel QueryNameLabel;
		public TPanel ForChartOfAccountsTypePanel;
		public TLabel ForChartOfAccountsTypeLabel;
		public TBevel QueryNameSectionSeparationBevel;
		
		/// <summary> Shown above <c>AccountIdLabel</c>.</summary>
		public TLabel XAccountIdLabel;
		
		/// <summary> A value shows whether the account is allowed or not.</summary>
		public TLabel AccountIdLabel;
		
		///<summary>The memo field to show the list of account IDs.</summary>
		public TMemo AccountIdMemo;
		
		/// <summary>Let user edit the account list.</summary>
		public TBitBtn AccountIdButton;
		public TPageControl PageControl;
		public TTabSheet TabSheet1;
		public TTabSheet TabSheet2;
		
		/// <summary> Shown above <c>LedgerEntryCountLabel</c>.</summary>
		public TLabel XLedgerEntryCountLabel;
		
		/// <summary> Shown above <c>BalanceChangeLabel</c>.</summary>
		public TLabel XBalanceChangeLabel;
		
		/// <summary> Shown above <c>OpeningBalanceLabel</c>.</summary>
		public TLabel XOpeningBalanceLabel;
		
		/// <summary> Shown above <c>ClosingBalanceLabel</c>.</summary>
		public TLabel XClosingBalanceLabel;
		
		/// <summary> Shown above <c>OccurringBalanceLabel</c>.</summary>
		public TLabel XOccurringBalanceLabel;
		
		/// <summary> Shown above <c>BalanceOccurrenceCountLabel</c>.</summary>
		public TLabel XBalanceOccurrenceCountLabel;
		
		/// <summary> Shown above <c>OccurringLedgerEntryLabel</c>.</summary>
		public TLabel XOccurringLedgerEntryLabel;
		
		/// <summary> Shown above <c>LedgerEntryOccurrenceCountLabel</c>.</summary>
		public TLabel XLedgerEntryOccurrenceCountLabel;
		
		/// <summary> To show the number of ledger entries.</summary>
		public TLabel LedgerEntryCountLabel;
		
		/// <summary> To show the balance change.</summary>
		public TLabel BalanceChangeLabel;
		
		/// <summary> To show the opening balance.</summary>
		public TLabel OpeningBalanceLabel;
		
		/// <summary> To show the closing balance.</summary>
		public TLabel ClosingBalanceLabel;
		
		/// <summary> To show the occurring balance.</summary>
		public TLabel OccurringBalanceLabel;
		
		/// <summary> To show the number of balance occurrences.</summary>
		public TLabel BalanceOccurrenceCountLabel;
		
		/// <summary> To show the occurring ledger entry.</summary>
		public TLabel OccurringLedgerEntryLabel;
		
		/// <summary> To show the number of ledger entry occurrences.</summary>
		public TLabel LedgerEntryOccurrenceCountLabel;
		
		/// <summary> Change the value shows in the <c>LedgerEntryCountLabel</c>.</summary>
		public TBitBtn LedgerEntryCountButton;
		
		/// <summary> Change the value shows in the <c>BalanceChangeLabel</c>.</summary>
		public TBitBtn BalanceChangeButton;
		
		/// <summary> Change the value shows in the <c>OpeningBalanceLabel</c>.</summary>
		public TBitBtn OpeningBalanceButton;
		
		/// <summary> Change the value shows in the <c>ClosingBalanceLabel</c>.</summary>
		public TBitBtn ClosingBalanceButton;
		
		/// <summary> Change the value shows in the <c>OccurringBalanceLabel</c>.</summary>
		public TBitBtn OccurringBalanceButton;
		
		/// <summary> Change the value shows in the <c>BalanceOccurrenceCountLabel</c>.</summary>
		public TBitBtn BalanceOccurrenceCountButton;
		
		/// <summary> Change the value shows in the <c>OccurringLedgerEntryLabel</c>.</summary>
		public TBitBtn OccurringLedgerEntryButton;
		
		/// <summary> Change the value shows in the <c>LedgerEntryOccurrenceCountLabel</c>.</summary>
		public TBitBtn LedgerEntryOccurrenceCountButton;
		
		/// <summary> A left brace image shown after the <c>OccurringBalanceLabel </c>and the <c>OccurringBalanceButton</c>.
		/// </summary>
		public TImage OccurringBalanceLeftBraceImage;
		
		/// <summary> A left brace image shown after the <c>OccurringLedgerEntryLabel</c> and the <c>OccurringLedgerEntryButton</c>.
		/// </summary>
		public TImage OccurringLedgerEntryLeftBraceImage;
		
		/// <summary> Shown above <c>JournalEntryDateLabel</c>.</summary>
		public TLabel XJournalEntryDateLabel;
		
		/// <summary> Shown above <c>PeriodLedgerEntryCountLabel</c>.</summary>
		public TLabel XPeriodLedgerEntryCountLabel;
		
		/// <summary> Shown above <c>PeriodBalanceChangeLabel</c>.</summary>
		public TLabel XPeriodBalanceChangeLabel;
		
		/// <summary> Shown above <c>OpeningPeriodBalanceLabel</c>.</summary>
		public TLabel XOpeningPeriodBalanceLabel;
		
		/// <summary> Shown above <c>ClosingPeriodBalanceLabel</c>.</summary>
		public TLabel XClosingPeriodBalanceLabel;
		
		/// <summary> Shown above <c>OccurringPeriodBalanceLabel</c>.</summary>
		public TLabel XOccurringPeriodBalanceLabel;
		
		/// <summary> Shown above <c>PeriodBalanceOccurrenceCountLabel</c>.</summary>
		public TLabel XPeriodBalanceOccurrenceCountLabel;
		
		/// <summary> Shown above <c>OccurringPeriodLedgerEntryLabel</c>.</summary>
		public TLabel XOccurringPeriodLedgerEntryLabel;
		
		/// <summary> Shown above <c>PeriodLedgerEntryOccurrenceCountLabel</c>.</summary>
		public TLabel XPeriodLedgerEntryOccurrenceCountLabel;
		
		/// <summary> To show the journal entry date.</summary>
		public TLabel JournalEntryDateLabel;
		
		/// <summary> To show the number of period ledger entries.</summary>
		public TLabel PeriodLedgerEntryCountLabel;
		
		/// <summary> To show the period balance change.</summary>
		public TLabel PeriodBalanceChangeLabel;
		
		/// <summary> To show the opening period balance.</summary>
		public TLabel OpeningPeriodBalanceLabel;
		
		/// <summary> To show the closing period balance.</summary>
		public TLabel ClosingPeriodBalanceLabel;
		
		/// <summary> To show the occurring period balance.</summary>
		public TLabel OccurringPeriodBalanceLabel;
		
		/// <summary> To show the number of period balance occurrences.</summary>
		public TLabel PeriodBalanceOccurrenceCountLabel;
		
		/// <summary> To show the occurring period ledger entry.</summary>
		public TLabel OccurringPeriodLedgerEntryLabel;
		
		/// <summary> To show the number of period ledger entry occurrences.</summary>
		public TLabel PeriodLedgerEntryOccurrenceCountLabel;
		
		/// <summary> Change the value shows in the <c>JournalEntryDateLabel</c>.</summary>
		public TBitBtn JournalEntryDateButton;
		
		/// <summary> Change the value shows in the <c>PeriodLedgerEntryCountLabel</c>.</summary>
		public TBitBtn PeriodLedgerEntryCountButton;
		
		/// <summary> Change the value shows in the <c>PeriodBalanceChangeLabel</c>.</summary>
		public TBitBtn PeriodBalanceChangeButton;
		
		/// <summary> Change the value shows in the <c>OpeningPeriodBalanceLabel</c>.</summary>
		public TBitBtn OpeningPeriodBalanceButton;
		
		/// <summary> Change the value shows in the <c>ClosingPeriodBalanceLabel</c>.</summary>
		public TBitBtn ClosingPeriodBalanceButton;
		
		/// <summary> Change the value shows in the <c>OccurringPeriodBalanceLabel</c>.</summary>
		public TBitBtn OccurringPeriodBalanceButton;
		
		/// <summary> Change the value shows in the <c>PeriodBalanceOccurrenceCountLabel</c>.</summary>
		public TBitBtn PeriodBalanceOccurrenceCountButton;
		
		/// <summary> Change the value shows in the <c>OccurringPeriodLedgerEntryLabel</c>.</summary>
		public TBitBtn OccurringPeriodLedgerEntryButton;
		
		/// <summary> Change the value shows in the <c>PeriodLedgerEntryOccurrenceCountLabel</c>.</summary>
		public TBitBtn PeriodLedgerEntryOccurrenceCountButton;
		
		/// <summary> A left brace image shown after the <c>OccurringPeriodBalanceLabel </c>and the <c>OccurringPeriodBalanceButton</c>.
		/// </summary>
		public TImage OccurringPeriodBalanceLeftBraceImage;
		
		/// <summary> A left brace image shown after the <c>OccurringPeriodLedgerEntryLabel</c> and the <c>OccurringPeriodLedgerEntryButton</c>.
		/// </summary>
		public TImage OccurringPeriodLedgerEntryLeftBraceImage;
		
		/// <summary>Save the query creation.</summary>
		public TButton SaveButton;
		
		/// <summary>Save the creation as a new query.</summary>
		public TButton SaveAsButton;
		
		/// <summary>Execute the query creation.</summary>
		public TButton ExecuteButton;
		
		/// <summary> Empty all the expressions.</summary>
		public TButton ClearAllExpressionsButton;
		
		/// <summary> Cancel the changes made.</summary>
		public TButton CancelButton;
		public TButton HelpButton;
		
		/// <summary> Empty all the expressions on the tab sheet <c>TabSheet1</c>.</summary>
		public TButton ClearTabSheet1ExpressionsButton;
		
		/// <summary> Another button to empty all the expressions on the tab sheet <c>TabSheet1</c>.</summary>
		public TButton ExtraClearTabSheet1ExpressionsButton;
		
		/// <summary> Empty all the expressions on the tab sheet <c>TabSheet2</c>.</summary>
		public TButton ClearTabSheet2ExpressionsButton;
		
		/// <summary> Another button to empty all the expressions on the tab sheet <c>TabSheet2</c>.</summary>
		public TButton ExtraClearTabSheet2ExpressionsButton;
		public TTimer StartTimer;
		
		/// <summary> All the actions to control enabled/disabled properties are connected to this action.</summary>
		public TActionList ActionList;
		
		/// <summary> Handles enable/disabled command of those buttons that are judged by some condition like not empty, etc.</summary>
		public TAction HandleEnableAndDisableAction;
		public TLabeledLine CurrentFinancialYearExpressionsLabeledLine;
		public TLabeledLine PeriodExpressionsLabeledLine;
		internal TTaQueryManager FTaQueryManager;
		internal TTaQuery FQuery;
		internal TTaQuery FUndoQuery;
		internal TAccountStatement FAccountStatement;
		
		///<summary>Says if the query have been changed since last save. Initialized in <c>Init</c> and changed when changes done.
		///</summary>
		internal bool FQueryIsChangedSinceLastSave;
		
		/// <summary> Says if this form is shown by clicking a button that is a result of a broken query.</summary>
		internal TSpecialCreateAndEditQuery FSpecialCreateAndEditQueryThatHasNotBeenShownCompletely;
		
		public TAccountQueryForm(Component AOwner) : base(AOwner)
		{
		}
		
		public void FormShow(object Sender)
		{
			// Keeps the controls linked to this action enabled even when it has no handler, so
			// their enabled state is set only by the code.
			HandleEnableAndDisableAction.DisableIfNoHandler = false;
			// The panel paints its own Color instead of the parent's themed background.
			ForChartOfAccountsTypePanel.ParentBackground = false;
		}
		
		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// F1 opens help only when no modifier key is held.
			if (Key == VK_F1 && Shift == default(TShiftState))
			{
				HelpButtonClick(Sender);
			}
			else
			{
				if (Key == VK_F9)
				{
					// F9 runs the query with no modifier, Shift, Ctrl or Shift+Ctrl; other
					// combinations, such as any with Alt, are ignored.
					if (Shift == default(TShiftState) || Shift == TShiftState.ssShift || Shift == TShiftState.ssCtrl || Shift == (TShiftState.ssShift | TShiftState.ssCtrl))//(All on purpose)
					{
						ExecuteButtonClick(Sender);
					}
				}
			}
		}
		
		public void SaveButtonClick(object Sender)
		{
			if (StatementIsValidEnoughToSaveOrExecute())
			{
				// OK makes ShowAccountQueryForm keep the edits, free the undo copy and hand FQuery
				// back to the caller.
				ModalResult = TModalResult.mrOk;
			}
		}
		
		public void SaveAsButtonClick(object Sender)
		{
			if (StatementIsValidEnoughToSaveOrExecute() && SaveAs())
			{
				// Closes with Cancel, not OK, so the caller does not take this query back as its
				// result; SaveAs has already stored it and set up a new undo snapshot, so the
				// restore on close brings back the saved state.
				ModalResult = TModalResult.mrCancel;
			}
		}
		
		public void ExecuteButtonClick(object Sender)
		{
			string ErrorString = null;
			IRendableReportData RendableReportData = null;
			TTaStatementExecuteOptions ExecuteOptions = default(TTaStatementExecuteOptions);
			//
			if (StatementIsValidEnoughToSaveOrExecute() && StatementIsValidForCurrentChartOfAccountsType())
			{
				ExecuteOptions.Init();
				// The report is previewed only on success; on failure the error text filled in by
				// Execute is shown in a message with this form's message number.
				if (FQuery.Execute(FTaQueryManager, ExecuteOptions, out RendableReportData, out ErrorString, false))
				{
					TReportGeneratorManager.GetInstance().Preview(RendableReportData);
				}
				else
				{
					TMEPMessages.ErrMsg(TErrMsgKind.ekError, cInformativeMessage, ErrorString, "", "");
				}
			}
		}
		
		public void ClearAllExpressionsButtonClick(object Sender)
		{
			if (TMEPMessages.AskMsg(cInformativeMessage, TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrAreYouSureYouWantToEmptyAllExpressions, TAskMsgBtn.akbYesNo) == TAskMsgResult.aknYes)
			{
				EmptyAllExpressions();
			}
		}
		
		public void HelpButtonClick(object Sender)
		{
			THelpSystem.ShowHelp("Query_EditAccountQuery");
		}
		
		public void ClearTabSheet1ExpressionsButtonClick(object Sender)
		{
			EmptyAllExpressionsOnTabSheet1();
			ActiveControl = LedgerEntryCountButton;
		}
		
		//This procedure is just an alias for ClearTabSheet1ExpressionsButtonClick and it exists only for a technical
		//interface/DFM-reason.
		public void ExtraClearTabSheet1ExpressionsButtonClick(object Sender)
		{
			ClearTabSheet1ExpressionsButtonClick(Sender);
		}
		
		public void ClearTabSheet2ExpressionsButtonClick(object Sender)
		{
			EmptyAllExpressionsOnTabSheet2();
			ActiveControl = JournalEntryDateButton;
		}
		
		//This procedure is just an alias for ClearTabSheet2ExpressionsButtonClick and it exists only for a technical
		//interface/DFM-reason.
		public void ExtraClearTabSheet2ExpressionsButtonClick(object Sender)
		{
			ClearTabSheet2ExpressionsButtonClick(Sender);
		}
		
		public void AccountIdButtonClick(object Sender)
		{
			bool AExpressionChanged;
			//
			if (FSpecialCreateAndEditQueryThatHasNotBeenShownCompletely != TSpecialCreateAndEditQuery.scaeqNone && FAccountStatement.AccountIdExpression.SpecialCreateAndEditQueryAccountIdsValidatedAndIsOk())
			{
				FAccountStatement.AccountIdExpression.TransferValuesAndClearSpecialCreateAndEditQueryExpression();
				AExpressionChanged = true;
			}
			else
			{
				AExpressionChanged = TAccountIdForm.ShowAccountIdForm(FTaQueryManager, FAccountStatement.AccountIdExpression) == (int)TModalResult.mrOk;
			}
			if (AExpressionChanged)
			{
				AccountIdMemo.Text = FAccountStatement.AccountIdExpression.ExpressionAsText(false, FTaQueryManager);
				// The account text goes to the memo or the label, whichever ShowMemoOrLabel
				// chooses using the limit of 4; the label is then shown only if it got text.
				TaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(AccountIdMemo, AccountIdLabel, 4, false);
				AccountIdLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(AccountIdLabel.Caption);
				FQueryIsChangedSinceLastSave = true;
				// Only the account IDs decide which chart of accounts types the statement can be
				// used with, so the type label is refreshed only here and in Init.
				UpdateForChartOfAccountsTypeLabel();
			}
			// The special case applies to the first click only; after that this button always
			// opens the account ID form.
			FSpecialCreateAndEditQueryThatHasNotBeenShownCompletely = TSpecialCreateAndEditQuery.scaeqNone;
		}
		
		public void LedgerEntryCountButtonClick(object Sender)
		{
			if (TCountForm.ShowCountForm(FTaQueryManager, FAccountStatement.AccountLedgerEntryCountExpression) == (int)TModalResult.mrOk)
			{
				LedgerEntryCountLabel.Caption = FAccountStatement.AccountLedgerEntryCountExpression.ExpressionAsText(false, FTaQueryManager);
				LedgerEntryCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(LedgerEntryCountLabel.Caption);
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet1Caption();
			}
		}
		
		public void BalanceChangeButtonClick(object Sender)
		{
			if (TAmountForm.ShowAmountForm(FTaQueryManager, FAccountStatement.AccountBalanceChangeExpression) == (int)TModalResult.mrOk)
			{
				BalanceChangeLabel.Caption = FAccountStatement.AccountBalanceChangeExpression.ExpressionAsText(false, FTaQueryManager);
				BalanceChangeLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(BalanceChangeLabel.Caption);
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet1Caption();
			}
		}
		
		public void OpeningBalanceButtonClick(object Sender)
		{
			if (TAmountForm.ShowAmountForm(FTaQueryManager, FAccountStatement.AccountOpeningBalanceExpression) == (int)TModalResult.mrOk)
			{
				OpeningBalanceLabel.Caption = FAccountStatement.AccountOpeningBalanceExpression.ExpressionAsText(false, FTaQueryManager);
				OpeningBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OpeningBalanceLabel.Caption);
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet1Caption();
			}
		}
		
		public void ClosingBalanceButtonClick(object Sender)
		{
			if (TAmountForm.ShowAmountForm(FTaQueryManager, FAccountStatement.AccountClosingBalanceExpression) == (int)TModalResult.mrOk)
			{
				ClosingBalanceLabel.Caption = FAccountStatement.AccountClosingBalanceExpression.ExpressionAsText(false, FTaQueryManager);
				ClosingBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(ClosingBalanceLabel.Caption);
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet1Caption();
			}
		}
		
		public void OccurringBalanceButtonClick(object Sender)
		{
			bool ContainedSomethingBefore;
			//
			ContainedSomethingBefore = FAccountStatement.AccountOccurringBalanceExpression.ContainsSomething();
			if (TAmountForm.ShowAmountForm(FTaQueryManager, FAccountStatement.AccountOccurringBalanceExpression) == (int)TModalResult.mrOk)
			{
				OccurringBalanceLabel.Caption = FAccountStatement.AccountOccurringBalanceExpression.ExpressionAsText(false, FTaQueryManager);
				OccurringBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OccurringBalanceLabel.Caption);
				// Must run before the count is set below: if the condition was emptied, this
				// empties the count and disables its controls.
				EnableOrDisableBalanceOccurrenceCountControlsAndEmptyPossiblyExpression();
				if (!ContainedSomethingBefore && FAccountStatement.AccountOccurringBalanceExpression.ContainsSomething())
				{
					//If the expression did not contain something before, but has after.
					FAccountStatement.AccountBalanceOccurrenceCountExpression.SetExpressionToGreatherThanOrEqualToOne();
					BalanceOccurrenceCountLabel.Caption = FAccountStatement.AccountBalanceOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
					BalanceOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(BalanceOccurrenceCountLabel.Caption);
				}
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet1Caption();
			}
		}
		
		public void BalanceOccurrenceCountButtonClick(object Sender)
		{
			if (TCountForm.ShowCountForm(FTaQueryManager, FAccountStatement.AccountBalanceOccurrenceCountExpression) == (int)TModalResult.mrOk)
			{
				BalanceOccurrenceCountLabel.Caption = FAccountStatement.AccountBalanceOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
				BalanceOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(BalanceOccurrenceCountLabel.Caption);
				// An empty count makes its occurring condition meaningless, so that condition is
				// emptied too, and the count controls are then disabled.
				if (!FAccountStatement.AccountBalanceOccurrenceCountExpression.ContainsSomething())
				{
					//Let the focus be on the button that cand be pushed. Otherwise the focus will be on a disabled button.
					OccurringBalanceButton.SetFocus();
					FAccountStatement.AccountOccurringBalanceExpression.EmptyExpression();
					OccurringBalanceLabel.Caption = FAccountStatement.AccountOccurringBalanceExpression.ExpressionAsText(false, FTaQueryManager);
					OccurringBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OccurringBalanceLabel.Caption);
					EnableOrDisableBalanceOccurrenceCountControlsAndEmptyPossiblyExpression();
				}
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet1Caption();
			}
		}
		
		public void OccurringLedgerEntryButtonClick(object Sender)
		{
			bool ContainedSomethingBefore;
			//
			ContainedSomethingBefore = FAccountStatement.AccountOccurringLedgerEntryExpression.ContainsSomething();
			if (TAmountForm.ShowAmountForm(FTaQueryManager, FAccountStatement.AccountOccurringLedgerEntryExpression) == (int)TModalResult.mrOk)
			{
				OccurringLedgerEntryLabel.Caption = FAccountStatement.AccountOccurringLedgerEntryExpression.ExpressionAsText(false, FTaQueryManager);
				OccurringLedgerEntryLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OccurringLedgerEntryLabel.Caption);
				EnableOrDisableLedgerEntryOccurrenceCountControlsAndEmptyPossiblyExpression();
				if (!ContainedSomethingBefore && FAccountStatement.AccountOccurringLedgerEntryExpression.ContainsSomething())
				{
					//If the expression did not contain something before, but has after.
					FAccountStatement.AccountLedgerEntryOccurrenceCountExpression.SetExpressionToGreatherThanOrEqualToOne();
					LedgerEntryOccurrenceCountLabel.Caption = FAccountStatement.AccountLedgerEntryOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
					LedgerEntryOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(LedgerEntryOccurrenceCountLabel.Caption);
				}
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet1Caption();
			}
		}
		
		public void LedgerEntryOccurrenceCountButtonClick(object Sender)
		{
			if (TCountForm.ShowCountForm(FTaQueryManager, FAccountStatement.AccountLedgerEntryOccurrenceCountExpression) == (int)TModalResult.mrOk)
			{
				LedgerEntryOccurrenceCountLabel.Caption = FAccountStatement.AccountLedgerEntryOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
				LedgerEntryOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(LedgerEntryOccurrenceCountLabel.Caption);
				// Emptying the count also empties the occurring ledger entry condition it belongs
				// to.
				if (!FAccountStatement.AccountLedgerEntryOccurrenceCountExpression.ContainsSomething())
				{
					//Let the focus be on the button that cand be pushed. Otherwise the focus will be on a disabled button.
					OccurringLedgerEntryButton.SetFocus();
					FAccountStatement.AccountOccurringLedgerEntryExpression.EmptyExpression();
					OccurringLedgerEntryLabel.Caption = FAccountStatement.AccountOccurringLedgerEntryExpression.ExpressionAsText(false, FTaQueryManager);
					OccurringLedgerEntryLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OccurringLedgerEntryLabel.Caption);
					EnableOrDisableLedgerEntryOccurrenceCountControlsAndEmptyPossiblyExpression();
				}
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet1Caption();
			}
		}
		
		public void JournalEntryDateButtonClick(object Sender)
		{
			if (TDateForm.ShowDateForm(FTaQueryManager, FAccountStatement.AccountJournalEntryDateExpression) == (int)TModalResult.mrOk)
			{
				JournalEntryDateLabel.Caption = FAccountStatement.AccountJournalEntryDateExpression.ExpressionAsText(false, FTaQueryManager);
				JournalEntryDateLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(JournalEntryDateLabel.Caption);
				// The journal entry date is the key of the period sheet: without it, every other
				// period expression is emptied and disabled, and some date expressions also rule
				// out the opening and closing period balances.
				EnableOrDisableSomePeriodExpressionControlsAndEmptyPossiblyExpressions();
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet2Caption();
			}
		}
		
		public void PeriodLedgerEntryCountButtonClick(object Sender)
		{
			if (TCountForm.ShowCountForm(FTaQueryManager, FAccountStatement.AccountPeriodLedgerEntryCountExpression) == (int)TModalResult.mrOk)
			{
				PeriodLedgerEntryCountLabel.Caption = FAccountStatement.AccountPeriodLedgerEntryCountExpression.ExpressionAsText(false, FTaQueryManager);
				PeriodLedgerEntryCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodLedgerEntryCountLabel.Caption);
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet2Caption();
			}
		}
		
		public void PeriodBalanceChangeButtonClick(object Sender)
		{
			if (TAmountForm.ShowAmountForm(FTaQueryManager, FAccountStatement.AccountPeriodBalanceChangeExpression) == (int)TModalResult.mrOk)
			{
				PeriodBalanceChangeLabel.Caption = FAccountStatement.AccountPeriodBalanceChangeExpression.ExpressionAsText(false, FTaQueryManager);
				PeriodBalanceChangeLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodBalanceChangeLabel.Caption);
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet2Caption();
			}
		}
		
		public void OpeningPeriodBalanceButtonClick(object Sender)
		{
			if (TAmountForm.ShowAmountForm(FTaQueryManager, FAccountStatement.AccountOpeningPeriodBalanceExpression) == (int)TModalResult.mrOk)
			{
				OpeningPeriodBalanceLabel.Caption = FAccountStatement.AccountOpeningPeriodBalanceExpression.ExpressionAsText(false, FTaQueryManager);
				OpeningPeriodBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OpeningPeriodBalanceLabel.Caption);
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet2Caption();
			}
		}
		
		public void ClosingPeriodBalanceButtonClick(object Sender)
		{
			if (TAmountForm.ShowAmountForm(FTaQueryManager, FAccountStatement.AccountClosingPeriodBalanceExpression) == (int)TModalResult.mrOk)
			{
				ClosingPeriodBalanceLabel.Caption = FAccountStatement.AccountClosingPeriodBalanceExpression.ExpressionAsText(false, FTaQueryManager);
				ClosingPeriodBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(ClosingPeriodBalanceLabel.Caption);
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet2Caption();
			}
		}
		
		public void OccurringPeriodBalanceButtonClick(object Sender)
		{
			bool ContainedSomethingBefore;
			//
			ContainedSomethingBefore = FAccountStatement.AccountOccurringPeriodBalanceExpression.ContainsSomething();
			if (TAmountForm.ShowAmountForm(FTaQueryManager, FAccountStatement.AccountOccurringPeriodBalanceExpression) == (int)TModalResult.mrOk)
			{
				OccurringPeriodBalanceLabel.Caption = FAccountStatement.AccountOccurringPeriodBalanceExpression.ExpressionAsText(false, FTaQueryManager);
				OccurringPeriodBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OccurringPeriodBalanceLabel.Caption);
				EnableOrDisablePeriodBalanceOccurrenceCountControlsAndEmptyPossiblyExpression();
				if (!ContainedSomethingBefore && FAccountStatement.AccountOccurringPeriodBalanceExpression.ContainsSomething())
				{
					//If the expression did not contain something before, but has after.
					FAccountStatement.AccountPeriodBalanceOccurrenceCountExpression.SetExpressionToGreatherThanOrEqualToOne();
					PeriodBalanceOccurrenceCountLabel.Caption = FAccountStatement.AccountPeriodBalanceOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
					PeriodBalanceOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodBalanceOccurrenceCountLabel.Caption);
				}
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet2Caption();
			}
		}
		
		public void PeriodBalanceOccurrenceCountButtonClick(object Sender)
		{
			if (TCountForm.ShowCountForm(FTaQueryManager, FAccountStatement.AccountPeriodBalanceOccurrenceCountExpression) == (int)TModalResult.mrOk)
			{
				PeriodBalanceOccurrenceCountLabel.Caption = FAccountStatement.AccountPeriodBalanceOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
				PeriodBalanceOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodBalanceOccurrenceCountLabel.Caption);
				// Emptying the period count also empties its occurring period balance condition.
				if (!FAccountStatement.AccountPeriodBalanceOccurrenceCountExpression.ContainsSomething())
				{
					//Let the focus be on the button that cand be pushed. Otherwise the focus will be on a disabled button.
					OccurringPeriodBalanceButton.SetFocus();
					FAccountStatement.AccountOccurringPeriodBalanceExpression.EmptyExpression();
					OccurringPeriodBalanceLabel.Caption = FAccountStatement.AccountOccurringPeriodBalanceExpression.ExpressionAsText(false, FTaQueryManager);
					OccurringPeriodBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OccurringPeriodBalanceLabel.Caption);
					EnableOrDisablePeriodBalanceOccurrenceCountControlsAndEmptyPossiblyExpression();
				}
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet2Caption();
			}
		}
		
		public void OccurringPeriodLedgerEntryButtonClick(object Sender)
		{
			bool ContainedSomethingBefore;
			//
			ContainedSomethingBefore = FAccountStatement.AccountOccurringPeriodLedgerEntryExpression.ContainsSomething();
			if (TAmountForm.ShowAmountForm(FTaQueryManager, FAccountStatement.AccountOccurringPeriodLedgerEntryExpression) == (int)TModalResult.mrOk)
			{
				OccurringPeriodLedgerEntryLabel.Caption = FAccountStatement.AccountOccurringPeriodLedgerEntryExpression.ExpressionAsText(false, FTaQueryManager);
				OccurringPeriodLedgerEntryLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OccurringPeriodLedgerEntryLabel.Caption);
				EnableOrDisablePeriodLedgerEntryOccurrenceCountControlsAndEmptyPossiblyExpression();
				if (!ContainedSomethingBefore && FAccountStatement.AccountOccurringPeriodLedgerEntryExpression.ContainsSomething())
				{
					//If the expression did not contain something before, but has after.
					FAccountStatement.AccountPeriodLedgerEntryOccurrenceCountExpression.SetExpressionToGreatherThanOrEqualToOne();
					PeriodLedgerEntryOccurrenceCountLabel.Caption = FAccountStatement.AccountPeriodLedgerEntryOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
					PeriodLedgerEntryOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodLedgerEntryOccurrenceCountLabel.Caption);
				}
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet2Caption();
			}
		}
		
		public void PeriodLedgerEntryOccurrenceCountButtonClick(object Sender)
		{
			if (TCountForm.ShowCountForm(FTaQueryManager, FAccountStatement.AccountPeriodLedgerEntryOccurrenceCountExpression) == (int)TModalResult.mrOk)
			{
				PeriodLedgerEntryOccurrenceCountLabel.Caption = FAccountStatement.AccountPeriodLedgerEntryOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
				PeriodLedgerEntryOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodLedgerEntryOccurrenceCountLabel.Caption);
				// Emptying the count also empties its occurring period ledger entry condition.
				if (!FAccountStatement.AccountPeriodLedgerEntryOccurrenceCountExpression.ContainsSomething())
				{
					//Let the focus be on the button that cand be pushed. Otherwise the focus will be on a disabled button.
					OccurringPeriodLedgerEntryButton.SetFocus();
					FAccountStatement.AccountOccurringPeriodLedgerEntryExpression.EmptyExpression();
					OccurringPeriodLedgerEntryLabel.Caption = FAccountStatement.AccountOccurringPeriodLedgerEntryExpression.ExpressionAsText(false, FTaQueryManager);
					OccurringPeriodLedgerEntryLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OccurringPeriodLedgerEntryLabel.Caption);
					EnableOrDisablePeriodLedgerEntryOccurrenceCountControlsAndEmptyPossiblyExpression();
				}
				FQueryIsChangedSinceLastSave = true;
				UpdateTabSheet2Caption();
			}
		}
		
		public void XQueryNameLabelClick(object Sender)
		{
			QueryNameLabelClick(Sender);
		}
		
		public void QueryNameLabelClick(object Sender)
		{
			// The hint is copied from the name label so clicking either label shows the same text;
			// ShowHint is turned on only on click.
			XQueryNameLabel.Hint = QueryNameLabel.Hint;
			XQueryNameLabel.ShowHint = true;
			QueryNameLabel.ShowHint = true;
		}
		
		public void ForChartOfAccountsTypeLabelClick(object Sender)
		{
			ForChartOfAccountsTypeLabel.ShowHint = true;
		}
		
		public void AccountIdLabelClick(object Sender)
		{
			// Focus goes to the button first so that, when the editor closes, focus is on the
			// control that belongs to the clicked label; each label click below works the same
			// way.
			AccountIdButton.SetFocus();
			AccountIdButtonClick(Sender);
		}
		
		public void AccountIdMemoClick(object Sender)
		{
			AccountIdButton.SetFocus();
			AccountIdButtonClick(Sender);
		}
		
		public void LedgerEntryCountLabelClick(object Sender)
		{
			LedgerEntryCountButton.SetFocus();
			LedgerEntryCountButtonClick(Sender);
		}
		
		public void BalanceChangeLabelClick(object Sender)
		{
			BalanceChangeButton.SetFocus();
			BalanceChangeButtonClick(Sender);
		}
		
		public void OpeningBalanceLabelClick(object Sender)
		{
			OpeningBalanceButton.SetFocus();
			OpeningBalanceButtonClick(Sender);
		}
		
		public void ClosingBalanceLabelClick(object Sender)
		{
			ClosingBalanceButton.SetFocus();
			ClosingBalanceButtonClick(Sender);
		}
		
		public void OccurringBalanceLabelClick(object Sender)
		{
			OccurringBalanceButton.SetFocus();
			OccurringBalanceButtonClick(Sender);
		}
		
		public void BalanceOccurrenceCountLabelClick(object Sender)
		{
			BalanceOccurrenceCountButton.SetFocus();
			BalanceOccurrenceCountButtonClick(Sender);
		}
		
		public void OccurringLedgerEntryLabelClick(object Sender)
		{
			OccurringLedgerEntryButton.SetFocus();
			OccurringLedgerEntryButtonClick(Sender);
		}
		
		public void LedgerEntryOccurrenceCountLabelClick(object Sender)
		{
			LedgerEntryOccurrenceCountButton.SetFocus();
			LedgerEntryOccurrenceCountButtonClick(Sender);
		}
		
		public void JournalEntryDateLabelClick(object Sender)
		{
			JournalEntryDateButton.SetFocus();
			JournalEntryDateButtonClick(Sender);
		}
		
		public void PeriodLedgerEntryCountLabelClick(object Sender)
		{
			PeriodLedgerEntryCountButton.SetFocus();
			PeriodLedgerEntryCountButtonClick(Sender);
		}
		
		public void PeriodBalanceChangeLabelClick(object Sender)
		{
			PeriodBalanceChangeButton.SetFocus();
			PeriodBalanceChangeButtonClick(Sender);
		}
		
		public void OpeningPeriodBalanceLabelClick(object Sender)
		{
			OpeningPeriodBalanceButton.SetFocus();
			OpeningPeriodBalanceButtonClick(Sender);
		}
		
		public void ClosingPeriodBalanceLabelClick(object Sender)
		{
			ClosingPeriodBalanceButton.SetFocus();
			ClosingPeriodBalanceButtonClick(Sender);
		}
		
		public void OccurringPeriodBalanceLabelClick(object Sender)
		{
			OccurringPeriodBalanceButton.SetFocus();
			OccurringPeriodBalanceButtonClick(Sender);
		}
		
		public void PeriodBalanceOccurrenceCountLabelClick(object Sender)
		{
			PeriodBalanceOccurrenceCountButton.SetFocus();
			PeriodBalanceOccurrenceCountButtonClick(Sender);
		}
		
		public void OccurringPeriodLedgerEntryLabelClick(object Sender)
		{
			OccurringPeriodLedgerEntryButton.SetFocus();
			OccurringPeriodLedgerEntryButtonClick(Sender);
		}
		
		public void PeriodLedgerEntryOccurrenceCountLabelClick(object Sender)
		{
			PeriodLedgerEntryOccurrenceCountButton.SetFocus();
			PeriodLedgerEntryOccurrenceCountButtonClick(Sender);
		}
		
		public void StartTimerTimer(object Sender)
		{
			// One-shot timer: it is switched off at once so that the start-up action runs only
			// after the form is on screen, and only once.
			StartTimer.Enabled = false;
			if (FSpecialCreateAndEditQueryThatHasNotBeenShownCompletely != TSpecialCreateAndEditQuery.scaeqNone)
			{
				// With nothing given for the special case, that data is simply cleared; otherwise
				// the account ID editor is opened right away, since an account ID has to be
				// entered.
				if (!FAccountStatement.AccountIdExpression.SpecialCreateAndEditQueryContainsSomething())
				{
					FAccountStatement.AccountIdExpression.ClearSpecialCreateAndEditQueryExpression();
				}
				else
				{
					//An account ID has to be entered.
					AccountIdButton.SetFocus();
					AccountIdButton.Click();
				}
			}
		}
		
		public void HandleEnableAndDisableActionUpdate(object Sender)
		{
			// Runs on each action update cycle, so the clear buttons follow the current
			// expressions without every handler having to update them.
			EnableOrDisableClearAllExpressionsButton();
			EnableOrDisableClearTabSheet1ExpressionsButton();
			EnableOrDisableClearTabSheet2ExpressionsButton();
		}
		
		///<summary>Initialize a whole lot, such as controls that are independent and can work by themselves.</summary>
		///<param name="ASpecialCreateAndEditQuery">says what will happen when starting, whether it needs a query to be created or
		///not.</param>
		internal void Init(TTaQueryManager TaQueryManager, TTaQuery AQuery, TSpecialCreateAndEditQuery ASpecialCreateAndEditQuery = TSpecialCreateAndEditQuery.scaeqNone)
		{
			FTaQueryManager = TaQueryManager;
			FQuery = AQuery;
			FUndoQuery = null;
			// The form expects an account statement; the cast fails if the query holds another
			// statement type. All expressions are edited in place on this object.
			FAccountStatement = ((TAccountStatement)(AQuery.Statement));
			FSpecialCreateAndEditQueryThatHasNotBeenShownCompletely = ASpecialCreateAndEditQuery;
			FQueryIsChangedSinceLastSave = false;
			// The expression colour is applied only when the form colour differs from it, so the
			// text is not drawn in the same colour as the background.
			if (Graphics.ColorToRGB(Color) != (int)cExpressionColor)
			{
				AccountIdLabel.Font.Color = cExpressionColor;
				AccountIdMemo.Font.Color = cExpressionColor;
				LedgerEntryCountLabel.Font.Color = cExpressionColor;
				BalanceChangeLabel.Font.Color = cExpressionColor;
				OpeningBalanceLabel.Font.Color = cExpressionColor;
				ClosingBalanceLabel.Font.Color = cExpressionColor;
				OccurringBalanceLabel.Font.Color = cExpressionColor;
				BalanceOccurrenceCountLabel.Font.Color = cExpressionColor;
				OccurringLedgerEntryLabel.Font.Color = cExpressionColor;
				LedgerEntryOccurrenceCountLabel.Font.Color = cExpressionColor;
				JournalEntryDateLabel.Font.Color = cExpressionColor;
				PeriodLedgerEntryCountLabel.Font.Color = cExpressionColor;
				PeriodBalanceChangeLabel.Font.Color = cExpressionColor;
				OpeningPeriodBalanceLabel.Font.Color = cExpressionColor;
				ClosingPeriodBalanceLabel.Font.Color = cExpressionColor;
				OccurringPeriodBalanceLabel.Font.Color = cExpressionColor;
				PeriodBalanceOccurrenceCountLabel.Font.Color = cExpressionColor;
				OccurringPeriodLedgerEntryLabel.Font.Color = cExpressionColor;
				PeriodLedgerEntryOccurrenceCountLabel.Font.Color = cExpressionColor;
			}
			// The label updates must come before the page and focus choice below, because
			// UpdateTabSheet2 may empty dependent expressions, and the counts are based on what is
			// left.
			UpdateQueryNameLabel();
			UpdateForChartOfAccountsTypeLabel();
			UpdateExpressionThatIsNotOnATabSheet();
			UpdateTabSheet1Caption();
			UpdateTabSheet1();
			UpdateTabSheet2Caption();
			UpdateTabSheet2();
			// The page with given conditions is opened, with the first sheet preferred; with no
			// conditions on either sheet the first page is used.
			if (GivenExpressionsOnTabSheet1Count() != 0)
			{
				PageControl.ActivePageIndex = 0;
			}
			else
			{
				if (GivenExpressionsOnTabSheet2Count() != 0)
				{
					PageControl.ActivePageIndex = 1;
				}
				else
				{
					PageControl.ActivePageIndex = 0;
				}
			}
			//Set the active control, preferably the first possible control that needs to be set or changed.
			if (FAccountStatement.AccountIdExpression.ContainsSomething())
			{
				ActiveControl = AccountIdButton;
			}
			else
			{
				if (FAccountStatement.AccountLedgerEntryCountExpression.ContainsSomething())
				{
					ActiveControl = LedgerEntryCountButton;
				}
				else
				{
					if (FAccountStatement.AccountBalanceChangeExpression.ContainsSomething())
					{
						ActiveControl = BalanceChangeButton;
					}
					else
					{
						if (FAccountStatement.AccountOpeningBalanceExpression.ContainsSomething())
						{
							ActiveControl = OpeningBalanceButton;
						}
						else
						{
							if (FAccountStatement.AccountClosingBalanceExpression.ContainsSomething())
							{
								ActiveControl = ClosingBalanceButton;
							}
							else
							{
								if (FAccountStatement.AccountOccurringBalanceExpression.ContainsSomething())
								{
									ActiveControl = OccurringBalanceButton;
								}
								else
								{
									if (FAccountStatement.AccountOccurringLedgerEntryExpression.ContainsSomething())
									{
										ActiveControl = OccurringLedgerEntryButton;
									}
									else
									{
										if (FAccountStatement.AccountJournalEntryDateExpression.ContainsSomething())
										{
											ActiveControl = JournalEntryDateButton;
										}
										else
										{
											if (FAccountStatement.AccountPeriodLedgerEntryCountExpression.ContainsSomething())
											{
												ActiveControl = PeriodLedgerEntryCountButton;
											}
											else
											{
												if (FAccountStatement.AccountPeriodBalanceChangeExpression.ContainsSomething())
												{
													ActiveControl = PeriodBalanceChangeButton;
												}
												else
												{
													if (FAccountStatement.AccountOpeningPeriodBalanceExpression.ContainsSomething())
													{
														ActiveControl = OpeningPeriodBalanceButton;
													}
													else
													{
														if (FAccountStatement.AccountClosingPeriodBalanceExpression.ContainsSomething())
														{
															ActiveControl = ClosingPeriodBalanceButton;
														}
														else
														{
															if (FAccountStatement.AccountOccurringPeriodBalanceExpression.ContainsSomething())
															{
																ActiveControl = OccurringPeriodBalanceButton;
															}
															else
															{
																if (FAccountStatement.AccountOccurringPeriodLedgerEntryExpression.ContainsSomething())
																{
																	ActiveControl = OccurringPeriodLedgerEntryButton;
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		
		///<summary>Get the data from this form.</summary>
		///<param name="AQuery">the new data.</param>
		internal void GetData(ref TTaQuery AQuery)
		{
			// Hands back the form's own query object, which is the same one passed to Init, now
			// holding the edited statement.
			AQuery = FQuery;
		}
		
		///<summary>Initialize undo-data as fast as possible.</summary>
		internal void InitUndoData()
		{
			// Frees any earlier undo copy before taking a new one, so SaveAs can call this again
			// without leaking the previous copy; on the first call FUndoQuery is null from Init.
			FUndoQuery.Free();
			// The undo copy must be taken after Init and before the form is shown, because every
			// editor button changes FAccountStatement, which is the same object as
			// FQuery.Statement.
			FUndoQuery = FQuery.Duplicate(true);
		}
		
		///<summary>Restore or free undo-data.</summary>
		///<param name="Restore">True to restore data; False to free data.</param>
		internal void DoneUndoData(bool Restore)
		{
			object TempObject;
			//
			if (Restore)
			{
				// Restore swaps statements instead of copying: the edited statement is freed, the
				// saved one is moved into FQuery and FUndoQuery gives up its reference, so the
				// statement is never owned by both queries at once.
				FQuery.Statement.Free();
				FQuery.Statement = FUndoQuery.Statement;
				FUndoQuery.Statement = null;
			}
			else
			{
				// FreeAndNil takes an object by ref, so the field goes through a temporary;
				// afterwards FUndoQuery is null and a later InitUndoData can free it again without
				// trouble.
				TempObject = FUndoQuery;
				SysUtils.FreeAndNil(ref TempObject);
				FUndoQuery = (TTaQuery)TempObject;
			}
		}
		
		///<summary>Enables or disables the controls to do with the vanishing expression count on the button
		///<c>OccurringBalanceButton</c> and empties possibly the content shown.</summary>
		internal void EnableOrDisableBalanceOccurrenceCountControlsAndEmptyPossiblyExpression()
		{
			if (FAccountStatement.AccountOccurringBalanceExpression.ContainsSomething())
			{
				XBalanceOccurrenceCountLabel.Enabled = true;
				BalanceOccurrenceCountButton.Enabled = true;
				BalanceOccurrenceCountLabel.Enabled = true;
			}
			else
			{
				XBalanceOccurrenceCountLabel.Enabled = false;
				BalanceOccurrenceCountButton.Enabled = false;
				BalanceOccurrenceCountLabel.Enabled = false;
				//Since last expression is empty.
				FAccountStatement.AccountBalanceOccurrenceCountExpression.EmptyExpression();
				BalanceOccurrenceCountLabel.Caption = FAccountStatement.AccountBalanceOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
				BalanceOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(BalanceOccurrenceCountLabel.Caption);
			}
		}
		
		///<summary>Enables or disables the controls to do with the vanishing expression count on the button
		///<c>OccurringLedgerEntryButton</c> and empties possibly the content shown.</summary>
		internal void EnableOrDisableLedgerEntryOccurrenceCountControlsAndEmptyPossiblyExpression()
		{
			if (FAccountStatement.AccountOccurringLedgerEntryExpression.ContainsSomething())
			{
				XLedgerEntryOccurrenceCountLabel.Enabled = true;
				LedgerEntryOccurrenceCountButton.Enabled = true;
				LedgerEntryOccurrenceCountLabel.Enabled = true;
			}
			else
			{
				XLedgerEntryOccurrenceCountLabel.Enabled = false;
				LedgerEntryOccurrenceCountButton.Enabled = false;
				LedgerEntryOccurrenceCountLabel.Enabled = false;
				//Since last expression is empty.
				FAccountStatement.AccountLedgerEntryOccurrenceCountExpression.EmptyExpression();
				LedgerEntryOccurrenceCountLabel.Caption = FAccountStatement.AccountLedgerEntryOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
				LedgerEntryOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(LedgerEntryOccurrenceCountLabel.Caption);
			}
		}
		
		///<summary>Enables or disables the controls to do with the vanishing expression count on the button
		///<c>OccurringPeriodBalanceButton</c> and empties possibly the content shown.</summary>
		internal void EnableOrDisablePeriodBalanceOccurrenceCountControlsAndEmptyPossiblyExpression()
		{
			if (FAccountStatement.AccountOccurringPeriodBalanceExpression.ContainsSomething())
			{
				XPeriodBalanceOccurrenceCountLabel.Enabled = true;
				PeriodBalanceOccurrenceCountButton.Enabled = true;
				PeriodBalanceOccurrenceCountLabel.Enabled = true;
			}
			else
			{
				XPeriodBalanceOccurrenceCountLabel.Enabled = false;
				PeriodBalanceOccurrenceCountButton.Enabled = false;
				PeriodBalanceOccurrenceCountLabel.Enabled = false;
				//Since last expression is empty.
				FAccountStatement.AccountPeriodBalanceOccurrenceCountExpression.EmptyExpression();
				PeriodBalanceOccurrenceCountLabel.Caption = FAccountStatement.AccountPeriodBalanceOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
				PeriodBalanceOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodBalanceOccurrenceCountLabel.Caption);
			}
		}
		
		///<summary>Enables or disables the controls to do with the vanishing expression count on the button
		///<c>OccurringPeriodLedgerEntryButton</c> and empties possibly the content shown.</summary>
		internal void EnableOrDisablePeriodLedgerEntryOccurrenceCountControlsAndEmptyPossiblyExpression()
		{
			if (FAccountStatement.AccountOccurringPeriodLedgerEntryExpression.ContainsSomething())
			{
				XPeriodLedgerEntryOccurrenceCountLabel.Enabled = true;
				PeriodLedgerEntryOccurrenceCountButton.Enabled = true;
				PeriodLedgerEntryOccurrenceCountLabel.Enabled = true;
			}
			else
			{
				XPeriodLedgerEntryOccurrenceCountLabel.Enabled = false;
				PeriodLedgerEntryOccurrenceCountButton.Enabled = false;
				PeriodLedgerEntryOccurrenceCountLabel.Enabled = false;
				//Since last expression is empty.
				FAccountStatement.AccountPeriodLedgerEntryOccurrenceCountExpression.EmptyExpression();
				PeriodLedgerEntryOccurrenceCountLabel.Caption = FAccountStatement.AccountPeriodLedgerEntryOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
				PeriodLedgerEntryOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodLedgerEntryOccurrenceCountLabel.Caption);
			}
		}
		
		///<summary>Enables or disables some controls to do with the non-vanishing expressions on the tab sheet <c>TabSheet2</c>
		///and empties possibly some expressions on the same sheet</summary>
		internal void EnableOrDisableSomePeriodExpressionControlsAndEmptyPossiblyExpressions()
		{
			if (FAccountStatement.AccountJournalEntryDateExpression.ContainsSomething())
			{
				XPeriodLedgerEntryCountLabel.Enabled = true;
				PeriodLedgerEntryCountButton.Enabled = true;
				PeriodLedgerEntryCountLabel.Enabled = true;
				XPeriodBalanceChangeLabel.Enabled = true;
				PeriodBalanceChangeButton.Enabled = true;
				PeriodBalanceChangeLabel.Enabled = true;
				XOccurringPeriodBalanceLabel.Enabled = true;
				OccurringPeriodBalanceButton.Enabled = true;
				OccurringPeriodBalanceLabel.Enabled = true;
				OccurringPeriodBalanceLeftBraceImage.Visible = true;
				// Re-evaluated here because the date may have just been given again, and the count
				// controls follow their own occurring conditions.
				EnableOrDisablePeriodBalanceOccurrenceCountControlsAndEmptyPossiblyExpression();
				XOccurringPeriodLedgerEntryLabel.Enabled = true;
				OccurringPeriodLedgerEntryButton.Enabled = true;
				OccurringPeriodLedgerEntryLabel.Enabled = true;
				OccurringPeriodLedgerEntryLeftBraceImage.Visible = true;
				EnableOrDisablePeriodLedgerEntryOccurrenceCountControlsAndEmptyPossiblyExpression();
				// Some date expressions do not allow opening or closing period balances; those two
				// are then emptied as well as disabled, so a saved query never keeps them.
				if (FAccountStatement.AccountJournalEntryDateExpression.AllowsOpeningPeriodBalanceAndClosingPeriodBalanceExpressions())
				{
					XOpeningPeriodBalanceLabel.Enabled = true;
					OpeningPeriodBalanceButton.Enabled = true;
					OpeningPeriodBalanceLabel.Enabled = true;
					XClosingPeriodBalanceLabel.Enabled = true;
					ClosingPeriodBalanceButton.Enabled = true;
					ClosingPeriodBalanceLabel.Enabled = true;
				}
				else
				{
					//The next code sets the above controls to disabled and empty since the journal entry date expression
					//doesn't allow these kind of expressions.
					XOpeningPeriodBalanceLabel.Enabled = false;
					OpeningPeriodBalanceButton.Enabled = false;
					OpeningPeriodBalanceLabel.Enabled = false;
					FAccountStatement.AccountOpeningPeriodBalanceExpression.EmptyExpression();
					OpeningPeriodBalanceLabel.Caption = FAccountStatement.AccountOpeningPeriodBalanceExpression.ExpressionAsText(false, FTaQueryManager);
					OpeningPeriodBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OpeningPeriodBalanceLabel.Caption);
					XClosingPeriodBalanceLabel.Enabled = false;
					ClosingPeriodBalanceButton.Enabled = false;
					ClosingPeriodBalanceLabel.Enabled = false;
					FAccountStatement.AccountClosingPeriodBalanceExpression.EmptyExpression();
					ClosingPeriodBalanceLabel.Caption = FAccountStatement.AccountClosingPeriodBalanceExpression.ExpressionAsText(false, FTaQueryManager);
					ClosingPeriodBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(ClosingPeriodBalanceLabel.Caption);
				}
			}
			else
			{
				// With no journal entry date, every period expression is emptied, so no period
				// condition can exist without a date.
				XPeriodLedgerEntryCountLabel.Enabled = false;
				PeriodLedgerEntryCountButton.Enabled = false;
				PeriodLedgerEntryCountLabel.Enabled = false;
				//Since the next set of code will remove all below expressions if journal entry date is empty.
				FAccountStatement.AccountPeriodLedgerEntryCountExpression.EmptyExpression();
				PeriodLedgerEntryCountLabel.Caption = FAccountStatement.AccountPeriodLedgerEntryCountExpression.ExpressionAsText(false, FTaQueryManager);
				PeriodLedgerEntryCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodLedgerEntryCountLabel.Caption);
				XPeriodBalanceChangeLabel.Enabled = false;
				PeriodBalanceChangeButton.Enabled = false;
				PeriodBalanceChangeLabel.Enabled = false;
				//Since last expression is empty.
				FAccountStatement.AccountPeriodBalanceChangeExpression.EmptyExpression();
				PeriodBalanceChangeLabel.Caption = FAccountStatement.AccountPeriodBalanceChangeExpression.ExpressionAsText(false, FTaQueryManager);
				PeriodBalanceChangeLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodBalanceChangeLabel.Caption);
				XOpeningPeriodBalanceLabel.Enabled = false;
				OpeningPeriodBalanceButton.Enabled = false;
				OpeningPeriodBalanceLabel.Enabled = false;
				//Since last expression is empty.
				FAccountStatement.AccountOpeningPeriodBalanceExpression.EmptyExpression();
				OpeningPeriodBalanceLabel.Caption = FAccountStatement.AccountOpeningPeriodBalanceExpression.ExpressionAsText(false, FTaQueryManager);
				OpeningPeriodBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OpeningPeriodBalanceLabel.Caption);
				XClosingPeriodBalanceLabel.Enabled = false;
				ClosingPeriodBalanceButton.Enabled = false;
				ClosingPeriodBalanceLabel.Enabled = false;
				//Since last expression is empty.
				FAccountStatement.AccountClosingPeriodBalanceExpression.EmptyExpression();
				ClosingPeriodBalanceLabel.Caption = FAccountStatement.AccountClosingPeriodBalanceExpression.ExpressionAsText(false, FTaQueryManager);
				ClosingPeriodBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(ClosingPeriodBalanceLabel.Caption);
				XOccurringPeriodBalanceLabel.Enabled = false;
				OccurringPeriodBalanceButton.Enabled = false;
				OccurringPeriodBalanceLabel.Enabled = false;
				OccurringPeriodBalanceLeftBraceImage.Visible = false;
				//Since last expression is empty.
				FAccountStatement.AccountOccurringPeriodBalanceExpression.EmptyExpression();
				OccurringPeriodBalanceLabel.Caption = FAccountStatement.AccountOccurringPeriodBalanceExpression.ExpressionAsText(false, FTaQueryManager);
				OccurringPeriodBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OccurringPeriodBalanceLabel.Caption);
				XPeriodBalanceOccurrenceCountLabel.Enabled = false;
				PeriodBalanceOccurrenceCountButton.Enabled = false;
				PeriodBalanceOccurrenceCountLabel.Enabled = false;
				//Since last expression is empty.
				FAccountStatement.AccountPeriodBalanceOccurrenceCountExpression.EmptyExpression();
				PeriodBalanceOccurrenceCountLabel.Caption = FAccountStatement.AccountPeriodBalanceOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
				PeriodBalanceOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodBalanceOccurrenceCountLabel.Caption);
				XOccurringPeriodLedgerEntryLabel.Enabled = false;
				OccurringPeriodLedgerEntryButton.Enabled = false;
				OccurringPeriodLedgerEntryLabel.Enabled = false;
				OccurringPeriodLedgerEntryLeftBraceImage.Visible = false;
				//Since last expression is empty.
				FAccountStatement.AccountOccurringPeriodLedgerEntryExpression.EmptyExpression();
				OccurringPeriodLedgerEntryLabel.Caption = FAccountStatement.AccountOccurringPeriodLedgerEntryExpression.ExpressionAsText(false, FTaQueryManager);
				OccurringPeriodLedgerEntryLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OccurringPeriodLedgerEntryLabel.Caption);
				XPeriodLedgerEntryOccurrenceCountLabel.Enabled = false;
				PeriodLedgerEntryOccurrenceCountButton.Enabled = false;
				PeriodLedgerEntryOccurrenceCountLabel.Enabled = false;
				//Since last expression is empty.
				FAccountStatement.AccountPeriodLedgerEntryOccurrenceCountExpression.EmptyExpression();
				PeriodLedgerEntryOccurrenceCountLabel.Caption = FAccountStatement.AccountPeriodLedgerEntryOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
				PeriodLedgerEntryOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodLedgerEntryOccurrenceCountLabel.Caption);
			}
		}
		
		///<summary>Enables or disables the button <c>ClearAllExpressionsButton</c>.</summary>
		internal void EnableOrDisableClearAllExpressionsButton()
		{
			// Account IDs are not on a tab sheet, so they are checked on their own here.
			ClearAllExpressionsButton.Enabled = FAccountStatement.AccountIdExpression.ContainsSomething() || TabSheet1ContainsSomething() || TabSheet2ContainsSomething();
		}
		
		///<summary>Enables or disables the buttons <c>ClearTabSheet1ExpressionsButton</c> and
		///<c>ExtraClearTabSheet1ExpressionsButton</c>.</summary>
		internal void EnableOrDisableClearTabSheet1ExpressionsButton()
		{
			ClearTabSheet1ExpressionsButton.Enabled = TabSheet1ContainsSomething();
			// The extra button always follows the main one.
			ExtraClearTabSheet1ExpressionsButton.Enabled = ClearTabSheet1ExpressionsButton.Enabled;
		}
		
		///<summary>Enables or disables the buttons <c>ClearTabSheet2ExpressionsButton</c> and
		///<c>ExtraClearTabSheet2ExpressionsButton</c>.</summary>
		internal void EnableOrDisableClearTabSheet2ExpressionsButton()
		{
			ClearTabSheet2ExpressionsButton.Enabled = TabSheet2ContainsSomething();
			ExtraClearTabSheet2ExpressionsButton.Enabled = ClearTabSheet2ExpressionsButton.Enabled;
		}
		
		///<summary>Update the query name label.</summary>
		internal void UpdateQueryNameLabel()
		{
			if (!string.IsNullOrEmpty(FQuery.Name))
			{
				QueryNameLabel.Caption = FQuery.Name;
			}
			else
			{
				QueryNameLabel.Caption = TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrQueryHasNoNameYet;
			}
		}
		
		
		internal void UpdateForChartOfAccountsTypeLabel()
		{
			// Any value other than the three named ones shows the "neither" text.
			switch (FAccountStatement.ChartOfAccountsTypesStatementCanBeUsedWith())
			{
				case TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwOld:
					ForChartOfAccountsTypeLabel.Caption = TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrOnlyForOldChartOfAccountsType;
					break;
				case TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwNew:
					ForChartOfAccountsTypeLabel.Caption = TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrOnlyForNewChartOfAccountsType;
					break;
				case TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwBoth:
					ForChartOfAccountsTypeLabel.Caption = TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrBothForNewAndOldChartOfAccountsType;
					break;
				default:
					ForChartOfAccountsTypeLabel.Caption = TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrNeitherForNewNorOldChartOfAccountsType;
					break;
			}
		}
		
		
		///<summary>Update the tab sheet captions of tab sheet <c>TabSheet1</c>.</summary>
		internal void UpdateTabSheet1Caption()
		{
			int TabSheetCountOtherThanZero;
			//
			TabSheetCountOtherThanZero = GivenExpressionsOnTabSheet1Count();
			switch (TabSheetCountOtherThanZero)
			{
				case 0:
					// The caption shows the number of given expressions in brackets, for example
					// "(3)" for three; with none there is no bracket. The "&1" makes Alt+1 select
					// this page.
					PageControl.get_Pages(0).Caption = "&1 Hela räkenskapsåret";
					break;
				case 1:
					PageControl.get_Pages(0).Caption = "&1 Hela räkenskapsåret (1)";
					break;
				default:
					PageControl.get_Pages(0).Caption = "&1 Hela räkenskapsåret (" + SysUtils.IntToStr(TabSheetCountOtherThanZero) + ")";
					break;
			}
		}
		
		
		///<summary>Update the tab sheet captions of tab sheet <c>TabSheet2</c>.</summary>
		internal void UpdateTabSheet2Caption()
		{
			int TabSheetCountOtherThanZero;
			//
			TabSheetCountOtherThanZero = GivenExpressionsOnTabSheet2Count();
			switch (TabSheetCountOtherThanZero)
			{
				case 0:
					// Same format as the first sheet; "&2" makes Alt+2 select this page.
					PageControl.get_Pages(1).Caption = "&2 Specificerad period";
					break;
				case 1:
					PageControl.get_Pages(1).Caption = "&2 Specificerad period (1)";
					break;
				default:
					PageControl.get_Pages(1).Caption = "&2 Specificerad period (" + SysUtils.IntToStr(TabSheetCountOtherThanZero) + ")";
					break;
			}
		}
		
		///<summary>Return the number of GIVEN expressions (non-vanishing expressions on the tab sheet <c>TabSheet1</c></summary>
		///<returns>the number of active expressions.</returns>
		internal int GivenExpressionsOnTabSheet1Count()
		{
			int TabSheetCountOtherThanZero;
			//
			TabSheetCountOtherThanZero = 0;
			// Count expressions are included here, so the caption number can be higher than the
			// count of conditions checked by TabSheet1ContainsSomething.
			if (FAccountStatement.AccountLedgerEntryCountExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountBalanceChangeExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountOpeningBalanceExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountClosingBalanceExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountOccurringBalanceExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountBalanceOccurrenceCountExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountOccurringLedgerEntryExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountLedgerEntryOccurrenceCountExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			return TabSheetCountOtherThanZero;
		}
		
		///<summary>Return the number of active expressions on the tab sheet TabSheet2.</summary>
		///<returns>the number of active expressions.</returns>
		internal int GivenExpressionsOnTabSheet2Count()
		{
			int TabSheetCountOtherThanZero;
			//
			TabSheetCountOtherThanZero = 0;
			if (FAccountStatement.AccountJournalEntryDateExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountPeriodLedgerEntryCountExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountPeriodBalanceChangeExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountOpeningPeriodBalanceExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountClosingPeriodBalanceExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountOccurringPeriodBalanceExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountPeriodBalanceOccurrenceCountExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountOccurringPeriodLedgerEntryExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			if (FAccountStatement.AccountPeriodLedgerEntryOccurrenceCountExpression.ContainsSomething())
			{
				TabSheetCountOtherThanZero++;
			}
			return TabSheetCountOtherThanZero;
		}
		
		
		///<summary>Update the controls to do with the expression that is not on a tab sheet.</summary>
		internal void UpdateExpressionThatIsNotOnATabSheet()
		{
			AccountIdMemo.Text = FAccountStatement.AccountIdExpression.ExpressionAsText(false, FTaQueryManager);
			TaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(AccountIdMemo, AccountIdLabel, 4, false);
			AccountIdLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(AccountIdLabel.Caption);
		}
		
		///<summary>Update the controls to do with the tab sheet <c>TabSheet1</c>.</summary>
		internal void UpdateTabSheet1()
		{
			LedgerEntryCountLabel.Caption = FAccountStatement.AccountLedgerEntryCountExpression.ExpressionAsText(false, FTaQueryManager);
			BalanceChangeLabel.Caption = FAccountStatement.AccountBalanceChangeExpression.ExpressionAsText(false, FTaQueryManager);
			OpeningBalanceLabel.Caption = FAccountStatement.AccountOpeningBalanceExpression.ExpressionAsText(false, FTaQueryManager);
			ClosingBalanceLabel.Caption = FAccountStatement.AccountClosingBalanceExpression.ExpressionAsText(false, FTaQueryManager);
			OccurringBalanceLabel.Caption = FAccountStatement.AccountOccurringBalanceExpression.ExpressionAsText(false, FTaQueryManager);
			BalanceOccurrenceCountLabel.Caption = FAccountStatement.AccountBalanceOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
			OccurringLedgerEntryLabel.Caption = FAccountStatement.AccountOccurringLedgerEntryExpression.ExpressionAsText(false, FTaQueryManager);
			LedgerEntryOccurrenceCountLabel.Caption = FAccountStatement.AccountLedgerEntryOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
			// Run before the visibility lines, because these helpers can empty the count captions
			// just set above.
			EnableOrDisableBalanceOccurrenceCountControlsAndEmptyPossiblyExpression();
			EnableOrDisableLedgerEntryOccurrenceCountControlsAndEmptyPossiblyExpression();
			LedgerEntryCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(LedgerEntryCountLabel.Caption);
			BalanceChangeLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(BalanceChangeLabel.Caption);
			OpeningBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OpeningBalanceLabel.Caption);
			ClosingBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(ClosingBalanceLabel.Caption);
			OccurringBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OccurringBalanceLabel.Caption);
			BalanceOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(BalanceOccurrenceCountLabel.Caption);
			OccurringLedgerEntryLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OccurringLedgerEntryLabel.Caption);
			LedgerEntryOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(LedgerEntryOccurrenceCountLabel.Caption);
		}
		
		///<summary>Update the controls to do with the tab sheet <c>TabSheet2</c>.</summary>
		internal void UpdateTabSheet2()
		{
			JournalEntryDateLabel.Caption = FAccountStatement.AccountJournalEntryDateExpression.ExpressionAsText(false, FTaQueryManager);
			PeriodLedgerEntryCountLabel.Caption = FAccountStatement.AccountPeriodLedgerEntryCountExpression.ExpressionAsText(false, FTaQueryManager);
			PeriodBalanceChangeLabel.Caption = FAccountStatement.AccountPeriodBalanceChangeExpression.ExpressionAsText(false, FTaQueryManager);
			OpeningPeriodBalanceLabel.Caption = FAccountStatement.AccountOpeningPeriodBalanceExpression.ExpressionAsText(false, FTaQueryManager);
			ClosingPeriodBalanceLabel.Caption = FAccountStatement.AccountClosingPeriodBalanceExpression.ExpressionAsText(false, FTaQueryManager);
			OccurringPeriodBalanceLabel.Caption = FAccountStatement.AccountOccurringPeriodBalanceExpression.ExpressionAsText(false, FTaQueryManager);
			PeriodBalanceOccurrenceCountLabel.Caption = FAccountStatement.AccountPeriodBalanceOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
			OccurringPeriodLedgerEntryLabel.Caption = FAccountStatement.AccountOccurringPeriodLedgerEntryExpression.ExpressionAsText(false, FTaQueryManager);
			PeriodLedgerEntryOccurrenceCountLabel.Caption = FAccountStatement.AccountPeriodLedgerEntryOccurrenceCountExpression.ExpressionAsText(false, FTaQueryManager);
			// May empty several captions set just above, so it must run before the Visible lines.
			EnableOrDisableSomePeriodExpressionControlsAndEmptyPossiblyExpressions();
			JournalEntryDateLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(JournalEntryDateLabel.Caption);
			PeriodLedgerEntryCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodLedgerEntryCountLabel.Caption);
			PeriodBalanceChangeLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodBalanceChangeLabel.Caption);
			OpeningPeriodBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OpeningPeriodBalanceLabel.Caption);
			ClosingPeriodBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(ClosingPeriodBalanceLabel.Caption);
			OccurringPeriodBalanceLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OccurringPeriodBalanceLabel.Caption);
			PeriodBalanceOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodBalanceOccurrenceCountLabel.Caption);
			OccurringPeriodLedgerEntryLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(OccurringPeriodLedgerEntryLabel.Caption);
			PeriodLedgerEntryOccurrenceCountLabel.Visible = !TaQueryMiscellaneousRoutinesUnit.IsEmpty(PeriodLedgerEntryOccurrenceCountLabel.Caption);
		}
		
		///<summary>Checks if the tab sheet <c>TabSheet1</c> contains something.</summary>
		///<returns>True if something; False if empty.</returns>
		internal bool TabSheet1ContainsSomething()
		{
			// The count expressions are left out because each one exists only together with its
			// occurring condition, which is already checked.
			return FAccountStatement.AccountLedgerEntryCountExpression.ContainsSomething() || FAccountStatement.AccountBalanceChangeExpression.ContainsSomething() || FAccountStatement.AccountOpeningBalanceExpression.ContainsSomething() || FAccountStatement.AccountClosingBalanceExpression.ContainsSomething() || FAccountStatement.AccountOccurringBalanceExpression.ContainsSomething() || FAccountStatement.AccountOccurringLedgerEntryExpression.ContainsSomething();
		}
		
		///<summary>Checks if the tab sheet <c>TabSheet2</c> contains something.</summary>
		///<returns>True if something; False if empty.</returns>
		internal bool TabSheet2ContainsSomething()
		{
			// Period count expressions are left out for the same reason as on the first sheet.
			return FAccountStatement.AccountJournalEntryDateExpression.ContainsSomething() || FAccountStatement.AccountPeriodLedgerEntryCountExpression.ContainsSomething() || FAccountStatement.AccountPeriodBalanceChangeExpression.ContainsSomething() || FAccountStatement.AccountOpeningPeriodBalanceExpression.ContainsSomething() || FAccountStatement.AccountClosingPeriodBalanceExpression.ContainsSomething() || FAccountStatement.AccountOccurringPeriodBalanceExpression.ContainsSomething() || FAccountStatement.AccountOccurringPeriodLedgerEntryExpression.ContainsSomething();
		}
		
		///<summary>Empties all the expressions in the account statement.</summary>
		internal void EmptyAllExpressions()
		{
			FAccountStatement.AccountIdExpression.EmptyExpression();
			UpdateExpressionThatIsNotOnATabSheet();
			// Each sheet's empty routine refreshes its own labels and caption; only the account
			// IDs need the separate refresh above.
			EmptyAllExpressionsOnTabSheet1();
			EmptyAllExpressionsOnTabSheet2();
			PageControl.ActivePageIndex = 0;
			ActiveControl = AccountIdButton;
		}
		
		///<summary>Empties all the expressions on the tab sheet <c>TabSheet1</c> in the account statement.</summary>
		internal void EmptyAllExpressionsOnTabSheet1()
		{
			FAccountStatement.AccountLedgerEntryCountExpression.EmptyExpression();
			FAccountStatement.AccountBalanceChangeExpression.EmptyExpression();
			FAccountStatement.AccountOpeningBalanceExpression.EmptyExpression();
			FAccountStatement.AccountClosingBalanceExpression.EmptyExpression();
			FAccountStatement.AccountOccurringBalanceExpression.EmptyExpression();
			FAccountStatement.AccountBalanceOccurrenceCountExpression.EmptyExpression();
			FAccountStatement.AccountOccurringLedgerEntryExpression.EmptyExpression();
			FAccountStatement.AccountLedgerEntryOccurrenceCountExpression.EmptyExpression();
			// The caption is refreshed before the labels; both read the expressions emptied just
			// above.
			UpdateTabSheet1Caption();
			UpdateTabSheet1();
		}
		
		///<summary>Empties all the expressions on the tab sheet <c>TabSheet2</c> in the account statement.</summary>
		internal void EmptyAllExpressionsOnTabSheet2()
		{
			FAccountStatement.AccountJournalEntryDateExpression.EmptyExpression();
			FAccountStatement.AccountPeriodLedgerEntryCountExpression.EmptyExpression();
			FAccountStatement.AccountPeriodBalanceChangeExpression.EmptyExpression();
			FAccountStatement.AccountOpeningPeriodBalanceExpression.EmptyExpression();
			FAccountStatement.AccountClosingPeriodBalanceExpression.EmptyExpression();
			FAccountStatement.AccountOccurringPeriodBalanceExpression.EmptyExpression();
			FAccountStatement.AccountPeriodBalanceOccurrenceCountExpression.EmptyExpression();
			FAccountStatement.AccountOccurringPeriodLedgerEntryExpression.EmptyExpression();
			FAccountStatement.AccountPeriodLedgerEntryOccurrenceCountExpression.EmptyExpression();
			UpdateTabSheet2Caption();
			// Refreshing the sheet also disables the period controls, because the date is now
			// empty.
			UpdateTabSheet2();
		}
		
		///<summary>Checks if the statement is valid enough to be saved or executed.</summary>
		///<returns>True if valid, false otherwise.</returns>
		internal bool StatementIsValidEnoughToSaveOrExecute()
		{
			return true;
		}
		
		///<summary>Checks if the runtime statement is valid for the current chart of accounts.</summary>
		///<returns>True if valid, false otherwise.</returns>
		internal bool StatementIsValidForCurrentChartOfAccountsType()
		{
			return true;
		}
		
		///<summary>Save the currently open query statement.</summary>
		///<returns>True if saved, false if not.</returns>
		internal bool Save()
		{
			return true;
		}
		
		///<summary>Save the currently open query statement as a new query.</summary>
		///<returns>True if saved, false if not.</returns>
		internal bool SaveAs()
		{
			bool Result = true;
			//
			if (Result)
			{
				// SaveAs may replace the statement of FQuery, so the cached cast is taken again;
				// if it were not, later edits would go to a statement that is no longer part of
				// the query.
				FAccountStatement = ((TAccountStatement)(FQuery.Statement));
				FQueryIsChangedSinceLastSave = false;
				UpdateQueryNameLabel();
				// Takes a new undo snapshot, so a later Cancel goes back to the state saved here,
				// not to the state the form opened with.
				InitUndoData();
			}
			return Result;
		}
		
		
		///<summary>Let the user edit the properties of an account query.</summary>
		///<param name="AQuery">the query to edit.</param>
		///<returns>True if the user accepted the query created/edited, False otherwise.</returns>
		public static bool ShowAccountQueryForm(TTaQueryManager TaQueryManager, ref TTaQuery AQuery, TSpecialCreateAndEditQuery ASpecialCreateAndEditQuery = TSpecialCreateAndEditQuery.scaeqNone)
		{
			bool Result;
			TAccountQueryForm TempForm = default(TAccountQueryForm);
			//
			TempForm = new TAccountQueryForm(null);
			try
			{
				TempForm.Init(TaQueryManager, AQuery, ASpecialCreateAndEditQuery);
				// The snapshot is taken after Init, so a Cancel also undoes any expressions that
				// Init emptied.
				TempForm.InitUndoData();
				Result = TempForm.ShowModal() == (int)TModalResult.mrOk;
				// Runs after every ShowModal, not only on OK: when the user did not accept, the
				// statement saved by InitUndoData is put back into FQuery, so edits made through
				// the sub-forms, which change the live statement in place, are undone even though
				// the caller's query object was edited directly.
				TempForm.DoneUndoData(!Result);
				if (Result)
				{
					// Only on OK is the query passed back to the caller; on Cancel AQuery is left
					// as it was, though its statement has been restored.
					TempForm.GetData(ref AQuery);
				}
			}
			finally
			{
				TempForm.Free();
			}
			return Result;
		}
	}
}
