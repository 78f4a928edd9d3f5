/*
 * Prints a tree of visual rows as a text report with a caption column followed by right-aligned
 * value columns. Body asks the row manager for each row in turn through GetNextRow and picks a
 * print method by the row's runtime type. Each print method indents the caption by the row's depth
 * from LevelInTree and then lays out the values through PrintValuesInColumns. Header prints
 * provider fields, today's date, the page number, the settings caption and two date fields aligned
 * over the value columns. FFormatFloat exists only while Body runs, so every value-printing method
 * must be called from inside Body.
 */
using Borland.Delphi;

namespace AccountRowManagerPrintUnit
{
	using System;
	using Borland.Delphi.System;
	using DataProviderInterfaceUnit;
	using CustomVisualRows;
	using AccountVisualRows;
	using FormatListUnit;
	using CyveviaFormattingUnit;
	using ReportTypesUnit;
	using CYVEVIADateUnit;
	using CashFlowVisualRows;
	using AlreVia;
	using NaNorteRen;
	using SplitAccountRowAttributeUnit;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	public class TAccountRowManagerCyveviaReport : TCyveviaReport
	{
		/// <summary>
		/// Layout constants: cIndSpace is the indent per tree level, cTab1 is where the value
		/// columns begin, and each value column is cValueColWidth wide.
		/// </summary>
		public const byte cIndSpace = 5;
		public const string cFontNormal = "NS";
		public const string cFontBold = "BS";
		public const byte cTab1 = 90;
		public const byte cValueColWidth = 25;

		internal TAccountRowManagerPrintSettings FSettings;
		internal TCustomVisualRowManager FRowManager;
		internal TFormatFloat FFormatFloat;

		/// <summary>
		/// Counts the row's ancestors and then subtracts one, so direct children of the root get
		/// level 0. The Max clamps the root itself, which would otherwise get -1, to 0. Example: a
		/// row whose parent's parent is the root counts 2 ancestors and gets level 1, which is an
		/// indent of 5.
		/// </summary>
		internal int LevelInTree(TCustomVisualRow aRow)
		{
			TCustomVisualRow row;
			int Level = 0;
			row = aRow;
			while (row.Parent != null)
			{
				Level++;
				row = (TCustomVisualRow) row.Parent;
			}
			Level--;
			Level = Borland.Vcl.Units.Math.Max(Level, 0);
			return Level;
		}

		internal void PrintSplitAccount(TSplitAccountRow Row)
		{
			// Split account rows count as empty only when MaxYears is 0, while PrintAccount asks
			// Values.HasValues instead.
			if ((FSettings.SkipRowsWithNoValues) && Row.Values.MaxYears == 0)
			{
				return;
			}
			// The caption field starts at 5*level and is 90-5*(level+1) wide, so it always ends at
			// 85. That leaves a gap of 5 before cTab1 at every depth; at level 1 the field starts
			// at 5 and is 80 wide.
			TextPrint(Row.Caption, cIndSpace * LevelInTree(Row), cFontNormal, TTabAlignment.tabLeft, cTab1 - cIndSpace * (LevelInTree(Row) + 1));
			PrintValuesInColumns(Row);
			NewRow();
		}

		internal void PrintAccount(TVisualAccountRow Row)
		{
			if ((FSettings.SkipRowsWithNoValues) && Row.Values.HasValues() == false)
			{
				return;
			}
			TextPrint(Row.Caption, cIndSpace * LevelInTree(Row), cFontNormal, TTabAlignment.tabLeft, cTab1 - cIndSpace * (LevelInTree(Row) + 1));
			PrintValuesInColumns(Row);
			NewRow();
		}

		internal void PrintSum(TVisualSumRow Row)
		{
			TextPrint(Row.Caption, cIndSpace * LevelInTree(Row), cFontNormal, TTabAlignment.tabLeft, cTab1 - cIndSpace * (LevelInTree(Row) + 1));
			PrintValuesInColumns(Row);
			NewRow();
		}

		internal void PrintCaption(TCustomVisualRow Row)
		{
			// Data rows that allow accounts print like value rows. Every other row gets a bold
			// caption with no width limit and no values.
			if (Row is TCustomVisualDataRow && ((TCustomVisualDataRow) Row).DataRow.AccountsAllowed())
			{
				TextPrint(Row.Caption, cIndSpace * LevelInTree(Row), cFontNormal, TTabAlignment.tabLeft, cTab1 - cIndSpace * (LevelInTree(Row) + 1));
				PrintValuesInColumns(Row);
			}
			else
			{
				TextPrint(Row.Caption, cIndSpace * LevelInTree(Row), cFontBold, TTabAlignment.tabLeft);
			}
			NewRow();
		}

		internal void PrintVisualRoundRow(TVisualRoundRow Row)
		{
			TextPrint(Row.Caption, cIndSpace * LevelInTree(Row), cFontNormal, TTabAlignment.tabLeft);
			NewRow();
		}

		/// <summary>
		/// Values are handled in pairs. An even index stores its value and prints it in column 1;
		/// the following odd index prints its own value in column 3 and the difference in column 2,
		/// then resets the stored value. With cTab1 90, i=0 prints at 115, and i=1 prints at 165
		/// with value0-value1 at 140. Indexes at or above FSettings.NumberOfYears are skipped.
		/// </summary>
		internal void PrintValuesInColumns(TCustomVisualRow aRow)
		{
			int i;
			Currency PreviousValue = 0;
			for (i = 0; i <= aRow.Values.MaxYears - 1; i += 1)
			{
				if (i < FSettings.NumberOfYears)
				{
					if ((i % 2) == 0)
					{
						PreviousValue = aRow.Values[i];
						NumberPrint((double) PreviousValue, cTab1 + cValueColWidth * (i + 1), cFontNormal, TTabAlignment.tabRight, FFormatFloat);
					}
					else
					{
						Currency Value;

						Value = aRow.Values[i];
						NumberPrint((double) Value, cTab1 + cValueColWidth * (i + 2), cFontNormal, TTabAlignment.tabRight, FFormatFloat);
						NumberPrint((double) (PreviousValue - Value), cTab1 + cValueColWidth * (i + 1), cFontNormal, TTabAlignment.tabRight, FFormatFloat);
						PreviousValue = 0;
					}
				}
			} //for

			// A row with no years still gets three zeros at the same three positions, so every
			// printed row fills the value columns.
			if (aRow.Values.MaxYears == 0)
			{
				NumberPrint(0, cTab1 + cValueColWidth * (0 + 1), cFontNormal, TTabAlignment.tabRight, FFormatFloat);
				NumberPrint(0, cTab1 + cValueColWidth * (0 + 2), cFontNormal, TTabAlignment.tabRight, FFormatFloat);
				NumberPrint(0, cTab1 + cValueColWidth * (0 + 3), cFontNormal, TTabAlignment.tabRight, FFormatFloat);
			}

		}

		internal void PrintCashFlowVisualHeader(TCashFlowVisualHeaderRow aRow)
		{
			TextPrint(aRow.Caption, cIndSpace * LevelInTree(aRow), cFontNormal, TTabAlignment.tabLeft, cTab1 - cIndSpace * (LevelInTree(aRow) + 1));
			PrintValuesInColumns(aRow);
			NewRow();
		}

		internal void PrintCashFlowAccount(TCashFlowAccountRow aRow)
		{
			if (FSettings.SkipRowsWithNoValues && aRow.Values.MaxYears == 0)
			{
				return;
			}
			TextPrint(aRow.Caption, cIndSpace * LevelInTree(aRow), cFontNormal, TTabAlignment.tabLeft, cTab1 - cIndSpace * (LevelInTree(aRow) + 1));
			PrintValuesInColumns(aRow);
			NewRow();
		}

		internal void PrintCashFlowVisualHeaderSum(TCashFlowVisualHeaderSumRow aRow)
		{
			TextPrint(aRow.Caption, cIndSpace * LevelInTree(aRow), cFontNormal, TTabAlignment.tabLeft, cTab1 - cIndSpace * (LevelInTree(aRow) + 1));
			PrintValuesInColumns(aRow);
			NewRow();
		}

		internal void PrintCashFlowVisualAccounts(TCashFlowVisualAccountsRow aRow)
		{
			TextPrint(aRow.Caption, cIndSpace * LevelInTree(aRow), cFontNormal, TTabAlignment.tabLeft, cTab1 - cIndSpace * (LevelInTree(aRow) + 1));
			PrintValuesInColumns(aRow);
			NewRow();
		}

		public TAccountRowManagerCyveviaReport(IDataProvider DataProvider, TCustomVisualRowManager aRowManager, TAccountRowManagerPrintSettings aSettings) : 
				base(DataProvider, String.Empty)
		{
			FRowManager = aRowManager;
			FSettings = aSettings;
		}

		public override void Header(int aPage)
		{
			TFormatDateTime FormatDate;
			
			// FormatDate is released in the finally block, so it is freed even when a print call
			// throws.
			base.Header(aPage);
			FormatDate = new TFormatDateTime("%C%Y-%M-%D", TFormatDateTime.FormatDSType.fdsDate);
			try
			{
				// Without a data provider, only the settings caption is printed, with no field,
				// date or page lines.
				if (DataProvider != null)
				{
					TextFieldPrint(new TNaCyveviaAddress("name"), 0, "BM", TTabAlignment.tabLeft, false, -1d, null);
					{
						// The current date is built in a temporary date object that is freed as
						// soon as it has been printed.
						TCyveviaDate with_1 = new TCyveviaDate();
						with_1.CurrentDate();
						TextPrint(TDateRules.GetInstance().ConvertDateToMask(with_1, 2), GlueToRightMargin(), "NM", TTabAlignment.tabRight);
						with_1.Free();
					}
					NewRow();
					TextFieldPrint(new TNaCyveviaAddress("ssn"), 0, "BM", TTabAlignment.tabLeft, false, -1d, null);
					PageNumberPrint("%P (%T)", GlueToRightMargin(), "NM", TTabAlignment.tabRight, null);
					NewRow();
					NewRow();
				}
				TextPrint(FSettings.Caption, 0, "H2", TTabAlignment.tabLeft);
				NewRow();
				if (DataProvider != null)
				{
					// The year-end date lands at column 1 (115) and the year-start date at column
					// 3 (165), matching where PrintValuesInColumns puts the first and second value
					// of each pair.
					DateTimeFieldPrint(new TNaCyveviaAddress("financial-year-end[0]"), cTab1 + cValueColWidth * (0 + 1), cFontBold, TTabAlignment.tabRight, FormatDate, false, null);
					DateTimeFieldPrint(new TNaCyveviaAddress("financial-year-start[0]"), cTab1 + cValueColWidth * (0 + 3), cFontBold, TTabAlignment.tabRight, FormatDate, false, null);
					NewRow();
				}
			}
			finally
			{
				FormatDate.Free();
			}
		}

		public override void Body()
		{
			TCustomVisualRow Row;
			
			base.Body();
			// The number format is rebuilt on each Body call from the settings' decimal limits and
			// is used by every NumberPrint in the print methods.
			FFormatFloat = new TFormatFloat(TShowZero.szNever, TShowThousandOptions.stoDefault, String.Empty, false, TDecimalSeparator.dsPeriod, FSettings.MaxDecimals, FSettings.MinDecimals, TFormatFloat.FormatFloatType.fstMinSize);
			Row = (TCustomVisualRow) FRowManager.GetNextRow(null);
			if (Row != null)
			{
				do
				{
					// Invisible rows print nothing, but the loop still advances past them.
					if (Row.Visible)
					{
						// The type tests run in order and the first match wins, so a more specific
						// type must stay above any type it derives from. A row matching none of
						// them gets to print itself through PrintRow, and falls back to
						// PrintCaption when that returns false.
						if (Row is TVisualAccountRow)
							PrintAccount((TVisualAccountRow) Row);
						else if (Row is TVisualSumRow)
							PrintSum((TVisualSumRow) Row);
						else if (Row is TSplitAccountRow)
							PrintSplitAccount((TSplitAccountRow) Row);
						else if (Row is TCashFlowVisualHeaderRow)
							PrintCashFlowVisualHeader((TCashFlowVisualHeaderRow) Row);
						else if (Row is TCashFlowAccountRow)
							PrintCashFlowAccount((TCashFlowAccountRow) Row);
						else if (Row is TCashFlowVisualHeaderSumRow)
							PrintCashFlowVisualHeaderSum((TCashFlowVisualHeaderSumRow) Row);
						else if (Row is TCashFlowVisualAccountsRow)
							PrintCashFlowVisualAccounts((TCashFlowVisualAccountsRow) Row);
						else if (Row is TCustomVisualDataRow)
							PrintCaption(Row);
						else if (Row is TVisualRoundRow)
							PrintVisualRoundRow((TVisualRoundRow) Row);
						else if (Row.PrintRow(this) == false)
							PrintCaption(Row);
					}
					Row = (TCustomVisualRow) FRowManager.GetNextRow(Row);
				}
				while (!(Row == null));
			}
			{
				// FreeAndNil needs a ref object, so the field goes through a local and is assigned
				// back. This leaves FFormatFloat null after Body.
				object FormatFloatObject = FFormatFloat;
				SysUtils.FreeAndNil(ref FormatFloatObject);
				FFormatFloat = FormatFloatObject as TFormatFloat;
			}
		}

		public override void Footer(int aPage)
		{
			base.Footer(aPage);
		}

		/// <summary>
		/// Prints the same caption-plus-values layout as PrintSum. Because it relies on
		/// FFormatFloat, it only works while Body is running.
		/// </summary>
		public void PrintCaptionAndValuesInColumns(TCustomVisualRow Row)
		{
			TextPrint(Row.Caption, cIndSpace * LevelInTree(Row), cFontNormal, TTabAlignment.tabLeft, cTab1 - cIndSpace * (LevelInTree(Row) + 1));
			PrintValuesInColumns(Row);
			NewRow();
		}

		/// <summary>
		/// Forces the unit's class constructor to run before this type is first used.
		/// </summary>
		static TAccountRowManagerCyveviaReport()
		{
global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerPrintUnit.Units.AccountRowManagerPrintUnit).TypeHandle);
		}
	}

} // AccountRowManagerPrintUnit
