/*
 * Edits a journal entry query in a modal dialog: buttons open one sub-dialog per filter expression
 * of a TJournalEntryStatement, and each result is shown as text in a label or memo spread over
 * five tab pages. ShowJournalEntryQueryForm runs Init, InitUndoData, ShowModal, DoneUndoData and,
 * on OK, GetData, so an undo copy taken before showing is swapped back into the query when the
 * dialog ends any other way. After each edit the handlers refresh texts, tab caption counts, the
 * chart-of-accounts label and dependent controls. A one-shot timer lets special entry modes open
 * the account id dialog on start.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using static Borland.Vcl.Units.Controls;
using static Borland.Vcl.Units.Dialogs;
using static Borland.Vcl.Units.Graphics;
using static Borland.Vcl.Units.SysUtils;
using HelpSystemUnit;
using LabeledLine;
using CYVEVIAMessagesUnit;
using ReportTypesUnit;
using SieObjectExpressionUnit;
using TaExpressionUnit;
using TaQueryManagerUnit;
using TaQueryMiscellaneousRoutinesUnit;
using static TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit;
using TTaQueryMiscellaneousRoutinesUnit = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit;
using TaQueryUnit;
using TaStatementUnit;
using TransactionAnalysisTypes;
using ReportGeneratorManagerUnit;
using JournalEntryStatementUnit;
using static JournalEntryQueryFormUnit.Units.JournalEntryQueryFormUnit;



namespace JournalEntryQueryFormUnit
{
/// <summary>
/// Dialog class whose state is the query being edited (FQuery), its typed statement
/// (FJournalEntryStatement), an undo copy and a pending special entry mode. Each expression has a
/// button that opens its editor, a caption label or memo showing the text, and an X-prefixed title
/// label; clicking the text control is routed to the same button handler so both paths behave
/// alike.
/// </summary>
[TUnitName("JournalEntryQueryFormUnit")]
public class TJournalEntryQueryForm : TForm
{
	public TLabel XQueryNameLabel;
	public TLabel QueryNameLabel;
	public TPanel ForChartOfAccountsTypePanel;
	public TLabel ForChartOfAccountsTypeLabel;
	public TPageControl PageControl;
	public TTabSheet TabSheet1;
	public TTabSheet TabSheet2;
	public TTabSheet TabSheet3;
	public TTabSheet TabSheet4;
	public TTabSheet TabSheet5;
	public TLabeledLine JournalEntryExpressionsLabeledLine;
	public TLabel XJournalIdLabel;
	public TLabel XJournalEntryIdLabel;
	public TLabel XJournalEntryDate;
	public TLabel XJournalEntryText;
	public TLabel XJournalEntryRegisteredDateLabel;
	public TLabel XJournalEntryTotalLabel;
	public TLabel XJournalEntryLedgerEntryCountLabel;
	public TLabel JournalIdLabel;
	public TLabel JournalEntryIdLabel;
	public TLabel JournalEntryDateLabel;
	public TLabel JournalEntryTextLabel;
	public TLabel JournalEntryRegisteredDateLabel;
	public TLabel JournalEntryTotalLabel;
	public TLabel JournalEntryLedgerEntryCountLabel;
	public TBitBtn JournalIdButton;
	public TBitBtn JournalEntryIdButton;
	public TBitBtn JournalEntryDateButton;
	public TBitBtn JournalEntryTextButton;
	public TBitBtn JournalEntryRegisteredDateButton;
	public TBitBtn JournalEntryTotalButton;
	public TBitBtn JournalEntryLedgerEntryCountButton;
	public TLabeledLine JournalEntryAndLedgerEntryExpressionsLabeledLine;
	public TLabel XJournalEntryRelationshipLabel;
	public TLabel JournalEntryRelationshipLabel;
	public TMemo JournalEntryRelationshipMemo;
	public TBitBtn JournalEntryRelationshipButton;
	public TLabeledLine LedgerEntryExpressionsLabeledLine;
	public TLabel XLedgerEntryAccountIdLabel;
	public TLabel XLedgerEntryAmountLabel;
	public TLabel XLedgerEntryTextLabel;
	public TLabel XLedgerEntryObjectLabel;
	public TLabel XLedgerEntryDateLabel;
	public TLabel LedgerEntryAccountIdLabel;
	public TMemo LedgerEntryAccountIdMemo;
	public TLabel LedgerEntryAmountLabel;
	public TLabel LedgerEntryTextLabel;
	public TLabel LedgerEntryObjectLabel;
	public TMemo LedgerEntryObjectMemo;
	public TLabel LedgerEntryDateLabel;
	public TBitBtn LedgerEntryAccountIdButton;
	public TBitBtn LedgerEntryAmountButton;
	public TBitBtn LedgerEntryTextButton;
	public TBitBtn LedgerEntryObjectButton;
	public TBitBtn LedgerEntryDateButton;
	public TLabeledLine SecondLedgerEntryExpressionsLabeledLine;
	public TLabel XSecondLedgerEntryAccountIdLabel;
	public TLabel XSecondLedgerEntryAmountLabel;
	public TLabel XSecondLedgerEntryTextLabel;
	public TLabel XSecondLedgerEntryObjectLabel;
	public TLabel XSecondLedgerEntryDateLabel;
	public TLabel SecondLedgerEntryAccountIdLabel;
	public TMemo SecondLedgerEntryAccountIdMemo;
	public TLabel SecondLedgerEntryAmountLabel;
	public TLabel SecondLedgerEntryTextLabel;
	public TLabel SecondLedgerEntryObjectLabel;
	public TMemo SecondLedgerEntryObjectMemo;
	public TLabel SecondLedgerEntryDateLabel;
	public TBitBtn SecondLedgerEntryAccountIdButton;
	public TBitBtn SecondLedgerEntryAmountButton;
	public TBitBtn SecondLedgerEntryTextButton;
	public TBitBtn SecondLedgerEntryObjectButton;
	public TBitBtn SecondLedgerEntryDateButton;
	public TPanel SecondLedgerEntryExpressionsFulfilPanel;
	public TLabel SecondLedgerEntryExpressionsFulfilLabel;
	public TRadioButton SecondLedgerEntryExpressionsShallBeFulfilledRadioButton;
	public TRadioButton SecondLedgerEntryExpressionsShallNotBeFulfilledRadioButton;
	public TLabeledLine LedgerEntryRelationshipExpressionsLabeledLine;
	public TLabel XLedgerEntryRelationshipLabel;
	public TLabel LedgerEntryRelationshipLabel;
	public TMemo LedgerEntryRelationshipMemo;
	public TBitBtn LedgerEntryRelationshipButton;
	public TLabeledLine ContraAccountLedgerEntryExpressionsLabeledLine;
	public TLabel XContraAccountLedgerEntryAmountLabel;
	public TLabel XContraAccountLedgerEntryTextLabel;
	public TLabel XContraAccountLedgerEntryObjectLabel;
	public TLabel XContraAccountLedgerEntryDateLabel;
	public TLabel ContraAccountLedgerEntryAmountLabel;
	public TLabel ContraAccountLedgerEntryTextLabel;
	public TLabel ContraAccountLedgerEntryObjectLabel;
	public TMemo ContraAccountLedgerEntryObjectMemo;
	public TLabel ContraAccountLedgerEntryDateLabel;
	public TBitBtn ContraAccountLedgerEntryAmountButton;
	public TBitBtn ContraAccountLedgerEntryTextButton;
	public TBitBtn ContraAccountLedgerEntryObjectButton;
	public TBitBtn ContraAccountLedgerEntryDateButton;
	public TLabeledLine SamplingExpressionsLabeledLine;
	public TLabel XSizeSamplingLabel;
	public TLabel XAuditSamplingLabel;
	public TLabel SizeSamplingLabel;
	public TMemo SizeSamplingMemo;
	public TLabel AuditSamplingLabel;
	public TMemo AuditSamplingMemo;
	public TBitBtn SizeSamplingButton;
	public TBitBtn AuditSamplingButton;
	public TPanel SamplingExpressionsComplementPanel;
	public TLabel SamplingExpressionsComplementLabel;
	public TRadioButton SamplingExpressionsShallNotCompleteOtherQueriesRadioButton;
	public TRadioButton SamplingExpressionsShallCompleteOtherQueriesRadioButton;
	public TLabel SlaskLabel;
	public TButton SaveButton;
	public TButton SaveAsButton;
	public TButton ExecuteButton;
	public TButton ClearAllExpressionsButton;
	public TButton CancelButton;
	public TButton HelpButton;
	public TButton ClearTabSheet1ExpressionsButton;
	public TButton ExtraClearTabSheet1ExpressionsButton;
	public TButton ClearTabSheet2ExpressionsButton;
	public TButton ExtraClearTabSheet2ExpressionsButton;
	public TButton ClearTabSheet3ExpressionsButton;
	public TButton ExtraClearTabSheet3ExpressionsButton;
	public TButton ClearTabSheet4ExpressionsButton;
	public TButton ExtraClearTabSheet4ExpressionsButton;
	public TButton ClearTabSheet5ExpressionsButton;
	public TButton ExtraClearTabSheet5ExpressionsButton;
	public TTimer StartTimer;
	public TActionList ActionList;
	public TAction HandleEnableAndDisableAction;
	/// <summary>
	/// Query manager handed to every expression sub-dialog, to each ExpressionAsText call and to
	/// FQuery.Execute; it is set once in Init and never replaced by this form.
	/// </summary>
	internal TTaQueryManager FTaQueryManager;
	/// <summary>
	/// The caller's own query object, stored by Init and edited in place through its Statement;
	/// GetData hands this same reference back, and DoneUndoData may replace its Statement when the
	/// dialog is not confirmed.
	/// </summary>
	internal TTaQuery FQuery;
	/// <summary>
	/// Duplicate of FQuery made by InitUndoData; DoneUndoData either moves its Statement into
	/// FQuery (restore) or just frees it, and leaves this field null afterwards.
	/// </summary>
	internal TTaQuery FUndoQuery;
	/// <summary>
	/// Typed view of FQuery.Statement that every handler reads and writes. Whenever
	/// FQuery.Statement is replaced this alias must be re-read; after DoneUndoData(true) it still
	/// refers to the statement that was freed, so it must not be used once the dialog has ended.
	/// </summary>
	internal TJournalEntryStatement FJournalEntryStatement;
	/// <summary>
	/// Set to true by every expression handler that accepted a sub-dialog result and by the radio
	/// buttons, and reset to false by Init and SaveAs.
	/// </summary>
	internal bool FQueryIsChangedSinceLastSave;
	/// <summary>
	/// Special entry mode passed to Init. While it is not scaeqNone, StartTimerTimer and
	/// LedgerEntryAccountIdButtonClick take the automatic path; LedgerEntryAccountIdButtonClick
	/// puts it back to scaeqNone at its end, so later clicks on the account id controls open the
	/// normal dialog.
	/// </summary>
	internal TSpecialCreateAndEditQuery FSpecialCreateAndEditQueryThatHasNotBeenShownCompletely;

	/// <summary>
	/// Windows virtual key codes matched in FormKeyDown: F1 opens help, F9 runs the query.
	/// </summary>
	private const ushort VK_F1 = 0x70;
	private const ushort VK_F9 = 0x78;
	/// <summary>
	/// Font colour given to all expression text controls in Init, kept as a raw integer so it can
	/// be compared with the result of ColorToRGB on the form's Color.
	/// </summary>
	private const int cExpressionColorRGB = 0xA00000;
	private static readonly TColor cExpressionColor = (TColor)cExpressionColorRGB;

	/// <summary>
	/// Runs when the form is shown; it prepares the action used for enable/disable refreshing and
	/// the chart-of-accounts panel.
	/// </summary>
	public void FormShow(object Sender)
	{
		// With DisableIfNoHandler false the action is not disabled for lacking an execute handler,
		// so its update event, HandleEnableAndDisableActionUpdate, can keep refreshing the clear
		// buttons.
		HandleEnableAndDisableAction.DisableIfNoHandler = false;
		// Turning ParentBackground off lets the panel paint its own Color instead of its parent's
		// background.
		ForChartOfAccountsTypePanel.ParentBackground = false;
	}
	
	/// <summary>
	/// Keyboard shortcuts for the whole dialog. Key is never reset, so the keystroke still travels
	/// on after the handler runs.
	/// </summary>
	public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
	{
		// F1 opens help only when no modifier is held; F1 with Shift, Ctrl or Alt is ignored here.
		if ( ( Key == VK_F1 ) ) {
			if(  Shift == 0 ) 
			{
				HelpButtonClick(Sender);
				return;
			}
		} else if ( ( Key == VK_F9 ) ) {
			// F9 runs the query with no modifier, Shift, Ctrl or Shift+Ctrl; any combination
			// including Alt does nothing, because Shift must equal one of these four values
			// exactly.
			if(  ( Shift == 0 )  ||  ( Shift == TShiftState.ssShift )  ||  ( Shift == TShiftState.ssCtrl ) ||  ( Shift == (TShiftState.ssShift | TShiftState.ssCtrl) )   ) 
			{
				ExecuteButtonClick(Sender);
			}
		}
	}
	
	/// <summary>
	/// Closes the dialog with mrOk only when the statement fits at least one chart-of-accounts
	/// type; ShowJournalEntryQueryForm then keeps the edits, discards the undo copy and returns the
	/// query through GetData. On failure the validity check has already warned and moved focus.
	/// </summary>
	public void SaveButtonClick(object Sender)
	{
		if(  StatementIsValidEnoughToSaveOrExecute(    ) ) {
			ModalResult = mrOk;
		}
	}
	
	/// <summary>
	/// Runs SaveAs only after the validity check passes, then closes with mrCancel.
	/// ShowJournalEntryQueryForm treats that as not confirmed and calls DoneUndoData(true), which
	/// swaps in the undo copy that SaveAs has just retaken through InitUndoData.
	/// </summary>
	public void SaveAsButtonClick(object Sender)
	{
		if(  StatementIsValidEnoughToSaveOrExecute(    )
			&&  SaveAs(    ) ) 
		{
			ModalResult = mrCancel;
		}
	}
	
	/// <summary>
	/// Runs the query as it currently stands, without closing the dialog, and previews the result.
	/// It is also reached from F9 in FormKeyDown.
	/// </summary>
	public void ExecuteButtonClick(object Sender)
	{
		string ErrMsg = default;
		IRendableReportData QueryResult = default;
		TTaStatementExecuteOptions TaStatementExecuteOptions = default;
	
		if(  StatementIsValidEnoughToSaveOrExecute(    )
			&&  StatementIsValidForCurrentChartOfAccountsType(    ) ) 
		{
			// TTaStatementExecuteOptions is a value-type record, so Init is called on its default
			// value to fill in the options before they are passed to Execute.
			TaStatementExecuteOptions.Init(    );
			if ( FQuery.Execute(FTaQueryManager, TaStatementExecuteOptions       , 
				                       out QueryResult, out ErrMsg, false) ) 
			{
				// On success the returned report data goes straight to the shared report generator
				// instance for preview; the dialog stays open so the user can refine the query and
				// run it again.
				TReportGeneratorManager.GetInstance().Preview(QueryResult);
			} else 
			{
				// On failure the error text that Execute returned through ErrMsg is shown as
				// message 1003.
				TMEPMessages.ErrMsg(TErrMsgKind.mekStandard,1003,ErrMsg,EmptyStr,EmptyStr);
			}
		}
	}
	
	/// <summary>
	/// Empties every expression on all five pages, but only if the user answers Yes; No and Cancel
	/// both leave everything untouched.
	/// </summary>
	public void ClearAllExpressionsButtonClick(object Sender)
	{
		if(  ( TMEPMessages.AskMsg(1001 , 
			          Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d( typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrAreYouSureYouWantToEmptyAllExpressions"),
			          TAskMsgBtn.mbnYesNoCancel) == TAskMsgResult.amrYes)   ) {
			EmptyAllExpressions(   );
		}
	}
	
	/// <summary>
	/// Opens the help topic for this dialog; FormKeyDown calls it for a bare F1.
	/// </summary>
	public void HelpButtonClick(object Sender)
	{
		THelpSystem.ShowHelp("Query_EditJournalEntryQuery");
	}
	
	/// <summary>
	/// Empties the eight journal entry expressions of the first page, refreshes that page and its
	/// caption, and puts focus on its first button.
	/// </summary>
	public void ClearTabSheet1ExpressionsButtonClick(object Sender)
	{
		EmptyAllExpressionsOnTabSheet1(   );
		ActiveControl = JournalIdButton;
	}
	
	/// <summary>
	/// Second clear button for the first page; it delegates so both buttons clear and move focus
	/// identically.
	/// </summary>
	public void ExtraClearTabSheet1ExpressionsButtonClick(object Sender)
	{
		ClearTabSheet1ExpressionsButtonClick(Sender);
	}
	
	/// <summary>
	/// Same as for the first page, for the five ledger entry expressions; focus goes to the account
	/// id button.
	/// </summary>
	public void ClearTabSheet2ExpressionsButtonClick(object Sender)
	{
		EmptyAllExpressionsOnTabSheet2(   );
		ActiveControl = LedgerEntryAccountIdButton;
	}
	
	public void ExtraClearTabSheet2ExpressionsButtonClick(object Sender)
	{
		ClearTabSheet2ExpressionsButtonClick(Sender);
	}
	
	/// <summary>
	/// Clears the second ledger entry page, which also resets its fulfilled flag, and focuses its
	/// account id button.
	/// </summary>
	public void ClearTabSheet3ExpressionsButtonClick(object Sender)
	{
		EmptyAllExpressionsOnTabSheet3(   );
		ActiveControl = SecondLedgerEntryAccountIdButton;
	}
	
	public void ExtraClearTabSheet3ExpressionsButtonClick(object Sender)
	{
		ClearTabSheet3ExpressionsButtonClick(Sender);
	}
	
	/// <summary>
	/// Clears the relationship page, including the contra account expressions, and focuses the
	/// relationship button.
	/// </summary>
	public void ClearTabSheet4ExpressionsButtonClick(object Sender)
	{
		EmptyAllExpressionsOnTabSheet4(   );
		ActiveControl = LedgerEntryRelationshipButton;
	}
	
	public void ExtraClearTabSheet4ExpressionsButtonClick(object Sender)
	{
		ClearTabSheet4ExpressionsButtonClick(Sender);
	}
	
	/// <summary>
	/// Clears both sampling expressions and focuses the audit sampling button.
	/// </summary>
	public void ClearTabSheet5ExpressionsButtonClick(object Sender)
	{
		EmptyAllExpressionsOnTabSheet5(   );
		ActiveControl = AuditSamplingButton;
	}
	
	public void ExtraClearTabSheet5ExpressionsButtonClick(object Sender)
	{
		ClearTabSheet5ExpressionsButtonClick(Sender);
	}
	
	/// <summary>
	/// The complement controls depend on expressions from every page, yet only the sampling
	/// handlers recompute them, so they are recomputed each time the sampling page is shown to
	/// catch edits made on other pages.
	/// </summary>
	public void TabSheet5Show(object Sender)
	{
		EnableOrDisableSamplingExpressionsComplementControls(    );
	}
	
	/// <summary>
	/// Pattern shared by the simple expression handlers: the sub-dialog edits the statement's
	/// expression object in place. Only on mrOk is the label text rebuilt, its visibility
	/// recomputed, the change flag set and the tab caption count refreshed. Cancelling leaves
	/// display and flag as they were.
	/// </summary>
	public void JournalIdButtonClick(object Sender)
	{
		if( JournalIdFormUnit.TJournalIdForm.ShowJournalIdForm(FTaQueryManager, FJournalEntryStatement.JournalIdExpression)
			 != mrOk ) 
		{
			return;
		}
	
		// The caption is regenerated from the expression itself rather than taken from the dialog,
		// so the label always mirrors what the statement holds.
		JournalIdLabel.Caption = FJournalEntryStatement.JournalIdExpression.ExpressionAsText(false, FTaQueryManager, false);
		// An empty expression yields an empty caption and the label is hidden, leaving only the
		// button and the title label visible.
		JournalIdLabel.Visible =  ! IsEmpty(JournalIdLabel.Caption, true);
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet1Caption(    );
	}
	
	public void JournalEntryIdButtonClick(object Sender)
	{
		if( JournalEntryIdFormUnit.TJournalEntryIdForm.ShowJournalEntryIdForm(FTaQueryManager, FJournalEntryStatement.JournalEntryIdExpression)
			 != mrOk ) 
		{
			return;
		}
	
		JournalEntryIdLabel.Caption = FJournalEntryStatement.JournalEntryIdExpression.ExpressionAsText(false, FTaQueryManager, false);
		JournalEntryIdLabel.Visible =  ! IsEmpty(JournalEntryIdLabel.Caption, true);
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet1Caption(    );
	}
	
	/// <summary>
	/// The same date dialog serves the journal entry date, registered date, ledger entry dates and
	/// contra date; only the expression object passed in differs.
	/// </summary>
	public void JournalEntryDateButtonClick(object Sender)
	{
		if( DateFormUnit.TDateForm.ShowDateForm(FTaQueryManager, FJournalEntryStatement.JournalEntryDateExpression)
			 != mrOk ) 
		{
			return;
		}
	
		JournalEntryDateLabel.Caption = FJournalEntryStatement.JournalEntryDateExpression.ExpressionAsText(false, FTaQueryManager, false);
		JournalEntryDateLabel.Visible =  ! IsEmpty(JournalEntryDateLabel.Caption, true);
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet1Caption(    );
	}
	
	public void JournalEntryTextButtonClick(object Sender)
	{
		if( TextFormUnit.TTextForm.ShowTextForm(FTaQueryManager, FJournalEntryStatement.JournalEntryTextExpression)
			 != mrOk ) 
		{
			return;
		}
	
		JournalEntryTextLabel.Caption = FJournalEntryStatement.JournalEntryTextExpression.ExpressionAsText(false, FTaQueryManager, false);
		JournalEntryTextLabel.Visible =  ! IsEmpty(JournalEntryTextLabel.Caption, true);
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet1Caption(    );
	}
	
	public void JournalEntryRegisteredDateButtonClick(object Sender)
	{
		if( DateFormUnit.TDateForm.ShowDateForm(FTaQueryManager, FJournalEntryStatement.JournalEntryRegisteredDateExpression)
			 != mrOk ) 
		{
			return;
		}
	
		JournalEntryRegisteredDateLabel.Caption = FJournalEntryStatement.JournalEntryRegisteredDateExpression.ExpressionAsText(false, FTaQueryManager, false);
		JournalEntryRegisteredDateLabel.Visible =  ! IsEmpty(JournalEntryRegisteredDateLabel.Caption, true);
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet1Caption(    );
	}
	
	public void JournalEntryTotalButtonClick(object Sender)
	{
		if(  JournalEntryTotalFormUnit.TJournalEntryTotalForm.ShowJournalEntryTotalForm(FTaQueryManager, FJournalEntryStatement.JournalEntryTotalExpression)
			 != mrOk ) 
		{
			return;
		}
	
		JournalEntryTotalLabel.Caption = FJournalEntryStatement.JournalEntryTotalExpression.ExpressionAsText(false, FTaQueryManager, false);
		JournalEntryTotalLabel.Visible =  ! IsEmpty(JournalEntryTotalLabel.Caption, true);
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet1Caption(    );
	}
	
	public void JournalEntryLedgerEntryCountButtonClick(object Sender)
	{
		if( CountFormUnit.TCountForm.ShowCountForm(FTaQueryManager, FJournalEntryStatement.JournalEntryLedgerEntryCountExpression)
			 != mrOk ) 
		{
			return;
		}
	
		JournalEntryLedgerEntryCountLabel.Caption = FJournalEntryStatement.JournalEntryLedgerEntryCountExpression.ExpressionAsText(false, FTaQueryManager, false);
		JournalEntryLedgerEntryCountLabel.Visible =  ! IsEmpty(JournalEntryLedgerEntryCountLabel.Caption, true);
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet1Caption(    );
	}
	
	/// <summary>
	/// Relationship variant: its text goes into a memo and ShowMemoOrLabel decides how it is shown,
	/// with 8 as the third argument where account id and sampling fields pass 4.
	/// </summary>
	public void JournalEntryRelationshipButtonClick(object Sender)
	{
		if( JournalEntryRelationshipFormUnit.TJournalEntryRelationshipForm.ShowJournalEntryRelationshipForm(FTaQueryManager, FJournalEntryStatement.JournalEntryRelationshipExpression)
			 != mrOk ) 
		{
			return;
		}
	
		JournalEntryRelationshipMemo.Text = FJournalEntryStatement.JournalEntryRelationshipExpression.ExpressionAsText(false, FTaQueryManager, false, false);
		// The relationship label's caption is not assigned in this handler, so the visibility test
		// on the next line reads whatever ShowMemoOrLabel left in it; the call must stay before
		// that test.
		TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(JournalEntryRelationshipMemo, JournalEntryRelationshipLabel, 8, true);
		JournalEntryRelationshipLabel.Visible =  ! IsEmpty(JournalEntryRelationshipLabel.Caption, true);
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet1Caption(    );
		// The relationship expression takes part in the chart-of-accounts check, so the label
		// stating which chart types the query works with is recomputed after it changes.
		UpdateForChartOfAccountsTypeLabel(    );
	}
	
	/// <summary>
	/// Edits the ledger entry account id expression, either normally through the account id dialog
	/// or, in a special entry mode, by taking over values prepared beforehand. It can chain into
	/// the audit sampling dialog, and it always ends the special mode.
	/// </summary>
	public void LedgerEntryAccountIdButtonClick(object Sender)
	{
		bool ALedgerEntryAccountIdExpressionWasSetWithValueFromForm = default;
	
	// If called as result of
	// "Skapa/redigera urval för verifikation"
	// "Skapa/redigera urval för globala verifikationer"
	// "Skapa (nytt) urval för verifikationer med specificerat kontonr"
	// "Skapa (nytt) urval för globala verifikationer med specificerat kontonr" from MainForm
		if(  FSpecialCreateAndEditQueryThatHasNotBeenShownCompletely != TSpecialCreateAndEditQuery.scaeqNone
			&& FJournalEntryStatement.LedgerEntryAccountIdExpression.SpecialCreateAndEditQueryAccountIdsValidatedAndIsOk(    ) ) 
		{
			// In a special mode with prepared account ids that validate, the values are moved into
			// the real expression without showing the dialog, and this counts as accepted just
			// like mrOk.
			FJournalEntryStatement.LedgerEntryAccountIdExpression.TransferValuesAndClearSpecialCreateAndEditQueryExpression(    );
			ALedgerEntryAccountIdExpressionWasSetWithValueFromForm = true;
		} else 
		{
			// Otherwise, including in a special mode whose prepared ids do not validate, the
			// account id dialog is shown and only mrOk counts as accepted.
			ALedgerEntryAccountIdExpressionWasSetWithValueFromForm =   AccountIdFormUnit.TAccountIdForm.ShowAccountIdForm(FTaQueryManager, FJournalEntryStatement.LedgerEntryAccountIdExpression, null)
				 == mrOk;
		}
		// On acceptance the memo, label, change flag, page caption and chart-of-accounts label are
		// refreshed; account id is one of the expressions that
		// StatementIsValidEnoughToSaveOrExecute checks for chart type.
		if(  ALedgerEntryAccountIdExpressionWasSetWithValueFromForm ) {
			
			LedgerEntryAccountIdMemo.Text = FJournalEntryStatement.LedgerEntryAccountIdExpression.ExpressionAsText(false, FTaQueryManager, false, false);
			TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(LedgerEntryAccountIdMemo, LedgerEntryAccountIdLabel, 4, true);
			LedgerEntryAccountIdLabel.Visible =  ! IsEmpty(LedgerEntryAccountIdLabel.Caption, true);
			FQueryIsChangedSinceLastSave = true;
			UpdateTabSheet2Caption(    );
			UpdateForChartOfAccountsTypeLabel(    );
	
			// For the two audit sampling special modes the flow continues on the sampling page:
			// page index 4 is the one whose caption UpdateTabSheet5Caption maintains. Clicking the
			// audit sampling button runs AuditSamplingButtonClick while the special mode is still
			// set.
			if ( FSpecialCreateAndEditQueryThatHasNotBeenShownCompletely == TSpecialCreateAndEditQuery.scaeqMUSAuditSamplingExpressionQuery
				|| FSpecialCreateAndEditQueryThatHasNotBeenShownCompletely == TSpecialCreateAndEditQuery.scaeqJEPUSAuditSamplingExpressionQuery) 
			{
				// The page is switched before SetFocus because focus can only move to a control on
				// the visible page.
				PageControl.ActivePageIndex = 4;
				AuditSamplingButton.SetFocus(    );
				AuditSamplingButton.Click(    );
			}
		} 
		else if ( FSpecialCreateAndEditQueryThatHasNotBeenShownCompletely != TSpecialCreateAndEditQuery.scaeqNone) 
		{
			// If a special mode was active but nothing was accepted, the prepared special values
			// on the audit sampling expression are cleared so they do not linger in the statement.
			FJournalEntryStatement.AuditSamplingExpression.ClearSpecialCreateAndEditQueryExpression(    );
		}
		// Reached on every path, so the special mode acts only once; later clicks on the account
		// id button, label or memo open the normal dialog.
		FSpecialCreateAndEditQueryThatHasNotBeenShownCompletely = TSpecialCreateAndEditQuery.scaeqNone;
	}
	
	/// <summary>
	/// Same pattern as the first page, but the caption count refreshed is the one on the ledger
	/// entry page.
	/// </summary>
	public void LedgerEntryAmountButtonClick(object Sender)
	{
		if( AmountFormUnit.TAmountForm.ShowAmountForm(FTaQueryManager, FJournalEntryStatement.LedgerEntryAmountExpression) != mrOk ) {
			return;
		}
	
		LedgerEntryAmountLabel.Caption = FJournalEntryStatement.LedgerEntryAmountExpression.ExpressionAsText(false, FTaQueryManager, false);
		LedgerEntryAmountLabel.Visible =  ! IsEmpty(LedgerEntryAmountLabel.Caption, true);
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet2Caption(    );
	}
	
	public void LedgerEntryTextButtonClick(object Sender)
	{
		if( TextFormUnit.TTextForm.ShowTextForm(FTaQueryManager, FJournalEntryStatement.LedgerEntryTextExpression) != mrOk ) {
			return;
		}
	
		LedgerEntryTextLabel.Caption = FJournalEntryStatement.LedgerEntryTextExpression.ExpressionAsText(false, FTaQueryManager, false);
		LedgerEntryTextLabel.Visible =  ! IsEmpty(LedgerEntryTextLabel.Caption, true);
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet2Caption(    );
	}
	
	public void LedgerEntryObjectButtonClick(object Sender)
	{
		Borland.Vcl.Units.Dialogs.ShowMessage("Den här dialogen görs om just nu. Den är inte klar.");
	}
	
	public void LedgerEntryDateButtonClick(object Sender)
	{
		if( DateFormUnit.TDateForm.ShowDateForm(FTaQueryManager, FJournalEntryStatement.LedgerEntryDateExpression) != mrOk ) {
			return;
		}
	
		LedgerEntryDateLabel.Caption = FJournalEntryStatement.LedgerEntryDateExpression.ExpressionAsText(false, FTaQueryManager, false);
		LedgerEntryDateLabel.Visible =  ! IsEmpty(LedgerEntryDateLabel.Caption, true);
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet2Caption(    );
	}
	
	/// <summary>
	/// Second ledger entry account id: shown through a memo like the first one and, after
	/// acceptance, it also re-enables or disables the fulfil radio buttons and recomputes the
	/// chart-of-accounts label, since this expression is part of that check.
	/// </summary>
	public void SecondLedgerEntryAccountIdButtonClick(object Sender)
	{
		if(  AccountIdFormUnit.TAccountIdForm.ShowAccountIdForm(FTaQueryManager, FJournalEntryStatement.SecondLedgerEntryAccountIdExpression, null) != mrOk ) {
			return;
		}
	
		SecondLedgerEntryAccountIdMemo.Text = FJournalEntryStatement.SecondLedgerEntryAccountIdExpression.ExpressionAsText(false, FTaQueryManager, false, false);
		TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(SecondLedgerEntryAccountIdMemo, SecondLedgerEntryAccountIdLabel, 4, true);
		SecondLedgerEntryAccountIdLabel.Visible =  ! IsEmpty(SecondLedgerEntryAccountIdLabel.Caption, true);
		// Once any second ledger entry expression has content the fulfil choice becomes
		// meaningful, so the label and radio buttons are enabled; each second ledger handler
		// repeats this call.
		EnableOrDisableSecondLedgerEntryExpressionsFulfilControls(    );
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet3Caption(    );
		UpdateForChartOfAccountsTypeLabel(    );
	}
	
	/// <summary>
	/// Same as the account id variant without the chart-of-accounts refresh, as amount is not part
	/// of that check.
	/// </summary>
	public void SecondLedgerEntryAmountButtonClick(object Sender)
	{
		if( AmountFormUnit.TAmountForm.ShowAmountForm(FTaQueryManager, FJournalEntryStatement.SecondLedgerEntryAmountExpression) != mrOk ) {
			return;
		}
	
		SecondLedgerEntryAmountLabel.Caption = FJournalEntryStatement.SecondLedgerEntryAmountExpression.ExpressionAsText(false, FTaQueryManager, false);
		SecondLedgerEntryAmountLabel.Visible =  ! IsEmpty(SecondLedgerEntryAmountLabel.Caption, true);
		EnableOrDisableSecondLedgerEntryExpressionsFulfilControls(    );
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet3Caption(    );
	}
	
	public void SecondLedgerEntryTextButtonClick(object Sender)
	{
		if( TextFormUnit.TTextForm.ShowTextForm(FTaQueryManager, FJournalEntryStatement.SecondLedgerEntryTextExpression) != mrOk ) {
			return;
		}
	
		SecondLedgerEntryTextLabel.Caption = FJournalEntryStatement.SecondLedgerEntryTextExpression.ExpressionAsText(false, FTaQueryManager, false);
		SecondLedgerEntryTextLabel.Visible =  ! IsEmpty(SecondLedgerEntryTextLabel.Caption, true);
		EnableOrDisableSecondLedgerEntryExpressionsFulfilControls(    );
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet3Caption(    );
	}
	
	public void SecondLedgerEntryObjectButtonClick(object Sender)
	{
		Borland.Vcl.Units.Dialogs.ShowMessage("Den här dialogen görs om just nu. Den är inte klar.");
	}
	
	public void SecondLedgerEntryDateButtonClick(object Sender)
	{
		if( DateFormUnit.TDateForm.ShowDateForm(FTaQueryManager, FJournalEntryStatement.SecondLedgerEntryDateExpression) != mrOk ) {
			return;
		}
	
		SecondLedgerEntryDateLabel.Caption = FJournalEntryStatement.SecondLedgerEntryDateExpression.ExpressionAsText(false, FTaQueryManager, false);
		SecondLedgerEntryDateLabel.Visible =  ! IsEmpty(SecondLedgerEntryDateLabel.Caption, true);
		EnableOrDisableSecondLedgerEntryExpressionsFulfilControls(    );
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet3Caption(    );
	}
	
	/// <summary>
	/// Writes the fulfil choice straight into the statement. DoNotSetQueryIsChangedSinceLastSave is
	/// true while UpdateTabSheet3 sets Checked from the loaded statement, so loading does not mark
	/// the query as changed.
	/// </summary>
	public void SecondLedgerEntryExpressionsShallBeFulfilledRadioButtonClick(object Sender)
	{
		FJournalEntryStatement.SecondLedgerEntryExpressionsShallBeFulfilled = true;
		if(  !DoNotSetQueryIsChangedSinceLastSave ) {
			FQueryIsChangedSinceLastSave = true;
		}
	}
	
	/// <summary>
	/// Opposite choice; with the flag false the second page counts as having content even when all
	/// five expressions are empty, as TabSheet3ContainsSomething shows.
	/// </summary>
	public void SecondLedgerEntryExpressionsShallNotBeFulfilledRadioButtonClick(object Sender)
	{
		FJournalEntryStatement.SecondLedgerEntryExpressionsShallBeFulfilled = false;
		if(  !DoNotSetQueryIsChangedSinceLastSave ) {
			FQueryIsChangedSinceLastSave = true;
		}
	}
	
	public void LedgerEntryRelationshipButtonClick(object Sender)
	{
	}
	
	/// <summary>
	/// Contra account handlers follow the simple pattern; these controls are only enabled while the
	/// relationship expression has content, see
	/// EnableOrDisableContraAccountExpressionControlsAndEmptyPossiblyExpressions.
	/// </summary>
	public void ContraAccountLedgerEntryAmountButtonClick(object Sender)
	{
		if( AmountFormUnit.TAmountForm.ShowAmountForm(FTaQueryManager, FJournalEntryStatement.ContraAccountLedgerEntryAmountExpression) != mrOk ) {
			return;
		}
	
		ContraAccountLedgerEntryAmountLabel.Caption = FJournalEntryStatement.ContraAccountLedgerEntryAmountExpression.ExpressionAsText(false, FTaQueryManager, false);
		ContraAccountLedgerEntryAmountLabel.Visible =  ! IsEmpty(ContraAccountLedgerEntryAmountLabel.Caption, true);
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet4Caption(    );
	}
	
	public void ContraAccountLedgerEntryTextButtonClick(object Sender)
	{
		if( TextFormUnit.TTextForm.ShowTextForm(FTaQueryManager, FJournalEntryStatement.ContraAccountLedgerEntryTextExpression) != mrOk ) {
			return;
		}
	
		ContraAccountLedgerEntryTextLabel.Caption = FJournalEntryStatement.ContraAccountLedgerEntryTextExpression.ExpressionAsText(false, FTaQueryManager, false);
		ContraAccountLedgerEntryTextLabel.Visible =  ! IsEmpty(ContraAccountLedgerEntryTextLabel.Caption, true);
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet4Caption(    );
	}
	
	public void ContraAccountLedgerEntryObjectButtonClick(object Sender)
	{
		Borland.Vcl.Units.Dialogs.ShowMessage("Den här dialogen görs om just nu. Den är inte klar.");
	}
	
	public void ContraAccountLedgerEntryDateButtonClick(object Sender)
	{
		if( DateFormUnit.TDateForm.ShowDateForm(FTaQueryManager, FJournalEntryStatement.ContraAccountLedgerEntryDateExpression) != mrOk ) {
			return;
		}
	
		ContraAccountLedgerEntryDateLabel.Caption = FJournalEntryStatement.ContraAccountLedgerEntryDateExpression.ExpressionAsText(false, FTaQueryManager, false);
		ContraAccountLedgerEntryDateLabel.Visible =  ! IsEmpty(ContraAccountLedgerEntryDateLabel.Caption, true);
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet4Caption(    );
	}
	
	/// <summary>
	/// Size sampling: shown through a memo and, after acceptance, it recomputes the complement
	/// controls, which depend on whether any sampling expression is given.
	/// </summary>
	public void SizeSamplingButtonClick(object Sender)
	{
		if( SizeSamplingFormUnit.TSizeSamplingForm.ShowSizeSamplingForm(FTaQueryManager, FJournalEntryStatement.SizeSamplingExpression)
			 != mrOk ) 
		{
			return;
		}
	
		SizeSamplingMemo.Text = FJournalEntryStatement.SizeSamplingExpression.ExpressionAsText(false, FTaQueryManager, false);
		TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(SizeSamplingMemo, SizeSamplingLabel, 4, true);
		SizeSamplingLabel.Visible =  ! IsEmpty(SizeSamplingLabel.Caption, true);
		EnableOrDisableSamplingExpressionsComplementControls(    );
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet5Caption(    );
	}
	
	/// <summary>
	/// Audit sampling: reached by the user or, in the audit special modes, by the simulated click
	/// from LedgerEntryAccountIdButtonClick, in which case the special mode is still set while this
	/// dialog is open.
	/// </summary>
	public void AuditSamplingButtonClick(object Sender)
	{
		if( AuditSamplingFormUnit.TAuditSamplingForm.ShowAuditSamplingForm(FTaQueryManager, FJournalEntryStatement.AuditSamplingExpression)
			 != mrOk ) 
		{
			return;
		}
	
		AuditSamplingMemo.Text = FJournalEntryStatement.AuditSamplingExpression.ExpressionAsText(false, FTaQueryManager, false);
		TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(AuditSamplingMemo, AuditSamplingLabel, 4, true);
		AuditSamplingLabel.Visible =  ! IsEmpty(AuditSamplingLabel.Caption, true);
		EnableOrDisableSamplingExpressionsComplementControls(    );
		FQueryIsChangedSinceLastSave = true;
		UpdateTabSheet5Caption(    );
	}
	
	/// <summary>
	/// Clicking either name label shows the same hint.
	/// </summary>
	public void XQueryNameLabelClick(object Sender)
	{
		QueryNameLabelClick(Sender);
	}
	
	/// <summary>
	/// Copies the name label's hint to its title label and turns hints on for both, so hovering
	/// over either shows the same text after the first click.
	/// </summary>
	public void QueryNameLabelClick(object Sender)
	{
		XQueryNameLabel.Hint = QueryNameLabel.Hint;
		XQueryNameLabel.ShowHint = true;
		QueryNameLabel.ShowHint = true;
	}
	
	/// <summary>
	/// Turns on the hint of the chart-of-accounts label on first click.
	/// </summary>
	public void ForChartOfAccountsTypeLabelClick(object Sender)
	{
		ForChartOfAccountsTypeLabel.ShowHint = true;
	}
	
	/// <summary>
	/// Label and memo clicks move focus to the matching button first and then run its handler, so
	/// after the sub-dialog closes focus sits on the button as if it had been clicked.
	/// </summary>
	public void JournalIdLabelClick(object Sender)
	{
		JournalIdButton.SetFocus(    );
		JournalIdButtonClick(Sender);
	}
	
	public void JournalEntryIdLabelClick(object Sender)
	{
		JournalEntryIdButton.SetFocus(    );
		JournalEntryIdButtonClick(Sender);
	}
	
	public void JournalEntryDateLabelClick(object Sender)
	{
		JournalEntryDateButton.SetFocus(    );
		JournalEntryDateButtonClick(Sender);
	}
	
	public void JournalEntryTextLabelClick(object Sender)
	{
		JournalEntryTextButton.SetFocus(    );
		JournalEntryTextButtonClick(Sender);
	}
	
	public void JournalEntryRegisteredDateLabelClick(object Sender)
	{
		JournalEntryRegisteredDateButton.SetFocus(    );
		JournalEntryRegisteredDateButtonClick(Sender);
	}
	
	public void JournalEntryTotalLabelClick(object Sender)
	{
		JournalEntryTotalButton.SetFocus(    );
		JournalEntryTotalButtonClick(Sender);
	}
	
	public void JournalEntryLedgerEntryCountLabelClick(object Sender)
	{
		JournalEntryLedgerEntryCountButton.SetFocus(    );
		JournalEntryLedgerEntryCountButtonClick(Sender);
	}
	
	public void JournalEntryRelationshipLabelClick(object Sender)
	{
		JournalEntryRelationshipButton.SetFocus(    );
		JournalEntryRelationshipButtonClick(Sender);
	}
	
	public void JournalEntryRelationshipMemoClick(object Sender)
	{
		JournalEntryRelationshipButton.SetFocus(    );
		JournalEntryRelationshipButtonClick(Sender);
	}
	
	/// <summary>
	/// Goes through the full account id handler, so while a special mode is still pending this
	/// click also takes the automatic path.
	/// </summary>
	public void LedgerEntryAccountIdLabelClick(object Sender)
	{
		LedgerEntryAccountIdButton.SetFocus(    );
		LedgerEntryAccountIdButtonClick(Sender);
	}
	
	public void LedgerEntryAccountIdMemoClick(object Sender)
	{
		LedgerEntryAccountIdButton.SetFocus(    );
		LedgerEntryAccountIdButtonClick(Sender);
	}
	
	public void LedgerEntryAmountLabelClick(object Sender)
	{
		LedgerEntryAmountButton.SetFocus(    );
		LedgerEntryAmountButtonClick(Sender);
	}
	
	public void LedgerEntryTextLabelClick(object Sender)
	{
		LedgerEntryTextButton.SetFocus(    );
		LedgerEntryTextButtonClick(Sender);
	}
	
	public void LedgerEntryObjectLabelClick(object Sender)
	{
		LedgerEntryObjectButton.SetFocus(    );
		LedgerEntryObjectButtonClick(Sender);
	}
	
	public void LedgerEntryObjectMemoClick(object Sender)
	{
		LedgerEntryObjectButton.SetFocus(    );
		LedgerEntryObjectButtonClick(Sender);
	}
	
	public void LedgerEntryDateLabelClick(object Sender)
	{
		LedgerEntryDateButton.SetFocus(    );
		LedgerEntryDateButtonClick(Sender);
	}
	
	public void SecondLedgerEntryAccountIdLabelClick(object Sender)
	{
		SecondLedgerEntryAccountIdButton.SetFocus(    );
		SecondLedgerEntryAccountIdButtonClick(Sender);
	}
	
	public void SecondLedgerEntryAccountIdMemoClick(object Sender)
	{
		SecondLedgerEntryAccountIdButton.SetFocus(    );
		SecondLedgerEntryAccountIdButtonClick(Sender);
	}
	
	public void SecondLedgerEntryAmountLabelClick(object Sender)
	{
		SecondLedgerEntryAmountButton.SetFocus(    );
		SecondLedgerEntryAmountButtonClick(Sender);
	}
	
	public void SecondLedgerEntryTextLabelClick(object Sender)
	{
		SecondLedgerEntryTextButton.SetFocus(    );
		SecondLedgerEntryTextButtonClick(Sender);
	}
	
	public void SecondLedgerEntryObjectLabelClick(object Sender)
	{
		SecondLedgerEntryObjectButton.SetFocus(    );
		SecondLedgerEntryObjectButtonClick(Sender);
	}
	
	public void SecondLedgerEntryObjectMemoClick(object Sender)
	{
		SecondLedgerEntryObjectButton.SetFocus(    );
		SecondLedgerEntryObjectButtonClick(Sender);
	}
	
	public void SecondLedgerEntryDateLabelClick(object Sender)
	{
		SecondLedgerEntryDateButton.SetFocus(    );
		SecondLedgerEntryDateButtonClick(Sender);
	}
	
	public void LedgerEntryRelationshipLabelClick(object Sender)
	{
		LedgerEntryRelationshipButton.SetFocus(    );
		LedgerEntryRelationshipButtonClick(Sender);
	}
	
	public void LedgerEntryRelationshipMemoClick(object Sender)
	{
		LedgerEntryRelationshipButton.SetFocus(    );
		LedgerEntryRelationshipButtonClick(Sender);
	}
	
	public void ContraAccountLedgerEntryAmountLabelClick(object Sender)
	{
		ContraAccountLedgerEntryAmountButton.SetFocus(    );
		ContraAccountLedgerEntryAmountButtonClick(Sender);
	}
	
	public void ContraAccountLedgerEntryTextLabelClick(object Sender)
	{
		ContraAccountLedgerEntryTextButton.SetFocus(    );
		ContraAccountLedgerEntryTextButtonClick(Sender);
	}
	
	public void ContraAccountLedgerEntryObjectLabelClick(object Sender)
	{
		ContraAccountLedgerEntryObjectButton.SetFocus(    );
		ContraAccountLedgerEntryObjectButtonClick(Sender);
	}
	
	public void ContraAccountLedgerEntryObjectMemoClick(object Sender)
	{
		ContraAccountLedgerEntryObjectButton.SetFocus(    );
		ContraAccountLedgerEntryObjectButtonClick(Sender);
	}
	
	public void ContraAccountLedgerEntryDateLabelClick(object Sender)
	{
		ContraAccountLedgerEntryDateButton.SetFocus(    );
		ContraAccountLedgerEntryDateButtonClick(Sender);
	}
	
	public void SizeSamplingLabelClick(object Sender)
	{
		SizeSamplingButton.SetFocus(    );
		SizeSamplingButtonClick(Sender);
	}
	
	public void SizeSamplingMemoClick(object Sender)
	{
		SizeSamplingButton.SetFocus(    );
		SizeSamplingButtonClick(Sender);
	}
	
	public void AuditSamplingLabelClick(object Sender)
	{
		AuditSamplingButton.SetFocus(    );
		AuditSamplingButtonClick(Sender);
	}
	
	public void AuditSamplingMemoClick(object Sender)
	{
		AuditSamplingButton.SetFocus(    );
		AuditSamplingButtonClick(Sender);
	}
	
	/// <summary>
	/// One-shot start-up step for the special entry modes; it runs from the message loop after
	/// Init, while the dialog is showing.
	/// </summary>
	public void StartTimerTimer(object Sender)
	{
		// Disabled first so the step runs at most once, even if the dialogs opened below keep the
		// message loop busy.
		StartTimer.Enabled = false;
	// If "Skapa/redigera urval för verifikation", "Skapa/redigera urval för globala verifikationer", 
	// "Skapa (nytt) urval för verifikationer med specificerat kontonr" or
	// "Skapa (nytt) urval för globala verifikationer med specificerat kontonr" from Main menu,
	// then automatically show the account id form.
		if( FSpecialCreateAndEditQueryThatHasNotBeenShownCompletely != TSpecialCreateAndEditQuery.scaeqNone) {
			// In the plain account id special mode with nothing prepared, the empty special values
			// are cleared and no dialog opens; the mode field is not reset on this path, only
			// LedgerEntryAccountIdButtonClick does that.
			if(  FSpecialCreateAndEditQueryThatHasNotBeenShownCompletely
				 == TSpecialCreateAndEditQuery.scaeqLedgerEntryAccountIdExpressionQuery
				&&  !FJournalEntryStatement.LedgerEntryAccountIdExpression.SpecialCreateAndEditQueryContainsSomething(    ) ) {
				FJournalEntryStatement.LedgerEntryAccountIdExpression.ClearSpecialCreateAndEditQueryExpression(    );
			} else {
				// Every other special mode shows the ledger entry page (index 1, the one whose
				// caption UpdateTabSheet2Caption sets) and simulates a click on its account id
				// button, which decides between taking over prepared values and opening the
				// dialog.
				PageControl.ActivePageIndex = 1;
				LedgerEntryAccountIdButton.SetFocus(    );
				LedgerEntryAccountIdButton.Click(    );
			}
		}
	}
	
	/// <summary>
	/// Action update event run repeatedly by the VCL; it recomputes the enabled state of the
	/// clear-all button and of both clear buttons on each page from the current statement, so
	/// individual handlers need not.
	/// </summary>
	public void HandleEnableAndDisableActionUpdate(object Sender)
	{
		EnableOrDisableClearAllExpressionsButton(    );
		EnableOrDisableClearTabSheet1ExpressionsButton(    );
		EnableOrDisableClearTabSheet2ExpressionsButton(    );
		EnableOrDisableClearTabSheet3ExpressionsButton(    );
		EnableOrDisableClearTabSheet4ExpressionsButton(    );
		EnableOrDisableClearTabSheet5ExpressionsButton(    );
	}
	/// <summary>
	/// Binds the form to a query and fills every page from its statement. It must run before
	/// InitUndoData and ShowModal, since both rely on FQuery and every display routine reads
	/// FJournalEntryStatement.
	/// </summary>
	internal void Init(TTaQueryManager TaQueryManager, TTaQuery AQuery, TSpecialCreateAndEditQuery ASpecialCreateAndEditQuery = TSpecialCreateAndEditQuery.scaeqNone)
	{
		FTaQueryManager = TaQueryManager;
		FQuery = AQuery;
		// The cast assumes the query's statement is a journal entry statement; any other statement
		// type fails here.
		FJournalEntryStatement = (TJournalEntryStatement)AQuery.Statement;
		FSpecialCreateAndEditQueryThatHasNotBeenShownCompletely = ASpecialCreateAndEditQuery;
	
		// A freshly loaded query starts unchanged; the suppress flag starts off so user clicks on
		// the radio buttons do count as changes.
		FQueryIsChangedSinceLastSave = false;
		DoNotSetQueryIsChangedSinceLastSave = false;
		// Expression texts get a fixed colour, unless the form's own background resolves to the
		// same value, in which case the text would match the background and the design-time
		// colours are kept.
		if(  ColorToRGB(Color) != cExpressionColorRGB ) {
			JournalIdLabel.Font.Color     = cExpressionColor;
			JournalEntryIdLabel.Font.Color     = cExpressionColor;
			JournalEntryDateLabel.Font.Color     = cExpressionColor;
			JournalEntryTextLabel.Font.Color     = cExpressionColor;
			JournalEntryRegisteredDateLabel.Font.Color     = cExpressionColor;
			JournalEntryTotalLabel.Font.Color     = cExpressionColor;
			JournalEntryLedgerEntryCountLabel.Font.Color     = cExpressionColor;
			JournalEntryRelationshipLabel.Font.Color     = cExpressionColor;
			JournalEntryRelationshipMemo.Font.Color     = cExpressionColor;
			LedgerEntryAccountIdLabel.Font.Color     = cExpressionColor;
			LedgerEntryAccountIdMemo.Font.Color     = cExpressionColor;
			LedgerEntryAmountLabel.Font.Color     = cExpressionColor;
			LedgerEntryTextLabel.Font.Color     = cExpressionColor;
			LedgerEntryObjectLabel.Font.Color     = cExpressionColor;
			LedgerEntryObjectMemo.Font.Color     = cExpressionColor;
			LedgerEntryDateLabel.Font.Color     = cExpressionColor;
			SecondLedgerEntryAccountIdLabel.Font.Color     = cExpressionColor;
			SecondLedgerEntryAccountIdMemo.Font.Color     = cExpressionColor;
			SecondLedgerEntryAmountLabel.Font.Color     = cExpressionColor;
			SecondLedgerEntryTextLabel.Font.Color     = cExpressionColor;
			SecondLedgerEntryObjectLabel.Font.Color     = cExpressionColor;
			SecondLedgerEntryObjectMemo.Font.Color     = cExpressionColor;
			SecondLedgerEntryDateLabel.Font.Color     = cExpressionColor;
			LedgerEntryRelationshipLabel.Font.Color     = cExpressionColor;
			LedgerEntryRelationshipMemo.Font.Color     = cExpressionColor;
			ContraAccountLedgerEntryAmountLabel.Font.Color     = cExpressionColor;
			ContraAccountLedgerEntryTextLabel.Font.Color     = cExpressionColor;
			ContraAccountLedgerEntryObjectLabel.Font.Color     = cExpressionColor;
			ContraAccountLedgerEntryObjectMemo.Font.Color     = cExpressionColor;
			ContraAccountLedgerEntryDateLabel.Font.Color     = cExpressionColor;
			SizeSamplingLabel.Font.Color     = cExpressionColor;
			SizeSamplingMemo.Font.Color     = cExpressionColor;
			AuditSamplingLabel.Font.Color     = cExpressionColor;
			AuditSamplingMemo.Font.Color     = cExpressionColor;
		}
	
		// Each page's caption is computed before that page is filled. UpdateTabSheet4 may empty
		// contra expressions when no relationship is given, and the counts below are taken after
		// all pages are filled.
		UpdateQueryNameLabel(    );
		UpdateForChartOfAccountsTypeLabel(    );
		UpdateTabSheet1Caption(    );
		UpdateTabSheet1(    );
		UpdateTabSheet2Caption(    );
		UpdateTabSheet2(    );
		UpdateTabSheet3Caption(    );
		UpdateTabSheet3(    );
		UpdateTabSheet4Caption(    );
		UpdateTabSheet4(    );
		UpdateTabSheet5Caption(    );
		UpdateTabSheet5(    );
	
	// If no expression has a value, the preselect the first expression for the user - otherwise
	// preselect the first expression that has a value - and show corresponding page.
	// Don't have the logic the other way around because on page 5 is the expressions that
	// seldom are used - and the expressions that are mostly used can be placed last.  
		int GivenExpressionsOnTabSheet1 = GivenExpressionsOnTabSheet1Count(    );
		// All five counts are taken first; the chain below opens the first page, in page order,
		// that has any content, falling back to the first page. Example: empty first page and two
		// ledger expressions gives the ledger page.
		int GivenExpressionsOnTabSheet2 = GivenExpressionsOnTabSheet2Count(    );
		int GivenExpressionsOnTabSheet3 = GivenExpressionsOnTabSheet3Count(    );
		int GivenExpressionsOnTabSheet4 = GivenExpressionsOnTabSheet4Count(    );
		int GivenExpressionsOnTabSheet5 = GivenExpressionsOnTabSheet5Count(    );
		if(  GivenExpressionsOnTabSheet1 > 0 ) {
			PageControl.ActivePage = TabSheet1;
		} else if ( GivenExpressionsOnTabSheet2 > 0 ) {
			PageControl.ActivePage = TabSheet2;
		} else if ( GivenExpressionsOnTabSheet3 > 0 ) {
			PageControl.ActivePage = TabSheet3;
		} else if ( GivenExpressionsOnTabSheet4 > 0 ) {
			PageControl.ActivePage = TabSheet4;
		} else if ( GivenExpressionsOnTabSheet5 > 0 ) {
			PageControl.ActivePage = TabSheet5;
		} else {
			PageControl.ActivePage = TabSheet1;
		}
	
		// Focus goes to the first button, in page order, whose expression has content. Since this
		// order follows the pages and the count tests the same expressions, the focused button
		// lies on the page chosen above; with nothing given it is the journal id button.
		if(  FJournalEntryStatement.JournalIdExpression.ContainsSomething(    ) ) {
			ActiveControl = JournalIdButton;
		} else if ( FJournalEntryStatement.JournalEntryIdExpression.ContainsSomething(    ) ) {
			ActiveControl = JournalEntryIdButton;
		} else if ( FJournalEntryStatement.JournalEntryDateExpression.ContainsSomething(    ) ) {
			ActiveControl = JournalEntryDateButton;
		} else if ( FJournalEntryStatement.JournalEntryTextExpression.ContainsSomething(    ) ) {
			ActiveControl = JournalEntryTextButton;
		} else if ( FJournalEntryStatement.JournalEntryRegisteredDateExpression.ContainsSomething(    ) ) {
			ActiveControl = JournalEntryRegisteredDateButton;
		} else if ( FJournalEntryStatement.JournalEntryTotalExpression.ContainsSomething(    ) ) {
			ActiveControl = JournalEntryTotalButton;
		} else if ( FJournalEntryStatement.JournalEntryLedgerEntryCountExpression.ContainsSomething(    ) ) {
			ActiveControl = JournalEntryLedgerEntryCountButton;
		} else if ( FJournalEntryStatement.JournalEntryRelationshipExpression.ContainsSomething(    ) ) {
			ActiveControl = JournalEntryRelationshipButton;
		} else if ( FJournalEntryStatement.LedgerEntryAccountIdExpression.ContainsSomething(    ) ) {
			ActiveControl = LedgerEntryAccountIdButton;
		} else if ( FJournalEntryStatement.LedgerEntryAmountExpression.ContainsSomething(    ) ) {
			ActiveControl = LedgerEntryAmountButton;
		} else if ( FJournalEntryStatement.LedgerEntryTextExpression.ContainsSomething(    ) ) {
			ActiveControl = LedgerEntryTextButton;
		} else if ( FJournalEntryStatement.LedgerEntryDateExpression.ContainsSomething(    ) ) {
			ActiveControl = LedgerEntryDateButton;
		} else if ( FJournalEntryStatement.LedgerEntryObjectExpression.ContainsSomething(    ) ) {
			ActiveControl = LedgerEntryObjectButton;
		} else if ( FJournalEntryStatement.SecondLedgerEntryAccountIdExpression.ContainsSomething(    ) ) {
			ActiveControl = SecondLedgerEntryAccountIdButton;
		} else if ( FJournalEntryStatement.SecondLedgerEntryAmountExpression.ContainsSomething(    ) ) {
			ActiveControl = SecondLedgerEntryAmountButton;
		} else if ( FJournalEntryStatement.SecondLedgerEntryTextExpression.ContainsSomething(    ) ) {
			ActiveControl = SecondLedgerEntryTextButton;
		} else if ( FJournalEntryStatement.SecondLedgerEntryDateExpression.ContainsSomething(    ) ) {
			ActiveControl = SecondLedgerEntryDateButton;
		} else if ( FJournalEntryStatement.SecondLedgerEntryObjectExpression.ContainsSomething(    ) ) {
			ActiveControl = SecondLedgerEntryObjectButton;
		} else if ( FJournalEntryStatement.LedgerEntryRelationshipExpression.ContainsSomething(    ) ) {
			ActiveControl = LedgerEntryRelationshipButton;
		} else if ( FJournalEntryStatement.ContraAccountLedgerEntryAmountExpression.ContainsSomething(    ) ) {
			ActiveControl = ContraAccountLedgerEntryAmountButton;
		} else if ( FJournalEntryStatement.ContraAccountLedgerEntryTextExpression.ContainsSomething(    ) ) {
			ActiveControl = ContraAccountLedgerEntryTextButton;
		} else if ( FJournalEntryStatement.ContraAccountLedgerEntryDateExpression.ContainsSomething(    ) ) {
			ActiveControl = ContraAccountLedgerEntryDateButton;
		} else if ( FJournalEntryStatement.ContraAccountLedgerEntryObjectExpression.ContainsSomething(    ) ) {
			ActiveControl = ContraAccountLedgerEntryObjectButton;
		} else if ( FJournalEntryStatement.SizeSamplingExpression.ContainsSomething(    ) ) {
			ActiveControl = SizeSamplingButton;
		} else if ( FJournalEntryStatement.AuditSamplingExpression.ContainsSomething(    ) ) {
			ActiveControl = AuditSamplingButton;
		} else {
			ActiveControl = JournalIdButton;
		}
	}
	/// <summary>
	/// Returns the edited query to the caller; as Init stored the caller's object, this is the same
	/// reference that was passed in.
	/// </summary>
	internal void GetData(ref TTaQuery AQuery)
	{
		AQuery = FQuery;
	}
	/// <summary>
	/// Takes a fresh undo copy of the whole query, freeing any previous copy first so that only one
	/// copy exists; SaveAs calls it again to make the just-saved state the restore point.
	/// </summary>
	internal void InitUndoData()
	{
		FUndoQuery.Free(    );
		FUndoQuery = FQuery.Duplicate(true);
	}
	/// <summary>
	/// Ends undo tracking. With Restore true the copied statement is moved into FQuery, undoing all
	/// edits made since the last InitUndoData; either way the copy is then freed.
	/// </summary>
	internal void DoneUndoData(bool Restore)
	{
		if(  Restore ) {
			// The edited statement is freed before it is replaced; FJournalEntryStatement still
			// points to it, so nothing in the form may touch the statement after this call.
			FQuery.Statement.Free(    );
			FQuery.Statement = FUndoQuery.Statement;
			// Ownership moves to FQuery, and the copy's reference is cleared so that freeing the
			// copy on the next line does not free the statement now used by FQuery.
			FUndoQuery.Statement = null;
		}
		FUndoQuery.Free(    );
		FUndoQuery = null;
	}
	/// <summary>
	/// Enables the fulfil label and both radio buttons exactly when at least one of the five second
	/// ledger entry expressions has content; with all five empty the choice is greyed out but keeps
	/// its stored value.
	/// </summary>
	internal void EnableOrDisableSecondLedgerEntryExpressionsFulfilControls()
	{
	// Beroende på vad andra verifikationen ska innehålla ska de övriga kontrollerna vara aktiverade/inaktiverade
		TJournalEntryStatement WithJournalEntryStatement = null;
	
		WithJournalEntryStatement = FJournalEntryStatement;
		SecondLedgerEntryExpressionsFulfilLabel.Enabled = WithJournalEntryStatement.SecondLedgerEntryAccountIdExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.SecondLedgerEntryAmountExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.SecondLedgerEntryTextExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.SecondLedgerEntryObjectExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.SecondLedgerEntryDateExpression.ContainsSomething(    );
		SecondLedgerEntryExpressionsShallBeFulfilledRadioButton.Enabled = SecondLedgerEntryExpressionsFulfilLabel.Enabled;
		SecondLedgerEntryExpressionsShallNotBeFulfilledRadioButton.Enabled = SecondLedgerEntryExpressionsFulfilLabel.Enabled;
	}
	/// <summary>
	/// Keeps the contra account expressions tied to the relationship expression: with a
	/// relationship they are editable, without one they are disabled and emptied, and their
	/// displays refreshed, so a statement never keeps contra filters without a relationship.
	/// </summary>
	internal void EnableOrDisableContraAccountExpressionControlsAndEmptyPossiblyExpressions()
	{
	// Beroende på vad relationen ska innehålla ska de övriga kontrollerna vara aktiverade/inaktiverade
		if(  FJournalEntryStatement.LedgerEntryRelationshipExpression.ContainsSomething(    ) ) {
			// Relationship present: all contra title labels, buttons, labels and the object memo
			// are enabled; no expression content is changed.
			XContraAccountLedgerEntryAmountLabel.Enabled = true;
			ContraAccountLedgerEntryAmountButton.Enabled = true;
			ContraAccountLedgerEntryAmountLabel.Enabled = true;
			XContraAccountLedgerEntryTextLabel.Enabled = true;
			ContraAccountLedgerEntryTextButton.Enabled = true;
			ContraAccountLedgerEntryTextLabel.Enabled = true;
			XContraAccountLedgerEntryObjectLabel.Enabled = true;
			ContraAccountLedgerEntryObjectButton.Enabled = true;
			ContraAccountLedgerEntryObjectLabel.Enabled = true;
			ContraAccountLedgerEntryObjectMemo.Enabled = true;
			XContraAccountLedgerEntryDateLabel.Enabled = true;
			ContraAccountLedgerEntryDateButton.Enabled = true;
			ContraAccountLedgerEntryDateLabel.Enabled = true;
		} else 
		{
			// Relationship absent: each contra group is disabled and its expression emptied; the
			// display is rebuilt right away so the shown text matches the emptied expression.
			XContraAccountLedgerEntryAmountLabel.Enabled = false;
			ContraAccountLedgerEntryAmountButton.Enabled = false;
			ContraAccountLedgerEntryAmountLabel.Enabled = false;
	
			// Emptying here changes the statement, not just the display; UpdateTabSheet4 runs this
			// method during Init, so a loaded query carrying contra filters without a relationship
			// loses them.
			FJournalEntryStatement.ContraAccountLedgerEntryAmountExpression.EmptyExpression(    );
	
			ContraAccountLedgerEntryAmountLabel.Caption = FJournalEntryStatement.ContraAccountLedgerEntryAmountExpression.ExpressionAsText(false, FTaQueryManager, false);
			ContraAccountLedgerEntryAmountLabel.Visible =  ! IsEmpty(ContraAccountLedgerEntryAmountLabel.Caption, true);
			XContraAccountLedgerEntryTextLabel.Enabled = false;
			ContraAccountLedgerEntryTextButton.Enabled = false;
			ContraAccountLedgerEntryTextLabel.Enabled = false;
	
			FJournalEntryStatement.ContraAccountLedgerEntryTextExpression.EmptyExpression(    );
	
			ContraAccountLedgerEntryTextLabel.Caption = FJournalEntryStatement.ContraAccountLedgerEntryTextExpression.ExpressionAsText(false, FTaQueryManager, false);
			ContraAccountLedgerEntryTextLabel.Visible =  ! IsEmpty(ContraAccountLedgerEntryTextLabel.Caption, true);
			XContraAccountLedgerEntryObjectLabel.Enabled = false;
			ContraAccountLedgerEntryObjectButton.Enabled = false;
			ContraAccountLedgerEntryObjectLabel.Enabled = false;
			ContraAccountLedgerEntryObjectMemo.Enabled = false;
	
			FJournalEntryStatement.ContraAccountLedgerEntryObjectExpression.EmptyExpression(    );
	
			ContraAccountLedgerEntryObjectMemo.Text = FJournalEntryStatement.ContraAccountLedgerEntryObjectExpression.ExpressionAsText(false, FTaQueryManager, false);
			TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(ContraAccountLedgerEntryObjectMemo, ContraAccountLedgerEntryObjectLabel, 4, true);
			ContraAccountLedgerEntryObjectLabel.Visible =  ! IsEmpty(ContraAccountLedgerEntryObjectLabel.Caption, true);
			XContraAccountLedgerEntryDateLabel.Enabled = false;
			ContraAccountLedgerEntryDateButton.Enabled = false;
			ContraAccountLedgerEntryDateLabel.Enabled = false;
	
			FJournalEntryStatement.ContraAccountLedgerEntryDateExpression.EmptyExpression(    );
	
			ContraAccountLedgerEntryDateLabel.Caption = FJournalEntryStatement.ContraAccountLedgerEntryDateExpression.ExpressionAsText(false, FTaQueryManager, false);
			ContraAccountLedgerEntryDateLabel.Visible =  ! IsEmpty(ContraAccountLedgerEntryDateLabel.Caption, true);
		}
	}
	/// <summary>
	/// Enables the complement choice only for a query made purely of sampling expressions. Contra
	/// expressions are not part of the test.
	/// </summary>
	internal void EnableOrDisableSamplingExpressionsComplementControls()
	{
	// Beroende på urvalsuttkrycken ska komplementerings-kontrollerna vara aktiverade/inaktiverade
		TJournalEntryStatement WithJournalEntryStatement = null;
	
		WithJournalEntryStatement = FJournalEntryStatement;
	
		// Works out to: no expression from the first three pages and no ledger relationship, and
		// at least one of size or audit sampling. Example: only audit sampling given gives
		// enabled; adding a journal id disables it.
		SamplingExpressionsComplementLabel.Enabled = !( WithJournalEntryStatement.JournalIdExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.JournalEntryIdExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.JournalEntryDateExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.JournalEntryTextExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.JournalEntryRegisteredDateExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.JournalEntryTotalExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.JournalEntryLedgerEntryCountExpression.ContainsSomething(    ) 
			|| WithJournalEntryStatement.JournalEntryRelationshipExpression.ContainsSomething(    ) 
			|| WithJournalEntryStatement.LedgerEntryAccountIdExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.LedgerEntryAmountExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.LedgerEntryTextExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.LedgerEntryObjectExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.LedgerEntryDateExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.SecondLedgerEntryAccountIdExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.SecondLedgerEntryAmountExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.SecondLedgerEntryTextExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.SecondLedgerEntryObjectExpression.ContainsSomething(    )
			|| WithJournalEntryStatement.SecondLedgerEntryDateExpression.ContainsSomething(    ) 
			|| WithJournalEntryStatement.LedgerEntryRelationshipExpression.ContainsSomething(    )
			|| ( !WithJournalEntryStatement.SizeSamplingExpression.ContainsSomething(    )
			&&  !WithJournalEntryStatement.AuditSamplingExpression.ContainsSomething(    ) ) );
		SamplingExpressionsShallNotCompleteOtherQueriesRadioButton.Enabled = SamplingExpressionsComplementLabel.Enabled;
		SamplingExpressionsShallCompleteOtherQueriesRadioButton.Enabled = SamplingExpressionsComplementLabel.Enabled;
	}
	/// <summary>
	/// Clear-all is enabled when any page has content, where page 3 also counts the fulfil flag
	/// being false.
	/// </summary>
	internal void EnableOrDisableClearAllExpressionsButton()
	{
		ClearAllExpressionsButton.Enabled = TabSheet1ContainsSomething(    ) || TabSheet2ContainsSomething(    ) || TabSheet3ContainsSomething(    ) || TabSheet4ContainsSomething(    ) || TabSheet5ContainsSomething(    );
	}
	/// <summary>
	/// The main and extra clear buttons of a page always share one enabled state; the same holds
	/// for the four methods below.
	/// </summary>
	internal void EnableOrDisableClearTabSheet1ExpressionsButton()
	{
		ClearTabSheet1ExpressionsButton.Enabled = TabSheet1ContainsSomething(    );
		ExtraClearTabSheet1ExpressionsButton.Enabled = ClearTabSheet1ExpressionsButton.Enabled;
	}
	internal void EnableOrDisableClearTabSheet2ExpressionsButton()
	{
		ClearTabSheet2ExpressionsButton.Enabled = TabSheet2ContainsSomething(    );
		ExtraClearTabSheet2ExpressionsButton.Enabled = ClearTabSheet2ExpressionsButton.Enabled;
	}
	internal void EnableOrDisableClearTabSheet3ExpressionsButton()
	{
		ClearTabSheet3ExpressionsButton.Enabled = TabSheet3ContainsSomething(    );
		ExtraClearTabSheet3ExpressionsButton.Enabled = ClearTabSheet3ExpressionsButton.Enabled;
	}
	internal void EnableOrDisableClearTabSheet4ExpressionsButton()
	{
		ClearTabSheet4ExpressionsButton.Enabled = TabSheet4ContainsSomething(    );
		ExtraClearTabSheet4ExpressionsButton.Enabled = ClearTabSheet4ExpressionsButton.Enabled;
	}
	internal void EnableOrDisableClearTabSheet5ExpressionsButton()
	{
		ClearTabSheet5ExpressionsButton.Enabled = TabSheet5ContainsSomething(    );
		ExtraClearTabSheet5ExpressionsButton.Enabled = ClearTabSheet5ExpressionsButton.Enabled;
	}
	/// <summary>
	/// Shows the query's name, or a resource text saying it has no name yet when the name is empty.
	/// </summary>
	internal void UpdateQueryNameLabel()
	{
		if(  FQuery.Name != EmptyStr ) {
			QueryNameLabel.Caption = FQuery.Name;
		} else 
		{
			QueryNameLabel.Caption =   Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d( typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrQueryHasNoNameYet");
		}
	}
	/// <summary>
	/// Maps the chart-of-accounts types the statement works with to a resource text: old only, new
	/// only or both; every other value, including the none result rejected by
	/// StatementIsValidEnoughToSaveOrExecute, gets the neither text.
	/// </summary>
	internal void UpdateForChartOfAccountsTypeLabel()
	{
		switch (FJournalEntryStatement.ChartOfAccountsTypesStatementCanBeUsedWith(    )) {
			case TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwOld: ForChartOfAccountsTypeLabel.Caption =   Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d( typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrOnlyForOldChartOfAccountsType"); break ; 
			case TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwNew: ForChartOfAccountsTypeLabel.Caption =   Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d( typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrOnlyForNewChartOfAccountsType"); break ; 
			case TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwBoth: ForChartOfAccountsTypeLabel.Caption =   Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d( typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrBothForNewAndOldChartOfAccountsType"); break ; 
			default: ForChartOfAccountsTypeLabel.Caption =   Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d( typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrNeitherForNewNorOldChartOfAccountsType"); break ; 
		}
	}
	/// <summary>
	/// Page caption with an Alt+1 accelerator and, when expressions are given, their count in
	/// parentheses. Example: three journal expressions gives "&amp;1 Verifikation (3)". The same
	/// scheme is used for the other four pages.
	/// </summary>
	internal void UpdateTabSheet1Caption()
	{
		int GivenExpressionsOnTabSheet1 = GivenExpressionsOnTabSheet1Count(    );
		// Case 1 produces the same text the default branch would build, so only zero is truly
		// special: it omits the parentheses.
		switch (GivenExpressionsOnTabSheet1) {
			case 0: PageControl.get_Pages(0).Caption = "&1 Verifikation"; break ; 
			case 1: PageControl.get_Pages(0).Caption = "&1 Verifikation (1)"; break ; 
			default: PageControl.get_Pages(0).Caption = "&1 Verifikation (" + IntToStr(GivenExpressionsOnTabSheet1) + ")"; break ; 
		}
	}
	internal void UpdateTabSheet2Caption()
	{
		int GivenExpressionsOnTabSheet2 = GivenExpressionsOnTabSheet2Count(    );
		switch (GivenExpressionsOnTabSheet2) {
			case 0: PageControl.get_Pages(1).Caption = "&2 Transaktion"; break ; 
			case 1: PageControl.get_Pages(1).Caption = "&2 Transaktion (1)"; break ; 
			default: PageControl.get_Pages(1).Caption = "&2 Transaktion (" + IntToStr(GivenExpressionsOnTabSheet2) + ")"; break ; 
		}
	}
	internal void UpdateTabSheet3Caption()
	{
		int GivenExpressionsOnTabSheet3 = GivenExpressionsOnTabSheet3Count(    );
		switch (GivenExpressionsOnTabSheet3) {
			case 0: PageControl.get_Pages(2).Caption = "&3 Annan transaktion"; break ; 
			case 1: PageControl.get_Pages(2).Caption = "&3 Annan transaktion (1)"; break ; 
			default: PageControl.get_Pages(2).Caption = "&3 Annan transaktion (" + IntToStr(GivenExpressionsOnTabSheet3) + ")"; break ; 
		}
	}
	internal void UpdateTabSheet4Caption()
	{
		int GivenExpressionsOnTabSheet4 = GivenExpressionsOnTabSheet4Count(    );
		switch (GivenExpressionsOnTabSheet4) {
			case 0: PageControl.get_Pages(3).Caption = "&4 Relation"; break ; 
			case 1: PageControl.get_Pages(3).Caption = "&4 Relation (1)"; break ; 
			default: PageControl.get_Pages(3).Caption = "&4 Relation (" + IntToStr(GivenExpressionsOnTabSheet4) + ")"; break ; 
		}
	}
	internal void UpdateTabSheet5Caption()
	{
		int GivenExpressionsOnTabSheet5 = GivenExpressionsOnTabSheet5Count(    );
		switch (GivenExpressionsOnTabSheet5) {
			case 0: PageControl.get_Pages(4).Caption = "&5 Urval"; break ; 
			case 1: PageControl.get_Pages(4).Caption = "&5 Urval (1)"; break ; 
			default: PageControl.get_Pages(4).Caption = "&5 Urval (" + IntToStr(GivenExpressionsOnTabSheet5) + ")"; break ; 
		}
	}
	/// <summary>
	/// Counts given expressions on the first page, 0 to 8; captions and the initial page choice in
	/// Init use it. The other four counts work the same over 5, 5, 5 and 2 expressions, and none of
	/// them counts the fulfil flag.
	/// </summary>
	internal int GivenExpressionsOnTabSheet1Count()
	{
		int ReturnValue = default;
	
		ReturnValue = 0;
		if(  FJournalEntryStatement.JournalIdExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.JournalEntryIdExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.JournalEntryDateExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.JournalEntryTextExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.JournalEntryRegisteredDateExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.JournalEntryTotalExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.JournalEntryLedgerEntryCountExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.JournalEntryRelationshipExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		return ReturnValue;
	}
	internal int GivenExpressionsOnTabSheet2Count()
	{
		int ReturnValue = default;
	
		ReturnValue = 0;
		if(  FJournalEntryStatement.LedgerEntryAccountIdExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.LedgerEntryAmountExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.LedgerEntryTextExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.LedgerEntryObjectExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.LedgerEntryDateExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		return ReturnValue;
	}
	internal int GivenExpressionsOnTabSheet3Count()
	{
		int ReturnValue = default;
	
		ReturnValue = 0;
		if(  FJournalEntryStatement.SecondLedgerEntryAccountIdExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.SecondLedgerEntryAmountExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.SecondLedgerEntryTextExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.SecondLedgerEntryObjectExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.SecondLedgerEntryDateExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		return ReturnValue;
	}
	internal int GivenExpressionsOnTabSheet4Count()
	{
		int ReturnValue = default;
	
		ReturnValue = 0;
		if(  FJournalEntryStatement.LedgerEntryRelationshipExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.ContraAccountLedgerEntryAmountExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.ContraAccountLedgerEntryTextExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.ContraAccountLedgerEntryObjectExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.ContraAccountLedgerEntryDateExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		return ReturnValue;
	}
	internal int GivenExpressionsOnTabSheet5Count()
	{
		int ReturnValue = default;
	
		ReturnValue = 0;
		if(  FJournalEntryStatement.SizeSamplingExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		if(  FJournalEntryStatement.AuditSamplingExpression.ContainsSomething(    ) ) {
			ReturnValue++;
		}
		return ReturnValue;
	}
	/// <summary>
	/// Rebuilds every text on the first page from the statement, then sets each label's visibility
	/// from its caption. It does not touch the page caption or the change flag, so callers pair it
	/// with UpdateTabSheet1Caption.
	/// </summary>
	internal void UpdateTabSheet1()
	{
		JournalIdLabel.Caption = FJournalEntryStatement.JournalIdExpression.ExpressionAsText(false, FTaQueryManager, false);
		JournalEntryIdLabel.Caption = FJournalEntryStatement.JournalEntryIdExpression.ExpressionAsText(false, FTaQueryManager, false);
		JournalEntryDateLabel.Caption = FJournalEntryStatement.JournalEntryDateExpression.ExpressionAsText(false, FTaQueryManager, false);
		JournalEntryTextLabel.Caption = FJournalEntryStatement.JournalEntryTextExpression.ExpressionAsText(false, FTaQueryManager, false);
		JournalEntryRegisteredDateLabel.Caption = FJournalEntryStatement.JournalEntryRegisteredDateExpression.ExpressionAsText(false, FTaQueryManager, false);
		JournalEntryTotalLabel.Caption = FJournalEntryStatement.JournalEntryTotalExpression.ExpressionAsText(false, FTaQueryManager, false);
		JournalEntryLedgerEntryCountLabel.Caption = FJournalEntryStatement.JournalEntryLedgerEntryCountExpression.ExpressionAsText(false, FTaQueryManager, false);
		// The relationship text goes into the memo and ShowMemoOrLabel handles its display; the
		// label's visibility is tested only afterwards, from the caption left by that call.
		JournalEntryRelationshipMemo.Text = FJournalEntryStatement.JournalEntryRelationshipExpression.ExpressionAsText(false, FTaQueryManager, false, false);
		TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(JournalEntryRelationshipMemo, JournalEntryRelationshipLabel, 8, true);
		JournalIdLabel.Visible =  ! IsEmpty(JournalIdLabel.Caption, true);
		JournalEntryIdLabel.Visible =  ! IsEmpty(JournalEntryIdLabel.Caption, true);
		JournalEntryDateLabel.Visible =  ! IsEmpty(JournalEntryDateLabel.Caption, true);
		JournalEntryTextLabel.Visible =  ! IsEmpty(JournalEntryTextLabel.Caption, true);
		JournalEntryRegisteredDateLabel.Visible =  ! IsEmpty(JournalEntryRegisteredDateLabel.Caption, true);
		JournalEntryTotalLabel.Visible =  ! IsEmpty(JournalEntryTotalLabel.Caption, true);
		JournalEntryLedgerEntryCountLabel.Visible =  ! IsEmpty(JournalEntryLedgerEntryCountLabel.Caption, true);
		JournalEntryRelationshipLabel.Visible =  ! IsEmpty(JournalEntryRelationshipLabel.Caption, true);
	}
	/// <summary>
	/// Rebuilds the ledger entry page; account id and object texts go through memos and
	/// ShowMemoOrLabel, the rest into plain labels, and visibility is set last from each caption.
	/// </summary>
	internal void UpdateTabSheet2()
	{
		LedgerEntryAccountIdMemo.Text = FJournalEntryStatement.LedgerEntryAccountIdExpression.ExpressionAsText(false, FTaQueryManager, false, false);
		TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(LedgerEntryAccountIdMemo, LedgerEntryAccountIdLabel, 4, true);
		LedgerEntryAmountLabel.Caption = FJournalEntryStatement.LedgerEntryAmountExpression.ExpressionAsText(false, FTaQueryManager, false);
		LedgerEntryTextLabel.Caption = FJournalEntryStatement.LedgerEntryTextExpression.ExpressionAsText(false, FTaQueryManager, false);
		LedgerEntryObjectMemo.Text = FJournalEntryStatement.LedgerEntryObjectExpression.ExpressionAsText(false, FTaQueryManager, false);
		TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(LedgerEntryObjectMemo, LedgerEntryObjectLabel, 4, true);
		LedgerEntryDateLabel.Caption = FJournalEntryStatement.LedgerEntryDateExpression.ExpressionAsText(false, FTaQueryManager, false);
		LedgerEntryAccountIdLabel.Visible =  ! IsEmpty(LedgerEntryAccountIdLabel.Caption, true);
		LedgerEntryAmountLabel.Visible =  ! IsEmpty(LedgerEntryAmountLabel.Caption, true);
		LedgerEntryTextLabel.Visible =  ! IsEmpty(LedgerEntryTextLabel.Caption, true);
		LedgerEntryObjectLabel.Visible =  ! IsEmpty(LedgerEntryObjectLabel.Caption, true);
		LedgerEntryDateLabel.Visible =  ! IsEmpty(LedgerEntryDateLabel.Caption, true);
	}
	/// <summary>
	/// Rebuilds the second ledger entry page, including the fulfil radio buttons from the stored
	/// flag and their enabled state.
	/// </summary>
	internal void UpdateTabSheet3()
	{
		SecondLedgerEntryAccountIdMemo.Text = FJournalEntryStatement.SecondLedgerEntryAccountIdExpression.ExpressionAsText(false, FTaQueryManager, false, false);
		TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(SecondLedgerEntryAccountIdMemo, SecondLedgerEntryAccountIdLabel, 4, true);
		SecondLedgerEntryAmountLabel.Caption = FJournalEntryStatement.SecondLedgerEntryAmountExpression.ExpressionAsText(false, FTaQueryManager, false);
		SecondLedgerEntryTextLabel.Caption = FJournalEntryStatement.SecondLedgerEntryTextExpression.ExpressionAsText(false, FTaQueryManager, false);
		SecondLedgerEntryObjectMemo.Text = FJournalEntryStatement.SecondLedgerEntryObjectExpression.ExpressionAsText(false, FTaQueryManager, false);
		TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(SecondLedgerEntryObjectMemo, SecondLedgerEntryObjectLabel, 4, true);
		SecondLedgerEntryDateLabel.Caption = FJournalEntryStatement.SecondLedgerEntryDateExpression.ExpressionAsText(false, FTaQueryManager, false);
	
		// Setting Checked fires the radio button's click handler, which would mark the query as
		// changed; the flag makes those handlers skip that while the stored value is being shown.
		DoNotSetQueryIsChangedSinceLastSave = true;
		if(  FJournalEntryStatement.SecondLedgerEntryExpressionsShallBeFulfilled ) {
			SecondLedgerEntryExpressionsShallBeFulfilledRadioButton.Checked = true;
		} else 
		{
			SecondLedgerEntryExpressionsShallNotBeFulfilledRadioButton.Checked = true;
		}
		// Reset straight away so later user clicks on the radio buttons count as changes again.
		DoNotSetQueryIsChangedSinceLastSave = false;
		// Enabled state depends on the expressions just displayed, so it is recomputed here rather
		// than left to the caller.
		EnableOrDisableSecondLedgerEntryExpressionsFulfilControls(    );
		SecondLedgerEntryAccountIdLabel.Visible =  ! IsEmpty(SecondLedgerEntryAccountIdLabel.Caption, true);
		SecondLedgerEntryAmountLabel.Visible =  ! IsEmpty(SecondLedgerEntryAmountLabel.Caption, true);
		SecondLedgerEntryTextLabel.Visible =  ! IsEmpty(SecondLedgerEntryTextLabel.Caption, true);
		SecondLedgerEntryObjectLabel.Visible =  ! IsEmpty(SecondLedgerEntryObjectLabel.Caption, true);
		SecondLedgerEntryDateLabel.Visible =  ! IsEmpty(SecondLedgerEntryDateLabel.Caption, true);
	}
	/// <summary>
	/// Rebuilds the relationship page. The contra texts are written first, then the relationship
	/// check may empty them and rewrite their captions; visibility is set last so it reflects the
	/// final captions.
	/// </summary>
	internal void UpdateTabSheet4()
	{
		LedgerEntryRelationshipMemo.Text = FJournalEntryStatement.LedgerEntryRelationshipExpression.ExpressionAsText(false, FTaQueryManager, false, false);
		TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(LedgerEntryRelationshipMemo, LedgerEntryRelationshipLabel, 8, true);
		ContraAccountLedgerEntryAmountLabel.Caption = FJournalEntryStatement.ContraAccountLedgerEntryAmountExpression.ExpressionAsText(false, FTaQueryManager, false);
		ContraAccountLedgerEntryTextLabel.Caption = FJournalEntryStatement.ContraAccountLedgerEntryTextExpression.ExpressionAsText(false, FTaQueryManager, false);
		ContraAccountLedgerEntryObjectMemo.Text = FJournalEntryStatement.ContraAccountLedgerEntryObjectExpression.ExpressionAsText(false, FTaQueryManager, false);
		TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(ContraAccountLedgerEntryObjectMemo, ContraAccountLedgerEntryObjectLabel, 4, true);
		ContraAccountLedgerEntryDateLabel.Caption = FJournalEntryStatement.ContraAccountLedgerEntryDateExpression.ExpressionAsText(false, FTaQueryManager, false);
		// Emptying happens here too, so loading a query through Init applies the rule that contra
		// expressions need a relationship.
		EnableOrDisableContraAccountExpressionControlsAndEmptyPossiblyExpressions(    );
		LedgerEntryRelationshipLabel.Visible =  ! IsEmpty(LedgerEntryRelationshipLabel.Caption, true);
		ContraAccountLedgerEntryAmountLabel.Visible =  ! IsEmpty(ContraAccountLedgerEntryAmountLabel.Caption, true);
		ContraAccountLedgerEntryTextLabel.Visible =  ! IsEmpty(ContraAccountLedgerEntryTextLabel.Caption, true);
		ContraAccountLedgerEntryObjectLabel.Visible =  ! IsEmpty(ContraAccountLedgerEntryObjectLabel.Caption, true);
		ContraAccountLedgerEntryDateLabel.Visible =  ! IsEmpty(ContraAccountLedgerEntryDateLabel.Caption, true);
	}
	/// <summary>
	/// Rebuilds both sampling memos through ShowMemoOrLabel and sets label visibility from the
	/// resulting captions; complement controls are handled separately.
	/// </summary>
	internal void UpdateTabSheet5()
	{
		SizeSamplingMemo.Text = FJournalEntryStatement.SizeSamplingExpression.ExpressionAsText(false, FTaQueryManager, false);
		TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(SizeSamplingMemo, SizeSamplingLabel, 4, true);
		AuditSamplingMemo.Text = FJournalEntryStatement.AuditSamplingExpression.ExpressionAsText(false, FTaQueryManager, false);
		TTaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(AuditSamplingMemo, AuditSamplingLabel, 4, true);
		SizeSamplingLabel.Visible =  ! IsEmpty(SizeSamplingLabel.Caption, true);
		AuditSamplingLabel.Visible =  ! IsEmpty(AuditSamplingLabel.Caption, true);
	}
	/// <summary>
	/// True when any first-page expression has content; written as the negation of all being empty,
	/// which is the same as an OR of the eight tests.
	/// </summary>
	internal bool TabSheet1ContainsSomething()
	{
		return !( ! FJournalEntryStatement.JournalIdExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.JournalEntryIdExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.JournalEntryDateExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.JournalEntryTextExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.JournalEntryRegisteredDateExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.JournalEntryTotalExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.JournalEntryLedgerEntryCountExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.JournalEntryRelationshipExpression.ContainsSomething(    ) );
	}
	internal bool TabSheet2ContainsSomething()
	{
		return !( ! FJournalEntryStatement.LedgerEntryAccountIdExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.LedgerEntryAmountExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.LedgerEntryTextExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.LedgerEntryObjectExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.LedgerEntryDateExpression.ContainsSomething(    ) );
	}
	/// <summary>
	/// Unlike the other pages, the fulfil flag counts as content: the page is empty only when all
	/// five expressions are empty and the flag is true.
	/// </summary>
	internal bool TabSheet3ContainsSomething()
	{
		bool ReturnValue = default;
	
		// Example: all five empty and the flag false gives !(true && … && false) = true, so the
		// clear buttons stay enabled until clearing resets the flag to true.
		ReturnValue =  !( ! FJournalEntryStatement.SecondLedgerEntryAccountIdExpression.ContainsSomething(    )
			&&  ! FJournalEntryStatement.SecondLedgerEntryAmountExpression.ContainsSomething(    )
			&&  ! FJournalEntryStatement.SecondLedgerEntryTextExpression.ContainsSomething(    )
			&&  ! FJournalEntryStatement.SecondLedgerEntryObjectExpression.ContainsSomething(    )
			&&  ! FJournalEntryStatement.SecondLedgerEntryDateExpression.ContainsSomething(    )
			&& FJournalEntryStatement.SecondLedgerEntryExpressionsShallBeFulfilled == true );
		return ReturnValue;
	}
	internal bool TabSheet4ContainsSomething()
	{
		return !( ! FJournalEntryStatement.LedgerEntryRelationshipExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.ContraAccountLedgerEntryAmountExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.ContraAccountLedgerEntryTextExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.ContraAccountLedgerEntryObjectExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.ContraAccountLedgerEntryDateExpression.ContainsSomething(    ) );
	}
	/// <summary>
	/// True when either sampling expression has content; used for the page 5 clear buttons and
	/// clear-all.
	/// </summary>
	internal bool TabSheet5ContainsSomething()
	{
		return !( ! FJournalEntryStatement.SizeSamplingExpression.ContainsSomething(    ) &&  ! FJournalEntryStatement.AuditSamplingExpression.ContainsSomething(    ) );
	}
	/// <summary>
	/// Empties every page, then returns to the first page with focus on its first button.
	/// </summary>
	internal void EmptyAllExpressions()
	{
		EmptyAllExpressionsOnTabSheet1(    );
		EmptyAllExpressionsOnTabSheet2(    );
		EmptyAllExpressionsOnTabSheet3(    );
		EmptyAllExpressionsOnTabSheet4(    );
		EmptyAllExpressionsOnTabSheet5(    );
		// The page is made active before focus is set, since focus can only move to a control on
		// the visible page.
		PageControl.ActivePage = TabSheet1;
		ActiveControl = JournalIdButton;
	}
	/// <summary>
	/// Empties the eight first-page expressions in the statement, then refreshes the caption and
	/// texts; the other clear methods follow the same order so the display never shows stale text.
	/// </summary>
	internal void EmptyAllExpressionsOnTabSheet1()
	{
		FJournalEntryStatement.JournalIdExpression.EmptyExpression(    );
		FJournalEntryStatement.JournalEntryIdExpression.EmptyExpression(    );
		FJournalEntryStatement.JournalEntryDateExpression.EmptyExpression(    );
		FJournalEntryStatement.JournalEntryTextExpression.EmptyExpression(    );
		FJournalEntryStatement.JournalEntryRegisteredDateExpression.EmptyExpression(    );
		FJournalEntryStatement.JournalEntryTotalExpression.EmptyExpression(    );
		FJournalEntryStatement.JournalEntryLedgerEntryCountExpression.EmptyExpression(    );
		FJournalEntryStatement.JournalEntryRelationshipExpression.EmptyExpression(    );
		UpdateTabSheet1Caption(    );
		UpdateTabSheet1(    );
	}
	/// <summary>
	/// Empties the five ledger entry expressions and refreshes that page.
	/// </summary>
	internal void EmptyAllExpressionsOnTabSheet2()
	{
		FJournalEntryStatement.LedgerEntryAccountIdExpression.EmptyExpression(    );
		FJournalEntryStatement.LedgerEntryAmountExpression.EmptyExpression(    );
		FJournalEntryStatement.LedgerEntryTextExpression.EmptyExpression(    );
		FJournalEntryStatement.LedgerEntryObjectExpression.EmptyExpression(    );
		FJournalEntryStatement.LedgerEntryDateExpression.EmptyExpression(    );
		UpdateTabSheet2Caption(    );
		UpdateTabSheet2(    );
	}
	/// <summary>
	/// Besides the five expressions, resets the fulfil flag to true so TabSheet3ContainsSomething
	/// reports the page as empty.
	/// </summary>
	internal void EmptyAllExpressionsOnTabSheet3()
	{
		FJournalEntryStatement.SecondLedgerEntryAccountIdExpression.EmptyExpression(    );
		FJournalEntryStatement.SecondLedgerEntryAmountExpression.EmptyExpression(    );
		FJournalEntryStatement.SecondLedgerEntryTextExpression.EmptyExpression(    );
		FJournalEntryStatement.SecondLedgerEntryObjectExpression.EmptyExpression(    );
		FJournalEntryStatement.SecondLedgerEntryDateExpression.EmptyExpression(    );
		// UpdateTabSheet3 below turns this flag into the checked radio button with change marking
		// suppressed.
		FJournalEntryStatement.SecondLedgerEntryExpressionsShallBeFulfilled = true;
		EnableOrDisableSecondLedgerEntryExpressionsFulfilControls(    );
		UpdateTabSheet3Caption(    );
		UpdateTabSheet3(    );
	}
	/// <summary>
	/// Empties the relationship and contra expressions and refreshes the page.
	/// </summary>
	internal void EmptyAllExpressionsOnTabSheet4()
	{
		FJournalEntryStatement.LedgerEntryRelationshipExpression.EmptyExpression(    );
		FJournalEntryStatement.ContraAccountLedgerEntryAmountExpression.EmptyExpression(    );
		FJournalEntryStatement.ContraAccountLedgerEntryTextExpression.EmptyExpression(    );
		FJournalEntryStatement.ContraAccountLedgerEntryObjectExpression.EmptyExpression(    );
		FJournalEntryStatement.ContraAccountLedgerEntryDateExpression.EmptyExpression(    );
		// With the relationship now empty, this disables the contra controls; UpdateTabSheet4
		// repeats the same check.
		EnableOrDisableContraAccountExpressionControlsAndEmptyPossiblyExpressions(    );
		UpdateTabSheet4Caption(    );
		UpdateTabSheet4(    );
	}
	/// <summary>
	/// Empties both sampling expressions, then recomputes the complement controls, since with no
	/// sampling expression left they become disabled.
	/// </summary>
	internal void EmptyAllExpressionsOnTabSheet5()
	{
		FJournalEntryStatement.SizeSamplingExpression.EmptyExpression(    );
		FJournalEntryStatement.AuditSamplingExpression.EmptyExpression(    );
		EnableOrDisableSamplingExpressionsComplementControls(    );
		UpdateTabSheet5Caption(    );
		UpdateTabSheet5(    );
	}
	/// <summary>
	/// Refuses only statements that fit no chart-of-accounts type. It then shows the first of four
	/// chart-dependent expressions (journal entry relationship, ledger account id, second ledger
	/// account id, ledger relationship) that is not usable with both types, and warns.
	/// </summary>
	internal bool StatementIsValidEnoughToSaveOrExecute()
	{
		bool ReturnValue = default;
	
		// Any other result, old, new or both, passes; whether it fits the currently open accounts
		// is a separate check.
		if(  FJournalEntryStatement.ChartOfAccountsTypesStatementCanBeUsedWith(    ) == TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwNone ) {
			// The order sets which page is shown. Example: journal relationship usable with both
			// but ledger account id not gives the ledger page with focus on its account id button.
			// If all four are usable with both, no page change happens but the warning still
			// appears.
			if(  FJournalEntryStatement.JournalEntryRelationshipExpression.ChartOfAccountsTypesExpressionCanBeUsedWith(    ) != TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth ) {
				PageControl.ActivePage = TabSheet1;
				ActiveControl = JournalEntryRelationshipButton;
			} else if ( FJournalEntryStatement.LedgerEntryAccountIdExpression.ChartOfAccountsTypesExpressionCanBeUsedWith(    ) != TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth ) {
				PageControl.ActivePage = TabSheet2;
				ActiveControl = LedgerEntryAccountIdButton;
			} else if ( FJournalEntryStatement.SecondLedgerEntryAccountIdExpression.ChartOfAccountsTypesExpressionCanBeUsedWith(    ) != TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth ) {
				PageControl.ActivePage = TabSheet3;
				ActiveControl = SecondLedgerEntryAccountIdButton;
			} else if ( FJournalEntryStatement.LedgerEntryRelationshipExpression.ChartOfAccountsTypesExpressionCanBeUsedWith(    ) != TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth ) {
				PageControl.ActivePage = TabSheet4;
				ActiveControl = LedgerEntryRelationshipButton;
			}
			// Save, Save As and Execute all stop here, so a statement fitting no chart type can
			// neither be saved nor run.
			ReturnValue = false;
		
			// Shown as warning 1001; the focus change above has already pointed the user at the
			// expression to change.
			TMEPMessages.ErrMsg(TErrMsgKind.mekWarning,1001,   Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d( typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrQueryDoesNotWorkForAnyChartOfAccountsType"),EmptyStr,EmptyStr);
		} else 
		{
			ReturnValue = true;
		}
		return ReturnValue;
	}
	internal bool StatementIsValidForCurrentChartOfAccountsType()
	{
		return true;
	}
	internal bool Save()
	{
		return true;
	}
	internal bool SaveAs()
	{
		bool ReturnValue = default;
	
		ReturnValue = true;
		if(  ReturnValue ) {
			FJournalEntryStatement = FQuery.Statement as TJournalEntryStatement;
			FQueryIsChangedSinceLastSave = false;
			UpdateQueryNameLabel(    );
			InitUndoData(    );
		}
		return ReturnValue;
	}
	
	/// <summary>
	/// Creates, runs and frees the dialog for one query. It returns true only when the dialog
	/// closed with mrOk; otherwise the query's statement is put back as it was before showing. In
	/// both cases the caller's query object is the one that was edited.
	/// </summary>
	public static bool ShowJournalEntryQueryForm(TTaQueryManager TaQueryManager, ref TTaQuery AQuery, TSpecialCreateAndEditQuery ASpecialCreateAndEditQuery = TSpecialCreateAndEditQuery.scaeqNone)
{
	bool ReturnValue = default;
	// No owner is given, so the form is freed only by the finally block below.
	TJournalEntryQueryForm JournalEntryQueryForm = new TJournalEntryQueryForm(  null);
	try {
		// Init must come before InitUndoData, since the undo copy is made from the FQuery that
		// Init stores.
		JournalEntryQueryForm.Init(TaQueryManager, AQuery, ASpecialCreateAndEditQuery);
		// The undo copy reflects the query as loaded, after Init's display pass, which may already
		// have emptied contra expressions that lacked a relationship.
		JournalEntryQueryForm.InitUndoData(    );
		// Only mrOk, which SaveButtonClick sets after validation, counts as confirmed; any other
		// result, such as the mrCancel set by SaveAsButtonClick, leads to a restore.
		ReturnValue =  JournalEntryQueryForm.ShowModal(   ) == mrOk;
		// Restores exactly when not confirmed. The swap happens inside the caller's query object,
		// so even a false return leaves that object holding the copied statement rather than the
		// edited one.
		JournalEntryQueryForm.DoneUndoData(! ReturnValue);
		if(  ReturnValue ) {
			// Only on confirmation is the query written back through the ref parameter; it is the
			// same object the caller passed in.
			JournalEntryQueryForm.GetData(ref AQuery);
		}
	} finally {
		// Freed even if Init or ShowModal throws; in that case DoneUndoData is skipped and the
		// edits stay in the caller's query.
		JournalEntryQueryForm.Free();
	}
	return ReturnValue;
}

/// <summary>
/// Plain constructor passing the owner on to TForm; all set-up happens in Init, which must be
/// called before the form is shown.
/// </summary>
public TJournalEntryQueryForm(System.ComponentModel.Component AOwner) : base(AOwner)
{
}

} // End TJournalEntryQueryForm

} // End namespace JournalEntryQueryFormUnit
