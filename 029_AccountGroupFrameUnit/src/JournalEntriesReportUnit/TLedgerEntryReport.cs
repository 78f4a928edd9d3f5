/*
 * Lays out a printed journal-entry list ("Verifikationslista") on top of the TCyveviaReport
 * engine. Execute builds the report from a data provider and a TSettings object, then previews it
 * or prints it one or more times. Header, Body and Footer are override hooks: Header prints the
 * selection details and column captions, and Body declares nested loop sections that repeat per
 * journal series, per entry number and per ledger row. The optional accounting-object columns sit
 * between the account column at 20 and the text column. Every helper lays them out from position
 * 35 with the same step of WidthMM + 5, so captions, blanks and values line up with the text
 * column at 35 + FWidthOfExtraColumns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace JournalEntriesReportUnit
{
	[TUnitName("JournalEntriesReportUnit")]
	public class TLedgerEntryReport : AlreVia.TCyveviaReport
	{
		/// <summary>
		/// Selection and layout options given to the constructor; every layout helper and header
		/// text reads from it.
		/// </summary>
		internal JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TSettings FSettings;
		/// <summary>
		/// Total width of the accounting-object columns, cached in the constructor and used to
		/// place the text column in Header and Body.
		/// </summary>
		internal int FWidthOfExtraColumns;
		/// <summary>
		/// FSettings must be assigned before GetWidthOfExtraColumns runs, because that method reads
		/// it. Landscape is decided here from Settings.LandscapeReport; the left and right margins
		/// are fixed at 15.
		/// </summary>
		public TLedgerEntryReport(DataProviderInterfaceUnit.IDataProvider DataProvider, JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TSettings Settings) : base(DataProvider, "")
		{
			if (Settings.LandscapeReport)
			{
				DefaultPageOrientation = TPrinterOrientation.poLandscape;
			}
			FSettings = Settings;
			FWidthOfExtraColumns = GetWidthOfExtraColumns();
			DefaultUserLeftMargin = 15d;
			DefaultUserRightMargin = 15d;
		}
		
		/// <summary>
		/// Sums each column's WidthMM and adds 5 per column as spacing. For widths 20 and 30 this
		/// gives 20 + 30 + 2 * 5 = 60, and an empty list gives 0.
		/// </summary>
		internal int GetWidthOfExtraColumns()
		{
			int Result;
			JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo ThisAccountingObjectTypeInfo;
			int I;
			Result = 0;
			I = 0;
			for (int _stop = FSettings.AccountingObjectTypeInfoList.Count - 1; I <= _stop; I++)
			{
				ThisAccountingObjectTypeInfo = (JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo) ((TList) (FSettings.AccountingObjectTypeInfoList))[I];
				Result += ThisAccountingObjectTypeInfo.WidthMM;
			}
			Result += 5 * FSettings.AccountingObjectTypeInfoList.Count;
			return Result;
		}
		
		/// <summary>
		/// Prints each column's caption on the bold caption row. A left-aligned caption starts at
		/// the column's left edge; a right-aligned one is anchored at the right edge (start +
		/// WidthMM). The position then advances by WidthMM + 5, so with start 35 and widths 20 and
		/// 30 the columns begin at 35 and 60.
		/// </summary>
		internal void InsertCaptionFromAccountTypes(int FirstColStartPos)
		{
			JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo ThisAccountingObjectTypeInfo;
			int PassedColWidth;
			int I;
			PassedColWidth = 0;
			I = 0;
			for (int _stop = FSettings.AccountingObjectTypeInfoList.Count - 1; I <= _stop; I++)
			{
				ThisAccountingObjectTypeInfo = (JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo) ((TList) (FSettings.AccountingObjectTypeInfoList))[I];
				if (ThisAccountingObjectTypeInfo.LeftAlign)
				{
					TextPrint(ThisAccountingObjectTypeInfo.Caption, (FirstColStartPos + PassedColWidth), "BL", ReportTypesUnit.TTabAlignment.taLeft, ThisAccountingObjectTypeInfo.WidthMM);
				}
				else
				{
					TextPrint(ThisAccountingObjectTypeInfo.Caption, (FirstColStartPos + PassedColWidth + ThisAccountingObjectTypeInfo.WidthMM), "BL", ReportTypesUnit.TTabAlignment.taRight, ThisAccountingObjectTypeInfo.WidthMM);
				}
				PassedColWidth += ThisAccountingObjectTypeInfo.WidthMM + 5;
			}
		}
		
		internal void InsertAccountingObjectValues(int FirstColStartPos)
		{
			JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo ThisAccountingObjectTypeInfo;
			JournalEntriesAddressUnit.TJournalEntriesAddress ThisAccountingObjectAddr;
			int PassedColWidth;
			int I;
			PassedColWidth = 0;
			I = 0;
			for (int _stop = FSettings.AccountingObjectTypeInfoList.Count - 1; I <= _stop; I++)
			{
				if (FSettings.ShowLongNameForObjects)
				{
					ThisAccountingObjectAddr = new JournalEntriesAddressUnit.TJournalEntriesAddress(JournalEntriesAddressUnit.TJournalEntriesAddress.TKind.aeaAccountingObjectLongName, I);
				}
				else
				{
					ThisAccountingObjectAddr = new JournalEntriesAddressUnit.TJournalEntriesAddress(JournalEntriesAddressUnit.TJournalEntriesAddress.TKind.aeaAccountingObjectShortName, I);
				}
				ThisAccountingObjectTypeInfo = (JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo) ((TList) (FSettings.AccountingObjectTypeInfoList))[I];
				if (ThisAccountingObjectTypeInfo.LeftAlign)
				{
					TextFieldPrint(ThisAccountingObjectAddr, (FirstColStartPos + PassedColWidth), "NM", ReportTypesUnit.TTabAlignment.taLeft, false, ThisAccountingObjectTypeInfo.WidthMM, null);
				}
				else
				{
					TextFieldPrint(ThisAccountingObjectAddr, (FirstColStartPos + PassedColWidth + ThisAccountingObjectTypeInfo.WidthMM), "NM", ReportTypesUnit.TTabAlignment.taRight, false, ThisAccountingObjectTypeInfo.WidthMM, null);
				}
				PassedColWidth += ThisAccountingObjectTypeInfo.WidthMM + 5;
			}
		}
		
		/// <summary>
		/// Prints empty text at each column position on the entry's date row, following the same
		/// layout rule as the captions and values.
		/// </summary>
		internal void InsertBlanksInAccountTypesColumns(int FirstColStartPos)
		{
			JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo ThisAccountingObjectTypeInfo;
			int PassedColWidth;
			int I;
			PassedColWidth = 0;
			I = 0;
			for (int _stop = FSettings.AccountingObjectTypeInfoList.Count - 1; I <= _stop; I++)
			{
				ThisAccountingObjectTypeInfo = (JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo) ((TList) (FSettings.AccountingObjectTypeInfoList))[I];
				if (ThisAccountingObjectTypeInfo.LeftAlign)
				{
					TextPrint("", (FirstColStartPos + PassedColWidth), "BL", ReportTypesUnit.TTabAlignment.taLeft, ThisAccountingObjectTypeInfo.WidthMM);
				}
				else
				{
					TextPrint("", (FirstColStartPos + PassedColWidth + ThisAccountingObjectTypeInfo.WidthMM), "BL", ReportTypesUnit.TTabAlignment.taRight, ThisAccountingObjectTypeInfo.WidthMM);
				}
				PassedColWidth += ThisAccountingObjectTypeInfo.WidthMM + 5;
			}
		}
		
		/// <summary>
		/// Width allowed for the wrapped text memos: a page metric minus the fixed 175, minus the
		/// extra columns, plus cMinTextWidth (60). That is the metric minus 115 minus the extra
		/// width, so with extra columns of 60 and a metric of 200 it is 200 - 175 - 60 + 60 = 25.
		/// Landscape reads element [1, 1] of the metrics array and portrait reads [1, 0].
		/// </summary>
		internal int MaxTextWidth()
		{
			int Result;
			if (FSettings.LandscapeReport)
			{
				Result = (int) System.Math.Round(ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[1, 1] - ReportWidthWithoutColumnsMM() - GetWidthOfExtraColumns() + cMinTextWidth);
			}
			else
			{
				Result = (int) System.Math.Round(ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[1, 0] - ReportWidthWithoutColumnsMM() - GetWidthOfExtraColumns() + cMinTextWidth);
			}
			return Result;
		}
		
		
		public override void Header(int aPage)
		{
			FormatListUnit.TFormatDateTime FormatDateTime;
			// The format object is created before the try block and freed in finally, so it is
			// released even if printing throws.
			FormatDateTime = new FormatListUnit.TFormatDateTime("Utskriven: %C%Y-%M-%D, %TH:%TM", 0);
			try
			{
				TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("name"), 0d, "BM", ReportTypesUnit.TTabAlignment.taLeft, false, -1d, null);
				PageNumberPrint("%P (%T)", GlueToRightMargin(), "NM", ReportTypesUnit.TTabAlignment.taRight, null);
				NewRow();
				TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("ssn"), 0d, "BM", ReportTypesUnit.TTabAlignment.taLeft, false, -1d, null);
				DateTimePrint(GlueToRightMargin(), "NM", ReportTypesUnit.TTabAlignment.taRight, FormatDateTime, null);
				NewRow();
				TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("financial-year"), 0d, "NM", ReportTypesUnit.TTabAlignment.taLeft, false, -1d, null);
				TextPrint("Ver. t.o.m. " + FSettings.LastJournalEntryIdInQuery, GlueToRightMargin(), "NM", ReportTypesUnit.TTabAlignment.taRight);
				NewRow();
				TextPrint("Mellan datum: " + SysUtils.DateToStr(FSettings.JournalEntryDateAsFrom) + " - " + SysUtils.DateToStr(FSettings.JournalEntryDateUpTo), GlueToRightMargin(), "NM", ReportTypesUnit.TTabAlignment.taRight);
				// Prints the search-term text on the same row as the date range, at the left
				// margin.
				TextPrint(GetSearchTermText(this), 0d, "TH", ReportTypesUnit.TTabAlignment.taLeft);
				NewRow();
				TextPrint(GetJournalRangeText(this), GlueToRightMargin(), "TH", ReportTypesUnit.TTabAlignment.taRight);
				NewRow();
				NewRow();
				TextPrint("Verifikationslista", 0d, "H1", ReportTypesUnit.TTabAlignment.taLeft);
				NewRow();
				TextPrint("Ver", 0d, "BL", ReportTypesUnit.TTabAlignment.taLeft);
				TextPrint("Konto", 20d, "BL", ReportTypesUnit.TTabAlignment.taLeft);
				// Captions for the accounting-object columns start at 35, right after the account
				// caption at 20, and the text caption follows at 35 plus their total width.
				InsertCaptionFromAccountTypes(35);
				TextPrint("Text", (35 + FWidthOfExtraColumns), "BL", ReportTypesUnit.TTabAlignment.taLeft);
				// Debit is right-aligned 25 units left of the right margin and credit at the
				// margin; Body prints the amounts at the same two positions.
				TextPrint("Debet", (GlueToRightMargin() - 25), "BL", ReportTypesUnit.TTabAlignment.taRight);
				TextPrint("Kredit", GlueToRightMargin(), "BL", ReportTypesUnit.TTabAlignment.taRight);
				NewRow();
				TextPrint("Datum", 0d, "BL", ReportTypesUnit.TTabAlignment.taLeft);
				NewRow();
			}
			finally
			{
				FormatDateTime.Free();
			}
		}
		
		/// <summary>
		/// Declares the report body as three nested loop sections. Each LoopSectionBegin is closed
		/// by the LoopSectionEnd given in reverse order, so the innermost loop runs over ledger
		/// rows, the middle one over entry numbers and the outer one over journal series, each
		/// ascending. The begin and end calls must stay paired and nested in this order.
		/// </summary>
		public override void Body()
		{
			FormatListUnit.TFormatFloat FormatNum;
			FormatListUnit.TFormatDateTime FormatDate;
			FormatNum = new FormatListUnit.TFormatFloat(CyveviaFormattingUnit.TShowZero.szShowZero, CyveviaFormattingUnit.TShowThousandOptions.stoShowSeparator, "", false, CyveviaFormattingUnit.TDecimalSeparator.dsDefault, 2, 2, FormatListUnit.TFormatFloat.TFormatFloatType.fftNormal);
			FormatDate = new FormatListUnit.TFormatDateTime("%C%Y-%M-%D", 0);
			try
			{
				LoopSectionBegin();
				LoopSectionBegin();
				// The NoPgBreakBegin/NoPgBreakEnd pair encloses one entry's whole block: its key
				// line, date row, all ledger rows and the trailing blank row.
				NoPgBreakBegin();
				TextFieldPrint(new JournalEntriesAddressUnit.TJournalEntriesAddress(JournalEntriesAddressUnit.TJournalEntriesAddress.TKind.aeaLedgerParIdSortKeyPart, -1), 0d, "BL", ReportTypesUnit.TTabAlignment.taLeft, false, -1d, null);
				NewRow();
				DateTimeFieldPrint(new JournalEntriesAddressUnit.TJournalEntriesAddress(JournalEntriesAddressUnit.TJournalEntriesAddress.TKind.aeaLedgerParIdDate, -1), 0d, "BL", ReportTypesUnit.TTabAlignment.taLeft, FormatDate, false, null);
				TextPrint("", 20d, "NM", ReportTypesUnit.TTabAlignment.taLeft);
				InsertBlanksInAccountTypesColumns(35);
				// Entry text is printed as a memo that wraps between the text column and the
				// MaxTextWidth limit.
				MemoAddrPrint(new JournalEntriesAddressUnit.TJournalEntriesAddress(JournalEntriesAddressUnit.TJournalEntriesAddress.TKind.aeaLedgerParIdText, -1), (35 + FWidthOfExtraColumns), (35 + FWidthOfExtraColumns + MaxTextWidth()), "BL", ReportTypesUnit.TRowSpacing.rsSingle, 12, true);
				LoopSectionBegin();
				// Each ledger row starts with an empty print at 0, so the date column stays blank
				// on row lines.
				TextPrint("", 0d, "NM", ReportTypesUnit.TTabAlignment.taLeft);
				TextFieldPrint(new JournalEntriesAddressUnit.TJournalEntriesAddress(JournalEntriesAddressUnit.TJournalEntriesAddress.TKind.aeaLedgerParPlusAccountId, -1), 20d, "NM", ReportTypesUnit.TTabAlignment.taLeft, false, -1d, null);
				InsertAccountingObjectValues(35);
				// The plus amount goes in the debit column and the minus amount in the credit
				// column, both with two decimals and a thousands separator.
				NumberFieldPrint(new JournalEntriesAddressUnit.TJournalEntriesAddress(JournalEntriesAddressUnit.TJournalEntriesAddress.TKind.aeaLedgerParPlusAmount, -1), (GlueToRightMargin() - 25), "NM", ReportTypesUnit.TTabAlignment.taRight, FormatNum, false, null);
				NumberFieldPrint(new JournalEntriesAddressUnit.TJournalEntriesAddress(JournalEntriesAddressUnit.TJournalEntriesAddress.TKind.aeaLedgerParMinusAmount, -1), GlueToRightMargin(), "NM", ReportTypesUnit.TTabAlignment.taRight, FormatNum, false, null);
				// The account name wraps in the same text column as the entry text.
				MemoAddrPrint(new JournalEntriesAddressUnit.TJournalEntriesAddress(JournalEntriesAddressUnit.TJournalEntriesAddress.TKind.aeaAccountName, -1), (35 + FWidthOfExtraColumns), (35 + FWidthOfExtraColumns + MaxTextWidth()), "NM", ReportTypesUnit.TRowSpacing.rsSingle, 12, true);
				LoopSectionEnd(new JournalEntriesAddressUnit.TJournalEntriesAddress(JournalEntriesAddressUnit.TJournalEntriesAddress.TKind.aeaLedgerParPlusRow, -1), null, DataProviderTypesUnit.TDataProviderSortOrder.soAscending, null);
				NewRow();
				NoPgBreakEnd();
				LoopSectionEnd(new JournalEntriesAddressUnit.TJournalEntriesAddress(JournalEntriesAddressUnit.TJournalEntriesAddress.TKind.aeaLedgerParIdJournalEntryNo, -1), null, DataProviderTypesUnit.TDataProviderSortOrder.soAscending, null);
				LoopSectionEnd(new JournalEntriesAddressUnit.TJournalEntriesAddress(JournalEntriesAddressUnit.TJournalEntriesAddress.TKind.aeaLedgerParIdJournalSerial, -1), null, DataProviderTypesUnit.TDataProviderSortOrder.soAscending, null);
			}
			finally
			{
				FormatNum.Free();
				FormatDate.Free();
			}
		}
		
		public override void Footer(int aPage)
		{
		}
		
		/// <summary>
		/// Runs the base finalization first, then empties the data provider's items once printing
		/// has finished.
		/// </summary>
		public override void FinalizationAfterPrint()
		{
			base.FinalizationAfterPrint();
			FDataProvider.ClearItems();
		}
		
		/// <summary>
		/// Fixed width taken up by the non-object columns; MaxTextWidth subtracts it from the page
		/// metric.
		/// </summary>
		public static int ReportWidthWithoutColumnsMM()
		{
			return 175;
		}
		
		/// <summary>
		/// Preview shows the report once. Otherwise the same report instance is printed
		/// NumberOfPrintOuts times (default 1), and a value of 0 or less prints nothing.
		/// </summary>
		public static void Execute(DataProviderInterfaceUnit.IDataProvider DataProvider, JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TSettings Settings, bool Preview, [DefaultParameterValue(1)] int NumberOfPrintOuts)
		{
			ReportTypesUnit.IRendableReportData Report;
			int Counter;
			
			Report = new TLedgerEntryReport(DataProvider, Settings);
			if (Preview)
			{
				ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(Report);
			}
			else
			{
				for (Counter = NumberOfPrintOuts - 1; Counter >= 0; Counter--)
				{
					ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(Report, null);
				}
			}
		}
		
		/// <summary>
		/// Builds the journal-range line from two independent choices. For example, all series plus
		/// entries 1 to 5 gives "Alla ver.serier.  Ver. fr/t: 1 - 5".
		/// </summary>
		private static string GetJournalRangeText(TLedgerEntryReport Self)
		{
			string Result;
			Result = "";
			if (Self.FSettings.AllJournals)
			{
				Result = "Alla ver.serier.";
			}
			else
			{
				Result += "Ver.serier fr/t: " + Self.FSettings.JournalIdAsFrom + " - " + Self.FSettings.JournalIdUpTo + ".";
			}
			if (Self.FSettings.AllJournalEntries)
			{
				Result += "  Alla ver. ";
			}
			else
			{
				Result += "  Ver. fr/t: " + Self.FSettings.JournalEntryIdAsFrom + " - " + Self.FSettings.JournalEntryIdUpTo;
			}
			return Result;
		}
		
		/// <summary>
		/// Returns the search-term header text. Only when that text is null or empty and
		/// UseJournalEntryOriginIds is set does it fall back to the fixed origin message.
		/// </summary>
		private static string GetSearchTermText(TLedgerEntryReport Self)
		{
			string Result;
			Result = Self.FSettings.HeaderStr_SearchTermStr2;
			if (string.IsNullOrEmpty(Result) && Self.FSettings.UseJournalEntryOriginIds)
			{
				Result = "Ver. endast skapade i Renbenor Bokslut";
			}
			return Result;
		}
		
		internal const byte cMinTextWidth = 60;
		internal const byte cColOffs = 5;
		/// <summary>
		/// Forces the static initialization of the unit-level JournalEntriesReportUnit type to run
		/// before this class is used.
		/// </summary>
		static TLedgerEntryReport()
		{
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntriesReportUnit.Units.JournalEntriesReportUnit).TypeHandle);
		}
	}
}
