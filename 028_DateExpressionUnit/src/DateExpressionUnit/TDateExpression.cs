/*
 * Represents one date condition in a query and tests dates against it. A condition has a kind (a
 * calendar date, a day of the month, or a month period counted from the start of the current
 * financial year), an operator, and a pair of bound values for each kind; only the pair for the
 * current kind is used. EvaluateInternal tests a date and classifies it as before, inside, after
 * or between accepted ranges through EvaluateRelativePeriod, asking the supplied app interface for
 * the financial year when needed. ExpressionAsText and AsShortText render the same state as a
 * sentence and as symbols, and Read and Write store it as XML attributes.
 */
namespace DateExpressionUnit
{
using TaQueryMiscellaneousRoutinesUnit.Units;
using TestUnit;
using System.ComponentModel;
using System.Runtime.InteropServices;

	/// <summary>
	/// Date condition whose kind, operator and bounds are plain fields. Evaluation, text output and
	/// persistence all switch on FDateExpressionType first and FOperator second.
	/// </summary>
	[Borland.Delphi.TUnitName("DateExpressionUnit")]
	public class TDateExpression : TaExpressionUnit.TTaExpression
	{
		/// <summary>
		/// Selects which pair of bound fields EvaluateInternal, the text methods, Read and Write
		/// use: FDate1/FDate2, FDayNumber1/FDayNumber2 or FPeriod1/FPeriod2.
		/// </summary>
		internal TaExpressionUnit.TDateExpressionType FDateExpressionType;

		/// <summary>
		/// oieNoExpression means no condition is set, and ContainsSomething tests exactly this
		/// value. The value also indexes OperatorParameterCount and OperatorAsText.
		/// </summary>
		internal TaExpressionUnit.TOperatorInExpression FOperator;

		/// <summary>
		/// Lower or only bound for the date kind; compared directly with the full ADate value.
		/// </summary>
		internal Borland.Delphi.TDateTime FDate1;

		/// <summary>
		/// Upper bound for the date kind, read only by the two interval operators.
		/// </summary>
		internal Borland.Delphi.TDateTime FDate2;

		/// <summary>
		/// Compared with the day of the month of the tested date for the day-number kind. When it
		/// exceeds FDayNumber2, the interval wraps over the month border.
		/// </summary>
		internal int FDayNumber1;

		internal int FDayNumber2;

		/// <summary>
		/// One-based month number counted from the month in which the current financial year
		/// begins, so 1 is the year's first month.
		/// </summary>
		internal int FPeriod1;

		/// <summary>
		/// Last month of the range, used in evaluation only when the operator takes more than one
		/// parameter.
		/// </summary>
		internal int FPeriod2;

		/// <summary>
		/// When false, ExpressionAsText omits the kind name and capitalises the operator text
		/// instead, unless the operator is oieMissingOrInvalid.
		/// </summary>
		internal bool FDateExpressionTypeSelectionAvailable;

		/// <summary>
		/// Set true by the constructor, copied by Assign and exposed read-only; no other code in
		/// this class reads it.
		/// </summary>
		internal bool FDateExpressionTypeDayNumberAvailable;

		/// <summary>
		/// These help-topic and caption strings have no setter in this class; the constructor
		/// leaves them null and Assign copies them.
		/// </summary>
		internal string FEditExpressionFormHelpTopicId;

		internal string FEditExpressionFormCaption;

		internal string FEditExpressionFormDateLabelCaption;

		internal string FEditExpressionFormDayNumberLabelCaption;

		internal string FEditExpressionFormPeriodLabelCaption;

		/// <summary>
		/// Returns whether ADate satisfies the condition and reports in RelativePeriod where it
		/// lies relative to the accepted range. For a valid date, each operator is turned into
		/// three flags (before, inside, after) for EvaluateRelativePeriod, whose Inside flag
		/// becomes the result. RelativePeriod keeps default(TRelativePeriod) in the invalid-date
		/// branches, for an unknown kind, and in the financial-year restriction branch.
		/// </summary>
		internal bool EvaluateInternal(TaStatementUnit.ITaNotifyApp AppData, [Borland.Delphi.TDate] Borland.Delphi.TDateTime ADate, bool AOnlyApproveCurrentFinancialYearWhenNoExpression, out TestUnit.TRelativePeriod RelativePeriod)
		{
			ushort Year = default, Month = default, DayOfMonth = default;
			bool _test;
			AccountsManagerInterfaceUnit.IFinancialYear FinancialYear;
			// An out parameter must be assigned on every path; branches below that do not set it
			// leave this default.
			RelativePeriod = default(TestUnit.TRelativePeriod);
			// Without a condition, a date is accepted unless the caller asks to restrict it to the
			// current financial year.
			if (!ContainsSomething())
			{
				FinancialYear = AppData.GetCurrentFinancialYear();
				if (AOnlyApproveCurrentFinancialYearWhenNoExpression)
				{
					// Rejects the date only when a financial year exists, both its bounds are
					// valid and ADate falls outside them; a missing year or an invalid bound
					// accepts the date. Both bounds are inclusive, so a date equal to GetEndDate
					// passes.
					_test = FinancialYear != null && 
						global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(FinancialYear.GetBeginDate()) && 
						global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(FinancialYear.GetEndDate()) && 
						(ADate < FinancialYear.GetBeginDate() || ADate > FinancialYear.GetEndDate()) ? false : true;
				}
				else
				{
					// Without the restriction, every date passes and counts as inside.
					RelativePeriod = TestUnit.TRelativePeriod.rpInside;
					_test = true;
				}
			}
			else
			{
				Borland.Delphi.TDateTime BeginDate, EndDate;
				switch (FDateExpressionType)
				{
					case TaExpressionUnit.TDateExpressionType.detDate:
						// An invalid date fails the positive tests but passes the negated ones;
						// for the date kind, oieMissingOrInvalid also matches it.
						if (!global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(ADate))
						{
							switch (FOperator)
							{
								case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
								case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
								case TaExpressionUnit.TOperatorInExpression.oieMissingOrInvalid:
									_test = true;
									break;
								default:
									_test = false;
									break;
							}
						}
						else
						{
							switch (FOperator)
							{
								case TaExpressionUnit.TOperatorInExpression.oieNoExpression:
									RelativePeriod = TestUnit.TRelativePeriod.rpError;
									_test = false;
									break;
								case TaExpressionUnit.TOperatorInExpression.oieEqualTo:
									// Example: with FDate1 on the tenth of a month, the ninth
									// gives rpBefore, the tenth gives rpInside and true, and the
									// eleventh gives rpAfter.
									_test = EvaluateRelativePeriod(ADate < FDate1, ADate == FDate1, FDate1 < ADate, out RelativePeriod);
									break;
								case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
									// Negated tests fill only the Inside flag, so a failing date
									// is reported as rpInBetweenTwoPeriods rather than before or
									// after.
									_test = EvaluateRelativePeriod(false, ADate != FDate1, false, out RelativePeriod);
									break;
								case TaExpressionUnit.TOperatorInExpression.oieGreatherThan:
									// One-sided tests put the bound itself on the Before side:
									// ADate equal to FDate1 gives rpBefore and false for
									// greater-than.
									_test = EvaluateRelativePeriod(ADate <= FDate1, ADate > FDate1, false, out RelativePeriod);
									break;
								case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo:
									_test = EvaluateRelativePeriod(ADate < FDate1, ADate >= FDate1, false, out RelativePeriod);
									break;
								case TaExpressionUnit.TOperatorInExpression.oieLessThan:
									// For less-than, dates at or after FDate1 are rpAfter, and no
									// date can be rpBefore.
									_test = EvaluateRelativePeriod(false, ADate < FDate1, ADate >= FDate1, out RelativePeriod);
									break;
								case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo:
									_test = EvaluateRelativePeriod(false, ADate <= FDate1, ADate > FDate1, out RelativePeriod);
									break;
								case TaExpressionUnit.TOperatorInExpression.oieInInterval:
									// Both bounds are inclusive. If FDate1 > FDate2, every date is
									// either before FDate1 or after FDate2, so none is inside.
									_test = EvaluateRelativePeriod(ADate < FDate1, ADate >= FDate1 && ADate <= FDate2, ADate > FDate2, out RelativePeriod);
									break;
								case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
									_test = EvaluateRelativePeriod(false, !(ADate >= FDate1 && ADate <= FDate2), false, out RelativePeriod);
									break;
								// For a valid date, oieMissingOrInvalid and any unlisted operator
								// fail with rpError.
								case TaExpressionUnit.TOperatorInExpression.oieMissingOrInvalid:
									RelativePeriod = TestUnit.TRelativePeriod.rpError;
									_test = false;
									break;
								default:
									RelativePeriod = TestUnit.TRelativePeriod.rpError;
									_test = false;
									break;
							}
						}
						break;
					case TaExpressionUnit.TDateExpressionType.detDayNumber:
						// Unlike the date kind, oieMissingOrInvalid does not match an invalid date
						// for the day-number and period kinds.
						if (!global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(ADate))
						{
							switch (FOperator)
							{
								case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
								case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
									_test = true;
									break;
								default:
									_test = false;
									break;
							}
						}
						else
						{
							// Only the day of the month is compared. Year and month of ADate are
							// ignored, so the condition repeats every month.
							Borland.Vcl.Units.SysUtils.DecodeDate(ADate, ref Year, ref Month, ref DayOfMonth);
							switch (FOperator)
							{
								case TaExpressionUnit.TOperatorInExpression.oieNoExpression:
									RelativePeriod = TestUnit.TRelativePeriod.rpError;
									_test = false;
									break;
								case TaExpressionUnit.TOperatorInExpression.oieEqualTo:
									// FDayNumber1 is not checked against the month's length; a
									// value above a month's last day matches no date of that
									// month.
									_test = EvaluateRelativePeriod(DayOfMonth < FDayNumber1, DayOfMonth == FDayNumber1, DayOfMonth > FDayNumber1, out RelativePeriod);
									break;
								case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
									_test = EvaluateRelativePeriod(false, !(DayOfMonth == FDayNumber1), false, out RelativePeriod);
									break;
								case TaExpressionUnit.TOperatorInExpression.oieGreatherThan:
									_test = EvaluateRelativePeriod(DayOfMonth <= FDayNumber1, DayOfMonth > FDayNumber1, false, out RelativePeriod);
									break;
								case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo:
									_test = EvaluateRelativePeriod(DayOfMonth < FDayNumber1, DayOfMonth >= FDayNumber1, false, out RelativePeriod);
									break;
								case TaExpressionUnit.TOperatorInExpression.oieLessThan:
									_test = EvaluateRelativePeriod(false, DayOfMonth < FDayNumber1, DayOfMonth >= FDayNumber1, out RelativePeriod);
									break;
								case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo:
									_test = EvaluateRelativePeriod(false, DayOfMonth <= FDayNumber1, DayOfMonth > FDayNumber1, out RelativePeriod);
									break;
								// Example: 25 to 5 accepts day 28 and day 3 as rpInside, and day
								// 10 fails as rpInBetweenTwoPeriods. The range 5 to 25 instead
								// reports day 3 as rpBefore and day 28 as rpAfter.
								case TaExpressionUnit.TOperatorInExpression.oieInInterval:
									// The interval is inclusive at both ends. When FDayNumber1 >
									// FDayNumber2, the interval crosses the month border, as
									// ExpressionAsText describes it.
									_test = FDayNumber1 > FDayNumber2 ? EvaluateRelativePeriod(false, DayOfMonth >= FDayNumber1 || DayOfMonth <= FDayNumber2, false, out RelativePeriod) : EvaluateRelativePeriod(DayOfMonth < FDayNumber1, !(DayOfMonth < FDayNumber1 || DayOfMonth > FDayNumber2), DayOfMonth > FDayNumber2, out RelativePeriod);
									break;
								case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
									// Complement of the interval above, with the same wrap rule:
									// for 25 to 5, day 10 passes. Failing days are reported as
									// rpInBetweenTwoPeriods.
									_test = EvaluateRelativePeriod(false, FDayNumber1 > FDayNumber2 ? !(DayOfMonth >= FDayNumber1 || DayOfMonth <= FDayNumber2) : !(DayOfMonth >= FDayNumber1 && DayOfMonth <= FDayNumber2), false, out RelativePeriod);
									break;
								default:
									RelativePeriod = TestUnit.TRelativePeriod.rpError;
									_test = false;
									break;
							}
						}
						break;
					case TaExpressionUnit.TDateExpressionType.detPeriod:
						if (!global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(ADate))
						{
							switch (FOperator)
							{
								case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
								case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
									_test = true;
									break;
								default:
									_test = false;
									break;
							}
						}
						else
						{
							// Period bounds depend on the app's current financial year, so the
							// same condition can give a different result when that year changes.
							FinancialYear = AppData.GetCurrentFinancialYear();
							if (FinancialYear  != null)
							{
								// Starts from the first day of the year's first month and moves
								// FPeriod1 - 1 months forward. Example: for a year beginning
								// mid-month in month 7, FPeriod1 = 3 gives the first day of month
								// 9.
								BeginDate = Borland.Vcl.Units.SysUtils.IncMonth(Borland.Vcl.Units.SysUtils.EncodeDate(Borland.Vcl.Units.DateUtils.YearOf(FinancialYear.GetBeginDate()), Borland.Vcl.Units.DateUtils.MonthOf(FinancialYear.GetBeginDate()), 1), FPeriod1 - 1);
								// EndDate is one day before the month that follows the last
								// period. With FPeriod1 = 3 and FPeriod2 = 4 on a two-parameter
								// operator, it is the last day of month 10; single-parameter
								// operators end on the last day of the FPeriod1 month.
								EndDate = TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(int)FOperator] > 1 ? Borland.Vcl.Units.SysUtils.IncMonth(BeginDate, FPeriod2 - FPeriod1 + 1) - 1 : Borland.Vcl.Units.SysUtils.IncMonth(BeginDate, 1) - 1;
								// Clamping keeps the range inside the financial year. Period 1 of
								// the year above starts on the year's actual begin date rather
								// than the first of month 7, and a range running past the year
								// ends on its end date.
								BeginDate = Borland.Vcl.Units.Math.Max(BeginDate, FinancialYear.GetBeginDate());
								EndDate = Borland.Vcl.Units.Math.Min(EndDate, FinancialYear.GetEndDate());
								switch (FOperator)
								{
									case TaExpressionUnit.TOperatorInExpression.oieNoExpression:
										RelativePeriod = TestUnit.TRelativePeriod.rpError;
										_test = false;
										break;
									case TaExpressionUnit.TOperatorInExpression.oieEqualTo:
									// Equal-to and the interval share one test because EndDate
									// already reflects the parameter count.
									case TaExpressionUnit.TOperatorInExpression.oieInInterval:
										_test = EvaluateRelativePeriod(ADate < BeginDate, ADate >= BeginDate && ADate <= EndDate, ADate > EndDate, out RelativePeriod);
										break;
									case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
									case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
										_test = EvaluateRelativePeriod(false, !(ADate >= BeginDate && ADate <= EndDate), false, out RelativePeriod);
										break;
									case TaExpressionUnit.TOperatorInExpression.oieGreatherThan:
										// Greater-than accepts dates after the range up to the
										// year's end. Dates after the year's end fail as
										// rpInBetweenTwoPeriods, because After is passed as false.
										_test = EvaluateRelativePeriod(ADate <= EndDate, ADate > EndDate && ADate <= FinancialYear.GetEndDate(), false, out RelativePeriod);
										break;
									case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo:
										// Greater-or-equal accepts from BeginDate and also stops
										// at the year's end.
										_test = EvaluateRelativePeriod(ADate < BeginDate, ADate >= BeginDate && ADate <= FinancialYear.GetEndDate(), false, out RelativePeriod);
										break;
									case TaExpressionUnit.TOperatorInExpression.oieLessThan:
										// Less-than accepts from the year's begin date up to the
										// day before BeginDate. Dates before the year fail as
										// rpInBetweenTwoPeriods.
										_test = EvaluateRelativePeriod(false, ADate >= FinancialYear.GetBeginDate() && ADate < BeginDate, ADate >= BeginDate, out RelativePeriod);
										break;
									case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo:
										// Less-or-equal accepts from the year's begin date through
										// EndDate; later dates are rpAfter.
										_test = EvaluateRelativePeriod(false, ADate >= FinancialYear.GetBeginDate() && ADate <= EndDate, ADate > EndDate, out RelativePeriod);
										break;
									default:
										RelativePeriod = TestUnit.TRelativePeriod.rpError;
										_test = false;
										break;
								}
							}
							else
							{
								// Without a current financial year the period bounds cannot be
								// derived, so the test fails with rpError.
								RelativePeriod = TestUnit.TRelativePeriod.rpError;
								_test = false;
							}
						}
						break;
					// An unknown kind fails without assigning RelativePeriod.
					default:
						_test = false;
						break;
				}
			}
			return _test;
		}

		/// <summary>
		/// Convenience overload that discards the relative period. By default it does not restrict
		/// an empty condition to the financial year.
		/// </summary>
		internal bool EvaluateInternal(TaStatementUnit.ITaNotifyApp AppData, [Borland.Delphi.TDate] Borland.Delphi.TDateTime ADate, [DefaultParameterValue(false)] bool AOnlyApproveCurrentFinancialYearWhenNoExpression)
		{
			bool Result;
			TestUnit.TRelativePeriod RelativePeriod;
			Result = EvaluateInternal(AppData, ADate, AOnlyApproveCurrentFinancialYearWhenNoExpression, out RelativePeriod);
			return Result;
		}

		/// <summary>
		/// Defaults: date kind with no condition, both dates set to today's date, and the day and
		/// period bounds set to 1.
		/// </summary>
		public TDateExpression(TaExpressionUnit.TExpressionType AExpressionType) : base(AExpressionType)
		{
			FDateExpressionTypeSelectionAvailable = true;
			FDateExpressionTypeDayNumberAvailable = true;
			FDateExpressionType = TaExpressionUnit.TDateExpressionType.detDate;
			FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
			FDate1 = Borland.Vcl.Units.SysUtils.Date();
			FDate2 = Borland.Vcl.Units.SysUtils.Date();
			FDayNumber1 = 1;
			FDayNumber2 = 1;
			FPeriod1 = 1;
			FPeriod2 = 1;
		}

		/// <summary>
		/// Copies every field declared in this class from DateExpression through its properties,
		/// including the bounds of the inactive kinds and the read-only captions. DateExpression is
		/// dereferenced without a null check.
		/// </summary>
		public virtual void Assign(TDateExpression DateExpression)
		{
			this.FDateExpressionType = DateExpression.DateExpressionType;
			this.FOperator = DateExpression.Operator;
			this.FDate1 = DateExpression.Date1;
			this.FDate2 = DateExpression.Date2;
			this.FDayNumber1 = DateExpression.DayNumber1;
			this.FDayNumber2 = DateExpression.DayNumber2;
			this.FPeriod1 = DateExpression.Period1;
			this.FPeriod2 = DateExpression.Period2;
			this.FDateExpressionTypeSelectionAvailable = DateExpression.DateExpressionTypeSelectionAvailable;
			this.FDateExpressionTypeDayNumberAvailable = DateExpression.DateExpressionTypeDayNumberAvailable;
			this.FEditExpressionFormHelpTopicId = DateExpression.EditExpressionFormHelpTopicId;
			this.FEditExpressionFormCaption = DateExpression.EditExpressionFormCaption;
			this.FEditExpressionFormDateLabelCaption = DateExpression.EditExpressionFormDateLabelCaption;
			this.FEditExpressionFormDayNumberLabelCaption = DateExpression.EditExpressionFormDayNumberLabelCaption;
			this.FEditExpressionFormPeriodLabelCaption = DateExpression.EditExpressionFormPeriodLabelCaption;
		}

		/// <summary>
		/// True for every operator except oieNoExpression, oieMissingOrInvalid included.
		/// </summary>
		public bool ContainsSomething()
		{
			return FOperator != TaExpressionUnit.TOperatorInExpression.oieNoExpression;
		}

		/// <summary>
		/// Builds a readable sentence from the bound texts of the current kind, an operator phrase
		/// from OperatorAsText, and a leading kind name. With AExtensive, it adds a header naming
		/// the field checked by the concrete subclass.
		/// </summary>
		public string ExpressionAsText(bool ShowInReport, TaStatementUnit.ITaNotifyApp TaNotifyApp, bool AExtensive = false)
		{
			string PreviousDateAsText = default, UpToDateAsText = default, PropertyName = default;
			string Result, TextCopy;
			string FromText, ToText, ExpressionText;
			AccountsManagerInterfaceUnit.IFinancialYear FinancialYear;
			switch (FDateExpressionType)
			{
				case TaExpressionUnit.TDateExpressionType.detDayNumber:
					FromText = Borland.Vcl.Units.SysUtils.IntToStr(FDayNumber1);
					ToText = Borland.Vcl.Units.SysUtils.IntToStr(FDayNumber2);
					break;
				case TaExpressionUnit.TDateExpressionType.detPeriod:
					FromText = Borland.Vcl.Units.SysUtils.IntToStr(FPeriod1);
					ToText = Borland.Vcl.Units.SysUtils.IntToStr(FPeriod2);
					// For periods, each number gets its month name in parentheses when the current
					// financial year has valid bounds; otherwise only the numbers are shown.
					FinancialYear = TaNotifyApp.GetCurrentFinancialYear();
					if (FinancialYear != null && 
						global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(FinancialYear.GetBeginDate()) && 
						global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(FinancialYear.GetEndDate()))
					{
						// For four-digit years, the yyyymm strings have equal length, so an
						// ordinal comparison orders them by year, then month. A period whose month
						// lies after the year's end month shows cPeriodDoesNotExistText instead.
						Borland.Vcl.Units.SysUtils.DateTimeToString(ref UpToDateAsText, "yyyymm", FinancialYear.GetEndDate());
						// Counts FPeriod1 - 1 months from the year's begin date itself, whereas
						// EvaluateInternal first moves to the first day of that month; only month
						// and year are printed here.
						Borland.Vcl.Units.SysUtils.DateTimeToString(ref PreviousDateAsText, "yyyymm", Borland.Vcl.Units.SysUtils.IncMonth(FinancialYear.GetBeginDate(), FPeriod1 - 1));
						if (System.String.CompareOrdinal(PreviousDateAsText, UpToDateAsText) <= 0)
						{
							Borland.Vcl.Units.SysUtils.DateTimeToString(ref PreviousDateAsText, "mmmm yyyy", Borland.Vcl.Units.SysUtils.IncMonth(FinancialYear.GetBeginDate(), FPeriod1 - 1));
						}
						else
						{
							PreviousDateAsText = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cPeriodDoesNotExistText;
						}
						FromText = FromText + " " + "(" + Borland.Vcl.Units.SysUtils.LowerCase(PreviousDateAsText, Borland.Vcl.TLocaleOptions.loUserLocale) + ")";
						Borland.Vcl.Units.SysUtils.DateTimeToString(ref PreviousDateAsText, "yyyymm", Borland.Vcl.Units.SysUtils.IncMonth(FinancialYear.GetBeginDate(), FPeriod2 - 1));
						if (System.String.CompareOrdinal(PreviousDateAsText, UpToDateAsText) <= 0)
						{
							Borland.Vcl.Units.SysUtils.DateTimeToString(ref PreviousDateAsText, "mmmm yyyy", Borland.Vcl.Units.SysUtils.IncMonth(FinancialYear.GetBeginDate(), FPeriod2 - 1));
						}
						else
						{
							PreviousDateAsText = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cPeriodDoesNotExistText;
						}
						ToText = ToText + " " + "(" + Borland.Vcl.Units.SysUtils.LowerCase(PreviousDateAsText, Borland.Vcl.TLocaleOptions.loUserLocale) + ")";
					}
					break;
				default:
					// Dates use DateToStr, so their text follows the user's short date format.
					FromText = Borland.Vcl.Units.SysUtils.DateToStr(FDate1);
					ToText = Borland.Vcl.Units.SysUtils.DateToStr(FDate2);
					break;
			}
			switch (FOperator)
			{
				case TaExpressionUnit.TOperatorInExpression.oieEqualTo:
				case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
					// Equality operators and intervals use the first OperatorAsText column; the
					// four comparison operators use the second.
					ExpressionText = Borland.Vcl.Units.SysUtils.LowerCase(TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(int)FOperator, 0], Borland.Vcl.TLocaleOptions.loUserLocale) + " " + FromText + ".";
					break;
				case TaExpressionUnit.TOperatorInExpression.oieGreatherThan:
				case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo:
				case TaExpressionUnit.TOperatorInExpression.oieLessThan:
				case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo:
					ExpressionText = Borland.Vcl.Units.SysUtils.LowerCase(TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(int)FOperator, 1], Borland.Vcl.TLocaleOptions.loUserLocale) + " " + FromText + ".";
					break;
				case TaExpressionUnit.TOperatorInExpression.oieInInterval:
				case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
					// Day-number intervals with FDayNumber1 > FDayNumber2 get
					// cOverMonthBorderAsText appended, matching the wrap rule in EvaluateInternal.
					ExpressionText = Borland.Vcl.Units.SysUtils.LowerCase(TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(int)FOperator, 0], Borland.Vcl.TLocaleOptions.loUserLocale) + " " +  FromText + " - " + ToText + (FDateExpressionType == TaExpressionUnit.TDateExpressionType.detDayNumber && FDayNumber1 > FDayNumber2 ? " " + TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cOverMonthBorderAsText : "") + ".";
					break;
				case TaExpressionUnit.TOperatorInExpression.oieMissingOrInvalid:
					ExpressionText = Borland.Vcl.Units.SysUtils.LowerCase(TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(int)FOperator, 0], Borland.Vcl.TLocaleOptions.loUserLocale) + ".";
					break;
				default:
					// No condition, or an unlisted operator, returns the first OperatorAsText
					// entry directly, without kind name or extensive header.
					return TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[0, 0];
			}
			switch (FDateExpressionType)
			{
				case TaExpressionUnit.TDateExpressionType.detDate:
				case TaExpressionUnit.TDateExpressionType.detDayNumber:
				case TaExpressionUnit.TDateExpressionType.detPeriod:
					// DateExpressionTypeAsText is indexed by the kind; an unknown kind falls back
					// to entry 0.
					PropertyName = TaExpressionUnit.Units.TaExpressionUnit.DateExpressionTypeAsText[(int)FDateExpressionType];
					break;
				default:
					PropertyName = TaExpressionUnit.Units.TaExpressionUnit.DateExpressionTypeAsText[0];
					break;
			}
			// The kind name is shown for oieMissingOrInvalid even when kind selection is
			// unavailable.
			if (FDateExpressionTypeSelectionAvailable || FOperator == TaExpressionUnit.TOperatorInExpression.oieMissingOrInvalid)
			{
				Result = PropertyName + " " + ExpressionText;
			}
			else
			{
				TextCopy = ExpressionText;
				// Drops the kind name and upper-cases the first character of the operator text.
				// ExpressionText is never empty here, because every branch that reaches this point
				// ends it with a period.
				Result = Borland.Vcl.Units.SysUtils.UpperCase(char.ToString(ExpressionText[0]), Borland.Vcl.TLocaleOptions.loUserLocale) + TextCopy.Substring(2 - 1, (TextCopy != null ? TextCopy.Length : 0) - 1);
			}
			if (AExtensive)
			{
				// The header label depends on the runtime subclass. A subclass matching none trips
				// the debug assertion and keeps the kind name as header.
				if (this is TAccountJournalEntryDateExpression)
				{
					PropertyName = "Verifikationsdatum";
				}
				else if (this is TJournalEntryDateExpression)
				{
					PropertyName = "Verifikationsdatum";
				}
				else if (this is TJournalEntryRegisteredDateExpression)
				{
					PropertyName = "Verifikations registreringsdatum";
				}
				else if (this is TLedgerEntryDateExpression)
				{
					PropertyName = "Transaktionsdatum";
				}
				else if (this is TSecondLedgerEntryDateExpression)
				{
					PropertyName = "Transaktionsdatum för en andra transaktion";
				}
				else if (this is TContraAccountLedgerEntryDateExpression)
				{
					PropertyName = "Transaktionsdatum för relations motkontos transaktion";
				}
				else
				{
					System.Diagnostics.Debug.Assert(false, "Error in TDateExpression.ExpressionAsText. Code for this expression type is missing.");
				}
				// Passes the label line followed by the sentence to IndentString. Contra-account
				// expressions go through IndentString a second time, with the flag set to true.
				Result = global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(PropertyName + ":" + "\r\n" + Result, false, 2);
				if (this is TContraAccountLedgerEntryDateExpression)
				{
					Result = global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(Result, true, 2);
				}
			}
			return Result;
		}

		/// <summary>
		/// Compact symbolic form of the same condition. Period numbers carry month names as in
		/// ExpressionAsText, the operator becomes a prefix such as "&gt;= " or "!", and no kind
		/// name is added.
		/// </summary>
		public string AsShortText(bool ShowInReport, TaStatementUnit.ITaNotifyApp TaNotifyApp)
		{
			string Result = "";
			string FromText, ToText;
			AccountsManagerInterfaceUnit.IFinancialYear FinancialYear;
			string PreviousDateAsText = default, UpToDateAsText = default;
			switch (FDateExpressionType)
			{
				case TaExpressionUnit.TDateExpressionType.detDayNumber:
					FromText = Borland.Vcl.Units.SysUtils.IntToStr(FDayNumber1);
					ToText = Borland.Vcl.Units.SysUtils.IntToStr(FDayNumber2);
					break;
				case TaExpressionUnit.TDateExpressionType.detPeriod:
					FromText = Borland.Vcl.Units.SysUtils.IntToStr(FPeriod1);
					ToText = Borland.Vcl.Units.SysUtils.IntToStr(FPeriod2);
					FinancialYear = TaNotifyApp.GetCurrentFinancialYear();
					if (FinancialYear != null && global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(FinancialYear.GetBeginDate()) && global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsValidDate(FinancialYear.GetEndDate()))
					{
						Borland.Vcl.Units.SysUtils.DateTimeToString(ref UpToDateAsText, "yyyymm", FinancialYear.GetEndDate());
						Borland.Vcl.Units.SysUtils.DateTimeToString(ref PreviousDateAsText, "yyyymm", Borland.Vcl.Units.SysUtils.IncMonth(FinancialYear.GetBeginDate(), FPeriod1 - 1));
						if (System.String.CompareOrdinal(PreviousDateAsText, UpToDateAsText) <= 0)
						{
							Borland.Vcl.Units.SysUtils.DateTimeToString(ref PreviousDateAsText, "mmmm yyyy", Borland.Vcl.Units.SysUtils.IncMonth(FinancialYear.GetBeginDate(), FPeriod1 - 1));
						}
						else
						{
							PreviousDateAsText = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cPeriodDoesNotExistText;
						}
						FromText = FromText + " " + "(" + Borland.Vcl.Units.SysUtils.LowerCase(PreviousDateAsText, Borland.Vcl.TLocaleOptions.loUserLocale) + ")";
						Borland.Vcl.Units.SysUtils.DateTimeToString(ref PreviousDateAsText, "yyyymm", Borland.Vcl.Units.SysUtils.IncMonth(FinancialYear.GetBeginDate(), FPeriod2 - 1));
						if (System.String.CompareOrdinal(PreviousDateAsText, UpToDateAsText) <= 0)
						{
							Borland.Vcl.Units.SysUtils.DateTimeToString(ref PreviousDateAsText, "mmmm yyyy", Borland.Vcl.Units.SysUtils.IncMonth(FinancialYear.GetBeginDate(), FPeriod2 - 1));
						}
						else
						{
							PreviousDateAsText = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cPeriodDoesNotExistText;
						}
						ToText = ToText + " " + "(" + Borland.Vcl.Units.SysUtils.LowerCase(PreviousDateAsText, Borland.Vcl.TLocaleOptions.loUserLocale) + ")";
					}
					break;
				default:
					FromText = Borland.Vcl.Units.SysUtils.DateToStr(FDate1);
					ToText = Borland.Vcl.Units.SysUtils.DateToStr(FDate2);
					break;
			}
			switch (FOperator)
			{
				// No condition, the text operators and the journal-entry operators leave the empty
				// string; so does any operator not listed.
				case TaExpressionUnit.TOperatorInExpression.oieNoExpression:
					break;
				case TaExpressionUnit.TOperatorInExpression.oieEqualTo:
					Result = FromText + ".";
					break;
				case TaExpressionUnit.TOperatorInExpression.oieNotEqualTo:
					Result = "!" + FromText + ".";
					break;
				case TaExpressionUnit.TOperatorInExpression.oieGreatherThan:
					Result = "> " + FromText + ".";
					break;
				case TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo:
					Result = ">= " + FromText + ".";
					break;
				case TaExpressionUnit.TOperatorInExpression.oieLessThan:
					Result = "< " + FromText + ".";
					break;
				case TaExpressionUnit.TOperatorInExpression.oieLessThanOrEqualTo:
					Result = "<= " + FromText + ".";
					break;
				case TaExpressionUnit.TOperatorInExpression.oieInInterval:
					Result = FromText + " - " + ToText + ".";
					break;
				case TaExpressionUnit.TOperatorInExpression.oieNotInInterval:
					// The closing period sits inside the parentheses, giving "!(a - b.)".
					Result = "!(" + FromText + " - " + ToText + "." + ")";
					break;
				case TaExpressionUnit.TOperatorInExpression.oieBeginsWith:
				case TaExpressionUnit.TOperatorInExpression.oieEndsWith:
				case TaExpressionUnit.TOperatorInExpression.oieContains:
				case TaExpressionUnit.TOperatorInExpression.oieBeginsNotWith:
				case TaExpressionUnit.TOperatorInExpression.oieEndsNotWith:
				case TaExpressionUnit.TOperatorInExpression.oieContainsNot:
				case TaExpressionUnit.TOperatorInExpression.oieDoubleJournalEntryId:
				case TaExpressionUnit.TOperatorInExpression.oieUnbalancedJournalEntry:
					break;
				case TaExpressionUnit.TOperatorInExpression.oieMissingOrInvalid:
					Result = "!OK";
					break;
			}
			return Result;
		}

		/// <summary>
		/// Base data is read first, then kind and operator as integers. Only the bound attributes
		/// of the stored kind are read, so the other pairs keep their constructor or earlier
		/// values.
		/// </summary>
		public override void Read(Borland.Vcl.IXMLNode AExpressionNode, int VersionNumber)
		{
			base.Read(AExpressionNode, VersionNumber);
			FDateExpressionType = (TaExpressionUnit.TDateExpressionType)XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "DateExpressionType");
			FOperator = (TaExpressionUnit.TOperatorInExpression)XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Operator");
			switch (FDateExpressionType)
			{
				case TaExpressionUnit.TDateExpressionType.detDayNumber:
					FDayNumber1 = XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "DayNumber1");
					FDayNumber2 = XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "DayNumber2");
					break;
				case TaExpressionUnit.TDateExpressionType.detPeriod:
					FPeriod1 = XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Period1");
					FPeriod2 = XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Period2");
					break;
				default:
					FDate1 = XmlUnit.TXml.DateAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Date1");
					FDate2 = XmlUnit.TXml.DateAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Date2");
					break;
			}
		}

		/// <summary>
		/// Mirrors Read: writes kind and operator as byte-sized integers, then only the bound pair
		/// of the current kind, so the other pairs are not stored.
		/// </summary>
		public override void Write(Borland.Vcl.IXMLNode AExpressionNode)
		{
			base.Write(AExpressionNode);
			XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "DateExpressionType", (byte)FDateExpressionType);
			XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Operator", (byte)FOperator);
			switch (FDateExpressionType)
			{
				case TaExpressionUnit.TDateExpressionType.detDayNumber:
					XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "DayNumber1", FDayNumber1);
					XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "DayNumber2", FDayNumber2);
					break;
				case TaExpressionUnit.TDateExpressionType.detPeriod:
					XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Period1", FPeriod1);
					XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Period2", FPeriod2);
					break;
				default:
					XmlUnit.TXml.AddDateAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Date1", FDate1);
					XmlUnit.TXml.AddDateAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Date2", FDate2);
					break;
			}
		}

        /// <summary>
        /// Plain accessors whose setters store values without checks. An out-of-range kind or
        /// operator reaches EvaluateInternal and falls into its failing default branches.
        /// </summary>
        [Browsable(false)]
		public TaExpressionUnit.TDateExpressionType DateExpressionType
		{
			get
			{
				return FDateExpressionType;
			}
			set
			{
				FDateExpressionType = value;
			}
		}

        [Browsable(false)]
		public TaExpressionUnit.TOperatorInExpression Operator
		{
			get
			{
				return FOperator;
			}
			set
			{
				FOperator = value;
			}
		}

		/// <summary>
		/// Used only when the kind is the date kind.
		/// </summary>
		[Borland.Delphi.TDate]
        [Browsable(false)]
		public Borland.Delphi.TDateTime Date1
		{
			[return: Borland.Delphi.TDate]
			get
			{
				return FDate1;
			}
			[param: Borland.Delphi.TDate]
			set
			{
				FDate1 = value;
			}
		}

		[Borland.Delphi.TDate]
        [Browsable(false)]
		public Borland.Delphi.TDateTime Date2
		{
			[return: Borland.Delphi.TDate]
			get
			{
				return FDate2;
			}
			[param: Borland.Delphi.TDate]
			set
			{
				FDate2 = value;
			}
		}

        /// <summary>
        /// Used only by the day-number kind; no range check against month length is made.
        /// </summary>
        [Browsable(false)]
		public int DayNumber1
		{
			get
			{
				return FDayNumber1;
			}
			set
			{
				FDayNumber1 = value;
			}
		}

        [Browsable(false)]
		public int DayNumber2
		{
			get
			{
				return FDayNumber2;
			}
			set
			{
				FDayNumber2 = value;
			}
		}

        /// <summary>
        /// Used only by the period kind and counted from the current financial year's first month.
        /// </summary>
        [Browsable(false)]
		public int Period1
		{
			get
			{
				return FPeriod1;
			}
			set
			{
				FPeriod1 = value;
			}
		}

        [Browsable(false)]
		public int Period2
		{
			get
			{
				return FPeriod2;
			}
			set
			{
				FPeriod2 = value;
			}
		}

        /// <summary>
        /// Read-only from outside this class; Assign copies the value from another instance.
        /// </summary>
        [Browsable(false)]
		public bool DateExpressionTypeSelectionAvailable
		{
			get
			{
				return FDateExpressionTypeSelectionAvailable;
			}
		}

        [Browsable(false)]
		public bool DateExpressionTypeDayNumberAvailable
		{
			get
			{
				return FDateExpressionTypeDayNumberAvailable;
			}
		}

        [Browsable(false)]
		public string EditExpressionFormHelpTopicId
		{
			get
			{
				return FEditExpressionFormHelpTopicId;
			}
		}

        [Browsable(false)]
		public string EditExpressionFormCaption
		{
			get
			{
				return FEditExpressionFormCaption;
			}
		}

        [Browsable(false)]
		public string EditExpressionFormDateLabelCaption
		{
			get
			{
				return FEditExpressionFormDateLabelCaption;
			}
		}

        [Browsable(false)]
		public string EditExpressionFormDayNumberLabelCaption
		{
			get
			{
				return FEditExpressionFormDayNumberLabelCaption;
			}
		}

        [Browsable(false)]
		public string EditExpressionFormPeriodLabelCaption
		{
			get
			{
				return FEditExpressionFormPeriodLabelCaption;
			}
		}

		/// <summary>
		/// Runs the type initializer of DateExpressionUnit.Units.DateExpressionUnit before this
		/// class is first used.
		/// </summary>
		static TDateExpression()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DateExpressionUnit.Units.DateExpressionUnit).TypeHandle);
		}

		/// <summary>
		/// Returns Inside as the test result and names the position, checking Before, Inside and
		/// After in that order. When no flag is set, the date lies between accepted ranges, for
		/// example in the gap of a wrapped day interval or in a negated test that failed.
		/// </summary>
		private static bool EvaluateRelativePeriod(bool Before, bool Inside, bool After, out TestUnit.TRelativePeriod RelativePeriod)
		{
			bool Result;
			Result = Inside;
			if (Before)
			{
				RelativePeriod = TestUnit.TRelativePeriod.rpBefore;
			}
			else if (Inside)
			{
				RelativePeriod = TestUnit.TRelativePeriod.rpInside;
			}
			else if (After)
			{
				RelativePeriod = TestUnit.TRelativePeriod.rpAfter;
			}
			else
			{
				RelativePeriod = TestUnit.TRelativePeriod.rpInBetweenTwoPeriods;
			}
			return Result;
		}

	}
}
