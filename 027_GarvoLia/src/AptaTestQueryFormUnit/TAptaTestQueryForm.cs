/*
 * Runs a modal dialog for editing one AptaTest query. ShowDlg creates the form, and InitData
 * copies the query into the controls, builds account frames into four panels and makes working
 * copies of the two smallest-sum amounts. While the dialog is open, the speed buttons and
 * edit-exit handlers keep the working amounts and their edits in step, and the interval checkbox
 * switches the upper percentage on or off. On OK, FormCloseQuery runs the frame checks and the
 * field validators and keeps the form open when one fails. Only after that does ShowDlg call
 * UpdateData, which writes the controls and working amounts back into the same query object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.SysInit;
using TObject = System.Object; // TObject is System.Object in Delphi for .NET: the handlers bind to the form's events
using AccountIdExpressionUnit;
using AccountsFrameUnit;
using AmountExpressionUnit;
using AptaQueryManagerStringsUnit;
using AptaTestReportUnit;
using AptaTestTypesUnit;
using AptaSelectionQueryFormUnit;
using LedgerEntryRelationshipExpressionUnit;
using JournalIdFormUnit;
using JournalEntryStatementUnit;
using CYVEVIAMessagesUnit;
using HelpSystemUnit;
using SuperAccountIdExpressionUnit;
using TaExpressionUnit;
using TaMiscellaneousRoutinesUnit;
using TaQueryMiscellaneousRoutinesUnit;
using TaQueryManagerUnit;
using TaStatementUnit;
using DataProviderInterfaceUnit;
using DateExpressionUnit;
namespace AptaTestQueryFormUnit
{
	[TUnitNameAttribute("AptaTestQueryFormUnit")]
	public partial class TAptaTestQueryForm : TForm
	{
		//METHOD DEFINITIONS
		public void SmallestSumBaseAccountSpeedButtonClick(TObject Sender)
		{
			// Opens the amount option dialog on the working copy FTmpSmallestSumBaseAccount; the
			// edit is refreshed from that value, through FDataProvider, only when the dialog
			// returns true.
			if (AmountOptionFormUnit.TAmountOptionForm.ShowDlg(AmountOptionFormUnit.TAmountOptionForm.__n1503b059960c401807b7cf94.__nb235c1e93c71e7796b98d39c, FTmpSmallestSumBaseAccount, "Värde från fält på Väsentlighetstal"))
			{
				AptaSelectionQueryFormUnit.TAptaSelectionQueryForm.HandleAmountField(AptaSelectionQueryFormUnit.TAptaSelectionQueryForm.m.at, FTmpSmallestSumBaseAccount, SmallestSumBaseAccountEdit, FDataProvider);
			}
		} //SmallestSumBaseAccountSpeedButtonClick
		
		
		public void SmallestSumDifferenceSpeedButtonClick(TObject Sender)
		{
			// Same flow as the base-account button, acting on FTmpSmallestSumDifference and its
			// edit.
			if (AmountOptionFormUnit.TAmountOptionForm.ShowDlg(AmountOptionFormUnit.TAmountOptionForm.__n1503b059960c401807b7cf94.__nb235c1e93c71e7796b98d39c, FTmpSmallestSumDifference, "Värde från fält på Väsentlighetstal"))
			{
				AptaSelectionQueryFormUnit.TAptaSelectionQueryForm.HandleAmountField(AptaSelectionQueryFormUnit.TAptaSelectionQueryForm.m.at, FTmpSmallestSumDifference, SmallestSumDifferenceEdit, FDataProvider);
			}
		} //SmallestSumDifferenceSpeedButtonClick
		
		
		public void UsePercentageIntervallCheckBoxClick(TObject Sender)
		{
			// Re-applies the enabled state of the upper percentage bound each time the checkbox
			// changes; unchecking also clears ToPercentageEdit.
			HandleToPercentageEnabled();
		} //UsePercentageIntervallCheckBoxClick
		
		
		public void FormCloseQuery(TObject Sender, ref bool CanClose)
		{
			// Validation runs only when closing with OK; a close with any other modal result is
			// always allowed.
			if (ModalResult == TModalResult.mrOk)
			{
				AccountIdExpressionUnit.TAccountIdList Accounts = new AccountIdExpressionUnit.TAccountIdList();
				AccountIdExpressionUnit.TAccountIdList Accounts2 = new AccountIdExpressionUnit.TAccountIdList();
				// The four frame checks are evaluated here, before the && chain, so each frame
				// runs its check even when another fails. The validators in the chain
				// short-circuit: after the first false, the rest do not run and only one of their
				// messages appears.
				bool BaseAccountsNewCOATFrameIsOk = BaseAccountsNewCOATFrame.CheckOkToClose();
				bool BaseAccountsOldCOATFrameIsOk = BaseAccountsOldCOATFrame.CheckOkToClose();
				Currency Percentage1__ = 0;
				bool IsNothing1__ = false;
				Currency Percentage2__ = 0;
				bool IsNothing2__ = false;
				int Period1No__ = 0;
				int Period2No__ = 0;
				bool ContraAccountsNewCOATFrameIsOk = ContraAccountsNewCOATFrame.CheckOkToClose();
				bool ContraAccountsOldCOATFrameIsOk = ContraAccountsOldCOATFrame.CheckOkToClose();
				try {
					// IsPercentageOk and IsPeriodOk may move a lone upper value into the lower
					// field before checking it, and each validator shows its own information
					// message on failure. Setting CanClose to false keeps the dialog open with the
					// input intact.
					if ((((((((FJournalIdUiHandler.OkPressedValidate() && BaseAccountsNewCOATFrameIsOk) && BaseAccountsOldCOATFrameIsOk) && ContraAccountsNewCOATFrameIsOk) && ContraAccountsOldCOATFrameIsOk) && IsSmallestSumBaseAccountOk()) && IsSmallestSumDifferenceOk()) && IsPercentageOk(out Percentage1__, out IsNothing1__, out Percentage2__, out IsNothing2__)) && IsPeriodOk(out Period1No__, out Period2No__))
					{
						CanClose = true;
					}
					else
					{
						CanClose = false;
					}
				} finally {
					Accounts.Free();
					Accounts2.Free();
				}
			}
			else
			{
				CanClose = true;
			}
		} //FormCloseQuery
		
		
		public void SmallestSumBaseAccountEditExit(TObject Sender)
		{
			// Passes the edit and its working amount to the shared TAptaSelectionQueryForm handler
			// when focus leaves the edit.
			AptaSelectionQueryFormUnit.TAptaSelectionQueryForm.HandleAmountEditExit(AptaSelectionQueryFormUnit.TAptaSelectionQueryForm.m.at, SmallestSumBaseAccountEdit, FTmpSmallestSumBaseAccount);
		} //SmallestSumBaseAccountEditExit
		
		
		public void SmallestSumDifferenceEditExit(TObject Sender)
		{
			AptaSelectionQueryFormUnit.TAptaSelectionQueryForm.HandleAmountEditExit(AptaSelectionQueryFormUnit.TAptaSelectionQueryForm.m.at, SmallestSumDifferenceEdit, FTmpSmallestSumDifference);
		} //SmallestSumDifferenceEditExit
		
		
		public void FormDestroy(TObject Sender)
		{
			// Frees the three objects created in InitData. The account frames are not freed here
			// because InitPanel creates them with the form as owner.
			FTmpSmallestSumBaseAccount.Free();
			FTmpSmallestSumDifference.Free();
			FJournalIdUiHandler.Free();
		} //FormDestroy
		
		
		public void HelpButtonClick(TObject Sender)
		{
			THelpSystem.ShowHelp("EditTaTestQuery");
		} //HelpButtonClick
		
		
		public void UpdateOldContraAccountsButtonClick(TObject Sender)
		{
		} //UpdateOldContraAccountsButtonClick
		
		
		/// <summary>
		/// Appends a month label to each period item in both combo boxes, then selects the stored
		/// periods. Item Counter stands for the month Counter months after the financial year's
		/// begin date. A month whose yyyymm text sorts after the year's end month gets
		/// cPeriodDoesNotExistText instead. Because yyyymm is fixed width, string.Compare orders it
		/// like the dates. For example, if MaxLengthForFinancialYear() returns 18 for a 12-month
		/// year, items 0–11 get month labels and items 12–17 get the not-exists text.
		/// </summary>
		internal void InitPeriod()
		{
			//VAR
			int Counter = 0;
			int MaxLength = 0;
			AccountsManagerInterfaceUnit.IFinancialYear FinancialYear = null;
			string CurrentFinancialYearString = "";
			string PeriodString = "";
			//VAR_END
			if (FTaQueryManager != null)
			{
				FinancialYear = FTaQueryManager.GetCurrentFinancialYear();
			}
			if (FinancialYear != null)
			{
				SysUtils.DateTimeToString(ref CurrentFinancialYearString, "yyyymm", FinancialYear.GetEndDate());
				// Both combo boxes must already hold at least MaxLengthForFinancialYear() items,
				// because set_Strings replaces existing entries by index.
				MaxLength = FTaQueryManager.MaxLengthForFinancialYear() - 1;
				for (Counter = 0; Counter <= MaxLength; Counter += 1)
				{
					SysUtils.DateTimeToString(ref PeriodString, "yyyymm", SysUtils.IncMonth(FinancialYear.GetBeginDate(), Counter));
					if (string.Compare(PeriodString, CurrentFinancialYearString) <= 0)
					{
						SysUtils.DateTimeToString(ref PeriodString, "mmm yyyy", SysUtils.IncMonth(FinancialYear.GetBeginDate(), Counter));
					}
					else
					{
						PeriodString = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cPeriodDoesNotExistText;
					}
					// Each item keeps its current text, and " (" + adjusted label + ")" is
					// appended to it.
					StartPeriodComboBox.Items.set_Strings(Counter, StartPeriodComboBox.Items.get_Strings(Counter) +" " +"(" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AdjustShortMonthName(PeriodString, true) + ")");
					EndPeriodComboBox.Items.set_Strings(Counter, EndPeriodComboBox.Items.get_Strings(Counter) +" " +"(" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AdjustShortMonthName(PeriodString, true) + ")");
				}
			}
			// FromPeriod and ToPeriod are 1-based, and 0 or less means no period, which leaves the
			// text empty. For example, FromPeriod 3 selects item index 2.
			if (FQuery.FromPeriod >= 1)
			{
				StartPeriodComboBox.ItemIndex = FQuery.FromPeriod - 1;
			}
			else
			{
				StartPeriodComboBox.Text = "";
			}
			if (FQuery.ToPeriod >= 1)
			{
				EndPeriodComboBox.ItemIndex = FQuery.ToPeriod - 1;
			}
			else
			{
				EndPeriodComboBox.Text = "";
			}
		} //InitPeriod
		
		
		/// <summary>
		/// Validates the period combo texts and returns them as numbers. Empty fields are accepted
		/// and leave both outputs at 0. A lone end period is first moved into the start field, both
		/// in the locals and on screen. A single value must lie in 1..MaxLengthForFinancialYear().
		/// Two values must each lie in that range with start not after end, so "5" and "3" fail.
		/// Failures show information message 8591.
		/// </summary>
		internal bool IsPeriodOk(out int Period1No, out int Period2No)
		{
			bool __result = false;
			//VAR
			int MaxLength = 0;
			string Period1 = "";
			string Period2 = "";
			//VAR_END
			
			__result = true;
			Period1No = 0;
			Period2No = 0;
			Period1 = SysUtils.Trim(StartPeriodComboBox.Text);
			Period2 = SysUtils.Trim(EndPeriodComboBox.Text);
			if (Period2 != "" && Period1 == "")
			{
				Period1 = Period2;
				Period2 = "";
				StartPeriodComboBox.Text = EndPeriodComboBox.Text;
				EndPeriodComboBox.Text = "";
			}
			// Requires FTaQueryManager, which InitData sets.
			MaxLength = FTaQueryManager.MaxLengthForFinancialYear();
			if (Period1 != "" || Period2 != "")
			{
				if (Period2 == "")
				{
					// With only a start period, Period2No stays 0. The report then sees ToPeriod
					// below FromPeriod and sets no period filter.
					if (! SysUtils.TryStrToInt(Period1, out Period1No) || Period1No < 1 || Period1No > MaxLength)
					{
						__result = false;
					}
					else
					{
						__result = true;
					}
					if (! __result)
					{
						CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.EInformation, 8591, AptaQueryManagerStringsUnit.Units.AptaQueryManagerStringsUnit.cInvalidAptaTestPeriod, "", "");
					}
				}
				else if (! SysUtils.TryStrToInt(Period1, out Period1No) || ! SysUtils.TryStrToInt(Period2, out Period2No) || Period1No < 1 || Period2No < 1 || Period1No > MaxLength || Period2No > MaxLength || Period1No > Period2No)
				{
					CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.EInformation, 8591, AptaQueryManagerStringsUnit.Units.AptaQueryManagerStringsUnit.cInvalidAptaTestPeriod, "", "");
					__result = false;
				}
			}
			return __result;
		} //IsPeriodOk
		
		
		/// <summary>
		/// Works like IsPeriodOk for the percentage edits: a lone upper value moves to the lower
		/// edit, and empty input is accepted with both IsNothing flags true. TAPercentageToCurrency
		/// converts each text, reports success and fills the amount and its IsNothing flag. With
		/// only a lower value, Percentage2 stays 0 and IsNothing2 stays true. With two values, both
		/// must convert and the lower must not exceed the upper, so 10 and 5 fail with message
		/// 8592.
		/// </summary>
		internal bool IsPercentageOk(out Currency Percentage1, out bool IsNothing1, out Currency Percentage2, out bool IsNothing2)
		{
			bool __result = false;
			//VAR
			string Percentage1Str = "";
			string Percentage2Str = "";
			//VAR_END
			
			__result = true;
			IsNothing1 = true;
			IsNothing2 = true;
			Percentage1 = 0;
			Percentage2 = 0;
			Percentage1Str = SysUtils.Trim(FromPercentageEdit.Text);
			Percentage2Str = SysUtils.Trim(ToPercentageEdit.Text);
			if (Percentage2Str != "" && Percentage1Str == "")
			{
				Percentage1Str = Percentage2Str;
				Percentage2Str = "";
				FromPercentageEdit.Text = ToPercentageEdit.Text;
				ToPercentageEdit.Text = "";
			}
			if (Percentage1Str != "" || Percentage2Str != "")
			{
				if (Percentage2Str == "")
				{
					__result = TAPercentageToCurrency(Percentage1Str, ref Percentage1, ref IsNothing1);
					if (! __result)
					{
						CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.EInformation, 8592, AptaQueryManagerStringsUnit.Units.AptaQueryManagerStringsUnit.cInvalidAptaTestPercentage, "", "");
					}
				}
				else if (! TAPercentageToCurrency(Percentage1Str, ref Percentage1, ref IsNothing1) || ! TAPercentageToCurrency(Percentage2Str, ref Percentage2, ref IsNothing2) || ! (Percentage1 <= Percentage2))
				{
					CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.EInformation, 8592, AptaQueryManagerStringsUnit.Units.AptaQueryManagerStringsUnit.cInvalidAptaTestPercentage, "", "");
					__result = false;
				}
			}
			return __result;
		} //IsPercentageOk
		
		
		internal bool IsSmallestSumBaseAccountOk()
		{
			bool __result = false;
			// Accepts the working amount when it refers to a field (IsField) or when its Amount is
			// zero or more. A typed -100 fails and shows message 8593.
			__result = (FTmpSmallestSumBaseAccount.IsField() || FTmpSmallestSumBaseAccount.Amount >= 0) ? true : false;
			if (!__result)
			{
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.EInformation, 8593, AptaQueryManagerStringsUnit.Units.AptaQueryManagerStringsUnit.cInvalidSmallestSumBaseAccount, "", "");
			}
			return __result;
		} //IsSmallestSumBaseAccountOk
		
		
		internal bool IsSmallestSumDifferenceOk()
		{
			bool __result = false;
			// Same rule for the difference amount, reported with message 8594.
			__result = (FTmpSmallestSumDifference.IsField() || FTmpSmallestSumDifference.Amount >= 0) ? true : false;
			if (!__result)
			{
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.EInformation, 8594, AptaQueryManagerStringsUnit.Units.AptaQueryManagerStringsUnit.cInvalidSmallestSumDifference, "", "");
			}
			return __result;
		} //IsSmallestSumDifferenceOk
		
		
		/// <summary>
		/// Must run before the form is shown. It sets FTaQueryManager and FDataProvider first
		/// because InitPanel, HandleValueEnabled and InitPeriod read them.
		/// </summary>
		internal void InitData(TaQueryManagerUnit.TTaQueryManager TaQueryManager, AptaTestTypesUnit.TAptaTestQuery Query, bool NewCoatActive, bool TemplateMode)
		{
			FTaQueryManager = TaQueryManager;
			FDataProvider = TaQueryManager.AppData.GetDataProvider();
			FQuery = Query;
			FNewCoatActive = NewCoatActive;
			FTemplateMode = TemplateMode;
			CaptionEdit.Text = FQuery.Caption;
			DescriptionMemo.Text = FQuery.Description;
			// Each call builds a TAccountsFrame inside its panel and stores it in the out field.
			// The four names differ because components owned by the same form need distinct names.
			InitPanel("BaseAccountsNewCOAT", BaseAccountsNewCOATPanel, out BaseAccountsNewCOATFrame, FQuery.BaseAccountsNewCOAT, "Grundkonto (BAS 20XX)");
			InitPanel("BaseAccountsOldCOAT", BaseAccountsOldCOATPanel, out BaseAccountsOldCOATFrame, FQuery.BaseAccountsOldCOAT, "Grundkonto (BAS 96)");
			InitPanel("ContraAccountsNewCOAT", ContraAccountsNewCOATPanel, out ContraAccountsNewCOATFrame, FQuery.ContraAccountsNewCOAT, "Motkonto (BAS 20XX)");
			InitPanel("ContraAccountsOldCOAT", ContraAccountsOldCOATPanel, out ContraAccountsOldCOATFrame, FQuery.ContraAccountsOldCOAT, "Motkonto (BAS 96)");
			// ItemIndex follows the ordinal of DebitOrCredit, so the combo's item order must match
			// TBothDebitCreditChoice; UpdateData casts it back the same way.
			BaseAccountLedgerTypeComboBox.ItemIndex = (sbyte)FQuery.DebitOrCredit;
			FJournalIdUiHandler = new JournalIdFormUnit.TJournalIdUiHandler(false, JournalIdLabel, JournalIdOperatorComboBox, JournalIdEdit1, JournalIdToLabel, JournalIdEdit2);
			FJournalIdUiHandler.Init(FQuery.JournalIdExpression);
			// Each smallest-sum amount is edited in a TAmountValue the form owns and frees in
			// FormDestroy. FQuery's own value changes only when UpdateData assigns it back after
			// OK.
			FTmpSmallestSumBaseAccount = new AmountExpressionUnit.TAmountValue();
			FTmpSmallestSumBaseAccount.Assign(FQuery.SmallestSumBaseAccount);
			HandleValueEnabled(SmallestSumBaseAccountEdit, FTmpSmallestSumBaseAccount);
			// The interval checkbox is on exactly when a stored upper percentage exists.
			// HandleToPercentageEnabled below then enables or greys the upper edit to match.
			UsePercentageIntervallCheckBox.Checked = ! FQuery.ToPercentage.IsNothing;
			if (FQuery.FromPercentage.IsNothing == false)
			{
				FromPercentageEdit.Text = SysUtils.CurrToStr(FQuery.FromPercentage.Amount);
			}
			else
			{
				FromPercentageEdit.Text = "";
			}
			if (FQuery.ToPercentage.IsNothing == false)
			{
				ToPercentageEdit.Text = SysUtils.CurrToStr(FQuery.ToPercentage.Amount);
			}
			else
			{
				ToPercentageEdit.Text = "";
			}
			FTmpSmallestSumDifference = new AmountExpressionUnit.TAmountValue();
			FTmpSmallestSumDifference.Assign(FQuery.SmallestSumDifference);
			HandleValueEnabled(SmallestSumDifferenceEdit, FTmpSmallestSumDifference);
			// InitPeriod runs after FQuery is set because it selects the stored FromPeriod and
			// ToPeriod.
			InitPeriod();
			HandleToPercentageEnabled();
			HandleTemplateMode();
			if (! UseHelp())
			{
				RemoveHelpButton();
			}
			// Scales the form from its 96-ppi design size. For example, at 144 ppi,
			// ChangeScale(144, 96) enlarges it by 1.5.
			if (Forms.Screen.PixelsPerInch > 96)
			{
				ChangeScale(Forms.Screen.PixelsPerInch, 96);
			}
		} //InitData
		
		
		/// <summary>
		/// Writes the dialog's state into FQuery, which InitData set to the same object ShowDlg
		/// passes here as Question. ShowDlg calls this only after an mrOk close, which
		/// FormCloseQuery allows only after IsPercentageOk and IsPeriodOk succeed. Calling them
		/// again here therefore just fetches their parsed values.
		/// </summary>
		internal void UpdateData(AptaTestTypesUnit.TAptaTestQuery Question)
		{
			FQuery.Caption = CaptionEdit.Text;
			FQuery.Description = DescriptionMemo.Text;
			FQuery.BaseAccountsNewCOAT.Assign(BaseAccountsNewCOATFrame.AccountIdList);
			FQuery.BaseAccountsOldCOAT.Assign(BaseAccountsOldCOATFrame.AccountIdList);
			FQuery.DebitOrCredit = (TaExpressionUnit.TBothDebitCreditChoice)(byte)BaseAccountLedgerTypeComboBox.ItemIndex;
			FJournalIdUiHandler.GetData(FQuery.JournalIdExpression);
			FQuery.SmallestSumBaseAccount.Assign(FTmpSmallestSumBaseAccount);
			FQuery.ContraAccountsNewCOAT.Assign(ContraAccountsNewCOATFrame.AccountIdList);
			FQuery.ContraAccountsOldCOAT.Assign(ContraAccountsOldCOATFrame.AccountIdList);
			Currency Percentage1 = default(Currency), Percentage2 = default(Currency);
			bool IsNothing1 = false, IsNothing2 = false;
			IsPercentageOk(out Percentage1, out IsNothing1, out Percentage2, out IsNothing2);
			FQuery.FromPercentage.Amount = Percentage1;
			FQuery.FromPercentage.IsNothing = IsNothing1;
			FQuery.ToPercentage.Amount = Percentage2;
			FQuery.ToPercentage.IsNothing = IsNothing2;
			FQuery.SmallestSumDifference.Assign(FTmpSmallestSumDifference);
			int Period1No = 0, Period2No = 0;
			IsPeriodOk(out Period1No, out Period2No);
			FQuery.FromPeriod = Period1No;
			FQuery.ToPeriod = Period2No;
		} //UpdateData
		
		
		/// <summary>
		/// A value tied to an address (AmmountAddress) is shown read-only as the amount it resolves
		/// to through FDataProvider plus the address caption, for example "2500 [Caption]". A plain
		/// value shows its Amount and stays editable.
		/// </summary>
		internal void HandleValueEnabled(TEdit Edit, AmountExpressionUnit.TAmountValue Value)
		{
			if (Value.AmmountAddress != null)
			{
				Edit.Text = SysUtils.CurrToStr(Value.AmmountToUseInQuestion(FDataProvider)) +" " +"[" + Value.AmmountAddress.Caption + "]";
				Edit.Enabled = false;
			}
			else
			{
				Edit.Text = SysUtils.CurrToStr(Value.Amount);
				Edit.Enabled = true;
			}
		} //HandleValueEnabled
		
		
		internal void HandleToPercentageEnabled()
		{
			if (UsePercentageIntervallCheckBox.Checked)
			{
				ToPercentageEdit.Enabled = true;
				ToPercentageEdit.Color = Graphics.clWindow;
			}
			else
			{
				// Clearing the text means IsPercentageOk sees only a lower value, which the report
				// turns into a greater-than test.
				ToPercentageEdit.Enabled = false;
				ToPercentageEdit.Text = "";
				ToPercentageEdit.Color = Graphics.clBtnFace;
			}
		} //HandleToPercentageEnabled
		
		
		/// <summary>
		/// Outside template mode, only one chart of accounts is shown. The matching base and contra
		/// panels are widened to span from the new-chart panel's left edge to the old-chart panel's
		/// right edge, and the other pair is hidden. For example, a new-chart panel at Left 8 and
		/// an old-chart panel at Left 216 with Width 200 give PanelSize 408. The contra panels
		/// reuse the size measured on the base panels. In template mode, all four panels stay as
		/// designed.
		/// </summary>
		internal void HandleTemplateMode()
		{
			//VAR
			int PanelSize = 0;
			//VAR_END
			if (FTemplateMode == false)
			{
				int PanelLeft = BaseAccountsNewCOATPanel.Left;
				PanelSize = ((BaseAccountsOldCOATPanel.Left + BaseAccountsOldCOATPanel.Width) -PanelLeft);
				if (FNewCoatActive)
				{
					BaseAccountsNewCOATPanel.Width = PanelSize;
					BaseAccountsOldCOATPanel.Visible = false;
					ContraAccountsNewCOATPanel.Width = PanelSize;
					ContraAccountsOldCOATPanel.Visible = false;
				}
				else
				{
					BaseAccountsNewCOATPanel.Visible = false;
					BaseAccountsOldCOATPanel.Width = PanelSize;
					// Old-chart panels also move left, so they start where the hidden new-chart
					// panels began.
					BaseAccountsOldCOATPanel.Left = PanelLeft;
					ContraAccountsNewCOATPanel.Visible = false;
					ContraAccountsOldCOATPanel.Width = PanelSize;
					ContraAccountsOldCOATPanel.Left = PanelLeft;
				}
			}
		} //HandleTemplateMode
		
		
		internal bool UseHelp()
		{
			return true;
		} //UseHelp
		
		
		internal void RemoveHelpButton()
		{
			// Moves OK and Cancel into the positions of Cancel and Help, so no gap is left where
			// Help was.
			OkButton.Left = CancelButton.Left;
			CancelButton.Left = HelpButton.Left;
			HelpButton.Visible = false;
		} //RemoveHelpButton
		
		
		/// <summary>
		/// Creates the frame with the form as owner, so it is destroyed with the form. The frame
		/// fills ParentPanel (alClient) and is initialised with the query manager, the query's
		/// account list and the caption. FTaQueryManager must already be set.
		/// </summary>
		internal void InitPanel(string Name, TPanel ParentPanel, out TAccountsFrame AccountsFrame, AccountIdExpressionUnit.TAccountIdList AccountIdList, string Caption)
		{
			AccountsFrame = new TAccountsFrame(this);
			AccountsFrame.Name = Name;
			AccountsFrame.Parent = ParentPanel;
			AccountsFrame.Align = TAlign.alClient;
			AccountsFrame.Init(FTaQueryManager, AccountIdList, Caption);
		} //InitPanel
		
		
		/// <summary>
		/// Creates the form without an owner and frees it in finally, even if InitData or the modal
		/// loop raises. Returns true only when the dialog closes with OK, after UpdateData has
		/// written the edits into Question. On any other result, UpdateData is not called.
		/// </summary>
		[TMethodAttribute(TMethodAttribute.TStubType.Normal)]
		public static bool ShowDlg(TAptaTestQueryForm.o Self, TaQueryManagerUnit.TTaQueryManager TaQueryManager, AptaTestTypesUnit.TAptaTestQuery Question, bool NewCoatActive, bool TemplateMode = false)
		{
			bool __result = false;
			//VAR
			TAptaTestQueryForm AptaTestQueryForm;
			//VAR_END
			
			__result = false;
			AptaTestQueryForm = new TAptaTestQueryForm(null);
			try {
				AptaTestQueryForm.InitData(TaQueryManager, Question, NewCoatActive, TemplateMode);
				if (AptaTestQueryForm.ShowModal() == TModalResult.mrOk)
				{
					AptaTestQueryForm.UpdateData(Question);
					__result = true;
				}
			} finally {
				AptaTestQueryForm.Free();
			}
			return __result;
		} //ShowDlg
		
		public TAptaTestQueryForm(Component AOwner) : base(AOwner)
		{
		}
		
		[TIdentifierAttribute("CreateNew")]
		public TAptaTestQueryForm(Component AOwner, [DefaultParameterValue(0)] int   Dummy, TCustomForm.__n0be0df517a220723ab663310 Reserved = default(TCustomForm.__n0be0df517a220723ab663310)) : base(AOwner, Dummy, Reserved)
		{
		}
		
		public TLabel CaptionLabel;
		public TLabel DescriptionLabel;
		public TLabel PercentageLabel;
		public TLabel SmallestSumBaseAccountLabel;
		public TEdit CaptionEdit;
		public TMemo DescriptionMemo;
		public TEdit FromPercentageEdit;
		public TEdit SmallestSumBaseAccountEdit;
		public TLabel SmallestSumDifferenceLabel;
		public TEdit SmallestSumDifferenceEdit;
		public TLabel StartPeriodLabel;
		public TComboBox BaseAccountLedgerTypeComboBox;
		public TLabel Label11;
		public TButton OkButton;
		public TButton CancelButton;
		public TButton HelpButton;
		public TEdit ToPercentageEdit;
		public TLabel PercentageToLabel;
		public TCheckBox UsePercentageIntervallCheckBox;
		public TLabel Label2;
		public TSpeedButton SmallestSumBaseAccountSpeedButton;
		public TSpeedButton SmallestSumDifferenceSpeedButton;
		public TLabel JournalIdLabel;
		public TComboBox JournalIdOperatorComboBox;
		public TEdit JournalIdEdit1;
		public TLabel JournalIdToLabel;
		public TEdit JournalIdEdit2;
		public TComboBox StartPeriodComboBox;
		public TComboBox EndPeriodComboBox;
		public TPanel BaseAccountsNewCOATPanel;
		public TPanel BaseAccountsOldCOATPanel;
		public TPanel ContraAccountsNewCOATPanel;
		public TPanel ContraAccountsOldCOATPanel;
		internal TaQueryManagerUnit.TTaQueryManager FTaQueryManager;
		internal DataProviderInterfaceUnit.IDataProvider FDataProvider;
		/// <summary>
		/// The query being edited. It is the caller's object and is written only by UpdateData.
		/// </summary>
		internal AptaTestTypesUnit.TAptaTestQuery FQuery;
		internal bool FNewCoatActive;
		internal bool FTemplateMode;
		/// <summary>
		/// Working copies of the two smallest-sum amounts, created in InitData and freed in
		/// FormDestroy. The speed buttons, edit-exit handlers and validators act on these copies.
		/// </summary>
		internal AmountExpressionUnit.TAmountValue FTmpSmallestSumBaseAccount;
		internal AmountExpressionUnit.TAmountValue FTmpSmallestSumDifference;
		/// <summary>
		/// Frames built by InitPanel and owned by the form. Their CheckOkToClose gates closing, and
		/// UpdateData copies their AccountIdList back.
		/// </summary>
		internal AccountsFrameUnit.TAccountsFrame BaseAccountsNewCOATFrame;
		internal AccountsFrameUnit.TAccountsFrame BaseAccountsOldCOATFrame;
		internal AccountsFrameUnit.TAccountsFrame ContraAccountsNewCOATFrame;
		internal AccountsFrameUnit.TAccountsFrame ContraAccountsOldCOATFrame;
		/// <summary>
		/// Created in InitData to drive the journal id controls and freed in FormDestroy. Its
		/// OkPressedValidate is the first check in the chain when closing with OK.
		/// </summary>
		internal JournalIdFormUnit.TJournalIdUiHandler FJournalIdUiHandler;
	} //TAptaTestQueryForm
}
