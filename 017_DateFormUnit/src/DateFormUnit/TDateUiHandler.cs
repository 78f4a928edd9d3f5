/*
 * Edits a date condition in one of three forms: a calendar date, a day number, or a period number
 * of the financial year. The constructor receives controls that already exist and hooks their
 * events, and Init loads a TDateExpression into them, taking defaults from the current financial
 * year when the expression is empty or of another form. The radio buttons switch the visible tab
 * sheet, and each operator combo shows one or two value inputs according to the parameter-count
 * tables in DateFormUnit. OkPressedValidate checks only the active form's inputs and reports the
 * first problem it finds. GetData writes the controls back into an expression without repeating
 * those checks, so on unvalidated input its StrToInt calls can raise.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TaQueryManagerUnit;
using DateExpressionUnit;
using CYVEVIAMessagesUnit;
using TaExpressionUnit;
using AccountsManagerInterfaceUnit;
using CYVEVIADateUnit;
namespace DateFormUnit
{
	/// <summary>
	/// The handler only holds references to controls supplied by its caller and sets their
	/// properties and events. Free releases the handler object; nothing here frees the controls.
	/// </summary>
	[TUnitName("DateFormUnit")]
	public class TDateUiHandler
	{
		/// <summary>
		/// Source of the current financial year and of the maximum period count. It may be null,
		/// and Init then falls back to calendar-year defaults.
		/// </summary>
		internal TTaQueryManager FTaQueryManager;
		/// <summary>
		/// When true and the expression given to Init contains nothing, all three operator combos
		/// start on in-interval instead of the expression's own operator.
		/// </summary>
		internal bool FSetDefaultOperator;
		internal TPageControl FPageControl;
		internal TPanel FChooseDateExpressionTypePanel;
		internal TLabel FDateExpressionTypeLabel;
		internal TRadioButton FDateRadioButton;
		internal TRadioButton FDayNumberRadioButton;
		internal TRadioButton FPeriodRadioButton;
		internal TTabSheet FDateTabSheet;
		internal TLabel FDateLabel;
		internal TComboBox FDateOperatorComboBox;
		internal TEdit FDateEdit1;
		internal TLabel FDateToLabel;
		internal TEdit FDateEdit2;
		internal TTabSheet FDayNumberTabSheet;
		internal TLabel FDayNumberLabel;
		internal TComboBox FDayNumberOperatorComboBox;
		internal TComboBox FDayNumber1ComboBox;
		internal TLabel FDayNumberToLabel;
		internal TComboBox FDayNumber2ComboBox;
		internal TTabSheet FPeriodTabSheet;
		internal TLabel FPeriodLabel;
		internal TComboBox FPeriodOperatorComboBox;
		internal TComboBox FPeriod1ComboBox;
		internal TLabel FPeriodToLabel;
		internal TComboBox FPeriod2ComboBox;
		/// <summary>
		/// Together with the next two fields, this is a snapshot taken at the end of Init.
		/// OkPressedValidate compares the typed dates and the date operator against it to decide
		/// whether to rewrite the date edits in normalized form.
		/// </summary>
		internal TDateTime FDate1WhenOpeningDialog;
		internal TDateTime FDate2WhenOpeningDialog;
		internal int FDateOperatorComboBoxItemIndexWhenOpeningDialog;
		/// <summary>
		/// Delphi-style substring with a 1-based Index. It returns an empty string for null input,
		/// an Index outside 1..Length, or a Count of zero or less, and it clamps Count to the
		/// remaining text. Example: Copy("abc", 2, 5) takes Substring(1, min(5, 2)) and returns
		/// "bc"; Copy("abc", 4, 1) returns "".
		/// </summary>
		internal static string Copy(string S, int Index, int Count)
		{
			if (S == null || Index < 1 || Index > S.Length || Count <= 0)
			{
				return "";
			}
			return S.Substring(Index - 1, global::System.Math.Min(Count, S.Length - Index + 1));
		}
		/// <summary>
		/// The three radio handlers only switch pages. Operator and value choices on the hidden
		/// pages are kept, and GetData and OkPressedValidate act on whichever radio is checked.
		/// </summary>
		internal void DateRadioButtonClick(System.Object Sender)
		{
			ShowDatePanel();
		}
		internal void DayNumberRadioButtonClick(System.Object Sender)
		{
			ShowDayNumberPanel();
		}
		internal void PeriodRadioButtonClick(System.Object Sender)
		{
			ShowPeriodPanel();
		}
		/// <summary>
		/// Shows the first date edit when the selected operator needs at least one value, and the
		/// "to" label plus the second edit when it needs two. Example: an operator whose entry in
		/// DateOperatorComboBoxParameterCount is 2 shows all three controls, and an entry of 0
		/// hides them all. The table is indexed directly by ItemIndex.
		/// </summary>
		internal void DateOperatorComboBoxChange(System.Object Sender)
		{
			if (DateFormUnit.Units.DateFormUnit.DateOperatorComboBoxParameterCount[FDateOperatorComboBox.ItemIndex] > 0)
			{
				FDateEdit1.Visible = true;
			}
			else
			{
				FDateEdit1.Visible = false;
			}
			if (DateFormUnit.Units.DateFormUnit.DateOperatorComboBoxParameterCount[FDateOperatorComboBox.ItemIndex] > 1)
			{
				FDateToLabel.Visible = true;
				FDateEdit2.Visible = true;
			}
			else
			{
				FDateToLabel.Visible = false;
				FDateEdit2.Visible = false;
			}
		}
		/// <summary>
		/// On leaving the first date edit, parses its text and, if the result is a valid date,
		/// rewrites the text in the short date format of SysUtils.DateToStr. Text that cannot be
		/// parsed is left exactly as typed, so OkPressedValidate can still report it.
		/// </summary>
		internal void DateEdit1Exit(System.Object Sender)
		{
			TCyveviaDate lDate;
			bool lValidDate;
			TDateTime lDelphiDate = default;
			// A fresh TCyveviaDate receives the parse result and is freed in the finally block
			// whether or not parsing succeeds.
			lDate = new TCyveviaDate();
			try
			{
				lValidDate = false;
				try
				{
					// GetDate on the shared TDateRules instance fills lDate and returns whether
					// the text was understood. Only then is the converted TDateTime checked with
					// IsValidDate.
					if ((TDateRules.GetInstance()).GetDate(lDate, FDateEdit1.Text, ""))
					{
						lDelphiDate = lDate.DelphiDateFactor;
						if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(lDelphiDate))
						{
							lValidDate = true;
						}
					}
				}
				catch (System.Exception)
				{
				}
			}
			finally
			{
				lDate.Free();
			}
			if (lValidDate)
			{
				FDateEdit1.Text = SysUtils.DateToStr(lDelphiDate);
			}
		}
		/// <summary>
		/// Same behaviour as DateEdit1Exit, applied to the second date edit, which is visible only
		/// for two-value operators.
		/// </summary>
		internal void DateEdit2Exit(System.Object Sender)
		{
			TCyveviaDate lDate;
			bool lValidDate;
			TDateTime lDelphiDate = default;
			lDate = new TCyveviaDate();
			try
			{
				lValidDate = false;
				try
				{
					if ((TDateRules.GetInstance()).GetDate(lDate, FDateEdit2.Text, ""))
					{
						lDelphiDate = lDate.DelphiDateFactor;
						if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(lDelphiDate))
						{
							lValidDate = true;
						}
					}
				}
				catch (System.Exception)
				{
				}
			}
			finally
			{
				lDate.Free();
			}
			if (lValidDate)
			{
				FDateEdit2.Text = SysUtils.DateToStr(lDelphiDate);
			}
		}
		/// <summary>
		/// Same visibility rule as DateOperatorComboBoxChange, using
		/// DayNumberOperatorComboBoxParameterCount for the two day-number combos and their "to"
		/// label.
		/// </summary>
		internal void DayNumberOperatorComboBoxChange(System.Object Sender)
		{
			if (DateFormUnit.Units.DateFormUnit.DayNumberOperatorComboBoxParameterCount[FDayNumberOperatorComboBox.ItemIndex] > 0)
			{
				FDayNumber1ComboBox.Visible = true;
			}
			else
			{
				FDayNumber1ComboBox.Visible = false;
			}
			if (DateFormUnit.Units.DateFormUnit.DayNumberOperatorComboBoxParameterCount[FDayNumberOperatorComboBox.ItemIndex] > 1)
			{
				FDayNumberToLabel.Visible = true;
				FDayNumber2ComboBox.Visible = true;
			}
			else
			{
				FDayNumberToLabel.Visible = false;
				FDayNumber2ComboBox.Visible = false;
			}
		}
		/// <summary>
		/// Same visibility rule again, using PeriodOperatorComboBoxParameterCount for the two
		/// period combos and their "to" label.
		/// </summary>
		internal void PeriodOperatorComboBoxChange(System.Object Sender)
		{
			if (DateFormUnit.Units.DateFormUnit.PeriodOperatorComboBoxParameterCount[FPeriodOperatorComboBox.ItemIndex] > 0)
			{
				FPeriod1ComboBox.Visible = true;
			}
			else
			{
				FPeriod1ComboBox.Visible = false;
			}
			if (DateFormUnit.Units.DateFormUnit.PeriodOperatorComboBoxParameterCount[FPeriodOperatorComboBox.ItemIndex] > 1)
			{
				FPeriodToLabel.Visible = true;
				FPeriod2ComboBox.Visible = true;
			}
			else
			{
				FPeriodToLabel.Visible = false;
				FPeriod2ComboBox.Visible = false;
			}
		}
		/// <summary>
		/// Recomputes visibility before switching page because Init sets ItemIndex from code, and
		/// in the VCL that does not raise OnChange. Without this call, the edits could show the
		/// wrong count for the selected operator.
		/// </summary>
		internal void ShowDatePanel()
		{
			DateOperatorComboBoxChange(null);
			FPageControl.ActivePage = FDateTabSheet;
		}
		internal void ShowDayNumberPanel()
		{
			DayNumberOperatorComboBoxChange(null);
			FPageControl.ActivePage = FDayNumberTabSheet;
		}
		internal void ShowPeriodPanel()
		{
			PeriodOperatorComboBoxChange(null);
			FPageControl.ActivePage = FPeriodTabSheet;
		}
		/// <summary>
		/// Stores every control and attaches the handlers. Nothing is configured for display here:
		/// Init must run afterwards to fill labels, combos and texts.
		/// </summary>
		public TDateUiHandler(TTaQueryManager TaQueryManager, bool SetDefaultOperator, TPageControl PageControl, TPanel ChooseDateExpressionTypePanel, TLabel DateExpressionTypeLabel, TRadioButton DateRadioButton, TRadioButton DayNumberRadioButton, TRadioButton PeriodRadioButton, TTabSheet DateTabSheet, TLabel DateLabel, TComboBox DateOperatorComboBox, TEdit DateEdit1, TLabel DateToLabel, TEdit DateEdit2, TTabSheet DayNumberTabSheet, TLabel DayNumberLabel, TComboBox DayNumberOperatorComboBox, TComboBox DayNumber1ComboBox, TLabel DayNumberToLabel, TComboBox DayNumber2ComboBox, TTabSheet PeriodTabSheet, TLabel PeriodLabel, TComboBox PeriodOperatorComboBox, TComboBox Period1ComboBox, TLabel PeriodToLabel, TComboBox Period2ComboBox)
		{
			FTaQueryManager = TaQueryManager;
			FSetDefaultOperator = SetDefaultOperator;
			FPageControl = PageControl;
			FChooseDateExpressionTypePanel = ChooseDateExpressionTypePanel;
			FDateExpressionTypeLabel = DateExpressionTypeLabel;
			FDateRadioButton = DateRadioButton;
			FDayNumberRadioButton = DayNumberRadioButton;
			FPeriodRadioButton = PeriodRadioButton;
			FDateTabSheet = DateTabSheet;
			FDateLabel = DateLabel;
			FDateOperatorComboBox = DateOperatorComboBox;
			FDateEdit1 = DateEdit1;
			FDateToLabel = DateToLabel;
			FDateEdit2 = DateEdit2;
			FDayNumberTabSheet = DayNumberTabSheet;
			FDayNumberLabel = DayNumberLabel;
			FDayNumberOperatorComboBox = DayNumberOperatorComboBox;
			FDayNumber1ComboBox = DayNumber1ComboBox;
			FDayNumberToLabel = DayNumberToLabel;
			FDayNumber2ComboBox = DayNumber2ComboBox;
			FPeriodTabSheet = PeriodTabSheet;
			FPeriodLabel = PeriodLabel;
			FPeriodOperatorComboBox = PeriodOperatorComboBox;
			FPeriod1ComboBox = Period1ComboBox;
			FPeriodToLabel = PeriodToLabel;
			FPeriod2ComboBox = Period2ComboBox;
			// The period radio button and the day-number and period operator combos are wired
			// through the constructor parameters. These are the same objects just stored in the
			// fields.
			FDateRadioButton.OnClick = new TNotifyEvent(DateRadioButtonClick);
			FDayNumberRadioButton.OnClick = new TNotifyEvent(DayNumberRadioButtonClick);
			PeriodRadioButton.OnClick = new TNotifyEvent(PeriodRadioButtonClick);
			FDateOperatorComboBox.OnChange = new TNotifyEvent(DateOperatorComboBoxChange);
			FDateEdit1.OnExit = new TNotifyEvent(DateEdit1Exit);
			FDateEdit2.OnExit = new TNotifyEvent(DateEdit2Exit);
			DayNumberOperatorComboBox.OnChange = new TNotifyEvent(DayNumberOperatorComboBoxChange);
			PeriodOperatorComboBox.OnChange = new TNotifyEvent(PeriodOperatorComboBoxChange);
		}
		/// <summary>
		/// Loads AExpression into the controls. In order, it picks the operator, reads the
		/// financial year, sets the labels and all three operator combos, shows the page for the
		/// expression's type, then works out default values for every form, including the inactive
		/// ones. Finally it records the snapshot fields and fills the value controls.
		/// </summary>
		public void Init(TDateExpression AExpression)
		{
			string lMonthString = default, lBeginMonthString = default;
			int I;
			TOperatorInExpression lOperatorInExpression;
			int lDate1, lDate2, lPeriod1, lPeriod2;
			IFinancialYear lFinancialYear;
			string lPeriodLabelTextPart2;
			// The expression's own operator is used when it holds something, or when default
			// operators are turned off; otherwise in-interval is forced as the starting choice.
			if (AExpression.ContainsSomething() || ! (FSetDefaultOperator))
			{
				lOperatorInExpression = AExpression.Operator;
			}
			else
			{
				lOperatorInExpression = TOperatorInExpression.oieInInterval;
			}
			TDateTime lDate1InExpression, lDate2InExpression;
			// Without a query manager there is no financial year, and every financial-year branch
			// below takes its fallback.
			if (FTaQueryManager != null)
			{
				lFinancialYear = FTaQueryManager.GetCurrentFinancialYear();
			}
			else
			{
				lFinancialYear = null;
			}
			// A financial year counts only if both its begin and end dates pass IsValidDate. The
			// label suffix depends on that, and the period controls are narrowed when it fails.
			if (lFinancialYear != null && TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(lFinancialYear.GetBeginDate()) && TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(lFinancialYear.GetEndDate()))
			{
				lPeriodLabelTextPart2 = DateFormUnit.Units.DateFormUnit.PeriodLabelTextPart2WhenCurrentFinancialYearExists;
			}
			else
			{
				lPeriodLabelTextPart2 = DateFormUnit.Units.DateFormUnit.PeriodLabelTextPart2WhenCurrentFinancialYearDoesNotExist;
				// Each shift is relative to the controls' current geometry: the combos lose 48
				// pixels of width, and the label and second combo move 48 pixels left. It applies
				// again on every call to Init that takes this branch.
				FPeriod1ComboBox.Width = FPeriod1ComboBox.Width - 48;
				FPeriodToLabel.Left = FPeriodToLabel.Left - 48;
				FPeriod2ComboBox.Width = FPeriod2ComboBox.Width - 48;
				FPeriod2ComboBox.Left = FPeriod2ComboBox.Left - 48;
			}
			FDateLabel.Caption = AExpression.EditExpressionFormDateLabelCaption;
			FDayNumberLabel.Caption = AExpression.EditExpressionFormDayNumberLabelCaption + " " + DateFormUnit.Units.DateFormUnit.DayNumberLabelTextPart2;
			FPeriodLabel.Caption = AExpression.EditExpressionFormPeriodLabelCaption + " " + lPeriodLabelTextPart2;
			// Maps the operator to date-combo positions 1..9, with position 0 for anything else.
			// GetData uses the exact inverse mapping, so both must change together if the combo
			// items are reordered.
			switch (lOperatorInExpression)
			{
				case TOperatorInExpression.oieEqualTo: 
					FDateOperatorComboBox.ItemIndex = 1;
					break;
				case TOperatorInExpression.oieNotEqualTo: 
					FDateOperatorComboBox.ItemIndex = 2;
					break;
				case TOperatorInExpression.oieGreatherThan: 
					FDateOperatorComboBox.ItemIndex = 3;
					break;
				case TOperatorInExpression.oieGreatherThanOrEqualTo: 
					FDateOperatorComboBox.ItemIndex = 4;
					break;
				case TOperatorInExpression.oieLessThan: 
					FDateOperatorComboBox.ItemIndex = 5;
					break;
				case TOperatorInExpression.oieLessThanOrEqualTo: 
					FDateOperatorComboBox.ItemIndex = 6;
					break;
				case TOperatorInExpression.oieInInterval: 
					FDateOperatorComboBox.ItemIndex = 7;
					break;
				case TOperatorInExpression.oieNotInInterval: 
					FDateOperatorComboBox.ItemIndex = 8;
					break;
				// Only the date combo has a missing-or-invalid entry (position 9). The day-number
				// and period combos below map that operator to position 0, which GetData reads
				// back as no expression.
				case TOperatorInExpression.oieMissingOrInvalid: 
					FDateOperatorComboBox.ItemIndex = 9;
					break;
				default: 
					FDateOperatorComboBox.ItemIndex = 0;
					break;
			}
			switch (lOperatorInExpression)
			{
				case TOperatorInExpression.oieEqualTo: 
					FDayNumberOperatorComboBox.ItemIndex = 1;
					break;
				case TOperatorInExpression.oieNotEqualTo: 
					FDayNumberOperatorComboBox.ItemIndex = 2;
					break;
				case TOperatorInExpression.oieGreatherThan: 
					FDayNumberOperatorComboBox.ItemIndex = 3;
					break;
				case TOperatorInExpression.oieGreatherThanOrEqualTo: 
					FDayNumberOperatorComboBox.ItemIndex = 4;
					break;
				case TOperatorInExpression.oieLessThan: 
					FDayNumberOperatorComboBox.ItemIndex = 5;
					break;
				case TOperatorInExpression.oieLessThanOrEqualTo: 
					FDayNumberOperatorComboBox.ItemIndex = 6;
					break;
				case TOperatorInExpression.oieInInterval: 
					FDayNumberOperatorComboBox.ItemIndex = 7;
					break;
				case TOperatorInExpression.oieNotInInterval: 
					FDayNumberOperatorComboBox.ItemIndex = 8;
					break;
				case TOperatorInExpression.oieMissingOrInvalid: 
					FDayNumberOperatorComboBox.ItemIndex = 0;
					break;
				default: 
					FDayNumberOperatorComboBox.ItemIndex = 0;
					break;
			}
			switch (lOperatorInExpression)
			{
				case TOperatorInExpression.oieEqualTo: 
					FPeriodOperatorComboBox.ItemIndex = 1;
					break;
				case TOperatorInExpression.oieNotEqualTo: 
					FPeriodOperatorComboBox.ItemIndex = 2;
					break;
				case TOperatorInExpression.oieGreatherThan: 
					FPeriodOperatorComboBox.ItemIndex = 3;
					break;
				case TOperatorInExpression.oieGreatherThanOrEqualTo: 
					FPeriodOperatorComboBox.ItemIndex = 4;
					break;
				case TOperatorInExpression.oieLessThan: 
					FPeriodOperatorComboBox.ItemIndex = 5;
					break;
				case TOperatorInExpression.oieLessThanOrEqualTo: 
					FPeriodOperatorComboBox.ItemIndex = 6;
					break;
				case TOperatorInExpression.oieInInterval: 
					FPeriodOperatorComboBox.ItemIndex = 7;
					break;
				case TOperatorInExpression.oieNotInInterval: 
					FPeriodOperatorComboBox.ItemIndex = 8;
					break;
				case TOperatorInExpression.oieMissingOrInvalid: 
					FPeriodOperatorComboBox.ItemIndex = 0;
					break;
				default: 
					FPeriodOperatorComboBox.ItemIndex = 0;
					break;
			}
			// The radio is checked and the matching page shown after all operator combos are set,
			// so Show*Panel sizes the inputs for the chosen operator. Any other type, including
			// the period type, falls to the period page.
			switch (AExpression.DateExpressionType)
			{
				case TDateExpressionType.detDate: 
					FDateRadioButton.Checked = true;
					ShowDatePanel();
					break;
				case TDateExpressionType.detDayNumber: 
					FDayNumberRadioButton.Checked = true;
					ShowDayNumberPanel();
					break;
				default: 
					FPeriodRadioButton.Checked = true;
					ShowPeriodPanel();
					break;
			}
			// Date defaults are computed even when another form is active, so switching radios in
			// the dialog finds sensible values already in place.
			lDate1InExpression = AExpression.Date1;
			lDate2InExpression = AExpression.Date2;
			// The first date keeps the expression's value only for a non-empty date expression.
			// Otherwise it becomes the first day of the current year, replaced by the financial
			// year's begin date when that date is valid.
			if (! (AExpression.ContainsSomething()) || AExpression.DateExpressionType != TDateExpressionType.detDate)
			{
				lDate1InExpression = SysUtils.EncodeDate((ushort)TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.Year(SysUtils.Date()), 1, 1);
				if (lFinancialYear != null && TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(lFinancialYear.GetBeginDate()))
				{
					lDate1InExpression = lFinancialYear.GetBeginDate();
				}
			}
			// The second date is also replaced when the selected date operator takes just one
			// value, so a single-value expression does not leave a stale Date2 behind. The
			// fallback is the last day of the current year, or the financial year's end date.
			if (! (AExpression.ContainsSomething()) || AExpression.DateExpressionType != TDateExpressionType.detDate || DateFormUnit.Units.DateFormUnit.DateOperatorComboBoxParameterCount[FDateOperatorComboBox.ItemIndex] == 1)
			{
				lDate2InExpression = SysUtils.EncodeDate((ushort)TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.Year(SysUtils.Date()), 12, 31);
				if (lFinancialYear != null && TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(lFinancialYear.GetEndDate()))
				{
					lDate2InExpression = lFinancialYear.GetEndDate();
				}
			}
			lDate1 = AExpression.DayNumber1;
			lDate2 = AExpression.DayNumber2;
			// Day numbers default to 1 unless a non-empty day-number expression supplies them. The
			// second also resets to 1 for one-value operators.
			if (! (AExpression.ContainsSomething()) || AExpression.DateExpressionType != TDateExpressionType.detDayNumber)
			{
				lDate1 = 1;
			}
			if (! (AExpression.ContainsSomething()) || AExpression.DateExpressionType != TDateExpressionType.detDayNumber || DateFormUnit.Units.DateFormUnit.DayNumberOperatorComboBoxParameterCount[FDayNumberOperatorComboBox.ItemIndex] == 1)
			{
				lDate2 = 1;
			}
			// Appends each month's name to the period combo items, but only for a valid financial
			// year. This branch can reach FTaQueryManager safely because lFinancialYear is
			// non-null only when the manager is non-null.
			if (lFinancialYear != null && TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(lFinancialYear.GetBeginDate()) && TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(lFinancialYear.GetEndDate()))
			{
				// Despite its name, lBeginMonthString holds the end date as "yyyymm". Six-digit
				// strings of that form compare correctly with an ordinal string compare.
				SysUtils.DateTimeToString(ref lBeginMonthString, "yyyymm", (DateTime) lFinancialYear.GetEndDate());
				// Visits item indexes 0 to MaxLengthForFinancialYear - 1, so both period combos
				// must already hold at least that many items.
				int lLastIndex = FTaQueryManager.MaxLengthForFinancialYear() - 1;
				for (I = 0; I <= lLastIndex; I++)
				{
					SysUtils.DateTimeToString(ref lMonthString, "yyyymm", SysUtils.IncMonth(lFinancialYear.GetBeginDate(), I));
					if (string.CompareOrdinal(lMonthString, lBeginMonthString) <= 0)
					{
						SysUtils.DateTimeToString(ref lMonthString, "mmm yyyy", SysUtils.IncMonth(lFinancialYear.GetBeginDate(), I));
					}
					else
					{
						lMonthString = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cPeriodDoesNotExistText;
					}
					// Text is appended to the existing item as " (name)", so calling Init again on
					// the same combos would append a second suffix.
					FPeriod1ComboBox.Items.set_Strings(I, FPeriod1ComboBox.Items.get_Strings(I) + " " + "(" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AdjustShortMonthName(lMonthString, true) + ")");
					FPeriod2ComboBox.Items.set_Strings(I, FPeriod2ComboBox.Items.get_Strings(I) + " " + "(" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AdjustShortMonthName(lMonthString, true) + ")");
				}
			}
			lPeriod1 = AExpression.Period1;
			lPeriod2 = AExpression.Period2;
			// Period defaults follow the day-number rule: 1 unless a non-empty period expression
			// supplies them.
			if (! (AExpression.ContainsSomething()) || AExpression.DateExpressionType != TDateExpressionType.detPeriod)
			{
				lPeriod1 = 1;
			}
			if (! (AExpression.ContainsSomething()) || AExpression.DateExpressionType != TDateExpressionType.detPeriod || DateFormUnit.Units.DateFormUnit.PeriodOperatorComboBoxParameterCount[FPeriodOperatorComboBox.ItemIndex] == 1)
			{
				lPeriod2 = 1;
				if (lFinancialYear != null && TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(lFinancialYear.GetBeginDate()) && TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(lFinancialYear.GetEndDate()))
				{
					SysUtils.DateTimeToString(ref lBeginMonthString, "yyyymm", (DateTime) lFinancialYear.GetEndDate());
					lPeriod2 = FTaQueryManager.MaxLengthForFinancialYear();
					int lLastIndex = FTaQueryManager.MaxLengthForFinancialYear() - 1;
					for (I = 1; I <= lLastIndex; I++)
					{
						SysUtils.DateTimeToString(ref lMonthString, "yyyymm", SysUtils.IncMonth(lFinancialYear.GetBeginDate(), I));
						if (string.CompareOrdinal(lMonthString, lBeginMonthString) > 0)
						{
							lPeriod2 = I;
							break;
						}
					}
				}
			}
			// Snapshot for OkPressedValidate, taken after defaults are applied, so it reflects
			// what the user first sees in the edits.
			FDate1WhenOpeningDialog = lDate1InExpression;
			FDate2WhenOpeningDialog = lDate2InExpression;
			FDateOperatorComboBoxItemIndexWhenOpeningDialog = FDateOperatorComboBox.ItemIndex;
			FDateEdit1.Text = SysUtils.DateToStr(lDate1InExpression);
			FDateEdit2.Text = SysUtils.DateToStr(lDate2InExpression);
			// Stored day and period values are 1-based while combo indexes are 0-based. Example:
			// DayNumber1 = 15 selects index 14.
			FDayNumber1ComboBox.ItemIndex = lDate1 - 1;
			FDayNumber2ComboBox.ItemIndex = lDate2 - 1;
			FPeriod1ComboBox.ItemIndex = lPeriod1 - 1;
			FPeriod2ComboBox.ItemIndex = lPeriod2 - 1;
		}
		/// <summary>
		/// Writes the dialog back into AExpression. The checked radio sets DateExpressionType, the
		/// operator combo's position maps back to an operator, and the visible value inputs are
		/// parsed. The second value is copied from the first for one-value operators.
		/// </summary>
		public void GetData(TDateExpression AExpression)
		{
			TCyveviaDate lDate;
			if (FDayNumberRadioButton.Checked)
			{
				AExpression.DateExpressionType = TDateExpressionType.detDayNumber;
				// Inverse of the mapping in Init. Position 0 and any unmapped position become
				// oieNoExpression.
				switch (FDayNumberOperatorComboBox.ItemIndex)
				{
					case 1: 
						AExpression.Operator = TOperatorInExpression.oieEqualTo;
						break;
					case 2: 
						AExpression.Operator = TOperatorInExpression.oieNotEqualTo;
						break;
					case 3: 
						AExpression.Operator = TOperatorInExpression.oieGreatherThan;
						break;
					case 4: 
						AExpression.Operator = TOperatorInExpression.oieGreatherThanOrEqualTo;
						break;
					case 5: 
						AExpression.Operator = TOperatorInExpression.oieLessThan;
						break;
					case 6: 
						AExpression.Operator = TOperatorInExpression.oieLessThanOrEqualTo;
						break;
					case 7: 
						AExpression.Operator = TOperatorInExpression.oieInInterval;
						break;
					case 8: 
						AExpression.Operator = TOperatorInExpression.oieNotInInterval;
						break;
					default: 
						AExpression.Operator = TOperatorInExpression.oieNoExpression;
						break;
				}
				try
				{
					// Reads the number from the first two characters of the trimmed combo text,
					// then falls back to the first character alone. Example: "15 (x)" gives "15",
					// while "3 (x)" gives "3 " which trims to "3". The fallback is not guarded, so
					// text with no leading digit raises out of GetData.
					AExpression.DayNumber1 = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FDayNumber1ComboBox.Text), 1, 2))));
				}
				catch (System.Exception)
				{
					AExpression.DayNumber1 = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FDayNumber1ComboBox.Text), 1, 1))));
				}
				if (DateFormUnit.Units.DateFormUnit.DayNumberOperatorComboBoxParameterCount[FDayNumberOperatorComboBox.ItemIndex] > 1)
				{
					try
					{
						AExpression.DayNumber2 = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FDayNumber2ComboBox.Text), 1, 2))));
					}
					catch (System.Exception)
					{
						AExpression.DayNumber2 = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FDayNumber2ComboBox.Text), 1, 1))));
					}
					// An interval whose bounds are equal is stored as the matching single-value
					// operator: in-interval becomes equal-to, and not-in-interval becomes
					// not-equal-to.
					if (AExpression.DayNumber1 == AExpression.DayNumber2)
					{
						if (AExpression.Operator == TOperatorInExpression.oieInInterval)
						{
							AExpression.Operator = TOperatorInExpression.oieEqualTo;
						}
						if (AExpression.Operator == TOperatorInExpression.oieNotInInterval)
						{
							AExpression.Operator = TOperatorInExpression.oieNotEqualTo;
						}
					}
				}
				else
				{
					// For operators taking fewer than two values, the second value mirrors the
					// first so the expression never carries a stale second bound.
					AExpression.DayNumber2 = AExpression.DayNumber1;
				}
			}
			else if (FPeriodRadioButton.Checked)
			{
				AExpression.DateExpressionType = TDateExpressionType.detPeriod;
				switch (FPeriodOperatorComboBox.ItemIndex)
				{
					case 1: 
						AExpression.Operator = TOperatorInExpression.oieEqualTo;
						break;
					case 2: 
						AExpression.Operator = TOperatorInExpression.oieNotEqualTo;
						break;
					case 3: 
						AExpression.Operator = TOperatorInExpression.oieGreatherThan;
						break;
					case 4: 
						AExpression.Operator = TOperatorInExpression.oieGreatherThanOrEqualTo;
						break;
					case 5: 
						AExpression.Operator = TOperatorInExpression.oieLessThan;
						break;
					case 6: 
						AExpression.Operator = TOperatorInExpression.oieLessThanOrEqualTo;
						break;
					case 7: 
						AExpression.Operator = TOperatorInExpression.oieInInterval;
						break;
					case 8: 
						AExpression.Operator = TOperatorInExpression.oieNotInInterval;
						break;
					default: 
						AExpression.Operator = TOperatorInExpression.oieNoExpression;
						break;
				}
				try
				{
					AExpression.Period1 = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FPeriod1ComboBox.Text), 1, 2))));
				}
				catch (System.Exception)
				{
					// Same two-then-one character parsing as for day numbers, applied to the
					// period combo text with its appended month suffix.
					AExpression.Period1 = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FPeriod1ComboBox.Text), 1, 1))));
				}
				if (DateFormUnit.Units.DateFormUnit.PeriodOperatorComboBoxParameterCount[FPeriodOperatorComboBox.ItemIndex] > 1)
				{
					try
					{
						AExpression.Period2 = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FPeriod2ComboBox.Text), 1, 2))));
					}
					catch (System.Exception)
					{
						AExpression.Period2 = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FPeriod2ComboBox.Text), 1, 1))));
					}
					if (AExpression.Period1 == AExpression.Period2)
					{
						if (AExpression.Operator == TOperatorInExpression.oieInInterval)
						{
							AExpression.Operator = TOperatorInExpression.oieEqualTo;
						}
						if (AExpression.Operator == TOperatorInExpression.oieNotInInterval)
						{
							AExpression.Operator = TOperatorInExpression.oieNotEqualTo;
						}
					}
				}
				else
				{
					AExpression.Period2 = AExpression.Period1;
				}
			}
			else
			{
				AExpression.DateExpressionType = TDateExpressionType.detDate;
				switch (FDateOperatorComboBox.ItemIndex)
				{
					case 1: 
						AExpression.Operator = TOperatorInExpression.oieEqualTo;
						break;
					case 2: 
						AExpression.Operator = TOperatorInExpression.oieNotEqualTo;
						break;
					case 3: 
						AExpression.Operator = TOperatorInExpression.oieGreatherThan;
						break;
					case 4: 
						AExpression.Operator = TOperatorInExpression.oieGreatherThanOrEqualTo;
						break;
					case 5: 
						AExpression.Operator = TOperatorInExpression.oieLessThan;
						break;
					case 6: 
						AExpression.Operator = TOperatorInExpression.oieLessThanOrEqualTo;
						break;
					case 7: 
						AExpression.Operator = TOperatorInExpression.oieInInterval;
						break;
					case 8: 
						AExpression.Operator = TOperatorInExpression.oieNotInInterval;
						break;
					case 9: 
						AExpression.Operator = TOperatorInExpression.oieMissingOrInvalid;
						break;
					default: 
						AExpression.Operator = TOperatorInExpression.oieNoExpression;
						break;
				}
				// The GetDate result is not checked here. The date stored is whatever
				// DelphiDateFactor holds after the call, which is why valid dates depend on
				// OkPressedValidate having passed.
				lDate = new TCyveviaDate();
				try
				{
					(TDateRules.GetInstance()).GetDate(lDate, FDateEdit1.Text, "");
					AExpression.Date1 = lDate.DelphiDateFactor;
					// The same lDate object is reused for the second edit before being freed once
					// in the finally block.
					if (DateFormUnit.Units.DateFormUnit.DateOperatorComboBoxParameterCount[FDateOperatorComboBox.ItemIndex] > 1)
					{
						(TDateRules.GetInstance()).GetDate(lDate, FDateEdit2.Text, "");
						AExpression.Date2 = lDate.DelphiDateFactor;
						if (AExpression.Date1 == AExpression.Date2)
						{
							if (AExpression.Operator == TOperatorInExpression.oieInInterval)
							{
								AExpression.Operator = TOperatorInExpression.oieEqualTo;
							}
							if (AExpression.Operator == TOperatorInExpression.oieNotInInterval)
							{
								AExpression.Operator = TOperatorInExpression.oieNotEqualTo;
							}
						}
					}
					else
					{
						AExpression.Date2 = AExpression.Date1;
					}
				}
				finally
				{
					lDate.Free();
				}
			}
			// With no operator selected, the type is reset to date regardless of which radio was
			// checked.
			if (AExpression.Operator == TOperatorInExpression.oieNoExpression)
			{
				AExpression.DateExpressionType = TDateExpressionType.detDate;
			}
		}
		/// <summary>
		/// Returns false and shows one error message if the active form's inputs are unusable.
		/// Inactive forms and operators that take no values are not checked. For valid dates it may
		/// also rewrite the edits in normalized form.
		/// </summary>
		public bool OkPressedValidate()
		{
			TStringList lEditLabelCaptions;
			// All flags start true so that the forms not being checked cannot make the final
			// result false.
			bool lFirstDayNumberComboBoxValueIsValidDayNumber = true;
			bool lSecondDayNumberComboBoxValueIsValidDayNumber = true;
			bool lFirstPeriodComboBoxValueIsValidPeriod = true;
			bool lSecondPeriodComboBoxValueIsValidPeriod = true;
			bool lResultIsTrue = true;
			TCyveviaDate lDate;
			bool lFirstDateValueIsValidDate = true;
			bool lSecondDateValueIsValidDate = true;
			TDateTime lDate1InDateEdits = default, lDate2InDateEdits = default;
			int lFirstDayNumberValue = 0;
			int lFirstPeriodValue = 0, lSecondPeriodValue = 0;
			// Holds a multi-line caption text from TransactionAnalysisStrings. Individual lines
			// are picked by index to fill the message formats, and the list is freed in the outer
			// finally block.
			lEditLabelCaptions = new TStringList();
			try
			{
				// Only one branch runs: the checked radio's form, and only when its operator needs
				// at least one value.
				if (FDateRadioButton.Checked && DateFormUnit.Units.DateFormUnit.DateOperatorComboBoxParameterCount[FDateOperatorComboBox.ItemIndex] > 0)
				{
					//  Date
					lDate = new TCyveviaDate();
					try
					{
						// The first date is marked invalid up front and becomes valid only if
						// parsing succeeds without an exception and IsValidDate accepts the
						// result.
						lFirstDateValueIsValidDate = false;
						try
						{
							if ((TDateRules.GetInstance()).GetDate(lDate, FDateEdit1.Text, ""))
							{
								lDate1InDateEdits = lDate.DelphiDateFactor;
								if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(lDate1InDateEdits))
								{
									lFirstDateValueIsValidDate = true;
								}
							}
						}
						catch (System.Exception)
						{
						}
						if (DateFormUnit.Units.DateFormUnit.DateOperatorComboBoxParameterCount[FDateOperatorComboBox.ItemIndex] > 1)
						{
							// The second date is examined only for two-value operators; otherwise
							// its flag stays true.
							lSecondDateValueIsValidDate = false;
							try
							{
								if ((TDateRules.GetInstance()).GetDate(lDate, FDateEdit2.Text, ""))
								{
									lDate2InDateEdits = lDate.DelphiDateFactor;
									if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(lDate2InDateEdits))
									{
										lSecondDateValueIsValidDate = true;
									}
								}
							}
							catch (System.Exception)
							{
							}
						}
					}
					finally
					{
						lDate.Free();
					}
					lEditLabelCaptions.Text = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrDate;
					// The message is chosen from whether each value is valid and whether its edit
					// is empty. Focus goes to the first bad edit before the message is shown, so
					// the user lands on the field to correct.
					if (! lFirstDateValueIsValidDate)
					{
						FDateEdit1.SetFocus();
						if (! lSecondDateValueIsValidDate)
						{
							if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FDateEdit1.Text, true))
							{
								if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FDateEdit2.Text, true))
								{
									TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr54, new object[] { lEditLabelCaptions.get_Strings(0) }), "", "");
								}
								else
								{
									TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr55, new object[] { lEditLabelCaptions.get_Strings(1), SysUtils.EmptyStr }), "", "");
								}
							}
							else if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FDateEdit2.Text, true))
							{
								TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr56, new object[] { lEditLabelCaptions.get_Strings(1), SysUtils.EmptyStr }), "", "");
							}
							else
							{
								TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr57, new object[] { lEditLabelCaptions.get_Strings(3), SysUtils.EmptyStr }), "", "");
							}
						}
						else if (DateFormUnit.Units.DateFormUnit.DateOperatorComboBoxParameterCount[FDateOperatorComboBox.ItemIndex] > 1)
						{
							if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FDateEdit1.Text, true))
							{
								TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr58, new object[] { lEditLabelCaptions.get_Strings(1) }), "", "");
							}
							else
							{
								TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr59, new object[] { lEditLabelCaptions.get_Strings(1), SysUtils.EmptyStr }), "", "");
							}
						}
						else if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FDateEdit1.Text, true))
						{
							TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr60, new object[] { lEditLabelCaptions.get_Strings(0) }), "", "");
						}
						else
						{
							TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr61, new object[] { TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.MakeFirstLetterUpperCase(lEditLabelCaptions.get_Strings(1)), SysUtils.EmptyStr }), "", "");
						}
					}
					else if (! lSecondDateValueIsValidDate)
					{
						FDateEdit2.SetFocus();
						if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FDateEdit2.Text, true))
						{
							TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr62, new object[] { lEditLabelCaptions.get_Strings(1) }), "", "");
						}
						else
						{
							TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr63, new object[] { lEditLabelCaptions.get_Strings(1), SysUtils.EmptyStr }), "", "");
						}
					}
					else if (DateFormUnit.Units.DateFormUnit.DateOperatorComboBoxParameterCount[FDateOperatorComboBox.ItemIndex] > 1 && lDate1InDateEdits > lDate2InDateEdits)
					{
						lResultIsTrue = false;
						FDateEdit1.SetFocus();
						TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr78, new object[] { lEditLabelCaptions.get_Strings(1) }), "", "");
					}
					else
					{
						// On success, a typed date is rewritten in DateToStr form only if
						// ShortDateFormatCanBeInterpreted allows it. For positions 3 and 6
						// (greater-than and less-than-or-equal in Init's mapping), the first edit
						// is rewritten when the date or the operator differs from the opening
						// snapshot.
						if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.ShortDateFormatCanBeInterpreted())
						{
							if (FDateOperatorComboBox.ItemIndex == 3 || FDateOperatorComboBox.ItemIndex == 6)
							{
								if (lDate1InDateEdits != FDate1WhenOpeningDialog || FDateOperatorComboBox.ItemIndex != FDateOperatorComboBoxItemIndexWhenOpeningDialog)
								{
									FDateEdit1.Text = SysUtils.DateToStr(lDate1InDateEdits);
								}
							}
						}
						// The second edit is rewritten only for two-value operators and only when
						// its date differs from the value shown when Init ran.
						if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.ShortDateFormatCanBeInterpreted() && DateFormUnit.Units.DateFormUnit.DateOperatorComboBoxParameterCount[FDateOperatorComboBox.ItemIndex] > 1 && lDate2InDateEdits != FDate2WhenOpeningDialog)
						{
							FDateEdit2.Text = SysUtils.DateToStr(lDate2InDateEdits);
						}
					}
				}
				else if (FDayNumberRadioButton.Checked && DateFormUnit.Units.DateFormUnit.DayNumberOperatorComboBoxParameterCount[FDayNumberOperatorComboBox.ItemIndex] > 0)
				{
					//  Day number
					if (string.CompareOrdinal("$", Copy(SysUtils.Trim(FDayNumber1ComboBox.Text), 1, 1)) == 0)
					{
						lFirstDayNumberComboBoxValueIsValidDayNumber = false;
					}
					else if (FDayNumber1ComboBox.Text != null && FDayNumber1ComboBox.Text.Length >= 3 && char.IsDigit(FDayNumber1ComboBox.Text[2]) && char.IsDigit(FDayNumber1ComboBox.Text[1]))
					{
						lFirstDayNumberComboBoxValueIsValidDayNumber = false;
					}
					else
					{
						// Same two-then-one character parsing as GetData. Here both failures are
						// caught and only clear the flag, so bad text yields a message instead of
						// an exception.
						try
						{
							lFirstDayNumberValue = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FDayNumber1ComboBox.Text), 1, 2))));
						}
						catch (System.Exception)
						{
							try
							{
								lFirstDayNumberValue = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FDayNumber1ComboBox.Text), 1, 1))));
							}
							catch (System.Exception)
							{
								lFirstDayNumberComboBoxValueIsValidDayNumber = false;
							}
						}
						if (lFirstDayNumberComboBoxValueIsValidDayNumber)
						{
							// Day numbers must lie in 1..31. Example: "0" parses but is rejected,
							// and "31" passes.
							if (lFirstDayNumberValue < 1 || lFirstDayNumberValue > 31)
							{
								lFirstDayNumberComboBoxValueIsValidDayNumber = false;
							}
						}
					}
					if (DateFormUnit.Units.DateFormUnit.DayNumberOperatorComboBoxParameterCount[FDayNumberOperatorComboBox.ItemIndex] > 1)
					{
						if (string.CompareOrdinal("$", Copy(SysUtils.Trim(FDayNumber2ComboBox.Text), 1, 1)) == 0)
						{
							lSecondDayNumberComboBoxValueIsValidDayNumber = false;
						}
						else if (SysUtils.Trim(FDayNumber2ComboBox.Text).Length >= 3 && char.IsDigit(FDayNumber2ComboBox.Text[2]) && char.IsDigit(FDayNumber2ComboBox.Text[1]))
						{
							lSecondDayNumberComboBoxValueIsValidDayNumber = false;
						}
						else
						{
							try
							{
								// The second day number is parsed into the same variable as the
								// first. Day numbers get no check that the first is not after the
								// second.
								lFirstDayNumberValue = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FDayNumber2ComboBox.Text), 1, 2))));
							}
							catch (System.Exception)
							{
								try
								{
									lFirstDayNumberValue = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FDayNumber2ComboBox.Text), 1, 1))));
								}
								catch (System.Exception)
								{
									lSecondDayNumberComboBoxValueIsValidDayNumber = false;
								}
							}
							if (lSecondDayNumberComboBoxValueIsValidDayNumber)
							{
								if (lFirstDayNumberValue < 1 || lFirstDayNumberValue > 31)
								{
									lSecondDayNumberComboBoxValueIsValidDayNumber = false;
								}
							}
						}
					}
					// Captions switch to the day-number set. The message selection below mirrors
					// the date branch, with focus going to the first invalid combo.
					lEditLabelCaptions.Text = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrDayNumber;
					if (! lFirstDayNumberComboBoxValueIsValidDayNumber)
					{
						FDayNumber1ComboBox.SetFocus();
						if (! lSecondDayNumberComboBoxValueIsValidDayNumber)
						{
							if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FDayNumber1ComboBox.Text, true))
							{
								if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FDayNumber2ComboBox.Text, true))
								{
									TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr54, new object[] { lEditLabelCaptions.get_Strings(0) }), "", "");
								}
								else
								{
									TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr55, new object[] { lEditLabelCaptions.get_Strings(1), SysUtils.EmptyStr }), "", "");
								}
							}
							else if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FDayNumber2ComboBox.Text, true))
							{
								TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr56, new object[] { lEditLabelCaptions.get_Strings(1), SysUtils.EmptyStr }), "", "");
							}
							else
							{
								TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr57, new object[] { lEditLabelCaptions.get_Strings(3), SysUtils.EmptyStr }), "", "");
							}
						}
						else if (DateFormUnit.Units.DateFormUnit.DayNumberOperatorComboBoxParameterCount[FDayNumberOperatorComboBox.ItemIndex] > 1)
						{
							if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FDayNumber1ComboBox.Text, true))
							{
								TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr58, new object[] { lEditLabelCaptions.get_Strings(1) }), "", "");
							}
							else
							{
								TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr59, new object[] { lEditLabelCaptions.get_Strings(1), SysUtils.EmptyStr }), "", "");
							}
						}
						else if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FDayNumber1ComboBox.Text, true))
						{
							TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr60, new object[] { lEditLabelCaptions.get_Strings(0) }), "", "");
						}
						else
						{
							TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr61, new object[] { TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.MakeFirstLetterUpperCase(lEditLabelCaptions.get_Strings(1)), SysUtils.EmptyStr }), "", "");
						}
					}
					else if (! lSecondDayNumberComboBoxValueIsValidDayNumber)
					{
						FDayNumber2ComboBox.SetFocus();
						if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FDayNumber2ComboBox.Text, true))
						{
							TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr62, new object[] { lEditLabelCaptions.get_Strings(1) }), "", "");
						}
						else
						{
							TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr63, new object[] { TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.MakeFirstLetterUpperCase(lEditLabelCaptions.get_Strings(1)), SysUtils.EmptyStr }), "", "");
						}
					}
				}
				else if (FPeriodRadioButton.Checked && DateFormUnit.Units.DateFormUnit.PeriodOperatorComboBoxParameterCount[FPeriodOperatorComboBox.ItemIndex] > 0)
				{
					//  Period number
					if (string.CompareOrdinal("$", Copy(SysUtils.Trim(FPeriod1ComboBox.Text), 1, 1)) == 0)
					{
						lFirstPeriodComboBoxValueIsValidPeriod = false;
					}
					else if (SysUtils.Trim(FPeriod1ComboBox.Text).Length >= 3 && char.IsDigit(FPeriod1ComboBox.Text[2]) && char.IsDigit(FPeriod1ComboBox.Text[1]))
					{
						lFirstPeriodComboBoxValueIsValidPeriod = false;
					}
					else
					{
						try
						{
							lFirstPeriodValue = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FPeriod1ComboBox.Text), 1, 2))));
						}
						catch (System.Exception)
						{
							try
							{
								lFirstPeriodValue = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FPeriod1ComboBox.Text), 1, 1))));
							}
							catch (System.Exception)
							{
								lFirstPeriodComboBoxValueIsValidPeriod = false;
							}
						}
						if (lFirstPeriodComboBoxValueIsValidPeriod)
						{
							// Example: with a maximum of 13, period 13 is accepted and period 14
							// is rejected.
							if (lFirstPeriodValue < 1 || lFirstPeriodValue > FTaQueryManager.MaxLengthForFinancialYear())
							{
								lFirstPeriodComboBoxValueIsValidPeriod = false;
							}
						}
					}
					if (DateFormUnit.Units.DateFormUnit.PeriodOperatorComboBoxParameterCount[FPeriodOperatorComboBox.ItemIndex] > 1)
					{
						if (string.CompareOrdinal("$", Copy(SysUtils.Trim(FPeriod2ComboBox.Text), 1, 1)) == 0)
						{
							lSecondPeriodComboBoxValueIsValidPeriod = false;
						}
						else if (SysUtils.Trim(FPeriod2ComboBox.Text).Length >= 3 && char.IsDigit(FPeriod2ComboBox.Text[2]) && char.IsDigit(FPeriod2ComboBox.Text[1]))
						{
							lSecondPeriodComboBoxValueIsValidPeriod = false;
						}
						else
						{
							try
							{
								lSecondPeriodValue = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FPeriod2ComboBox.Text), 1, 2))));
							}
							catch (System.Exception)
							{
								try
								{
									lSecondPeriodValue = SysUtils.StrToInt(SysUtils.Trim((Copy(SysUtils.Trim(FPeriod2ComboBox.Text), 1, 1))));
								}
								catch (System.Exception)
								{
									lSecondPeriodComboBoxValueIsValidPeriod = false;
								}
							}
							if (lSecondPeriodComboBoxValueIsValidPeriod)
							{
								if (lSecondPeriodValue < 1 || lSecondPeriodValue > FTaQueryManager.MaxLengthForFinancialYear())
								{
									lSecondPeriodComboBoxValueIsValidPeriod = false;
								}
							}
						}
					}
					lEditLabelCaptions.Text = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrPeriod;
					if (! lFirstPeriodComboBoxValueIsValidPeriod)
					{
						FPeriod1ComboBox.SetFocus();
						if (! lSecondPeriodComboBoxValueIsValidPeriod)
						{
							if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FPeriod1ComboBox.Text, true))
							{
								if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FPeriod2ComboBox.Text, true))
								{
									TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr54, new object[] { lEditLabelCaptions.get_Strings(0) }), "", "");
								}
								else
								{
									TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr68, new object[] { lEditLabelCaptions.get_Strings(1) }), "", "");
								}
							}
							else if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FPeriod2ComboBox.Text, true))
							{
								TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr69, new object[] { lEditLabelCaptions.get_Strings(1) }), "", "");
							}
							else
							{
								TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr57, new object[] { lEditLabelCaptions.get_Strings(1), SysUtils.EmptyStr }), "", "");
							}
						}
						else if (DateFormUnit.Units.DateFormUnit.PeriodOperatorComboBoxParameterCount[FPeriodOperatorComboBox.ItemIndex] > 1)
						{
							if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FPeriod1ComboBox.Text, true))
							{
								TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr70, new object[] { lEditLabelCaptions.get_Strings(1) }), "", "");
							}
							else
							{
								TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr71, new object[] { lEditLabelCaptions.get_Strings(1) }), "", "");
							}
						}
						else if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FPeriod1ComboBox.Text, true))
						{
							TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr72, new object[] { lEditLabelCaptions.get_Strings(0) }), "", "");
						}
						else
						{
							TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr73, new object[] { TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.MakeFirstLetterUpperCase(lEditLabelCaptions.get_Strings(1)) }), "", "");
						}
					}
					else if (! lSecondPeriodComboBoxValueIsValidPeriod)
					{
						FPeriod2ComboBox.SetFocus();
						if (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmpty(FPeriod2ComboBox.Text, true))
						{
							TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr74, new object[] { lEditLabelCaptions.get_Strings(1) }), "", "");
						}
						else
						{
							TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr75, new object[] { lEditLabelCaptions.get_Strings(1) }), "", "");
						}
					}
					else if (DateFormUnit.Units.DateFormUnit.PeriodOperatorComboBoxParameterCount[FPeriodOperatorComboBox.ItemIndex] > 1 && lFirstPeriodValue > lSecondPeriodValue)
					{
						lFirstPeriodComboBoxValueIsValidPeriod = false;
						FPeriod1ComboBox.SetFocus();
						TMEPMessages.ErrMsg(TErrMsgKind.mkOK, 1001, SysUtils.Format(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr79, new object[] { lEditLabelCaptions.get_Strings(1) }), "", "");
					}
				}
			}
			finally
			{
				lEditLabelCaptions.Free();
			}
			// The combined flags decide the result, so any invalid value makes the method return
			// false even when lResultIsTrue was never cleared directly.
			if (! (lFirstDateValueIsValidDate && lSecondDateValueIsValidDate) || ! lFirstDayNumberComboBoxValueIsValidDayNumber || ! lSecondDayNumberComboBoxValueIsValidDayNumber || ! lFirstPeriodComboBoxValueIsValidPeriod || ! lSecondPeriodComboBoxValueIsValidPeriod)
			{
				lResultIsTrue = false;
			}
			return lResultIsTrue;
		}
		/// <summary>
		/// Releases this handler through TObjectHelper. The controls it references are left to
		/// their owner.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
