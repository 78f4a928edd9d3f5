/*
 * Prints the rows of a visual row manager as a report. TAccountRowManagerPrintSettings holds the
 * caption, the decimal range, whether empty rows are skipped, the number of year columns, the
 * report type and an optional callback that can adjust a row's values.
 * TAccountRowManagerPrint.Execute proceeds only when a printer is installed and a row manager was
 * given. It then builds either the analysis report or the other report type from the same data
 * provider, row manager and settings, and either prints or previews it. The analysis report has a
 * caption column followed by a value column and a percentage column for each year. Its Header
 * prints dates above the year columns, and its Body walks the rows from GetNextRow(null) until
 * GetNextRow returns null.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountRowManagerTypes;
using AccountVisualRows;
using CustomVisualRows;
using DataProviderInterfaceUnit;
using FormatListUnit;
using AlreVia;
using SplitAccountRowAttributeUnit;

namespace AccountRowManagerPrintUnit
{
	/// <summary>
	/// The variable for storing application settings for printing subclass accounts with TAccountRowManagerPrint.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("AccountRowManagerPrintUnit")]
	public partial class TAccountRowManagerPrintSettings
	{

		internal string FCaption;

		internal int FMinDecimals;

		internal int FMaxDecimals;

		internal bool FSkipRowsWithNoValues;

		internal int FNumberOfYears;

		internal TAccountRowManagerReportType FTypeOfReport;

		internal TAdjustValuesEvent FOnAdjustValues;

		/// <summary>
		/// Called by PrintValuesInColumns for each printed value row, after the values are copied
		/// and before any number is printed, so the handler can change what appears for that row.
		/// </summary>
		internal void DoOnAdjustValues(TCustomVisualRow aRow, TARMValues Values)
		{
			if (FOnAdjustValues != null)
			{
				TAdjustValuesEvent eventVar = FOnAdjustValues;
				if (eventVar != null)
				{
					eventVar.Invoke(aRow, Values);
				}
			}
		}

		/// <summary>
		/// Constructor. The variable must be inherited.
		/// </summary>
		public TAccountRowManagerPrintSettings()
			: base()
		{
			// Defaults: an empty caption, exactly two decimals, empty rows skipped, two year
			// columns and the armrpScreenDumb report type. With these defaults Print builds the
			// non-analysis report, because only armspAnalyse selects the analysis report.
			FCaption = "";
			FMinDecimals = 2;
			FMaxDecimals = 2;
			FSkipRowsWithNoValues = true;
			FNumberOfYears = 2;
			FTypeOfReport = TAccountRowManagerReportType.armrpScreenDumb;
		}

		/// <summary>
		/// The caption printed on the printout.
		/// </summary>
		[Browsable(false)]
		public string Caption
		{
			get
			{
				return FCaption;
			}
			set
			{
				FCaption = value;
			}
		}

		/// <summary>
		/// The minimum decimals printed. The printed values only has as many decimals as needed but never less. If you for example want to print
		/// whole numbers only (like ecu) both MinDecimals and MaxDecimals must be 0.
		/// </summary>
		[Browsable(false)]
		public int MinDecimals
		{
			get
			{
				return FMinDecimals;
			}
			set
			{
				FMinDecimals = value;
			}
		}

		/// <summary>
		/// The maximum decimals printed. The printed values only has as many decimals as needed but never more. If you for example want to print
		/// whole numbers only (like ecu) both MinDecimals and MaxDecimals must be 0.
		/// </summary>
		[Browsable(false)]
		public int MaxDecimals
		{
			get
			{
				return FMaxDecimals;
			}
			set
			{
				FMaxDecimals = value;
			}
		}

		/// <summary>
		/// Setting this property to true means that rows (TCustomVisualDataRow and TVisualAccountRow) which does not have any values should not
		/// be printed.
		/// </summary>
		[Browsable(false)]
		public bool SkipRowsWithNoValues
		{
			get
			{
				return FSkipRowsWithNoValues;
			}
			set
			{
				FSkipRowsWithNoValues = value;
			}
		}

		/// <summary>
		/// The number of columns (years) printed. If a value is not found nil-value will be printed.
		/// </summary>
		[Browsable(false)]
		public int NumberOfYears
		{
			get
			{
				return FNumberOfYears;
			}
			set
			{
				FNumberOfYears = value;
			}
		}

		/// <summary>
		/// The type of report printed.
		/// </summary>
		[Browsable(false)]
		public TAccountRowManagerReportType TypeOfReport
		{
			get
			{
				return FTypeOfReport;
			}
			set
			{
				FTypeOfReport = value;
			}
		}

		/// <summary>
		/// The accessors and both event accessors are synchronized on this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TAdjustValuesEvent get_OnAdjustValues()
		{
			return FOnAdjustValues;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAdjustValues(TAdjustValuesEvent Value)
		{
			FOnAdjustValues = Value;
		}

		/// <summary>
		/// OnAdjustValues is fired before the values of a row are printed. It gives you the possibility to adjust values before printing.
		/// </summary>
		[Browsable(false)]
		public event TAdjustValuesEvent OnAdjustValues
		{
			// The event holds one handler only: add replaces any handler already set instead of
			// combining with it. Remove clears the field only when it is passed the same delegate
			// that is currently stored.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnAdjustValues(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnAdjustValues == value)
					set_OnAdjustValues(null);
			}
		}

		/// <summary>
		/// Call IObject.Free to destroy an instance of the object type TAccountRowManagerPrintSettings.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		/// <summary>
		/// This member and the ones below it, down to Dispatch, forward to TObjectHelper with this
		/// instance or the given class reference. They add no logic of their own.
		/// </summary>
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TAccountRowManagerPrintSettings.hu Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TAccountRowManagerPrintSettings.hu Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(TAccountRowManagerPrintSettings.hu Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(TAccountRowManagerPrintSettings.hu Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TAccountRowManagerPrintSettings.hu Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TAccountRowManagerPrintSettings.hu Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TAccountRowManagerPrintSettings.hu Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Runs the unit's class constructor first, so unit-level initialization happens before
		/// this type is used; the other two types in this file do the same.
		/// </summary>
		static TAccountRowManagerPrintSettings()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerPrintUnit.Units.AccountRowManagerPrintUnit).TypeHandle);
		}
	}

	/// <summary>
	/// The variable can be created and used for printing account information of variables inherited from TCustomVisualRowManager
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("AccountRowManagerPrintUnit")]
	public partial class TAccountRowManagerPrint : IDisposable
	{

		/// <summary>
		/// These three references are supplied by the caller through Init. Dispose never frees
		/// them, so their owner must keep them alive until printing finishes and must free them
		/// afterwards.
		/// </summary>
		internal IDataProvider FDataProvider;

		internal TCustomVisualRowManager FRowManager;

		internal TAccountRowManagerPrintSettings FSettings;

		protected internal bool Disposed_;

		internal bool Init(IDataProvider DataProvider, TCustomVisualRowManager aRowManager, TAccountRowManagerPrintSettings aSettings)
		{
			FRowManager = aRowManager;
			FDataProvider = DataProvider;
			FSettings = aSettings;
			// Returns false, so that Execute skips printing, when no printer is installed or the
			// row manager is null. The data provider and the settings are stored without being
			// checked, and Print reads FSettings directly.
			return ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().AnyPrinterInstalled() && FRowManager != null;
		}

		internal void Print(CyveviaSystemTypes.TReportBehaviour aReportBehaviour)
		{
			// Only armspAnalyse selects the analysis report; every other report type falls back to
			// TAccountRowManagerCyveviaReport.
			ReportTypesUnit.IRendableReportData Report = FSettings.TypeOfReport == TAccountRowManagerReportType.armspAnalyse
				? new TAccountRowManagerAnalyseReport(FDataProvider, FRowManager, FSettings)
				: new TAccountRowManagerCyveviaReport(FDataProvider, FRowManager, FSettings);
			// Only frbPrintToPrinter sends the report to the printer; every other behaviour value
			// opens a preview instead.
			if (aReportBehaviour == CyveviaSystemTypes.TReportBehaviour.frbPrintToPrinter)
			{
				ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(Report, null);
			}
			else
			{
				ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(Report);
			}
		}

		/// <summary>
		/// Inherited destructor. You should use Free to remove the instance.
		/// </summary>
		public virtual void Dispose()
		{
			// Only marks the instance as disposed, because it owns nothing; calling it a second
			// time does nothing.
			if (!Disposed_)
			{
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Executes a print node
		/// </summary>
		public static void Execute(IDataProvider DataProvider, TCustomVisualRowManager aRowManager, TAccountRowManagerPrintSettings aSettings, CyveviaSystemTypes.TReportBehaviour aReportBehaviour)
		{
			TAccountRowManagerPrint AccountRowManagerPrint = new TAccountRowManagerPrint();
			try
			{
				// Free runs in the finally block whether Init fails, Print throws or printing
				// completes.
				if (AccountRowManagerPrint.Init(DataProvider, aRowManager, aSettings))
				{
					AccountRowManagerPrint.Print(aReportBehaviour);
				}
			}
			finally
			{
				AccountRowManagerPrint.Free();
			}
		}

		/// <summary>
		/// Call IObject.Free to destroy an instance of the object type TAccountRowManagerPrint.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TAccountRowManagerPrint.hv Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TAccountRowManagerPrint.hv Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(TAccountRowManagerPrint.hv Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(TAccountRowManagerPrint.hv Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TAccountRowManagerPrint.hv Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TAccountRowManagerPrint.hv Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TAccountRowManagerPrint.hv Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TAccountRowManagerPrint()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerPrintUnit.Units.AccountRowManagerPrintUnit).TypeHandle);
		}
	}

	/// <summary>
	/// This report class is designed to print an opening balance. You can inherit it to your own design based on your own needs.
	/// </summary>
	internal class TAccountRowManagerAnalyseReport : TCyveviaReport
	{

		/// <summary>
		/// Keys into the report's font list. NP is registered in the constructor as 6-point Arial
		/// and is used for the percentages.
		/// </summary>
		internal const string cFontNormal = "NS";

		internal const string cFontBold = "BS";

		internal const string cFontPercent = "NP";

		internal const byte cTab1 = 90;

		internal const byte cPercentColWidth = 7;

		internal TAccountRowManagerPrintSettings FSettings;

		internal TCustomVisualRowManager FRowManager;

		internal TFormatFloat FFormatFloat;

		internal TFormatFloat FFormatProcentFloat;

		/// <summary>
		/// Horizontal distance between year columns. Year n's value is right-aligned at 90 +
		/// FColWidth*(n+1) - 7, and its percentage at 90 + FColWidth*(n+1).
		/// </summary>
		internal int FColWidth;

		/// <summary>
		/// Per-year sums that each value is divided by to give its percentage. The field is always
		/// created in the constructor but filled only when a base row is found, and it is freed in
		/// Dispose.
		/// </summary>
		internal TARMValues FSumsToCompareTo;

		internal void PrintSplitAccount(TSplitAccountRow Row)
		{
		}

		internal void PrintAccount(TVisualAccountRow Row)
		{
		}

		/// <summary>
		/// Print a sum visualized
		/// </summary>
		internal void PrintSum(TVisualSumRow Row)
		{
			// Sum rows always print a caption, 85 wide, and their values, whatever
			// SkipRowsWithNoValues says, then leave rs1 row spacing after them.
			base.TextPrint(Row.Caption, 0d, cFontNormal, ReportTypesUnit.TTabAlignment.tabLeft, 85d);
			this.PrintValuesInColumns(Row);
			base.NewRow(ReportTypesUnit.TRowSpacing.rs1);
		}

		/// <summary>
		/// Print a caption. Can have nilvalues.
		/// </summary>
		internal void PrintCaption(TCustomVisualRow Row)
		{
			// Data rows that allow accounts print the caption in the normal font together with
			// their values, unless they have no values and SkipRowsWithNoValues is true. Any other
			// row reaching this method prints a bold caption line and no values.
			if (Row is TCustomVisualDataRow && ((TCustomVisualDataRow)(object)Row).DataRow.AccountsAllowed())
			{
				if (Row.Values.HasValues() || !FSettings.SkipRowsWithNoValues)
				{
					base.TextPrint(Row.Caption, 0d, cFontNormal, ReportTypesUnit.TTabAlignment.tabLeft, 85d);
					this.PrintValuesInColumns(Row);
					base.NewRow();
				}
			}
			else
			{
				base.TextPrint(Row.Caption, 0d, cFontBold, ReportTypesUnit.TTabAlignment.tabLeft);
				base.NewRow();
			}
		}

		internal void PrintValuesInColumns(TCustomVisualRow aRow)
		{
			int Year;
			// The values are printed from a separate TARMValues built from aRow.VisualValues; this
			// same object is what OnAdjustValues receives. It is freed in the finally block even
			// if the handler throws.
			TARMValues TempValues = new TARMValues(aRow.VisualValues);
			try
			{
				FSettings.DoOnAdjustValues(aRow, TempValues);
				int FirstYear = 0;
				// Loops over years 0 to NumberOfYears-1. When NumberOfYears is zero or negative
				// the loop never runs and the row gets no numbers at all.
				int StopYear = FSettings.NumberOfYears - 1;
				Year = FirstYear;
				if (StopYear >= Year)
				{
					StopYear++;
					do
					{
						// Years beyond the row's MaxYears still take a column, but they get a 0 in
						// the value position and no percentage.
						if (Year < TempValues.MaxYears)
						{
							base.NumberPrint((double)TempValues[Year], unchecked(90 + (double)(FColWidth * (Year + 1)) - 7), cFontNormal, ReportTypesUnit.TTabAlignment.tabRight, FFormatFloat);
							// A percentage is printed only when the base has this year and its sum
							// is non-zero, which avoids dividing by zero. For example, a value of
							// 250 against a base of 1000 gives 25, formatted with one decimal by
							// FFormatProcentFloat. FFormatFloat and FFormatProcentFloat exist only
							// while Body runs, so this method is valid only from Body.
							if (FSumsToCompareTo.MaxYears > Year && FSumsToCompareTo[Year] != 0)
							{
								base.NumberPrint((double)TempValues[Year] / (double)FSumsToCompareTo[Year] * 100.0, (90 + FColWidth * (Year + 1)), cFontPercent, ReportTypesUnit.TTabAlignment.tabRight, FFormatProcentFloat);
							}
						}
						else
						{
							base.NumberPrint(0d, unchecked(90 + (double)(FColWidth * (Year + 1)) - 7), cFontNormal, ReportTypesUnit.TTabAlignment.tabRight, FFormatFloat);
						}
						Year++;
					}
					while (Year != StopYear);
				}
			}
			finally
			{
				TempValues.Free();
			}
		}

		public TAccountRowManagerAnalyseReport(IDataProvider DataProvider, TCustomVisualRowManager aRowManager, TAccountRowManagerPrintSettings aSettings)
			: base(DataProvider, "")
		{
			FRowManager = aRowManager;
			FSettings = aSettings;
			// With more than three year columns the page is switched to landscape. This happens
			// before the column width is computed.
			if (FSettings.NumberOfYears > 3)
			{
				base.DefaultPageOrientation = TPrinterOrientation.poLandscape;
			}
			if (FSettings.NumberOfYears > 0)
			{
				// Splits the width between 90 and the right margin evenly across the years and
				// rounds the result. For example, a right margin of 190 with two years gives
				// (190-90)/2 = 50, so year 0's value sits at 133 with its percentage at 140, and
				// year 1's value sits at 183 with its percentage at 190.
				FColWidth = (int)System.Math.Round((GlueToRightMargin() - 90) / (double)FSettings.NumberOfYears);
			}
			else
			{
				// A fixed width is used when NumberOfYears is zero or less, which avoids dividing
				// by zero.
				FColWidth = 30;
			}
			FSumsToCompareTo = new TARMValues();
			if (FRowManager != null)
			{
				// The percentage base is taken from the second row. If there is no second row or
				// it is not a data row, no base is set and no percentages are printed.
				TCustomVisualRow Row = FRowManager.GetNextRow(null) as TCustomVisualRow;
				Row = FRowManager.GetNextRow(Row) as TCustomVisualRow;
				// The second row's SumRow is preferred. Its TotalSumRow is used only when SumRow
				// is null.
				if (Row is TCustomVisualDataRow && ((TCustomVisualDataRow)(object)Row).SumRow != null)
				{
					FSumsToCompareTo.Assign(((TCustomVisualDataRow)(object)Row).SumRow.VisualValues, -1);
				}
				else if (Row is TCustomVisualDataRow && ((TCustomVisualDataRow)(object)Row).TotalSumRow != null)
				{
					FSumsToCompareTo.Assign(((TCustomVisualDataRow)(object)Row).TotalSumRow.VisualValues, -1);
				}
			}
			// Registers the NP font that cFontPercent refers to.
			base.FontList.Add(new ReportCommonUnit.TFontItem(cFontPercent, "Arial", 6, 0, 0u, ""));
		}

		public override void Dispose()
		{
			if (!Disposed_)
			{
				// FreeAndNil takes an object by reference, so the field goes through a local
				// variable and is written back, leaving it null. The owned sums are freed before
				// base.Dispose runs.
				object SumsToCompareTo = FSumsToCompareTo;
				SysUtils.FreeAndNil(ref SumsToCompareTo);
				FSumsToCompareTo = SumsToCompareTo as TARMValues;
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// The base header is printed first. The name, the current date at the right margin, the
		/// ssn and the page number appear only when a data provider is set, while the caption in H2
		/// is always printed.
		/// </summary>
		public override void Header(int aPage)
		{
			base.Header(aPage);
			int Year;
			// Date mask used for the period dates in the column headings. It is freed in the
			// finally block.
			TFormatDateTime Format = new TFormatDateTime("%C%Y-%M-%D");
			try
			{
				if (base.DataProvider != null)
				{
					base.TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("name"), 0d, "BM", ReportTypesUnit.TTabAlignment.tabLeft, false, -1d, null);
					CYVEVIADateUnit.TCyveviaDate Date = new CYVEVIADateUnit.TCyveviaDate();
					Date.CurrentDate();
					base.TextPrint(CYVEVIADateUnit.TDateRules.GetInstance().ConvertDateToMask(Date, 2), GlueToRightMargin(), "NM", ReportTypesUnit.TTabAlignment.tabRight);
					Date.Free();
					base.NewRow();
					base.TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("ssn"), 0d, "BM", ReportTypesUnit.TTabAlignment.tabLeft, false, -1d, null);
					base.PageNumberPrint("%P (%T)", GlueToRightMargin(), "NM", ReportTypesUnit.TTabAlignment.tabRight, null);
					base.NewRow();
					base.NewRow();
				}
				base.TextPrint(FSettings.Caption, 0d, "H2", ReportTypesUnit.TTabAlignment.tabLeft);
				base.NewRow();
				if (base.DataProvider != null)
				{
					// Two heading rows follow, both aligned to the value positions used in
					// PrintValuesInColumns. The first holds each year's financial-year-start date
					// with a blank in the percentage position.
					base.TextPrint(" ", 0d, cFontBold, ReportTypesUnit.TTabAlignment.tabLeft);
					int FirstStartYear = 0;
					int StopStartYear = FSettings.NumberOfYears - 1;
					Year = FirstStartYear;
					if (StopStartYear >= Year)
					{
						StopStartYear++;
						do
						{
							base.DateTimeFieldPrint(new NaNorteRen.TNaCyveviaAddress("financial-year-start[" + SysUtils.IntToStr(Year) + "]"), unchecked(90 + (double)(FColWidth * (Year + 1)) - 7), cFontBold, ReportTypesUnit.TTabAlignment.tabRight, Format, false, null);
							base.TextPrint(" ", (90 + FColWidth * (Year + 1)), cFontBold, ReportTypesUnit.TTabAlignment.tabRight);
							Year++;
						}
						while (Year != StopStartYear);
					}
					base.NewRow();
					// The second heading row holds each year's financial-year-end date, with "%"
					// written above that year's percentage column.
					base.TextPrint(" ", 0d, cFontBold, ReportTypesUnit.TTabAlignment.tabLeft);
					int FirstEndYear = 0;
					int StopEndYear = FSettings.NumberOfYears - 1;
					Year = FirstEndYear;
					if (StopEndYear >= Year)
					{
						StopEndYear++;
						do
						{
							base.DateTimeFieldPrint(new NaNorteRen.TNaCyveviaAddress("financial-year-end[" + SysUtils.IntToStr(Year) + "]"), unchecked(90 + (double)(FColWidth * (Year + 1)) - 7), cFontBold, ReportTypesUnit.TTabAlignment.tabRight, Format, false, null);
							base.TextPrint("%", (90 + FColWidth * (Year + 1)), cFontBold, ReportTypesUnit.TTabAlignment.tabRight);
							Year++;
						}
						while (Year != StopEndYear);
					}
					base.NewRow();
				}
			}
			finally
			{
				Format.Free();
			}
		}

		public override void Body()
		{
			base.Body();
			// Values use the settings' MaxDecimals and MinDecimals, passed in that order, while
			// percentages are fixed at one decimal. Both formatters are created here on every Body
			// call and freed after the loop.
			FFormatFloat = new TFormatFloat(CyveviaFormattingUnit.TShowZero.szNever, CyveviaFormattingUnit.TShowThousandOptions.stoDefault, "", false, CyveviaFormattingUnit.TDecimalSeparator.dsDefault, FSettings.MaxDecimals, FSettings.MinDecimals);
			FFormatProcentFloat = new TFormatFloat(CyveviaFormattingUnit.TShowZero.szNever, CyveviaFormattingUnit.TShowThousandOptions.stoDefault, "", false, CyveviaFormattingUnit.TDecimalSeparator.dsDefault, 1, 1);
			TCustomVisualRow Row = FRowManager.GetNextRow(null) as TCustomVisualRow;
			if (Row != null)
				do
				{
					// Invisible rows are skipped but still advance the walk. The type tests run in
					// this order, so a row matching an earlier test never reaches a later branch,
					// and a row matching none of them prints nothing.
					if (Row.Visible)
						if (Row is TVisualAccountRow) PrintAccount((TVisualAccountRow)(object)Row);
						else if (Row is TVisualSumRow) PrintSum((TVisualSumRow)(object)Row);
						else if (Row is TSplitAccountRow) PrintSplitAccount((TSplitAccountRow)(object)Row);
						else if (Row is TCustomVisualDataRow) PrintCaption(Row);
					Row = FRowManager.GetNextRow(Row) as TCustomVisualRow;
				}
				while (Row != null);
			// The formatters are freed and the fields are set to null, so they hold no formatter
			// outside Body.
			object FormatFloat = FFormatFloat;
			SysUtils.FreeAndNil(ref FormatFloat);
			FFormatFloat = FormatFloat as TFormatFloat;
			object FormatProcentFloat = FFormatProcentFloat;
			SysUtils.FreeAndNil(ref FormatProcentFloat);
			FFormatProcentFloat = FormatProcentFloat as TFormatFloat;
		}

		public override void Footer(int aPage)
		{
			base.Footer(aPage);
		}

		static TAccountRowManagerAnalyseReport()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerPrintUnit.Units.AccountRowManagerPrintUnit).TypeHandle);
		}
	}
}
