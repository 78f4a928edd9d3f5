/*
 * Runs a modal dialog for editing a selection query's fields: caption, description, journal and
 * entry ids, texts, dates, base-account lists and two amount values. DataToForm copies the query
 * into the controls, building one UI handler per expression, two accounts frames and working
 * copies of both amounts. While the dialog is open, the amount edits and speed buttons change only
 * those working copies. On OK, FormCloseQuery validates every part before the form may close, and
 * ShowDlg then calls DataFromForm to write the values back into the query. Handlers and working
 * amounts are freed in FormDestroy.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace AptaSelectionQueryFormUnit
{
	[TUnitName("AptaSelectionQueryFormUnit")]
	public partial class TAptaSelectionQueryForm : Borland.Vcl.TForm
	{
		/// <summary>
		/// Forces the unit's class constructor to run before the form is first used, so unit-level
		/// initialization has already happened when any instance is built.
		/// </summary>
		static TAptaSelectionQueryForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AptaSelectionQueryFormUnit.Units.AptaSelectionQueryFormUnit).TypeHandle);
		}

		public Borland.Vcl.TLabel CaptionLabel;

		public Borland.Vcl.TLabel DescriptionLabel;

		public Borland.Vcl.TEdit CaptionEdit;

		public Borland.Vcl.TMemo DescriptionMemo;

		public Borland.Vcl.TEdit MusAmountEdit;

		public Borland.Vcl.TEdit LedgerEntryAmountEdit;

		public Borland.Vcl.TLabel LedgerEntryAmountLabel;

		public Borland.Vcl.TLabel MusAmountLabel;

		public Borland.Vcl.TSpeedButton LedgerEntryAmountSpeedButton;

		public Borland.Vcl.TSpeedButton MusAmountSpeedButton;

		public Borland.Vcl.TComboBox JournalIdOperatorComboBox;

		public Borland.Vcl.TLabel JournalIdLabel;

		public Borland.Vcl.TEdit JournalIdEdit1;

		public Borland.Vcl.TEdit JournalIdEdit2;

		public Borland.Vcl.TLabel JournalIdToLabel;

		public Borland.Vcl.TLabel JournalEntryIdLabel;

		public Borland.Vcl.TLabel JournalEntryIdToLabel;

		public Borland.Vcl.TEdit JournalEntryIdEdit1;

		public Borland.Vcl.TComboBox JournalEntryIdOperatorComboBox;

		public Borland.Vcl.TEdit JournalEntryIdEdit2;

		public Borland.Vcl.TLabel LedgerEntryTextLabel;

		public Borland.Vcl.TEdit LedgerEntryTextEdit;

		public Borland.Vcl.TComboBox LedgerEntryTextComboBox;

		public Borland.Vcl.TCheckBox LedgerEntryTextInterpretWildCardCharactersCheckBox;

		public Borland.Vcl.TLabel JournalEntryTextLabel;

		public Borland.Vcl.TEdit JournalEntryTextEdit;

		public Borland.Vcl.TComboBox JournalEntryTextOperatorComboBox;

		public Borland.Vcl.TCheckBox JournalEntryTextInterpretWildCardCharactersCheckBox;

		public Borland.Vcl.TButton OkButton;

		public Borland.Vcl.TButton CancelButton;

		public Borland.Vcl.TButton HelpButton;

		public Borland.Vcl.TPanel JournalEntryChooseDateExpressionTypePanel;

		public Borland.Vcl.TLabel JournalEntryDateExpressionTypeLabel;

		public Borland.Vcl.TRadioButton JournalEntryDateRadioButton;

		public Borland.Vcl.TRadioButton JournalEntryDayNumberRadioButton;

		public Borland.Vcl.TRadioButton JournalEntryPeriodRadioButton;

		public Borland.Vcl.TPanel LedgerEntryChooseDateExpressionTypePanel;

		public Borland.Vcl.TLabel LedgerEntryDateExpressionTypeLabel;

		public Borland.Vcl.TRadioButton LedgerEntryDateRadioButton;

		public Borland.Vcl.TRadioButton LedgerEntryDayNumberRadioButton;

		public Borland.Vcl.TRadioButton LedgerEntryPeriodRadioButton;

		public Borland.Vcl.TPageControl JournalEntryDatePageControl;

		public Borland.Vcl.TTabSheet JournalEntryDateTabSheet;

		public Borland.Vcl.TTabSheet JournalEntryDayNumberTabSheet;

		public Borland.Vcl.TTabSheet JournalEntryPeriodTabSheet;

		public Borland.Vcl.TLabel JournalEntryPeriodLabel;

		public Borland.Vcl.TComboBox JournalEntryPeriodOperatorComboBox;

		public Borland.Vcl.TComboBox JournalEntryPeriod1ComboBox;

		public Borland.Vcl.TLabel JournalEntryPeriodToLabel;

		public Borland.Vcl.TComboBox JournalEntryPeriod2ComboBox;

		public Borland.Vcl.TLabel JournalEntryDayNumberLabel;

		public Borland.Vcl.TComboBox JournalEntryDayNumberOperatorComboBox;

		public Borland.Vcl.TComboBox JournalEntryDayNumber1ComboBox;

		public Borland.Vcl.TLabel JournalEntryDayNumberToLabel;

		public Borland.Vcl.TComboBox JournalEntryDayNumber2ComboBox;

		public Borland.Vcl.TLabel JournalEntryDateLabel;

		public Borland.Vcl.TComboBox JournalEntryDateOperatorComboBox;

		public Borland.Vcl.TEdit JournalEntryDateEdit1;

		public Borland.Vcl.TLabel JournalEntryDateToLabel;

		public Borland.Vcl.TEdit JournalEntryDateEdit2;

		public Borland.Vcl.TPageControl LedgerEntryPageControl;

		public Borland.Vcl.TTabSheet LedgerEntryDateTabSheet;

		public Borland.Vcl.TTabSheet LedgerEntryDayNumberTabSheet;

		public Borland.Vcl.TTabSheet LedgerEntryPeriodTabSheet;

		public Borland.Vcl.TLabel LedgerEntryPeriodLabel;

		public Borland.Vcl.TComboBox LedgerEntryPeriodOperatorComboBox;

		public Borland.Vcl.TComboBox LedgerEntryPeriod1ComboBox;

		public Borland.Vcl.TLabel LedgerEntryPeriodToLabel;

		public Borland.Vcl.TComboBox LedgerEntryPeriod2ComboBox;

		public Borland.Vcl.TLabel LedgerEntryDayNumberLabel;

		public Borland.Vcl.TComboBox LedgerEntryDayNumberOperatorComboBox;

		public Borland.Vcl.TComboBox LedgerEntryDayNumber1ComboBox;

		public Borland.Vcl.TLabel LedgerEntryDayNumberToLabel;

		public Borland.Vcl.TComboBox LedgerEntryDayNumber2ComboBox;

		public Borland.Vcl.TLabel LedgerEntryDateLabel;

		public Borland.Vcl.TComboBox LedgerEntryDateOperatorComboBox;

		public Borland.Vcl.TEdit LedgerEntryDateEdit1;

		public Borland.Vcl.TLabel LedgerEntryDateToLabel;

		public Borland.Vcl.TEdit LedgerEntryDateEdit2;

		public Borland.Vcl.TBevel Bevel1;

		public Borland.Vcl.TBevel Bevel2;

		public Borland.Vcl.TBevel Bevel3;

		public Borland.Vcl.TBevel Bevel4;

		public Borland.Vcl.TBevel Bevel5;

		public Borland.Vcl.TBevel Bevel6;

		public Borland.Vcl.TBevel Bevel7;

		public Borland.Vcl.TBevel Bevel8;

		public Borland.Vcl.TLabel AmountDebitCreditChoiceLabel;

		public Borland.Vcl.TComboBox AmountDebitCreditComboBox;

		public Borland.Vcl.TPanel AccountsNewCOATPanel;

		public Borland.Vcl.TPanel AccountsOldCOATPanel;

		/// <summary>
		/// Set in DataToForm and used to reach the data provider and to initialize the date
		/// handlers and the accounts frames.
		/// </summary>
		internal TaQueryManagerUnit.TTaQueryManager FTaQueryManager;

		internal DataProviderInterfaceUnit.IDataProvider FDataProvider;

		/// <summary>
		/// The query being edited; DataFromForm writes the account lists and both amounts into this
		/// object rather than into its parameter.
		/// </summary>
		internal GarvoLia.TAptaSelectionQuery FQuery;

		/// <summary>
		/// Together with FTemplateMode, decides in HandleTemplateMode whether one or both account
		/// panels are shown.
		/// </summary>
		internal bool FNewCoatActive;

		internal bool FTemplateMode;

		/// <summary>
		/// Created by InitPanel with the form as owner, so FormDestroy does not free it.
		/// </summary>
		internal AccountsFrameUnit.TAccountsFrame BaseAccountsNewCOATFrame;

		internal AccountsFrameUnit.TAccountsFrame BaseAccountsOldCOATFrame;

		/// <summary>
		/// Each UI handler binds one query expression to its group of controls; all six are created
		/// in DataToForm and freed in FormDestroy.
		/// </summary>
		internal JournalIdFormUnit.TJournalIdUiHandler FJournalIdUiHandler;

		internal JournalEntryIdFormUnit.TJournalEntryIdUiHandler FJournalEntryIdUiHandler;

		internal TextFormUnit.TTextUiHandler FJournalEntryTextUiHandler;

		internal TextFormUnit.TTextUiHandler FLedgerEntryTextUiHandler;

		internal DateFormUnit.TDateUiHandler FJournalEntryDateUiHandler;

		internal DateFormUnit.TDateUiHandler FLedgerEntryDateUiHandler;

		/// <summary>
		/// Working copy of the ledger-entry amount: the dialog and edit change it, and it reaches
		/// the query only through DataFromForm after OK.
		/// </summary>
		internal AmountExpressionUnit.TAmountValue FTmpLedgerEntryAmount;

		/// <summary>
		/// Working copy of the MusAmount value, handled the same way as FTmpLedgerEntryAmount.
		/// </summary>
		internal AmountExpressionUnit.TAmountValue FTmpMusAmount;

		public void LedgerEntryAmountSpeedButtonClick(System.Object Sender)
		{
			// The option dialog edits FTmpLedgerEntryAmount in place; the edit is refreshed only
			// when the dialog returns true.
			if (AmountOptionFormUnit.TAmountOptionForm.ShowDlg(AmountOptionFormUnit.TAmountOptionForm.__n1503b059960c401807b7cf94.__nb235c1e93c71e7796b98d39c, FTmpLedgerEntryAmount, "Värde från fält på Väsentlighetstal"))
			{
				HandleAmountField(TAptaSelectionQueryForm.m.at, FTmpLedgerEntryAmount, LedgerEntryAmountEdit, FDataProvider);
			}
		}

		public void MusAmountSpeedButtonClick(System.Object Sender)
		{
			// Same flow as the ledger-entry button, but bound to FTmpMusAmount and MusAmountEdit.
			if (AmountOptionFormUnit.TAmountOptionForm.ShowDlg(AmountOptionFormUnit.TAmountOptionForm.__n1503b059960c401807b7cf94.__nb235c1e93c71e7796b98d39c, FTmpMusAmount, "Värde från fält på Väsentlighetstal"))
			{
				HandleAmountField(TAptaSelectionQueryForm.m.at, FTmpMusAmount, MusAmountEdit, FDataProvider);
			}
		}

		public void FormCloseQuery(System.Object Sender, ref System.Boolean CanClose)
		{
			// Validation runs only for OK; Cancel or closing the window always lets the form
			// close, and the query is left untouched because ShowDlg only calls DataFromForm on
			// mrOk.
			if (this.ModalResult == Borland.Vcl.TModalResult.mrOk)
			{
				AccountIdExpressionUnit.TAccountIdList NewCOAT = new AccountIdExpressionUnit.TAccountIdList();
				AccountIdExpressionUnit.TAccountIdList OldCOAT = new AccountIdExpressionUnit.TAccountIdList();
				System.Boolean NewCoatOk;
				// Both frame checks run before the chain below, so both are always evaluated even
				// if an earlier handler check fails.
				NewCoatOk = BaseAccountsNewCOATFrame.CheckOkToClose();
				System.Boolean OldCoatOk;
				OldCoatOk = BaseAccountsOldCOATFrame.CheckOkToClose();
				try
				{
					// The && chain stops at the first false, so later validators, and any message
					// they raise, are skipped once one fails; IsAmountOk and IsMUSValueOk run only
					// when every earlier check passed.
					CanClose = this.FJournalIdUiHandler.OkPressedValidate() && this.FJournalEntryIdUiHandler.OkPressedValidate() && this.FJournalEntryTextUiHandler.OkPressedValidate() && this.FLedgerEntryTextUiHandler.OkPressedValidate() && this.FJournalEntryDateUiHandler.OkPressedValidate() && this.FLedgerEntryDateUiHandler.OkPressedValidate() && NewCoatOk && OldCoatOk && this.IsAmountOk() && this.IsMUSValueOk();
				}
				finally
				{
					NewCOAT.Free();
					OldCOAT.Free();
				}
			}
			else
			{
				CanClose = true;
			}
		}

		public void FormDestroy(System.Object Sender)
		{
			// Frees everything DataToForm created with new except the accounts frames, which the
			// form owns as components.
			FJournalIdUiHandler.Free();
			FJournalEntryIdUiHandler.Free();
			FJournalEntryTextUiHandler.Free();
			FLedgerEntryTextUiHandler.Free();
			FJournalEntryDateUiHandler.Free();
			FLedgerEntryDateUiHandler.Free();
			FTmpLedgerEntryAmount.Free();
			FTmpMusAmount.Free();
		}

		public void LedgerEntryAmountEditExit(System.Object Sender)
		{
			// Pairs the edit with its own working value, so text typed there and choices from the
			// speed-button dialog update the same object that validation and DataFromForm read.
			HandleAmountEditExit(TAptaSelectionQueryForm.m.at, LedgerEntryAmountEdit, FTmpLedgerEntryAmount);
		}

		public void MusAmountEditExit(System.Object Sender)
		{
			HandleAmountEditExit(TAptaSelectionQueryForm.m.at, MusAmountEdit, FTmpMusAmount);
		}

		public void HelpButtonClick(System.Object Sender)
		{
			HelpSystemUnit.THelpSystem.ShowHelp("EditTaSelectionQuery");
		}

		internal void HandleTemplateMode()
		{
			if (!FTemplateMode)
			{
				// Outside template mode only one chart of accounts is shown, so the visible panel
				// is stretched over the space both panels cover: from the new panel's left edge to
				// the old panel's right edge.
				System.Int32 Left;
				Left = AccountsNewCOATPanel.Left;
				System.Int32 Width;
				// For example, new panel at Left 8 and old panel at Left 300 with Width 280 gives
				// Width 300 + 280 - 8 = 572.
				Width = AccountsOldCOATPanel.Left + AccountsOldCOATPanel.Width - Left;
				if (FNewCoatActive)
				{
					AccountsNewCOATPanel.Width = Width;
					AccountsOldCOATPanel.Visible = false;
				}
				else
				{
					// The old panel must also be moved to the new panel's left edge, since it
					// starts further right; the new panel already sits there.
					AccountsNewCOATPanel.Visible = false;
					AccountsOldCOATPanel.Width = Width;
					AccountsOldCOATPanel.Left = Left;
				}
			}
		}

		internal System.Boolean IsAmountOk()
		{
			System.Boolean Result;
			// A value taken from a field passes whatever its amount; a typed amount must be zero
			// or more, so -5 fails and shows the error message.
			Result = FTmpLedgerEntryAmount.IsField() || FTmpLedgerEntryAmount.Amount >= 0;
			if (!Result)
			{
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(0, 8594, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AptaQueryManagerStringsUnit.Units.AptaQueryManagerStringsUnit), "AptaQueryManagerStringsUnit:cInvalidSelectionQueryAmountValue"), "", "");
			}
			return Result;
		}

		internal System.Boolean IsMUSValueOk()
		{
			System.Boolean Result;
			// Same rule as IsAmountOk, applied to FTmpMusAmount with its own error text.
			Result = FTmpMusAmount.IsField() || FTmpMusAmount.Amount >= 0;
			if (!Result)
			{
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(0, 8594, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AptaQueryManagerStringsUnit.Units.AptaQueryManagerStringsUnit), "AptaQueryManagerStringsUnit:cInvalidSelectionQueryMUSValue"), "", "");
			}
			return Result;
		}

		internal void InitPanel(System.String Name, Borland.Vcl.TPanel ParentPanel, out AccountsFrameUnit.TAccountsFrame AccountsFrame, AccountIdExpressionUnit.TAccountIdList AccountIdList, System.String Caption)
		{
			// The form is passed as owner, so the frame is freed with the form; the out parameter
			// stores it in the caller's field, which DataFromForm later reads.
			AccountsFrame = new AccountsFrameUnit.TAccountsFrame(this);
			AccountsFrame.Name = Name;
			AccountsFrame.Parent = ParentPanel;
			// alClient makes the frame fill its panel, so the width changes made in
			// HandleTemplateMode carry over to the frame.
			AccountsFrame.Align = Borland.Vcl.TAlign.alClient;
			AccountsFrame.Init(FTaQueryManager, AccountIdList, Caption);
		}

		internal System.Boolean UseHelp()
		{
			// Always returns true, so the check in DataToForm never removes the help button.
			return true;
		}

		internal void RemoveHelpButton()
		{
			HelpButton.Visible = false;
		}

		public void DataToForm(TaQueryManagerUnit.TTaQueryManager TaQueryManager, GarvoLia.TAptaSelectionQuery Query, System.Boolean NewCoatActive, System.Boolean TemplateMode)
		{
			FTaQueryManager = TaQueryManager;
			// FDataProvider is needed by HandleAmountField to work out the amount shown for
			// field-based values.
			FDataProvider = FTaQueryManager.AppData.GetDataProvider();
			FQuery = Query;
			FNewCoatActive = NewCoatActive;
			FTemplateMode = TemplateMode;
			CaptionEdit.Text = FQuery.Caption;
			DescriptionMemo.Text = FQuery.Description;
			// Each handler is built from its control group and then initialized from the matching
			// expression; DataFromForm relies on these handlers existing, so DataToForm must run
			// before it.
			FJournalIdUiHandler = new JournalIdFormUnit.TJournalIdUiHandler(false, JournalIdLabel, JournalIdOperatorComboBox, JournalIdEdit1, JournalIdToLabel, JournalIdEdit2);
			FJournalIdUiHandler.Init(Query.JournalIdExpression);
			FJournalEntryIdUiHandler = new JournalEntryIdFormUnit.TJournalEntryIdUiHandler(false, JournalEntryIdLabel, JournalEntryIdOperatorComboBox, JournalEntryIdEdit1, JournalEntryIdToLabel, JournalEntryIdEdit2);
			FJournalEntryIdUiHandler.Init(Query.JournalEntryIdExpression);
			FJournalEntryTextUiHandler = new TextFormUnit.TTextUiHandler(false, JournalEntryTextLabel, JournalEntryTextOperatorComboBox, JournalEntryTextEdit, JournalEntryTextInterpretWildCardCharactersCheckBox);
			FJournalEntryTextUiHandler.Init(Query.JournalEntryTextExpression);
			FLedgerEntryTextUiHandler = new TextFormUnit.TTextUiHandler(false, LedgerEntryTextLabel, LedgerEntryTextComboBox, LedgerEntryTextEdit, LedgerEntryTextInterpretWildCardCharactersCheckBox);
			FLedgerEntryTextUiHandler.Init(Query.LedgerEntryTextExpression);
			FJournalEntryDateUiHandler = new DateFormUnit.TDateUiHandler(FTaQueryManager, false, JournalEntryDatePageControl, JournalEntryChooseDateExpressionTypePanel, JournalEntryDateLabel, JournalEntryDateRadioButton, JournalEntryDayNumberRadioButton, JournalEntryPeriodRadioButton, JournalEntryDateTabSheet, JournalEntryDateLabel, JournalEntryDateOperatorComboBox, JournalEntryDateEdit1, JournalEntryDateToLabel, JournalEntryDateEdit2, JournalEntryDayNumberTabSheet, JournalEntryDayNumberLabel, JournalEntryDayNumberOperatorComboBox, JournalEntryDayNumber1ComboBox, JournalEntryDayNumberToLabel, JournalEntryDayNumber2ComboBox, JournalEntryPeriodTabSheet, JournalEntryPeriodLabel, JournalEntryPeriodOperatorComboBox, JournalEntryPeriod1ComboBox, JournalEntryPeriodToLabel, JournalEntryPeriod2ComboBox);
			FJournalEntryDateUiHandler.Init(Query.JournalEntryDateExpression);
			FLedgerEntryDateUiHandler = new DateFormUnit.TDateUiHandler(FTaQueryManager, false, LedgerEntryPageControl, LedgerEntryChooseDateExpressionTypePanel, LedgerEntryDateExpressionTypeLabel, LedgerEntryDateRadioButton, LedgerEntryDayNumberRadioButton, LedgerEntryPeriodRadioButton, LedgerEntryDateTabSheet, LedgerEntryDateLabel, LedgerEntryDateOperatorComboBox, LedgerEntryDateEdit1, LedgerEntryDateToLabel, LedgerEntryDateEdit2, LedgerEntryDayNumberTabSheet, LedgerEntryDayNumberLabel, LedgerEntryDayNumberOperatorComboBox, LedgerEntryDayNumber1ComboBox, LedgerEntryDayNumberToLabel, LedgerEntryDayNumber2ComboBox, LedgerEntryPeriodTabSheet, LedgerEntryPeriodLabel, LedgerEntryPeriodOperatorComboBox, LedgerEntryPeriod1ComboBox, LedgerEntryPeriodToLabel, LedgerEntryPeriod2ComboBox);
			FLedgerEntryDateUiHandler.Init(Query.LedgerEntryDateExpression);
			InitPanel("BaseAccountsNewCOAT", AccountsNewCOATPanel, out BaseAccountsNewCOATFrame, FQuery.AccountsNewCOAT, "Grundkonto (BAS 20XX)");
			InitPanel("BaseAccountsOldCOAT", AccountsOldCOATPanel, out BaseAccountsOldCOATFrame, FQuery.AccountsOldCOAT, "Grundkonto (BAS 96)");
			// Maps the stored choice to the combo index: debit to 1, credit to 2, anything else to
			// 0; DataFromForm uses the reverse mapping.
			switch (FQuery.LedgerEntryAmountExpression.AmountDebitCreditChoice)
			{
			case TaExpressionUnit.TAmountDebitCreditChoice.adccDebit:
				{
					AmountDebitCreditComboBox.ItemIndex = 1;
					break;
				}

				
			case TaExpressionUnit.TAmountDebitCreditChoice.adccCredit:
				{
					AmountDebitCreditComboBox.ItemIndex = 2;
					break;
				}

				
			
			default: 
				{
					AmountDebitCreditComboBox.ItemIndex = 0;
					break;
				}
			
			}
			FTmpLedgerEntryAmount = new AmountExpressionUnit.TAmountValue();
			// The form shows only an equal-to amount: any other operator in the stored expression
			// starts the working value cleared, and saving then writes an equal-to expression or
			// an empty one.
			if (FQuery.LedgerEntryAmountExpression.Operator == TaExpressionUnit.TOperatorInExpression.oieEqualTo)
			{
				FTmpLedgerEntryAmount.Assign(FQuery.LedgerEntryAmountExpression.Amount1);
				// Marks the copied value as present so HandleAmountField shows it and DataFromForm
				// writes it back.
				FTmpLedgerEntryAmount.IsNothing = false;
			}
			else
			{
				FTmpLedgerEntryAmount.Clear();
			}
			HandleAmountField(TAptaSelectionQueryForm.m.at, FTmpLedgerEntryAmount, LedgerEntryAmountEdit, FDataProvider);
			FTmpMusAmount = new AmountExpressionUnit.TAmountValue();
			FTmpMusAmount.Assign(FQuery.MusAmount);
			HandleAmountField(TAptaSelectionQueryForm.m.at, FTmpMusAmount, MusAmountEdit, FDataProvider);
			// Runs after the accounts frames exist, because it resizes the panels that hold them.
			HandleTemplateMode();
			if (!UseHelp())
			{
				RemoveHelpButton();
			}
		}

		public void DataFromForm(GarvoLia.TAptaSelectionQuery Query)
		{
			// ShowDlg passes the same query object it gave to DataToForm, so FQuery and Query
			// refer to the same object there.
			Query.Caption = CaptionEdit.Text;
			Query.Description = DescriptionMemo.Text;
			FJournalIdUiHandler.GetData(Query.JournalIdExpression);
			FJournalEntryIdUiHandler.GetData(Query.JournalEntryIdExpression);
			FJournalEntryDateUiHandler.GetData(Query.JournalEntryDateExpression);
			FLedgerEntryDateUiHandler.GetData(Query.LedgerEntryDateExpression);
			FJournalEntryTextUiHandler.GetData(Query.JournalEntryTextExpression);
			FLedgerEntryTextUiHandler.GetData(Query.LedgerEntryTextExpression);
			FQuery.AccountsNewCOAT.Assign(BaseAccountsNewCOATFrame.AccountIdList);
			FQuery.AccountsOldCOAT.Assign(BaseAccountsOldCOATFrame.AccountIdList);
			// An empty amount empties the whole ledger-entry amount expression and resets its
			// choice to adccAmount, whatever the combo shows.
			if (FTmpLedgerEntryAmount.IsNothing)
			{
				FQuery.LedgerEntryAmountExpression.EmptyExpression();
				FQuery.LedgerEntryAmountExpression.AmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
			}
			else
			{
				// Reverse of the DataToForm mapping: index 1 gives debit, 2 gives credit, 0 or any
				// other index gives adccAmount.
				switch (AmountDebitCreditComboBox.ItemIndex)
				{
				case 1:
					{
						FQuery.LedgerEntryAmountExpression.AmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccDebit;
						break;
					}

					
				case 2:
					{
						FQuery.LedgerEntryAmountExpression.AmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccCredit;
						break;
					}

					
				
				default: 
					{
						FQuery.LedgerEntryAmountExpression.AmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
						break;
					}
				
				}
				// The operator is always set to equal-to, matching the only form DataToForm loads
				// into the working value.
				FQuery.LedgerEntryAmountExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieEqualTo;
				FQuery.LedgerEntryAmountExpression.Amount1.Assign(FTmpLedgerEntryAmount);
			}
			if (FTmpMusAmount.IsNothing)
			{
				// An empty working value clears the query's MusAmount instead of copying an empty
				// value over it.
				FQuery.MusAmount.Clear();
			}
			else
			{
				FQuery.MusAmount.Assign(FTmpMusAmount);
			}
		}

		public static System.Boolean ShowDlg(TaQueryManagerUnit.TTaQueryManager TaQueryManager, GarvoLia.TAptaSelectionQuery Query, System.Boolean NewCoatActive, [System.Runtime.InteropServices.DefaultParameterValue(false)] System.Boolean TemplateMode)
		{
			AptaSelectionQueryFormUnit.TAptaSelectionQueryForm Dlg;
			System.Boolean Result = false;
			// Created without an owner, so the finally block is the only place it is freed,
			// whether DataToForm, ShowModal or DataFromForm throws.
			Dlg = new AptaSelectionQueryFormUnit.TAptaSelectionQueryForm(null);
			try
			{
				Dlg.DataToForm(TaQueryManager, Query, NewCoatActive, TemplateMode);
				// Query is changed only on OK, and only after FormCloseQuery has let the form
				// close, so DataFromForm reads values that passed validation.
				if (Dlg.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
				{
					Dlg.DataFromForm(Query);
					Result = true;
				}
			}
			finally
			{
				Dlg.Free();
			}
			return Result;
		}

		/// <summary>
		/// Shared by DataToForm, both speed-button handlers and the edit-exit path to redraw an
		/// amount edit from its working value.
		/// </summary>
		[TMethod(4)]
		public static void HandleAmountField(TAptaSelectionQueryForm.m Self, AmountExpressionUnit.TAmountValue Amount, Borland.Vcl.TEdit AmountEdit, DataProviderInterfaceUnit.IDataProvider DataProvider)
		{
			if (Amount.IsNothing)
			{
				// An empty value shows as blank text and leaves the edit enabled so an amount can
				// be typed.
				AmountEdit.Text = "";
			}
			else
			{
				// The shown number is the amount to use for the current data provider; for a
				// field-based value the field's caption is appended, e.g. 1500 from a field
				// captioned X gives "1500 [X]".
				AmountEdit.Text = Borland.Vcl.Units.SysUtils.CurrToStr(Amount.AmmountToUseInQuestion(DataProvider));
				if (Amount.IsField())
				{
					AmountEdit.Text = AmountEdit.Text + " [" + Amount.AmmountAddress.Caption + "]";
				}
			}
			// The edit is disabled only for a present field-based value, so it can be changed only
			// through the speed-button dialog; typed or empty values stay editable.
			AmountEdit.Enabled = !(!Amount.IsNothing && Amount.IsField());
		}

		public TAptaSelectionQueryForm(System.ComponentModel.Component AOwner)	: base (AOwner)
		{
		}

		[TIdentifier("CreateNew")]
		public TAptaSelectionQueryForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 Dummy, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 PopupMode)	: base (AOwner, Dummy, PopupMode)
		{
		}

	}

}
