/*
 * Prints an account-group report on landscape pages through the TCyveviaReport base class. The
 * constructor stores the report's inputs. Header prints the title, the name and ssn fields,
 * today's date and the page number, then uses FShowColumnData to pick a column header. Body uses
 * the same value to pick the matching row generator. In the period-change layout, the header and
 * the rows test the same condition and use the same column positions, so amounts line up under
 * their headings.
 */
using Borland.Delphi;
using Borland.Vcl;
using DataProviderInterfaceUnit;
using Borland.Vcl.Units;
using IxreVo;
using AccountsManagerInterfaceUnit;
using FormatListUnit;
using AlreVia;
using SelvoLia;
using VelriVo;
using MemoTextSplitUnit;
using NaNorteRen;
using ReportTypesUnit;
using CyveviaFormattingUnit;
using CYVEVIADateUnit;

namespace AccountGroupFrameUnit
{
	/// <summary>
	/// Holds the report's inputs in fields that are set only by the constructor and read while the
	/// report is produced.
	/// </summary>
	internal class TAccountGroupFrameReport : TCyveviaReport
	{
		internal string FReportName;
		internal IAccountsManager FAccountsManager;
		internal IFinancialYear FFinancialYear;
		internal IPeriodList FPeriodList;
		internal TAccountGroupDataList FAccountGroupDataList;
		/// <summary>
		/// Selects the column layout in both Header and Body, so changing it changes the header and
		/// the rows together.
		/// </summary>
		internal TAccountGroupColumns FShowColumnData;
		/// <summary>
		/// Passed to JustifyForThousands with every amount before it is printed.
		/// </summary>
		internal bool FShowInThousands;
		internal int FDecimals;

		internal void GenerateFinancialYearDebitCreditHeader()
		{
		}

		internal void GeneratePeriodChangeHeader()
		{
			int periodIndex, lastPeriod;
			// Header rows get a gray background of 30, darker than the 10 used for body rows.
			TCyveviaRowFrame headerRow = new TCyveviaRowFrame();
			string periodPart1, periodPart2, periodPart3, periodName, columnHeader;

			headerRow[0].GrayBackground = 30;
			// The wide layout needs a period list with at most twelve periods; otherwise the
			// compact two-row layout is used.
			if (FPeriodList != null && FPeriodList.GetCount() <= 12)
			{
				TextPrint(Borland.Delphi.Units.System.LS(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit), "AccountGroupFrameUnit:AccountIdHeader"), 0, "BM", TTabAlignment.taLeftJustify);
				TextPrint(Borland.Delphi.Units.System.LS(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit), "AccountGroupFrameUnit:AccountNameHeader"), 15, "BM", TTabAlignment.taLeftJustify);
				TextPrint(Borland.Delphi.Units.System.LS(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit), "AccountGroupFrameUnit:AccountOpeningBalanceHeader"), 80, "BM", TTabAlignment.taRightJustify);
				// Period column i is at 95 + 15*i and the closing balance follows it; with 12
				// periods the last period is at 260 and the closing balance at 275.
				for (periodIndex = 0, lastPeriod = FPeriodList.GetCount() - 1; periodIndex <= lastPeriod; periodIndex++)
				{
					// PeriodStr returns the period name and fills three extra parts, which the
					// localized format string combines into one heading.
					periodName = TAccountGroupFrame.PeriodStr(TAccountGroupFrame.s.gx, FPeriodList.GetPeriod(periodIndex), out periodPart1, out periodPart2, out periodPart3);
					columnHeader = SysUtils.Format(Borland.Delphi.Units.System.LS(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit), "AccountGroupFrameUnit:AccountPeriodChangeHeader"), new object[] { periodName, periodPart1, periodPart2, periodPart3 });
					TextPrint(columnHeader, 95 + periodIndex * 15, "BM", TTabAlignment.taRightJustify);
				}
				TextPrint(Borland.Delphi.Units.System.LS(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit), "AccountGroupFrameUnit:AccountClosingBalanceHeader"), 95 + FPeriodList.GetCount() * 15, "BM", TTabAlignment.taRightJustify);
				NewRow(headerRow);
			}
			else
			{
				// Compact layout: account and name get their own row, and the balance headings go
				// on a second row, as the body rows do.
				TextPrint(Borland.Delphi.Units.System.LS(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit), "AccountGroupFrameUnit:AccountAndNameHeader"), 0, "BS", TTabAlignment.taLeftJustify);
				NewRow(headerRow);
				TextPrint(Borland.Delphi.Units.System.LS(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit), "AccountGroupFrameUnit:AccountOpeningBalanceHeader"), 15, "BS", TTabAlignment.taRightJustify);
				if (FPeriodList != null)
				{
					for (periodIndex = 0, lastPeriod = FPeriodList.GetCount() - 1; periodIndex <= lastPeriod; periodIndex++)
					{
						periodName = TAccountGroupFrame.PeriodStr(TAccountGroupFrame.s.gx, FPeriodList.GetPeriod(periodIndex), out periodPart1, out periodPart2, out periodPart3);
						columnHeader = SysUtils.Format(Borland.Delphi.Units.System.LS(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit), "AccountGroupFrameUnit:AccountPeriodChangeHeader"), new object[] { periodName, periodPart1, periodPart2, periodPart3 });
						// Compact period columns start at 28 in steps of 13, matching
						// GeneratePeriodChange.
						TextPrint(columnHeader, 28 + periodIndex * 13, "BS", TTabAlignment.taRightJustify);
					}
					TextPrint(Borland.Delphi.Units.System.LS(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit), "AccountGroupFrameUnit:AccountClosingBalanceHeader"), 28 + FPeriodList.GetCount() * 13 + 2, "BS", TTabAlignment.taRightJustify);
					NewRow(headerRow);
				}
			}
			// The row frame is created here and freed once both header rows are done.
			headerRow.Free();
		}

		internal void GeneratePeriodClosingHeader()
		{
		}

		internal void GenerateFinancialYearDebitCredit()
		{
		}

		internal void GeneratePeriodChange()
		{
			TPeriodBalance periodBalance;
			int periodIndex;
			TAccountGroupData accountData;
			int lastPeriod, accountIndex;
			double periodChange;
			// FDecimals is passed for both decimal arguments, zero is always shown and thousands
			// separators are never used.
			TFormatFloat numberFormat = new TFormatFloat(TShowZero.ssAlways, TShowThousandOptions.sthNever, "", false, TDecimalSeparator.sdsStandard, FDecimals, FDecimals, TFormatFloat.TNumberLayout.nlsDefault);
			TCyveviaRowFrame shadedRow;

			shadedRow = new TCyveviaRowFrame();
			// Used for every odd-numbered account in the wide layout and for the name row in the
			// compact layout.
			shadedRow[0].GrayBackground = 10;
			if (FPeriodList != null && FPeriodList.GetCount() <= 12)
			{
				for (accountIndex = 0; accountIndex < FAccountGroupDataList.Count; accountIndex++)
				{
					accountData = FAccountGroupDataList[accountIndex];
					// Account data is read from the accounts manager for the financial year only
					// when it is not yet marked as read.
					if (!accountData.AlreadyRead)
						accountData.ReadAccountData(FAccountsManager, FFinancialYear);
					// Rows alternate shading by account: index 0 is plain, index 1 is shaded,
					// index 2 is plain, and so on.
					TCyveviaRowFrame rowFrame = (accountIndex % 2) != 0 ? shadedRow : null;
					// The name wraps from position 15 with a second argument of 65; 15 + 65 = 80,
					// where the opening balance column begins.
					MemoTextSplitUnit.TMemoLines nameLines = LongTextSplit(accountData.AccountName, 15, 65, "NM", false);
					for (int lineIndex = 0, lastLine = nameLines.Count - 1; lineIndex <= lastLine; lineIndex++)
					{
						// Only the first name line carries the account id and the amounts; later
						// lines print a blank id and more of the name. Each line ends with the
						// same frame, so a wrapped account keeps one shading.
						if (lineIndex == 0)
						{
							TextPrint(accountData.AccountId, 0, "NM", TTabAlignment.taLeftJustify);
							TextPrint(nameLines[lineIndex].JustGetText(), 15, "NM", TTabAlignment.taLeftJustify);
							NumberPrint((double)TAccountGroupFrame.JustifyForThousands(TAccountGroupFrame.s.gx, accountData.OpeningBalance, FShowInThousands), 80, "NM", TTabAlignment.taRightJustify, numberFormat);
							for (periodIndex = 0, lastPeriod = FPeriodList.GetCount() - 1; periodIndex <= lastPeriod; periodIndex++)
							{
								periodBalance = accountData.GetPeriod(periodIndex);
								// The change is the sum of known and unknown ledgers; for example,
								// 100 and -30 give 70.
								periodChange = (double)(periodBalance.KnownLedgers + periodBalance.UnknownLedgers);
								// A period with no ledgers prints an empty cell, so the period
								// stays blank instead of showing 0.
								if (periodBalance.AnyLedgers)
									NumberPrint((double)TAccountGroupFrame.JustifyForThousands(TAccountGroupFrame.s.gx, (Currency)periodChange, FShowInThousands), 95 + periodIndex * 15, "NM", TTabAlignment.taRightJustify, numberFormat);
								else
									TextPrint("", 95 + periodIndex * 15, "NM", TTabAlignment.taRightJustify);
							}
							NumberPrint((double)TAccountGroupFrame.JustifyForThousands(TAccountGroupFrame.s.gx, accountData.ClosingBalance, FShowInThousands), 95 + FPeriodList.GetCount() * 15, "NM", TTabAlignment.taRightJustify, numberFormat);
						}
						else
						{
							TextPrint("", 0, "NM", TTabAlignment.taLeftJustify);
							TextPrint(nameLines[lineIndex].JustGetText(), 15, "NM", TTabAlignment.taLeftJustify);
						}
						NewRow(rowFrame);
					}
					// FreeAndNil takes its argument by ref as an object, so the lines are freed
					// through a local object variable and the result is cast back.
					object linesObject = nameLines;
					SysUtils.FreeAndNil(ref linesObject);
					nameLines = linesObject as MemoTextSplitUnit.TMemoLines;
				}
			}
			else
			{
				// Compact layout for more than twelve periods or no period list: the id and name take a shaded row
				// of their own, then the amounts follow on an unshaded row. Periods start at 28 in
				// steps of 13, and the closing balance gets 2 extra units. With 13 periods the
				// last period is at 28 + 12*13 = 184 and the closing balance at 28 + 13*13 + 2 =
				// 199.
				for (accountIndex = 0; accountIndex < FAccountGroupDataList.Count; accountIndex++)
				{
					accountData = FAccountGroupDataList[accountIndex];
					if (!accountData.AlreadyRead)
						accountData.ReadAccountData(FAccountsManager, FFinancialYear);
					TextPrint(accountData.AccountId + " " + accountData.AccountName, 0, "NS", TTabAlignment.taLeftJustify);
					NewRow(shadedRow);
					NumberPrint((double)TAccountGroupFrame.JustifyForThousands(TAccountGroupFrame.s.gx, accountData.OpeningBalance, FShowInThousands), 15, "NS", TTabAlignment.taRightJustify, numberFormat);
					// The null check on each pass means a missing period list prints only the
					// opening balance, with no periods and no closing balance.
					for (periodIndex = 0; FPeriodList != null && periodIndex < FPeriodList.GetCount(); periodIndex++)
					{
						periodBalance = accountData.GetPeriod(periodIndex);
						periodChange = (double)(periodBalance.KnownLedgers + periodBalance.UnknownLedgers);
						if (periodBalance.AnyLedgers)
							NumberPrint((double)TAccountGroupFrame.JustifyForThousands(TAccountGroupFrame.s.gx, (Currency)periodChange, FShowInThousands), 28 + periodIndex * 13, "NS", TTabAlignment.taRightJustify, numberFormat);
						else
							TextPrint("", 28 + periodIndex * 13, "NS", TTabAlignment.taRightJustify);
					}
					if (FPeriodList != null)
						NumberPrint((double)TAccountGroupFrame.JustifyForThousands(TAccountGroupFrame.s.gx, accountData.ClosingBalance, FShowInThousands), 28 + FPeriodList.GetCount() * 13 + 2, "NS", TTabAlignment.taRightJustify, numberFormat);
					// Ends the amounts row without a frame, so it stays unshaded under the shaded
					// name row.
					NewRow();
				}
			}
			// Frees the format and the row frame created at the start of this method.
			numberFormat.Free();
			shadedRow.Free();
		}

		internal void GeneratePeriodClosing()
		{
		}

		/// <summary>
		/// The data provider and report name go to the base class; the rest is kept for Header and
		/// Body. Pages default to landscape with margins of 10 on every side.
		/// </summary>
		public TAccountGroupFrameReport(string ReportName, IDataProvider DataProvider, IAccountsManager AccountsManager, IFinancialYear FinancialYear, IPeriodList PeriodList, TAccountGroupDataList AccountGroupDataList, TAccountGroupColumns ShowColumnData, bool ShowInThousands, int Decimals)
			:
			base(DataProvider, ReportName)
		{
			FReportName = ReportName;
			FAccountsManager = AccountsManager;
			FFinancialYear = FinancialYear;
			FPeriodList = PeriodList;
			FAccountGroupDataList = AccountGroupDataList;
			FShowColumnData = ShowColumnData;
			FShowInThousands = ShowInThousands;
			FDecimals = Decimals;
			DefaultPageOrientation = TPrinterOrientation.poLandscape;
			DefaultUserLeftMargin = 10;
			DefaultUserTopMargin = 10;
			DefaultUserRightMargin = 10;
			DefaultUserBottomMargin = 10;
		}

		/// <summary>
		/// Called with the page number; the column header is repeated below the title block.
		/// </summary>
		public override void Header(int aPage)
		{
			LongTextPrint(FReportName, 0, GlueToRightMargin(), "H2");
			NewRow();
			// Prints the report field addressed as "name" in bold, aligned left.
			TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("name"), 0, "BM", TTabAlignment.taLeftJustify, false, -1, null);
			TCyveviaDate currentDate = new TCyveviaDate();
			try
			{
				// The date is set to today and printed right-aligned with mask 2; the finally
				// block frees it even if formatting throws.
				currentDate.CurrentDate();
				TextPrint(TDateRules.GetInstance().ConvertDateToMask(currentDate, 2), GlueToRightMargin(), "NM", TTabAlignment.taRightJustify);
			}
			finally
			{
				currentDate.Free();
			}
			NewRow();
			TextFieldPrint(new TNaCyveviaAddress("ssn"), 0, "BM", TTabAlignment.taLeftJustify, false, -1, null);
			PageNumberPrint("%P (%T)", GlueToRightMargin(), "NM", TTabAlignment.taRightJustify, null);
			NewRow();
			// The second NewRow leaves an empty line between the title block and the column
			// header.
			NewRow();
			// A value outside the three cases prints no column header.
			switch (FShowColumnData)
			{
				case TAccountGroupColumns.agcFinancialYearDebitCredit:
					GenerateFinancialYearDebitCreditHeader();
					break;
				case TAccountGroupColumns.agcPeriodChange:
					GeneratePeriodChangeHeader();
					break;
				case TAccountGroupColumns.agcPeriodClosing:
					GeneratePeriodClosingHeader();
					break;
			}
		}

		/// <summary>
		/// Uses the same switch as Header, so the rows match the column header printed above them.
		/// </summary>
		public override void Body()
		{
			switch (FShowColumnData)
			{
				case TAccountGroupColumns.agcFinancialYearDebitCredit:
					GenerateFinancialYearDebitCredit();
					break;
				case TAccountGroupColumns.agcPeriodChange:
					GeneratePeriodChange();
					break;
				case TAccountGroupColumns.agcPeriodClosing:
					GeneratePeriodClosing();
					break;
			}
		}

		public override void Footer(int aPage)
		{
			// Adds nothing to the base footer.
			base.Footer(aPage);
		}
	}
}
