/*
 * Prints an account statement as a table on a report page. The constructor sets the page margins
 * and derives column tab stops from the right margin. Header then writes two caption rows over
 * those stops, and Body writes one row per account from the result list. FShowPeriodReport chooses
 * between the whole-balance layout (Tab1..Tab5) and the period layouts (Tab1P..Tab6P).
 * FShowOpeningPeriodBalanceAndClosingPeriodBalance adds two period columns. Header and Body branch
 * on the same flags and stops, so captions line up with values. The instance owns the result list
 * and frees it in Dispose.
 */
namespace AccountStatementUnit
{
	using SelvoLia;
	using ReportTypesUnit;
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;

	[TUnitNameAttribute("AccountStatementUnit")]
    public partial class TAccountPrnPageHelpClass : IDisposable
    {
		/// <summary>
		/// Target page, only referenced here; Dispose does not free it.
		/// </summary>
		internal TaBaseReportUnit.TTaBaseReport PrnPage;
		/// <summary>
		/// List of TAccountReportData rows, owned by this instance and freed in Dispose, so the
		/// caller must not free it as well.
		/// </summary>
		internal SortedObjectListUnit.TSortedObjectList AccountStatementResult;
		/// <summary>
		/// Stops for the whole-balance layout. Tab1 is fixed at 12 for the account name, and
		/// Tab2..Tab5 step 25 units leftward from the right edge.
		/// </summary>
		internal int Tab1;
		internal int Tab2;
		internal int Tab3;
		internal int Tab4;
		internal int Tab5;

		/// <summary>
		/// Stops for the period layouts, spaced 22 units apart. Tab5P and Tab6P are set only when
		/// the opening/closing period columns are shown; otherwise they stay 0.
		/// </summary>
		internal int Tab1P;
		internal int Tab2P;
		internal int Tab3P;
		internal int Tab4P;
		internal int Tab5P;
		internal int Tab6P;

		internal bool FShowPeriodReport;
		internal bool FShowOpeningPeriodBalanceAndClosingPeriodBalance;

		/// <summary>
		/// Guards Dispose so the result list is freed at most once.
		/// </summary>
		protected internal bool Disposed_;

		public TAccountPrnPageHelpClass(TaBaseReportUnit.TTaBaseReport APrnPage, SortedObjectListUnit.TSortedObjectList AAccountStatementResult, bool AShowPeriodReport, bool AShowOpeningPeriodBalanceAndClosingPeriodBalance)
        {
			PrnPage = APrnPage;
			AccountStatementResult = AAccountStatementResult;
			FShowPeriodReport = AShowPeriodReport;
			FShowOpeningPeriodBalanceAndClosingPeriodBalance = AShowOpeningPeriodBalanceAndClosingPeriodBalance;

			// These defaults are written onto the page object passed in, so they change the
			// caller's page as well.
			APrnPage.DefaultUserLeftMargin = 20.0;
			APrnPage.DefaultUserTopMargin = 15.0;
			APrnPage.DefaultUserRightMargin = 10.0;
			APrnPage.DefaultUserBottomMargin = 15.0;

			Tab1 = 12;
			// Stops step leftward from the right edge. If GlueToRightMargin() returns 180, then
			// Tab5=155, Tab4=130, Tab3=105 and Tab2=80, and the last column prints at 180 itself.
			Tab5 = PrnPage.GlueToRightMargin() - 25;
			Tab4 = Tab5 - 25;
			Tab3 = Tab4 - 25;
			Tab2 = Tab3 - 25;

			if (FShowOpeningPeriodBalanceAndClosingPeriodBalance)
			{
				Tab1P = 12;
				// Six-column period layout: with a right edge of 180, Tab6P=158, Tab5P=136,
				// Tab4P=114, Tab3P=92 and Tab2P=70.
				Tab6P = PrnPage.GlueToRightMargin() - 22;
				Tab5P = Tab6P - 22;
				Tab4P = Tab5P - 22;
				Tab3P = Tab4P - 22;
				Tab2P = Tab3P - 22;
			}
			else
			{
				Tab1P = 12;
				// The four-column period layout anchors Tab4P at the right edge minus 22, so with
				// an edge of 180, Tab2P..Tab4P become 114, 136 and 158.
				Tab4P = PrnPage.GlueToRightMargin() - 22;
				Tab3P = Tab4P - 22;
				Tab2P = Tab3P - 22;
			}
		}

		/// <summary>
		/// Frees the result list on the first call; later calls do nothing.
		/// </summary>
		public virtual void Dispose()
        {
            if (!Disposed_)
            {
				AccountStatementResult.Free();
                Disposed_ = true;
            }
        }

		/// <summary>
		/// Prints two caption rows over the stops Body uses, picking its branch from the same two
		/// flags. With an empty list it prints nothing.
		/// </summary>
		public void Header(int aPage)
		{
			if (AccountStatementResult.Count > 0)
			{
				// One-column row frame with gray background 30, passed to every NewRow in the
				// header. The finally block frees it even if printing throws.
				TCyveviaRowFrame Row = new TCyveviaRowFrame();

				try
				{
					Row.Columns = 1;
					Row[0].GrayBackground = 30;

					if (FShowPeriodReport)
					{
						if (FShowOpeningPeriodBalanceAndClosingPeriodBalance)
						{
							// Blank entries at 0 and Tab1P hold the account id and name positions
							// on the upper caption row. The captions are right-justified at the
							// same stops as Body's numbers.
							PrnPage.TextPrint("", 0.0, "NM", TTabAlignment.taLeftJustify);
							PrnPage.TextPrint("", Tab1P, "NM", TTabAlignment.taLeftJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr214, Tab2P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr271, Tab3P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr271, Tab4P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr217, Tab5P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr217, Tab6P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr268, PrnPage.GlueToRightMargin(), "BM", TTabAlignment.taRightJustify);

							// Ends the upper row; the next row carries the per-column captions,
							// the last one at the right margin.
							PrnPage.NewRow(Row);

							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr36, 0.0, "BM", TTabAlignment.taLeftJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr213, Tab1P, "BM", TTabAlignment.taLeftJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr218, Tab2P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr272, Tab3P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr270, Tab4P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr215, Tab5P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr216, Tab6P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr270, PrnPage.GlueToRightMargin(), "BM", TTabAlignment.taRightJustify);
						}
						else
						{
							// Four-column period captions: the first three stops match the
							// six-column case, then Tab4P and the right margin, where Body puts
							// debit and credit.
							PrnPage.TextPrint("", 0.0, "NM", TTabAlignment.taLeftJustify);
							PrnPage.TextPrint("", Tab1P, "NM", TTabAlignment.taLeftJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr214, Tab2P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr271, Tab3P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr217, Tab4P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr217, PrnPage.GlueToRightMargin(), "BM", TTabAlignment.taRightJustify);

							PrnPage.NewRow(Row);

							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr36, 0.0, "BM", TTabAlignment.taLeftJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr213, Tab1P, "BM", TTabAlignment.taLeftJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr218, Tab2P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr272, Tab3P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr215, Tab4P, "BM", TTabAlignment.taRightJustify);
							PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr216, PrnPage.GlueToRightMargin(), "BM", TTabAlignment.taRightJustify);
						}
					}
					else
					{
						// Whole-balance captions use Tab1..Tab5 plus the right margin, which is
						// one column more than the four-column period layout and holds the closing
						// balance.
						PrnPage.TextPrint("", 0.0, "NM", TTabAlignment.taLeftJustify);
						PrnPage.TextPrint("", Tab1, "NM", TTabAlignment.taLeftJustify);
						PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr214, Tab2, "BM", TTabAlignment.taRightJustify);
						PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr271, Tab3, "BM", TTabAlignment.taRightJustify);
						PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr267, Tab4, "BM", TTabAlignment.taRightJustify);
						PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr267, Tab5, "BM", TTabAlignment.taRightJustify);
						PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr268, PrnPage.GlueToRightMargin(), "BM", TTabAlignment.taRightJustify);

						PrnPage.NewRow(Row);

						PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr36, 0.0, "BM", TTabAlignment.taLeftJustify);
						PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr213, Tab1, "BM", TTabAlignment.taLeftJustify);
						PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr218, Tab2, "BM", TTabAlignment.taRightJustify);
						PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr272, Tab3, "BM", TTabAlignment.taRightJustify);
						PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr215, Tab4, "BM", TTabAlignment.taRightJustify);
						PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr216, Tab5, "BM", TTabAlignment.taRightJustify);
						PrnPage.TextPrint(TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr269, PrnPage.GlueToRightMargin(), "BM", TTabAlignment.taRightJustify);
					}

					// Closes the second caption row so that Body starts on a fresh row.
					PrnPage.NewRow(Row);
				}
				finally
				{
					Row.Free();
				}
			}
		}

		/// <summary>
		/// Prints one row per account in list order, or a single empty text at 0 when the list is
		/// empty. Each item must be a TAccountReportData: the as cast yields null for any other
		/// type, and the next field read then throws.
		/// </summary>
		public void Body()
		{
			if (AccountStatementResult.Count > 0)
			{
				TAccountReportData AccountReportData;

				// The count format uses 0 decimals and the money format exactly 2. Both are
				// created on each call and freed at the end of the non-empty branch.
				FormatListUnit.TFormatFloat LedgerEntryCountFormat = new FormatListUnit.TFormatFloat(CyveviaFormattingUnit.TShowZero.szNever, CyveviaFormattingUnit.TShowThousandOptions.stoDefault, "", false, CyveviaFormattingUnit.TDecimalSeparator.dsDefault, 0, 0);
				FormatListUnit.TFormatFloat NumberFormat = new FormatListUnit.TFormatFloat(CyveviaFormattingUnit.TShowZero.szNever, CyveviaFormattingUnit.TShowThousandOptions.stoDefault, "", false, CyveviaFormattingUnit.TDecimalSeparator.dsDefault, 2, 2);

				if (FShowPeriodReport)
				{
					// Period rows read the Period* fields. Each row is wrapped in
					// NoPgBreakBegin/NoPgBreakEnd, which the whole-balance loop below does not do.
					for (int i = 0, _end_i = AccountStatementResult.Count - 1; i <= _end_i; i++)
					{
						PrnPage.NoPgBreakBegin();
						AccountReportData = AccountStatementResult.get_Items(i) as TAccountReportData;

						if (FShowOpeningPeriodBalanceAndClosingPeriodBalance)
						{
							PrnPage.TextPrint(AccountReportData.AccountId, 0.0, "NM", TTabAlignment.taLeftJustify);
							// The fifth argument is Tab2 - 25, taken from the whole-balance stops
							// in every layout; with a right edge of 180 it is 55.
							PrnPage.TextPrint(AccountReportData.AccountName, Tab1P, "NM", TTabAlignment.taLeftJustify, Tab2 - 25);
							PrnPage.NumberPrint(AccountReportData.PeriodLedgerEntryCount, Tab2P, "NM", TTabAlignment.taRightJustify, LedgerEntryCountFormat);

							// The opening balance is printed only for asset or liability accounts;
							// other accounts show a dash in that column.
							if (AccountReportData.IsAssetOrLiabilityAccount)
							{
								// Currency values are converted to double and formatted with two
								// decimals.
								PrnPage.NumberPrint((double)AccountReportData.OpeningBalance, Tab3P, "NM", TTabAlignment.taRightJustify, NumberFormat);
							}
							else
							{
								PrnPage.TextPrint("-", Tab3P, "NM", TTabAlignment.taRightJustify);
							}

							PrnPage.NumberPrint((double)AccountReportData.OpeningPeriodBalance, Tab4P, "NM", TTabAlignment.taRightJustify, NumberFormat);
							PrnPage.NumberPrint((double)AccountReportData.PeriodBalanceChangeDebit, Tab5P, "NM", TTabAlignment.taRightJustify, NumberFormat);
							PrnPage.NumberPrint((double)AccountReportData.PeriodBalanceChangeCredit, Tab6P, "NM", TTabAlignment.taRightJustify, NumberFormat);
							PrnPage.NumberPrint((double)AccountReportData.ClosingPeriodBalance, PrnPage.GlueToRightMargin(), "NM", TTabAlignment.taRightJustify, NumberFormat);
							PrnPage.NewRow();
						}
						else
						{
							PrnPage.TextPrint(AccountReportData.AccountId, 0.0, "NM", TTabAlignment.taLeftJustify);
							PrnPage.TextPrint(AccountReportData.AccountName, Tab1P, "NM", TTabAlignment.taLeftJustify, Tab2 - 25);
							PrnPage.NumberPrint(AccountReportData.PeriodLedgerEntryCount, Tab2P, "NM", TTabAlignment.taRightJustify, LedgerEntryCountFormat);

							if (AccountReportData.IsAssetOrLiabilityAccount)
							{
								PrnPage.NumberPrint((double)AccountReportData.OpeningBalance, Tab3P, "NM", TTabAlignment.taRightJustify, NumberFormat);
							}
							else
							{
								PrnPage.TextPrint("-", Tab3P, "NM", TTabAlignment.taRightJustify);
							}

							// Without the opening/closing period columns, debit goes to Tab4P and
							// credit to the right margin.
							PrnPage.NumberPrint((double)AccountReportData.PeriodBalanceChangeDebit, Tab4P, "NM", TTabAlignment.taRightJustify, NumberFormat);
							PrnPage.NumberPrint((double)AccountReportData.PeriodBalanceChangeCredit, PrnPage.GlueToRightMargin(), "NM", TTabAlignment.taRightJustify, NumberFormat);
							PrnPage.NewRow();
						}

						PrnPage.NoPgBreakEnd();
					}
				}
				else
				{
					// Whole-balance rows read the non-period fields and end with the closing
					// balance at the right margin.
					for (int i = 0, _end_i = AccountStatementResult.Count - 1; i <= _end_i; i++)
					{
						AccountReportData = AccountStatementResult.get_Items(i) as TAccountReportData;

						PrnPage.TextPrint(AccountReportData.AccountId, 0.0, "NM", TTabAlignment.taLeftJustify);
						PrnPage.TextPrint(AccountReportData.AccountName, Tab1, "NM", TTabAlignment.taLeftJustify, Tab2 - 25);
						PrnPage.NumberPrint(AccountReportData.LedgerEntryCount, Tab2, "NM", TTabAlignment.taRightJustify, LedgerEntryCountFormat);

						if (AccountReportData.IsAssetOrLiabilityAccount)
						{
							PrnPage.NumberPrint((double)AccountReportData.OpeningBalance, Tab3, "NM", TTabAlignment.taRightJustify, NumberFormat);
						}
						else
						{
							PrnPage.TextPrint("-", Tab3, "NM", TTabAlignment.taRightJustify);
						}

						PrnPage.NumberPrint((double)AccountReportData.BalanceChangeDebit, Tab4, "NM", TTabAlignment.taRightJustify, NumberFormat);
						PrnPage.NumberPrint((double)AccountReportData.BalanceChangeCredit, Tab5, "NM", TTabAlignment.taRightJustify, NumberFormat);
						PrnPage.NumberPrint((double)AccountReportData.ClosingBalance, PrnPage.GlueToRightMargin(), "NM", TTabAlignment.taRightJustify, NumberFormat);
						PrnPage.NewRow();
					}
				}

				LedgerEntryCountFormat.Free();
				NumberFormat.Free();
			}
			else
			{
				// Empty list: a single empty text is printed at 0, and no NewRow follows.
				PrnPage.TextPrint("", 0.0, "NM", TTabAlignment.taLeftJustify);
			}
		}

		/// <summary>
		/// Delphi-style alias that runs Dispose.
		/// </summary>
		public void Free()
		{
			this.Dispose();
		}

		/// <summary>
		/// This and the remaining instance and static members forward to TObjectHelper, passing
		/// this object or the given Self.
		/// </summary>
		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType() { return TObjectHelper.ClassType(this); }

		[TMethodAttribute(4u)]
		public static string ClassName(ct Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(ct Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(ct Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4u)]
		public static Type ClassInfo(ct Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(ct Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}


		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(ct Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}


		[TMethodAttribute(4u)]
		public static string MethodName(ct Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}


		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Forces the unit's class constructor to run before this type is first used.
		/// </summary>
		static TAccountPrnPageHelpClass()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountStatementUnit.Units.AccountStatementUnit).TypeHandle);
		}
    }
}
