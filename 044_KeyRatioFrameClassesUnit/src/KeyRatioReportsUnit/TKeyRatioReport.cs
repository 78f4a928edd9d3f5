/*
 * Prints key-ratio reports from a key-ratio engine model. The model's terms supply calculated
 * values per financial year, and visual options supply groups, filters, year range and decimals.
 * Body picks one of two layouts from the report type. The detailed layout gives each ratio a
 * heading, texts, a bar graph and a value per year. The standard layout is a table of ratios by
 * period, split into column pages, followed by sections of definitions, meanings, notes and user
 * notes. Print and PrintContentIntoReport are the entry points: the first builds its own report
 * with header, the second writes only the body into an existing report.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace KeyRatioReportsUnit
{
	[Borland.Delphi.TUnitNameAttribute("KeyRatioReportsUnit")]
	public partial class TKeyRatioReport : TKeyRatioBaseReport
	{
		/// <summary>
		/// Set once in the constructor and then only read. FEngineModel is the model manager's
		/// Model cast to the key-ratio engine type. Body passes these fields to BodyDetailed or
		/// BodyStandard, and FKeyRatioReportType decides which one.
		/// </summary>
		internal MvModelUnit.TModelManager FModelManager;
		internal KeyRatioEngineModelUnit.TKeyRatioEngineModel FEngineModel;
		internal KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions FKeyRatioVisualOptions;
		internal KeyRatioUtilityClassesUnit.TKeyRatioReportType FKeyRatioReportType;
		/// <summary>
		/// Returns false when the row-with-value filter is on and the model has no values. It also
		/// returns false when the selected-rows filter is on and the model is not selected.
		/// Otherwise it returns true, so with both filters off every model passes.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		internal static bool ShouldBeIncluded(TKeyRatioReport.TKeyRatioReportMeta Self, KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel CalculatedValueModel, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions)
		{
			return ((KeyRatioVisualOptions.PrintOnlyRowsWithValue
				&&
				CalculatedValueModel.HasValues(false) == false)
				||
				((KeyRatioVisualOptions.PrintOnlySelectedRows
				)
				&&
				CalculatedValueModel.Selected == false))
				== false;
		}
		
		/// <summary>
		/// Reports whether a group has at least one printable ratio, so that callers can skip the
		/// group's headings.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		internal static bool IsThereRowsToPrint(TKeyRatioReport.TKeyRatioReportMeta Self, KeyRatioUtilityClassesUnit.TKeyRatioSettingList KeyRatioSettingList, KeyRatioEngineModelUnit.TKeyRatioEngineModel EngineModel, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions)
		{
			int IntIdx = 0;
			// With neither filter on, Result starts true and the loop below never runs. Setting
			// the filters has no effect on a list of settings whose terms have no model in
			// EngineModel.Terms.
			bool Result = (KeyRatioVisualOptions.PrintOnlyRowsWithValue
				||
				KeyRatioVisualOptions.PrintOnlySelectedRows)
				== false;
			// Stops at the first setting whose model exists and passes ShouldBeIncluded. With a
			// filter on and an empty list, the result is false.
			for (; !(Result || IntIdx >= KeyRatioSettingList.Count); IntIdx++)
			{
				KeyRatioUtilityClassesUnit.TKeyRatioSetting aKeyRatioSetting = KeyRatioSettingList[IntIdx]
				as KeyRatioUtilityClassesUnit.TKeyRatioSetting;
				KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel aModel = (KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)EngineModel.Terms.GetModelWithAddress(aKeyRatioSetting.Term);
				Result = aModel != null && ShouldBeIncluded(Self, aModel, KeyRatioVisualOptions);
			}
			return Result;
		}
		
		/// <summary>
		/// Builds a side-by-side bar graph of one term's values for at most the first five
		/// financial years. Years outside the visual options' date range keep value 0 and a null
		/// date label.
		/// </summary>
		internal static GraphDotNetImplementationAssembly.GraphModule GetGraphModule(KeyRatioEngineModelUnit.TKeyRatioEngineModel EngineModel, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions, string aTerm)
		{
			int i;
			GraphDotNetImplementationAssembly.GraphModule Result = new GraphDotNetImplementationAssembly.GraphModule();
			Result.Init();
			try{
				KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel aCalculatedValueModel = (KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)EngineModel.Terms.GetModelWithAddress(aTerm);
				// Caps the year count at five. With eight years in the model, only indices 0 to 4
				// are graphed.
				int FinancialYearCount = Borland.Vcl.Units.Math.Min(EngineModel.Years.ModelCount(), 5);
				double[] Values = new double[0];
				System.Array.Resize(ref Values, FinancialYearCount);
				string[] DateStrings = new string[0];
				System.Array.Resize(ref DateStrings, FinancialYearCount);
				// Walks from the last index down. Each index is filled in place, so the order does
				// not change the result.
				for (i = (FinancialYearCount - 1); i >= 0; i--)
				{
					// A year is included when its start date lies in the range from
					// FirstFinancialYearStart to LastFinancialYearEnd. The label shown under the
					// bar is the end date of the year.
					if (Borland.Vcl.Units.Math.InRange(EngineModel.FindFinancialYearStartFromIndex(i), KeyRatioVisualOptions.FirstFinancialYearStart, KeyRatioVisualOptions.LastFinancialYearEnd))
					{
						Values[i] = aCalculatedValueModel.get_Value(i);
						CYVEVIADateUnit.TCyveviaDate EndDate = new CYVEVIADateUnit.TCyveviaDate();
						try{
							EndDate.DelphiDateFactor = EngineModel.FindFinancialYearEndFromIndex(i);
							DateStrings[i] = EndDate.ToString();
						}finally{EndDate.Free();
}
					}
				}
				Result.GraphHeight = 400;
				// Width is 400 × 1.33 = 532, raised to 60 + 100 per x value and capped at 600. For
				// example, 5 x values give max(532, 560) = 560, and 6 give 660, capped to 600.
				Result.GraphWidth = (int)Borland.Vcl.Units.Math.Min(Borland.Vcl.Units.Math.Max(checked(((long)Math.Round((double)(Result.GraphHeight * 1.33)))), 60 + (100 * Result.NoOfXValues)), 600);
				Result.GraphIn3D = false;
				Result.GetDataCarrier().XAxisValues = DateStrings;
				// The series name is the term and the model name joined by two spaces. The same
				// name text is printed as the ratio heading in BodyDetailed when terms are shown.
				Result.GetDataCarrier().SetDataSerie(aTerm + "  " + aCalculatedValueModel.Name, "", Values);
				Result.GraphStyle = GraphUtilityTypesUnit.TGraphStyle.gsBarSideBySide;
				GraphDataCarrierBaseUnit.TDataCarrierForGraph FDataCarrier = Result.GetDataCarrier() ;
				FDataCarrier.BarChartSpacing = 70;
				return Result;
			}finally{}
		}
		
		/// <summary>
		/// Builds the graph module for one term and returns its data carrier. BodyDetailed passes
		/// this carrier to DrawGraph.
		/// </summary>
		internal static GraphDataCarrierBaseUnit.TDataCarrierForGraph GetDataCarrier(KeyRatioEngineModelUnit.TKeyRatioEngineModel EngineModel, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions, string aTerm)
		{
			GraphDotNetImplementationAssembly.GraphModule aGraphModule = GetGraphModule(EngineModel, KeyRatioVisualOptions, aTerm);
			try{
				return aGraphModule.GetDataCarrier(true);
			}finally{}
		}
		
		/// <summary>
		/// Writes the detailed layout. Per group it prints headings, and per printable ratio it
		/// prints its name, optional texts, a graph, one line per in-range year (at most five), a
		/// trend caption and the first year's user comment. Only selected rows are printed here,
		/// whatever the caller's setting.
		/// </summary>
		internal static void BodyDetailed(MvModelUnit.TModelManager ModelManager, KeyRatioEngineModelUnit.TKeyRatioEngineModel EngineModel, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions, AlreVia.TCyveviaReport TargetReport)
		{
			KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel aCalculatedValueModel;
			int i, w;
			CYVEVIADateUnit.TCyveviaDate StartDate;
			int z, k;
			Borland.Delphi.TDateTime y, x;
			int LastGroupIndex, LastSettingIndex, LastYearIndex;
			KeyRatioUtilityClassesUnit.TKeyRatioGroup aKeyRatioGroup;
			KeyRatioUtilityClassesUnit.TKeyRatioSetting aKeyRatioSetting;
			double Value;
			string th;
			bool h;
			bool FirstCalcHeadLine;
			string XCaption = null;
			CYVEVIADateUnit.TCyveviaDate EndDate;
			double FKeyWidth ;
			FormatListUnit.TFormatFloat MoneyFormat;
			FormatListUnit.TFormatFloat PercentFormat;
			FormatListUnit.TFormatFloat OtherFormat;
			bool GroupNoPgBreakOpen;
			// The caller's selected-rows setting is saved here and forced to true for the whole
			// body. The finally block restores it even if printing throws, so the options object
			// leaves unchanged.
			bool PrintOnlySelectedRows = KeyRatioVisualOptions.PrintOnlySelectedRows;
			KeyRatioVisualOptions.PrintOnlySelectedRows = true;
			// Builds three number formats, for currency, percent and all other units, each with
			// its own decimal count from the options. They are freed in the finally block.
			MoneyFormat = new FormatListUnit.TFormatFloat(0, (CyveviaFormattingUnit.TShowThousandOptions)(2), "", false, 0, KeyRatioVisualOptions.NumberOfDecimalsMoney, KeyRatioVisualOptions.NumberOfDecimalsMoney, FormatListUnit.TFormatFloat.__nee0afb030fe0274152779b8c.fmFloat);
			PercentFormat = new FormatListUnit.TFormatFloat(0, (CyveviaFormattingUnit.TShowThousandOptions)(2), "", false, 0, KeyRatioVisualOptions.NumberOfDecimalsPercent, KeyRatioVisualOptions.NumberOfDecimalsPercent, FormatListUnit.TFormatFloat.__nee0afb030fe0274152779b8c.fmFloat);
			OtherFormat = new FormatListUnit.TFormatFloat(0, (CyveviaFormattingUnit.TShowThousandOptions)(2), "", false, 0, KeyRatioVisualOptions.NumberOfDecimalsOthers, KeyRatioVisualOptions.NumberOfDecimalsOthers, FormatListUnit.TFormatFloat.__nee0afb030fe0274152779b8c.fmFloat);
			try{
				th = "";
				// th holds the caption of a group that has no ratios. That caption is printed
				// once, as a main headline, above the next group that has printable rows, and then
				// cleared.
				LastGroupIndex = (KeyRatioVisualOptions.GetListOfKeyRatioGroups().Count - 1);
				for (i = 0; i <= LastGroupIndex; i++)
				{
					aKeyRatioGroup = (KeyRatioVisualOptions.GetListOfKeyRatioGroups() as Borland.Vcl.TList)[i] as KeyRatioUtilityClassesUnit.TKeyRatioGroup;
					if (aKeyRatioGroup.KeyRatioList == null || aKeyRatioGroup.KeyRatioList.Count == 0)
					{
						th = aKeyRatioGroup.Caption;
					}
					// A group with no list is treated as having nothing to print. Its caption may
					// still be carried forward in th.
					h = aKeyRatioGroup.KeyRatioList != null && IsThereRowsToPrint(TKeyRatioReportMeta.Instance, aKeyRatioGroup.KeyRatioList, EngineModel, KeyRatioVisualOptions);
					if (h)
					{
						TargetReport.NewRow();
						NewRowSpaceHeadline(TargetReport);
						NewRowSpaceHeadline(TargetReport);
						// Opens a no-page-break block around the group headings. It is closed
						// after the group's first ratio is printed, which keeps the headings on
						// the same page as that ratio.
						GroupNoPgBreakOpen = true;
						TargetReport.NoPgBreakBegin();
						if (!string.IsNullOrEmpty(th))
						{
							TargetReport.TextPrint(th, 0, FontMainHeadline(), 0);
							TargetReport.NewRow();
							NewRowSpaceHeadline(TargetReport);
							th = "";
						}
						TargetReport.TextPrint(aKeyRatioGroup.Caption, 0, FontSubHeadline(), 0);
						TargetReport.NewRow();
						NewRowSpaceHeadline(TargetReport);
						// The available text width is the right margin minus the left margin minus
						// the indent of 3 used by LongTextPrint below.
						FKeyWidth = TargetReport.GlueToRightMargin() - 3 - TargetReport.LeftMargin("", TargetReport.CurrentPage);
						LastSettingIndex = (aKeyRatioGroup.KeyRatioList.Count - 1);
						for (k = 0; k <= LastSettingIndex; k++)
						{
							aKeyRatioSetting = (KeyRatioUtilityClassesUnit.TKeyRatioSetting)(aKeyRatioGroup.KeyRatioList as Borland.Vcl.TList)[k];
							aCalculatedValueModel = (KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)EngineModel.Terms.GetModelWithAddress(aKeyRatioSetting.Term);
							// Settings whose term has no model, or whose model fails the filters,
							// are skipped silently.
							if (!(aCalculatedValueModel == null))
							if (ShouldBeIncluded(TKeyRatioReportMeta.Instance, aCalculatedValueModel, KeyRatioVisualOptions))
							{
								// Each ratio is wrapped in its own no-page-break block, so its
								// heading, texts, graph and year lines stay together.
								TargetReport.NoPgBreakBegin();
								if (KeyRatioVisualOptions.PrintKeyRatioTermGlobal)
								{
									TargetReport.TextPrint(aCalculatedValueModel.Term + "  " + aCalculatedValueModel.Name, 0, FontSmallHeadline(), 0);
								}
								else
								{
									TargetReport.TextPrint(aCalculatedValueModel.Name, 0, FontSmallHeadline(), 0);
								}
								TargetReport.NewRow();
								// Each text block needs three things: the global print switch, the
								// model's own print flag, and a non-empty text. The four blocks
								// below follow this same rule.
								if (KeyRatioVisualOptions.PrintDefinitionGlobal
									&&
									aCalculatedValueModel.PrintDefinition
									&&
									!string.IsNullOrEmpty(aCalculatedValueModel.Definition))
								{
									TargetReport.LongTextPrint(aCalculatedValueModel.Definition, 3, FKeyWidth, FontText());
									NewRowSpaceParagraph(TargetReport);
								}
								if (KeyRatioVisualOptions.PrintMeaningGlobal
									&&
									aCalculatedValueModel.PrintMeaning
									&&
									!string.IsNullOrEmpty(aCalculatedValueModel.Meaning))
								{
									TargetReport.LongTextPrint(aCalculatedValueModel.Meaning, 3, FKeyWidth, FontText());
									NewRowSpaceParagraph(TargetReport);
								}
								if (KeyRatioVisualOptions.PrintCommentsGlobal
									&&
									aCalculatedValueModel.PrintComments
									&&
									!string.IsNullOrEmpty(aCalculatedValueModel.Comments))
								{
									TargetReport.LongTextPrint(aCalculatedValueModel.Comments, 3, FKeyWidth, FontText());
									NewRowSpaceParagraph(TargetReport);
								}
								if (KeyRatioVisualOptions.PrintOurCommentsGlobal
									&&
									aCalculatedValueModel.PrintOurComments
									&&
									!string.IsNullOrEmpty(aCalculatedValueModel.OurComments))
								{
									TargetReport.LongTextPrint(aCalculatedValueModel.OurComments, 3, FKeyWidth, FontText());
									NewRowSpaceParagraph(TargetReport);
								}
								GraphDataCarrierBaseUnit.TDataCarrierForGraph FGraphModule = GetDataCarrier(EngineModel, KeyRatioVisualOptions, aCalculatedValueModel.Term);
								// Graph width is 30 per x value with a minimum of 75, capped at
								// the right margin minus 12. For example, 3 years give max(90, 75)
								// = 90.
								TargetReport.DrawGraph(FGraphModule, 6, Borland.Vcl.Units.Math.Min(Borland.Vcl.Units.Math.Max(30 * FGraphModule.NoOfXValues, 75), TargetReport.GlueToRightMargin() - 12), 50);
								TargetReport.NewRow();
								FirstCalcHeadLine = true;
								// Uses the same five-year cap as GetGraphModule, so the printed
								// lines match the bars in the graph.
								w = Borland.Vcl.Units.Math.Min(EngineModel.Years.ModelCount(), 5);
								LastYearIndex = (w - 1);
								for (z = 0; z <= LastYearIndex; z++)
								{
									y = EngineModel.FindFinancialYearStartFromIndex(z);
									x = EngineModel.FindFinancialYearEndFromIndex(z);
									if (Borland.Vcl.Units.Math.InRange(y, KeyRatioVisualOptions.FirstFinancialYearStart, KeyRatioVisualOptions.LastFinancialYearEnd))
									{
										// The trend caption comes from the first in-range year's
										// start and end dates, with the options' decimal count.
										if (FirstCalcHeadLine)
										{
											XCaption= EngineModel.GetTrendText(y, x, KeyRatioVisualOptions.NumberOfDecimals, aCalculatedValueModel.Term) ;
											FirstCalcHeadLine = false;
										}
										StartDate = new CYVEVIADateUnit.TCyveviaDate();
										EndDate = new CYVEVIADateUnit.TCyveviaDate();
										try{
											StartDate.DelphiDateFactor = y;
											EndDate.DelphiDateFactor = x;
											TargetReport.TextPrint(StartDate.ToString() + " - " + EndDate.ToString(), 6, FontText(), 0);
										}finally{StartDate.Free();
EndDate.Free();
}
										Value = aCalculatedValueModel.get_Value(z);
										// Picks the format. A currency unit type uses money
										// decimals, otherwise a units text of "%" uses percent
										// decimals, otherwise the other decimals are used. The
										// value is printed at tab 75 and the units at tab 78.
										if (aCalculatedValueModel.TypeOfUnit == "Currency")
										{
											TargetReport.NumberPrint(Value, 75, FontText(), (ReportTypesUnit.TTabAlignment)2, MoneyFormat);
										}
										else if (aCalculatedValueModel.Units == "%")
										{
											TargetReport.NumberPrint(Value, 75, FontText(), (ReportTypesUnit.TTabAlignment)2, PercentFormat);
										}
										else
										{
											TargetReport.NumberPrint(Value, 75, FontText(), (ReportTypesUnit.TTabAlignment)2, OtherFormat);
										}
										TargetReport.TextPrint(aCalculatedValueModel.Units, 78, FontText(), 0);
										TargetReport.NewRow();
									}
								}
								NewRowSpaceParagraph(TargetReport);
								if (!string.IsNullOrEmpty(XCaption))
								{
									TargetReport.LongTextPrint(XCaption, 3, TargetReport.GlueToRightMargin(), FontText());
									TargetReport.NewRow();
									NewRowSpaceParagraph(TargetReport);
								}
								// Only year index 0 is checked for a user comment. YearExists(0)
								// is tested before the comment is read.
								if (KeyRatioVisualOptions.PrintUserCommentsGlobal
									&&
									aCalculatedValueModel.PrintUserComments
									&&
									aCalculatedValueModel.YearExists(0)
									&&
									!string.IsNullOrEmpty(aCalculatedValueModel.get_UserComments(0)))
								{
									TargetReport.LongTextPrint(aCalculatedValueModel.get_UserComments(0), 3, TargetReport.GlueToRightMargin(), FontText());
									TargetReport.NewRow();
									NewRowSpaceParagraph(TargetReport);
								}
								// Closes the ratio's block, and after the group's first printed
								// ratio it also closes the group block opened above. The flag
								// makes sure the group block is closed only once.
								TargetReport.NoPgBreakEnd();
								if (GroupNoPgBreakOpen)
								{
									TargetReport.NoPgBreakEnd();
									GroupNoPgBreakOpen = false;
								}
							}
						}
					}
				}
			}finally{KeyRatioVisualOptions.PrintOnlySelectedRows = PrintOnlySelectedRows;
MoneyFormat.Free();
PercentFormat.Free();
OtherFormat.Free();}
		}
		
		/// <summary>
		/// Writes the standard layout as a table with one row per ratio and one column per in-range
		/// year. When the years do not fit across the page, the outer loop repeats the table for
		/// the next range of years on a new page. Each repeat is followed by the text sections.
		/// </summary>
		internal static void BodyStandard(MvModelUnit.TModelManager ModelManager, KeyRatioEngineModelUnit.TKeyRatioEngineModel EngineModel, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions, AlreVia.TCyveviaReport TargetReport)
		{
			KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel aCalculatedValueModel;
			KeyRatioUtilityClassesUnit.TKeyRatioGroup aKeyRatioGroup;
			int x;
			KeyRatioUtilityClassesUnit.TKeyRatioSetting iKeyRatioSetting;
			int i, y, z;
			double Value;
			int h;
			string th;
			int i1, k;
			int LastGroupIndex, LastSettingIndex;
			Borland.Vcl.TStringList FPeriodList;
			CYVEVIADateUnit.TCyveviaDate StartDate;
			CYVEVIADateUnit.TCyveviaDate EndDate;
			bool DefinitionHeaderIsPrinted;
			bool MeaningHeaderIsPrinted;
			bool CommentHeaderIsPrinted;
			bool UserCommentHeaderIsPrinted;
			bool GroupHasRows;
			// One number format serves every table cell, using NumberOfDecimals from the options.
			FormatListUnit.TFormatFloat NumberFormat = new FormatListUnit.TFormatFloat(0, (CyveviaFormattingUnit.TShowThousandOptions)(2), "", false, 0, KeyRatioVisualOptions.NumberOfDecimals, KeyRatioVisualOptions.NumberOfDecimals, FormatListUnit.TFormatFloat.__nee0afb030fe0274152779b8c.fmFloat);
			try{
				FPeriodList = new Borland.Vcl.TStringList() ;
				i = 0;
				// i is the first year not yet shown, and y remembers where this page's columns
				// start. The inner loop advances i until the next column would pass the right
				// margin.
				while (i < EngineModel.Years.ModelCount())
				{
					y = i;
					FPeriodList.Clear();
					// Columns start at tab 108 and are 25 apart. For example, with a right margin
					// of 200, columns land at 108, 133, 158 and 183, and the loop stops once h
					// reaches 208.
					h = 108;
					for (; i < EngineModel.Years.ModelCount(); i++)
					{
						if (h >= TargetReport.GlueToRightMargin())
						{
							break;
						}
						// Out-of-range years are passed over without using a column, but i still
						// advances past them.
						if (Borland.Vcl.Units.Math.InRange(EngineModel.FindFinancialYearStartFromIndex(i), KeyRatioVisualOptions.FirstFinancialYearStart, KeyRatioVisualOptions.LastFinancialYearEnd))
						{
							StartDate = new CYVEVIADateUnit.TCyveviaDate();
							EndDate = new CYVEVIADateUnit.TCyveviaDate();
							try{
								StartDate.DelphiDateFactor = EngineModel.FindFinancialYearStartFromIndex(i);
								EndDate.DelphiDateFactor = EngineModel.FindFinancialYearEndFromIndex(i);
								FPeriodList.Add(StartDate.ToString() + " - " + EndDate.ToString());
								h = h + 25;
							}finally{StartDate.Free();
EndDate.Free();}
						}
					}
					TargetReport.TextPrint(" ", 0, FontText(), 0);
					TargetReport.TextPrint(" ", 10, FontText(), 0);
					TargetReport.TextPrint(" ", 60, FontText(), 0);
					h = 108;
					for (k = 0; k < FPeriodList.Count; k++)
					{
						th = FPeriodList[k];
						// Pos is 1-based, so Substring(0, Pos) keeps the start date plus one
						// space, and Trim removes that space. For example, "A - B" gives Pos 2, so
						// the text is "A " and it prints "A".
						TargetReport.TextPrint(Borland.Vcl.Units.SysUtils.Trim(th.Substring(0, Borland.Delphi.Units.System.Pos(" - ", th))), h, FontSmallHeadline(), (ReportTypesUnit.TTabAlignment)2);
						h = h + 25;
					}
					TargetReport.NewRow();
					TargetReport.TextPrint(" ", 0, FontText(), 0);
					TargetReport.TextPrint(" ", 10, FontText(), 0);
					TargetReport.TextPrint(" ", 60, FontText(), 0);
					h = 108;
					for (k = 0; k < FPeriodList.Count; k++)
					{
						th = FPeriodList[k];
						// Substring from the 1-based Pos lands on the dash. For example, "A - B"
						// gives "- B", so the second header row shows the end date after a dash.
						TargetReport.TextPrint(Borland.Vcl.Units.SysUtils.Trim(th.Substring(Borland.Delphi.Units.System.Pos(" - ", th))), h, FontSmallHeadline(), (ReportTypesUnit.TTabAlignment)2);
						h = h + 25;
					}
					TargetReport.NewRow((ReportTypesUnit.TRowSpacing)(3), 2);
					LastGroupIndex = (KeyRatioVisualOptions.GetListOfKeyRatioGroups().Count - 1);
					for (x = 0; x <= LastGroupIndex; x++)
					{
						// Each group, its header and its rows are kept on one page.
						TargetReport.NoPgBreakBegin();
						GroupHasRows = true;
						aKeyRatioGroup = (KeyRatioVisualOptions.GetListOfKeyRatioGroups() as Borland.Vcl.TList)[x] as KeyRatioUtilityClassesUnit.TKeyRatioGroup;
						// A group without ratios prints its caption as an underlined main
						// headline. A group with ratios prints an underlined subheadline, and only
						// when IsThereRowsToPrint finds a printable row.
						if (aKeyRatioGroup.KeyRatioList == null || aKeyRatioGroup.KeyRatioList.Count == 0)
						{
							PrintUnderlinedHeader(TargetReport, aKeyRatioGroup.Caption, FontMainHeadline(), TargetReport.GlueToRightMargin());
						}
						else
						{
							GroupHasRows = IsThereRowsToPrint(TKeyRatioReportMeta.Instance, aKeyRatioGroup.KeyRatioList, EngineModel, KeyRatioVisualOptions);
							if (GroupHasRows)
							{
								PrintUnderlinedHeader(TargetReport, aKeyRatioGroup.Caption, FontSubHeadline(), TargetReport.GlueToRightMargin());
							}
						}
						if (aKeyRatioGroup.KeyRatioList != null & GroupHasRows)
						{
							LastSettingIndex = (aKeyRatioGroup.KeyRatioList.Count - 1);
							for (z = 0; z <= LastSettingIndex; z++)
							{
								// Each row restarts at column 108 and walks years from y with the
								// same range test and 25-step spacing as the header loop. This
								// keeps the values aligned under their period headings. A change
								// to either loop must be made to both.
								h = 108;
								iKeyRatioSetting = (aKeyRatioGroup.KeyRatioList as Borland.Vcl.TList)[z] as KeyRatioUtilityClassesUnit.TKeyRatioSetting;
								aCalculatedValueModel = (KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)EngineModel.Terms.GetModelWithAddress(iKeyRatioSetting.Term);
								if (!(aCalculatedValueModel == null))
								{
									if (ShouldBeIncluded(TKeyRatioReportMeta.Instance, aCalculatedValueModel, KeyRatioVisualOptions))
									{
										TargetReport.TextPrint(aCalculatedValueModel.Term, 0, FontText(), 0);
										// The name is printed at tab 9, with 68 as an extra
										// argument. Units are printed at tab 82.
										TargetReport.TextPrint(aCalculatedValueModel.Name, 9, FontText(), 0, 68);
										TargetReport.TextPrint(aCalculatedValueModel.Units, 82, FontText(), 0);
										// In calculation mode, a setting whose CalcSign is "="
										// gets an equals sign at tab 89. A setting whose sign is
										// "-" has each value negated below.
										if (KeyRatioVisualOptions.PrintAsCalculation && CalcSignIsEqual(aCalculatedValueModel.Term, aKeyRatioGroup.KeyRatioList))
										{
											TargetReport.TextPrint("=", 89, FontText(), 0);
										}
										for (i1 = y; i1 < EngineModel.Years.ModelCount(); i1++)
										{
											if (h >= TargetReport.GlueToRightMargin())
											{
												break;
											}
											if (Borland.Vcl.Units.Math.InRange(EngineModel.FindFinancialYearStartFromIndex(i1), KeyRatioVisualOptions.FirstFinancialYearStart, KeyRatioVisualOptions.LastFinancialYearEnd))
											{
												Value = aCalculatedValueModel.get_Value(i1);
												if (KeyRatioVisualOptions.PrintAsCalculation && CalcSignIsMinus(aCalculatedValueModel.Term, aKeyRatioGroup.KeyRatioList))
												{
													Value = Value * (-1);
												}
												TargetReport.NumberPrint(Value, h, FontText(), (ReportTypesUnit.TTabAlignment)2, NumberFormat);
												h = h + 25;
											}
										}
										TargetReport.NewRow();
									}
								}
							}
						}
						TargetReport.NoPgBreakEnd();
						TargetReport.NewRow();
						NewRowSpaceHeadline(TargetReport);
					}
					// The definition section covers every group's ratios whose model has the print
					// flag set and a non-empty text. It does not test ShouldBeIncluded or the
					// global switches that BodyDetailed uses. The section header is printed only
					// before the first entry, so a section with no entries prints nothing.
					DefinitionHeaderIsPrinted = false;
					LastGroupIndex = (KeyRatioVisualOptions.GetListOfKeyRatioGroups().Count - 1);
					for (x = 0; x <= LastGroupIndex; x++)
					{
						aKeyRatioGroup = (KeyRatioVisualOptions.GetListOfKeyRatioGroups() as Borland.Vcl.TList)[x] as KeyRatioUtilityClassesUnit.TKeyRatioGroup;
						if (aKeyRatioGroup.KeyRatioList != null)
						{
							LastSettingIndex = (aKeyRatioGroup.KeyRatioList.Count - 1);
							for (z = 0; z <= LastSettingIndex; z++)
							{
								iKeyRatioSetting = (aKeyRatioGroup.KeyRatioList as Borland.Vcl.TList)[z] as KeyRatioUtilityClassesUnit.TKeyRatioSetting;
								aCalculatedValueModel = (KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)EngineModel.Terms.GetModelWithAddress(iKeyRatioSetting.Term);
								if (aCalculatedValueModel != null
									&&
									aCalculatedValueModel.PrintDefinition
									&&
									!string.IsNullOrEmpty(aCalculatedValueModel.Definition))
								{
									if (DefinitionHeaderIsPrinted == false)
									{
										TargetReport.NewRow((ReportTypesUnit.TRowSpacing)(2));
										PrintUnderlinedHeader(TargetReport, KeyRatioReportsUnit.Units.KeyRatioReportsUnit.rsDefinitionHeadline, FontSubHeadline(), TargetReport.GlueToRightMargin());
									}
									DefinitionHeaderIsPrinted = true;
									TargetReport.TextPrint(aCalculatedValueModel.Term, 0, FontText(), 0);
									TargetReport.LongTextPrint(aCalculatedValueModel.Definition, 9, TargetReport.GlueToRightMargin() - 9, FontText());
								}
							}
						}
					}
					// The meaning section follows the same pattern as definitions, keyed on
					// PrintMeaning and Meaning.
					MeaningHeaderIsPrinted = false;
					LastGroupIndex = (KeyRatioVisualOptions.GetListOfKeyRatioGroups().Count - 1);
					for (x = 0; x <= LastGroupIndex; x++)
					{
						aKeyRatioGroup = (KeyRatioVisualOptions.GetListOfKeyRatioGroups() as Borland.Vcl.TList)[x] as KeyRatioUtilityClassesUnit.TKeyRatioGroup;
						if (aKeyRatioGroup.KeyRatioList != null)
						{
							LastSettingIndex = (aKeyRatioGroup.KeyRatioList.Count - 1);
							for (z = 0; z <= LastSettingIndex; z++)
							{
								iKeyRatioSetting = (aKeyRatioGroup.KeyRatioList as Borland.Vcl.TList)[z] as KeyRatioUtilityClassesUnit.TKeyRatioSetting;
								aCalculatedValueModel = (KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)EngineModel.Terms.GetModelWithAddress(iKeyRatioSetting.Term);
								if (aCalculatedValueModel != null
									&&
									aCalculatedValueModel.PrintMeaning
									&&
									!string.IsNullOrEmpty(aCalculatedValueModel.Meaning))
								{
									if (MeaningHeaderIsPrinted == false)
									{
										TargetReport.NewRow((ReportTypesUnit.TRowSpacing)(2));
										PrintUnderlinedHeader(TargetReport, KeyRatioReportsUnit.Units.KeyRatioReportsUnit.rsMeaningHeadline, FontSubHeadline(), TargetReport.GlueToRightMargin());
									}
									MeaningHeaderIsPrinted = true;
									TargetReport.TextPrint(aCalculatedValueModel.Term, 0, FontText(), 0);
									TargetReport.LongTextPrint(aCalculatedValueModel.Meaning, 9, TargetReport.GlueToRightMargin() - 9, FontText());
								}
							}
						}
					}
					// The notes section follows the same pattern, keyed on PrintComments and
					// Comments.
					CommentHeaderIsPrinted = false;
					LastGroupIndex = (KeyRatioVisualOptions.GetListOfKeyRatioGroups().Count - 1);
					for (x = 0; x <= LastGroupIndex; x++)
					{
						aKeyRatioGroup = (KeyRatioVisualOptions.GetListOfKeyRatioGroups() as Borland.Vcl.TList)[x] as KeyRatioUtilityClassesUnit.TKeyRatioGroup;
						if (aKeyRatioGroup.KeyRatioList != null)
						{
							LastSettingIndex = (aKeyRatioGroup.KeyRatioList.Count - 1);
							for (z = 0; z <= LastSettingIndex; z++)
							{
								iKeyRatioSetting = (aKeyRatioGroup.KeyRatioList as Borland.Vcl.TList)[z] as KeyRatioUtilityClassesUnit.TKeyRatioSetting;
								aCalculatedValueModel = (KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)EngineModel.Terms.GetModelWithAddress(iKeyRatioSetting.Term);
								if (aCalculatedValueModel != null
									&&
									aCalculatedValueModel.PrintComments
									&&
									!string.IsNullOrEmpty(aCalculatedValueModel.Comments))
								{
									if (CommentHeaderIsPrinted == false)
									{
										TargetReport.NewRow((ReportTypesUnit.TRowSpacing)(2));
										PrintUnderlinedHeader(TargetReport, KeyRatioReportsUnit.Units.KeyRatioReportsUnit.rsNotesHeadline, FontSubHeadline(), TargetReport.GlueToRightMargin());
									}
									CommentHeaderIsPrinted = true;
									TargetReport.TextPrint(aCalculatedValueModel.Term, 0, FontText(), 0);
									TargetReport.LongTextPrint(aCalculatedValueModel.Comments, 9, TargetReport.GlueToRightMargin() - 9, FontText());
								}
							}
						}
					}
					// The user-notes section reads only the comment of year index 0, as
					// BodyDetailed does.
					UserCommentHeaderIsPrinted = false;
					LastGroupIndex = (KeyRatioVisualOptions.GetListOfKeyRatioGroups().Count - 1);
					for (x = 0; x <= LastGroupIndex; x++)
					{
						aKeyRatioGroup = (KeyRatioVisualOptions.GetListOfKeyRatioGroups() as Borland.Vcl.TList)[x] as KeyRatioUtilityClassesUnit.TKeyRatioGroup;
						if (aKeyRatioGroup.KeyRatioList != null)
						{
							LastSettingIndex = (aKeyRatioGroup.KeyRatioList.Count - 1);
							for (z = 0; z <= LastSettingIndex; z++)
							{
								iKeyRatioSetting = (aKeyRatioGroup.KeyRatioList as Borland.Vcl.TList)[z] as KeyRatioUtilityClassesUnit.TKeyRatioSetting;
								aCalculatedValueModel = (KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)EngineModel.Terms.GetModelWithAddress(iKeyRatioSetting.Term);
								if (aCalculatedValueModel != null && aCalculatedValueModel.PrintUserComments && !string.IsNullOrEmpty(aCalculatedValueModel.get_UserComments(0)))
								{
									if (UserCommentHeaderIsPrinted == false)
									{
										TargetReport.NewRow((ReportTypesUnit.TRowSpacing)(2));
										PrintUnderlinedHeader(TargetReport, KeyRatioReportsUnit.Units.KeyRatioReportsUnit.rsUserNotesHeadline, FontSubHeadline(), TargetReport.GlueToRightMargin());
									}
									UserCommentHeaderIsPrinted = true;
									TargetReport.TextPrint(aCalculatedValueModel.Term, 0, FontText(), 0);
									TargetReport.LongTextPrint("XABCX " + aCalculatedValueModel.get_UserComments(0), 9, TargetReport.GlueToRightMargin() - 9, FontText());
								}
							}
						}
					}
					// Each column range ends its page here, so the text sections are repeated
					// after every table page.
					TargetReport.NewPage();
				}
				(FPeriodList).Free();
			}finally{NumberFormat.Free();
}
		}
		
		/// <summary>
		/// Prints a non-empty caption with a line of length LineLength beneath it. An empty caption
		/// prints nothing here. Fonts are compared as strings: any font other than the main
		/// headline adds a NewRow(0, 2) even when the caption is empty.
		/// </summary>
		internal static void PrintUnderlinedHeader(AlreVia.TCyveviaReport TargetReport, string aCaption, string FontSize, int LineLength)
		{
			if (!string.IsNullOrEmpty(aCaption))
			{
				TargetReport.TextPrint(aCaption, 0, FontSize, 0);
				TargetReport.NewRow();
				TargetReport.LinePrint(0, 0, LineLength, 0, 1, true);
			}
			if (FontSize != FontMainHeadline())
			{
				TargetReport.NewRow(0, 2);
			}
		}
		
		/// <summary>
		/// Passes NumberOfDecimals from the options as both decimal arguments to the base report.
		/// The watermark follows the options' draft flag. Page orientation is set only for the
		/// detailed type.
		/// </summary>
		public TKeyRatioReport(DataProviderInterfaceUnit.IDataProvider DataProvider, MvModelUnit.TModelManager aModelManager, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioVisualOptions, KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType, string aHeadline):base(DataProvider, aHeadline, aKeyRatioVisualOptions.NumberOfDecimals, aKeyRatioVisualOptions.NumberOfDecimals)
		{
			FModelManager = aModelManager;
			FKeyRatioVisualOptions = aKeyRatioVisualOptions;
			FKeyRatioReportType = aKeyRatioReportType;
			FEngineModel = (KeyRatioEngineModelUnit.TKeyRatioEngineModel)aModelManager.Model;
			Watermark = aKeyRatioVisualOptions.IsDraft;
			if ((byte)FKeyRatioReportType == (byte)(KeyRatioUtilityClassesUnit.TKeyRatioReportType.krtDetailed))
			{
				int i, YearCount;
				YearCount = 0;
				// Counts in-range years and stops once the count passes 3. Only "more than three"
				// matters to the check below.
				for (i = 0; i < FEngineModel.Years.ModelCount(); i++)
				{
					if (Borland.Vcl.Units.Math.InRange(FEngineModel.FindFinancialYearStartFromIndex(i), FKeyRatioVisualOptions.FirstFinancialYearStart, FKeyRatioVisualOptions.LastFinancialYearEnd))
					{
						YearCount++;
					}
					if (YearCount > 3)
					{
						break;
					}
				}
				if (aKeyRatioVisualOptions.PortraitPage)
				{
					DefaultPageOrientation = Borland.Vcl.TPrinterOrientation.poPortrait;
				}
				else
				{
					DefaultPageOrientation = Borland.Vcl.TPrinterOrientation.poLandscape;
				}
				// With four or more in-range years and page 1 not in landscape, the user is asked.
				// Answering yes switches the default to landscape, and answering no keeps the
				// current orientation.
				if (YearCount > 3 && GetPageOrientation("", 1) != Borland.Vcl.TPrinterOrientation.poLandscape)
				{
					if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1409, KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsLandscapePrintout, CYVEVIAMessagesUnit.TAskMsgBtn.sMbYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.sMrYes)
					{
						DefaultPageOrientation = Borland.Vcl.TPrinterOrientation.poLandscape;
					}
				}
			}
		}
		
		/// <summary>
		/// Disposed_ makes base.Destroy run at most once when Destroy is called repeatedly.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Page header: the name field with the printout date on the right, then the ssn field with
		/// the page number on the right, then the report name as an underlined main headline. Both
		/// fields are read through address objects.
		/// </summary>
		public override void Header(int aPage)
		{
			base.Header(aPage);
			IxreVo.ICyveviaAddress NameAddress = new NaNorteRen.TNaCyveviaAddress("name") ;
			TextFieldPrint(NameAddress, 0, FontSmallHeadline(), 0, false, -1, null);
			TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsPrintOut + ": " + Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now()), GlueToRightMargin(), FontText(), (ReportTypesUnit.TTabAlignment)2);
			NewRow();
			IxreVo.ICyveviaAddress SsnAddress = new NaNorteRen.TNaCyveviaAddress("ssn") ;
			TextFieldPrint(SsnAddress, 0, FontSmallHeadline(), 0, false, -1, null);
			PageNumberPrint("%P (%T)", GlueToRightMargin(), FontText(), (ReportTypesUnit.TTabAlignment)2, null);
			NewRow();
			NewRow(0, 8);
			PrintUnderlinedHeader(this, FKeyRatioVisualOptions.ReportName, FontMainHeadline(), GlueToRightMargin());
			NewRowSpaceParagraph(this);
		}
		
		/// <summary>
		/// Runs the base body, then writes the detailed or standard layout into this report.
		/// </summary>
		public override void Body()
		{
			base.Body();
			if (FKeyRatioReportType == KeyRatioUtilityClassesUnit.TKeyRatioReportType.krtDetailed)
			{
				BodyDetailed(FModelManager, FEngineModel, FKeyRatioVisualOptions, this);
			}
			else
			{
				BodyStandard(FModelManager, FEngineModel, FKeyRatioVisualOptions, this);
			}
		}
		
		public override void Footer(int aPage)
		{
			base.Footer(aPage);
		}
		
		/// <summary>
		/// Builds one report instance. In preview mode it is shown once; otherwise the same
		/// instance is printed aNoOfPrintOuts times. A count of 0 or less prints nothing, and
		/// aExportMethods is not read here.
		/// </summary>
		public static void Print(DataProviderInterfaceUnit.IDataProvider DataProvider, MvModelUnit.TModelManager aModelManager, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioVisualOptions, KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType, string aExportMethods, bool aRreview, [System.Runtime.InteropServices.DefaultParameterValue(1)]int aNoOfPrintOuts)
		{
			int i, LastPrintOut;
			ReportTypesUnit.IRendableReportData TempReport = new TKeyRatioReport(DataProvider, aModelManager, aKeyRatioVisualOptions, aKeyRatioReportType, aKeyRatioVisualOptions.ReportName);
			if (aRreview)
			{
				ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(TempReport);
			}
			else
			{
				LastPrintOut = aNoOfPrintOuts - 1;
				for (i = 0; i <= LastPrintOut; i++)
				{
					ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(TempReport, null);
				}
			}
		}
		
		/// <summary>
		/// Writes only the body into a report owned by the caller, with no header from this class.
		/// The engine model is taken by casting the manager's Model.
		/// </summary>
		public static void PrintContentIntoReport(AlreVia.TCyveviaReport aTargetReport, MvModelUnit.TModelManager aModelManager, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioVisualOptions, KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType)
		{
			if (aKeyRatioReportType == KeyRatioUtilityClassesUnit.TKeyRatioReportType.krtDetailed)
			{
				BodyDetailed(aModelManager, (KeyRatioEngineModelUnit.TKeyRatioEngineModel)aModelManager.Model, aKeyRatioVisualOptions, aTargetReport);
			}
			else
			{
				BodyStandard(aModelManager, (KeyRatioEngineModelUnit.TKeyRatioEngineModel)aModelManager.Model, aKeyRatioVisualOptions, aTargetReport);
			}
		}
		/// <summary>
		/// Runs the static constructor of the KeyRatioReportsUnit.Units.KeyRatioReportsUnit type,
		/// whose members supply the section headline strings used in BodyStandard.
		/// </summary>
		static TKeyRatioReport()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioReportsUnit.Units.KeyRatioReportsUnit).TypeHandle);
		}

		/// <summary>
		/// Linear search that returns the first setting whose Term matches exactly, or null if none
		/// does. With duplicate terms, the first one wins.
		/// </summary>
		static KeyRatioUtilityClassesUnit.TKeyRatioSetting FindKeyRatioSetting(string Term, KeyRatioUtilityClassesUnit.TKeyRatioSettingList KeyRatioSettingList)
		{
			int IntIdx = 0;
			KeyRatioUtilityClassesUnit.TKeyRatioSetting Item;
			KeyRatioUtilityClassesUnit.TKeyRatioSetting Result = null;
			for (; !(Result != null || IntIdx >= KeyRatioSettingList.Count); IntIdx++)
			{
				Item = KeyRatioSettingList[IntIdx] as KeyRatioUtilityClassesUnit.TKeyRatioSetting;
				if (Item.Term == Term)
				{
					Result = Item;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Returns the matched setting's CalcSign, or an empty string when the term is not in the
		/// list. An empty string matches neither of the checks below.
		/// </summary>
		static string GetCalcSign(string Term, KeyRatioUtilityClassesUnit.TKeyRatioSettingList KeyRatioSettingList)
		{
			KeyRatioUtilityClassesUnit.TKeyRatioSetting Item;
			string Result = "";
			Item = FindKeyRatioSetting(Term, KeyRatioSettingList);
			if (Item != null)
			{
				Result = Item.CalcSign;
			}
			return Result;
		}
		
		static bool CalcSignIsEqual(string Term, KeyRatioUtilityClassesUnit.TKeyRatioSettingList KeyRatioSettingList)
		{
			return GetCalcSign(Term, KeyRatioSettingList) == "=";
		}
		
		static bool CalcSignIsMinus(string Term, KeyRatioUtilityClassesUnit.TKeyRatioSettingList KeyRatioSettingList)
		{
			return GetCalcSign(Term, KeyRatioSettingList) == "-";
		}
	}
}
