/*
 * Lays out a key-ratio comparison report that sets each ratio's lower, median and upper comparison
 * values beside the company's own value, either as a standalone paginated report or as content
 * embedded in another report. Print builds an instance, and the report engine then calls Header on
 * each page and Body once; PrintContentIntoReport instead writes straight into a caller's report.
 * Both paths choose between BodyDetailed and BodyStandard by report type, and both bodies place
 * numbers at the same fixed columns that PrintStandardColumnHeaders labels. The IsPartOfReport
 * flag decides whether column headers come from the page header or are printed inline by the body,
 * and it also changes row spacing.
 */
using Borland.Delphi;
using System;
using KeyRatioResourceStrings.Units;
using KeyRatioEngineModelUnit;
using KeyRatioUtilityClassesUnit;
using GraphDataCarrierBaseUnit;
using KeyRatioComparativeValueModelUnit;
using KeyRatioCalculatedValueModelUnit;
using MvModelUnit;
using DataProviderInterfaceUnit;
using ReportGeneratorManagerUnit;
using ReportTypesUnit;
using CyveviaFormattingUnit;
using FormatListUnit;
using KeyRatioComparativeFileModelUnit;
using IxreVo;
using NaNorteRen;
using RendableReportUnit;
using GradientMeterUnit;
using GraphDotNetImplementationAssembly;
using VelriVo;
using GraphModuleBaseUnit;
using AlreVia;
using KeyRatioComparativeValuesFrameUnit;

namespace KeyRatioReportsUnit
{
	/// <summary>
	/// Report object for a single comparison printout; its static members also serve callers that
	/// embed the same content into a different report.
	/// </summary>
	[TUnitName("KeyRatioReportsUnit")]
	public class TKeyRatioComparativeValuesReport : TKeyRatioBaseReport
	{
		/// <summary>
		/// Model manager passed to the body methods; the engine model below is taken from its Model
		/// property.
		/// </summary>
		internal MvModelUnit.TModelManager FModelManager;
		/// <summary>
		/// Engine model that supplies the comparative files, the calculated key-ratio terms,
		/// financial-year lookup and trend text.
		/// </summary>
		internal KeyRatioEngineModelUnit.TKeyRatioEngineModel FEngineModel;
		/// <summary>
		/// Visual options that steer every layout choice: which groups and ratios appear, decimals,
		/// comparative year and type, and whether only the median is shown.
		/// </summary>
		internal KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions FKeyRatioVisualOptions;
		/// <summary>
		/// Chooses between the detailed and standard layouts, both in Body and in the column
		/// headers.
		/// </summary>
		internal KeyRatioUtilityClassesUnit.TKeyRatioReportType FKeyRatioReportType;

		/// <summary>
		/// Builds a three-point graph with the comparison range as one series and the company value
		/// as a second series. The company value is repeated three times so it draws as a flat
		/// reference level against lower, median and upper.
		/// </summary>
		internal static GraphDotNetImplementationAssembly.GraphModule GetGraphModule(KeyRatioComparativeValueModelUnit.TKeyRatioComparativeValueModel ComparativeValueModel, KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel CalculatedValueModel, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions, int YearIndex)
		{
			GraphDotNetImplementationAssembly.GraphModule Result = new GraphDotNetImplementationAssembly.GraphModule();
			Result.Init();
			GraphDotNetImplementationAssembly.GraphModule _with1 = Result;
			// The array is reused for the second series after the first has been passed to
			// SetDataSerie.
			double[] LrArr = new double[3];
			LrArr[0] = ComparativeValueModel.LowerValue;
			LrArr[1] = ComparativeValueModel.Value;
			LrArr[2] = ComparativeValueModel.HigherValue;
			_with1.GetDataCarrier().SetDataSerie(KeyRatioVisualOptions.ReportName, ComparativeValueModel.Units, LrArr);
			LrArr[0] = CalculatedValueModel[YearIndex];
			LrArr[1] = CalculatedValueModel[YearIndex];
			LrArr[2] = CalculatedValueModel[YearIndex];
			_with1.GetDataCarrier().SetDataSerie(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsCompanyValue + " " + KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsKeyRatio, CalculatedValueModel.Units, LrArr);
			string[] XAxisValues = new string[3];
			XAxisValues[0] = KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsLower;
			XAxisValues[1] = KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsMedian;
			XAxisValues[2] = KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsUpper;
			_with1.GraphHeight = 200;
			// Width is 30 per x value, kept between 400 and 600; for example, 3 x values give 90,
			// which is raised to 400, while 25 would give 750, which is capped at 600.
			_with1.GraphWidth = Math.Min(Math.Max(30 * _with1.NoOfXValues, 400), 600);
			_with1.GraphIn3D = true;
			_with1.ShowLegend = true;
			_with1.XAxisValues = XAxisValues;
			_with1.GetDataCarrier().ShowHGrid = false;
			_with1.GetDataCarrier().ShowVGrid = false;
			return Result;
		}

		/// <summary>
		/// Returns only the data carrier of a temporary graph module, which BodyDetailed hands to
		/// DrawGraph.
		/// </summary>
		internal static TDataCarrierForGraph GetDataCarrier(KeyRatioComparativeValueModelUnit.TKeyRatioComparativeValueModel ComparativeValueModel, KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel CalculatedValueModel, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions, int YearIndex)
		{
			TDataCarrierForGraph result = null;
			GraphModuleBaseUnit.TGraphModuleBase GraphModule = GetGraphModule(ComparativeValueModel, CalculatedValueModel, KeyRatioVisualOptions, YearIndex);
			try
			{
				result = GraphModule.GetDataCarrier(true);
			}
			finally
			{
				// The module is freed in finally, so it is released even when extracting the
				// carrier throws; only the returned carrier is used after this point.
				GraphModule.Free();
			}
			return result;
		}

		/// <summary>
		/// Prints the detailed layout: for each selected ratio, a headline, a row of lower, median
		/// and upper values plus the company value and the difference, an optional graph, and a
		/// sentence comparing the company with the median. Nothing is printed when no comparative
		/// file matches or when the comparison year is not found among the company's financial
		/// years.
		/// </summary>
		internal static void BodyDetailed(bool IsPartOfReport, MvModelUnit.TModelManager ModelManager, KeyRatioEngineModelUnit.TKeyRatioEngineModel EngineModel, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions, KeyRatioUtilityClassesUnit.TKeyRatioReportType KeyRatioReportType, AlreVia.TCyveviaReport TargetReport)
		{
			KeyRatioComparativeValueModelUnit.TKeyRatioComparativeValueModel ComparativeModel = null;
			int Col = 0;
			int IndexCompanyYear = 0;
			KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel CalcModel = null;
			int J = 0;
			int K = 0;
			KeyRatioUtilityClassesUnit.TKeyRatioGroup GroupOfKeyRatios = null;
			KeyRatioUtilityClassesUnit.TKeyRatioSetting KeyRatioSetting = null;
			KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel ComparativeFile = null;
			string ActualFinancialYear = "";
			string UnderlineLine = "";
			string FormattedValue = "";
			string CompanyName = "";
			int MatchingFlag = 0;
			// One formatter is shared by every number in the body and is freed in the finally
			// block.
			FormatListUnit.TFormatFloat ffComparativeValue = new FormatListUnit.TFormatFloat(TShowZero.zNoZeroIntegers, TShowThousandOptions.ztsSepIfGt9, "", false, TDecimalSeparator.zCommaSeparator, KeyRatioVisualOptions.NumberOfDecimals, KeyRatioVisualOptions.NumberOfDecimals);
			try
			{
				ActualFinancialYear = "";
				// Uses the best-match lookup for the comparative year and type, whereas
				// BodyStandard and PrintComparativeMetadata use FindComparativeFile.
				ComparativeFile = EngineModel.ComparativeFiles.FindBestMatchOfComparativeFile(KeyRatioVisualOptions.ComparativeYear, KeyRatioVisualOptions.ComparativeType, out MatchingFlag);
				TDataCarrierForGraph GraphDataCarrier = null;
				for (J = 0; J <= (KeyRatioVisualOptions.GetListOfKeyRatioGroups().Count - 1); J++)
				{
					GroupOfKeyRatios = KeyRatioVisualOptions.GetListOfKeyRatioGroups()[J] as KeyRatioUtilityClassesUnit.TKeyRatioGroup;
					// A group without ratios acts as a year heading: its caption is stored and
					// later printed above the next group that prints anything.
					if (GroupOfKeyRatios.KeyRatioList == null 
						|| GroupOfKeyRatios.KeyRatioList.Count == 0)
					{
						ActualFinancialYear = GroupOfKeyRatios.Caption;
					}
					// Looked up again for every group, though it depends only on the options; -1
					// means the year was not found, and the group is then skipped.
					IndexCompanyYear = EngineModel.FindFinancialYearStartingAtYear(KeyRatioVisualOptions.CompareToKeyRatioYear);
					if (ComparativeFile != null
						&& IndexCompanyYear > -1
						&& GroupOfKeyRatios.KeyRatioList != null)
					{
						// Reset for each group, so a group's headline appears only once one of its
						// ratios qualifies, and groups with no printable ratios leave no trace.
						bool doHeadlineFlag = false;
						for (K = 0; K <= (GroupOfKeyRatios.KeyRatioList.Count - 1); K++)
						{
							// Begin and end are paired on every iteration, including ratios that
							// are skipped, so each ratio's rows are bracketed together.
							TargetReport.NoPgBreakBegin();
							KeyRatioSetting = GroupOfKeyRatios.KeyRatioList[K] as KeyRatioUtilityClassesUnit.TKeyRatioSetting;
							CalcModel = (KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel) EngineModel.Terms.GetModelWithAddress(KeyRatioSetting.Term);
							ComparativeModel = ComparativeFile.GetComparativeModel(KeyRatioSetting.Term);
							// A ratio is printed only when it has a calculated model, a
							// comparative model exists for its term, and that model is marked
							// Selected.
							if (CalcModel != null
								&& ComparativeModel != null
								&& ComparativeModel.Selected)
							{
								if (doHeadlineFlag == false)
								{
									// The standalone report gets one extra row plus space before
									// the headline, since its page header has just printed column
									// headers.
									if (IsPartOfReport == false)
									{
										TargetReport.NewRow();
										NewRowSpaceHeadline(TargetReport);
									}
									NewRowSpaceHeadline(TargetReport);
									// The pending year caption is cleared once printed, so it
									// appears only before the first group that follows it.
									if (ActualFinancialYear + "" != "")
									{
										TargetReport.TextPrint(ActualFinancialYear, 0, FontMainHeadline(), TTabAlignment.taLeftJustify);
										TargetReport.NewRow();
										NewRowSpaceHeadline(TargetReport);
										ActualFinancialYear = "";
									}
									TargetReport.TextPrint(GroupOfKeyRatios.Caption, 0, FontSubHeadline(), TTabAlignment.taLeftJustify);
									TargetReport.NewRow();
									NewRowSpaceHeadline(TargetReport);
									doHeadlineFlag = true;
								}
								Col = 85;
								TargetReport.TextPrint(ComparativeModel.Term + "  " + ComparativeModel.Name, 0, FontSmallHeadline(), TTabAlignment.taLeftJustify);
								TargetReport.NewRow();
								// Inside another report there is no page header carrying column
								// headers, so they are repeated before each ratio.
								if (IsPartOfReport)
								{
									PrintStandardColumnHeaders(KeyRatioVisualOptions, KeyRatioReportType, TargetReport);
								}
								// Columns: units at 65, lower at 85, median at 105, upper at 125,
								// company value at 145, difference at 165. These positions match
								// PrintStandardColumnHeaders.
								TargetReport.TextPrint(ComparativeModel.Units, Col - 20, FontText(), TTabAlignment.taLeftJustify);
								// The Col steps run even when lower or upper are skipped, so the
								// later columns keep their positions.
								if (KeyRatioVisualOptions.ShowOnlyMiddleValue == false
									&& ComparativeModel.LowerValueExists)
								{
									TargetReport.NumberPrint(ComparativeModel.LowerValue, Col, FontText(), TTabAlignment.taRightJustify, ffComparativeValue);
								}
								Col = Col + 20;
								TargetReport.NumberPrint(ComparativeModel.Value, Col, FontText(), TTabAlignment.taRightJustify, ffComparativeValue);
								Col = Col + 20;
								if (KeyRatioVisualOptions.ShowOnlyMiddleValue == false
									&& ComparativeModel.HigherValueExists)
								{
									TargetReport.NumberPrint(ComparativeModel.HigherValue, Col, FontText(), TTabAlignment.taRightJustify, ffComparativeValue);
								}
								Col = Col + 20;
								TargetReport.NumberPrint(CalcModel[IndexCompanyYear], Col, FontText(), TTabAlignment.taRightJustify, ffComparativeValue);
								Col = Col + 20;
								// The difference column is pulled in to the right margin when 165
								// lies beyond it.
								if (TargetReport.GlueToRightMargin() < Col)
								{
									Col = TargetReport.GlueToRightMargin();
								}
								// Company value minus median; for example, 12.5 against a median
								// of 10 prints 2.5, and a negative result means the company is
								// below the median.
								TargetReport.NumberPrint(CalcModel[IndexCompanyYear] - ComparativeModel.Value, Col, FontText(), TTabAlignment.taRightJustify, ffComparativeValue);
								TargetReport.NewRow();
								// The graph needs the lower and upper values, so it is left out in
								// median-only mode.
								if (KeyRatioVisualOptions.ShowOnlyMiddleValue == false)
								{
									GraphDataCarrier = GetDataCarrier(ComparativeModel, CalcModel, KeyRatioVisualOptions, IndexCompanyYear);
									TargetReport.DrawGraph(GraphDataCarrier, 6, TargetReport.GlueToRightMargin() - 12, 50);
									TargetReport.NewRow();
								}
								// Formats the company value as text for the sentence, with the
								// configured decimals and 15 digits of precision.
								FormattedValue = Borland.Vcl.Units.SysUtils.FloatToStrF(CalcModel[IndexCompanyYear], Borland.Vcl.TFloatFormat.ffNumber, 15, KeyRatioVisualOptions.NumberOfDecimals);
								if (TargetReport.DataProvider != null)
								{
									// The company name is read through the data provider at
									// address "name"; without a provider an empty name is used in
									// the sentence.
									CompanyName = TargetReport.DataProvider.ValueAsString(new TNaCyveviaAddress("name"));
								}
								else
								{
									CompanyName = "";
								}
								// The resource format receives company name, lowercased ratio
								// name, formatted value and units, and the engine's trend text is
								// appended after it.
								UnderlineLine = Borland.Vcl.Units.SysUtils.Format(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsComparativeValue, new object[] { CompanyName, ComparativeModel.Name.ToLower(), FormattedValue, CalcModel.Units }) + " " + EngineModel.GetComparativeTrendText(IndexCompanyYear, CalcModel, ComparativeModel, KeyRatioVisualOptions.NumberOfDecimals);
								if (UnderlineLine + "" != "")
								{
									TargetReport.LongTextPrint(UnderlineLine, 0, TargetReport.GlueToRightMargin() - 10, FontText());
									TargetReport.NewRow();
								}
								if (IsPartOfReport == false)
								{
									TargetReport.NewRow();
								}
								NewRowSpaceParagraph(TargetReport);
							}
							TargetReport.NoPgBreakEnd();
						}
					}
				}
			}
			finally
			{
				ffComparativeValue.Free();
			}
		}

		/// <summary>
		/// Prints the standard layout: one block per group with an underlined caption, then a row
		/// per ratio found in the comparative file showing lower, median and upper. Optionally it
		/// adds the company's first-year value and a gradient meter. Unlike the detailed layout,
		/// the Selected flag is not checked, and group headings are printed even when no ratio row
		/// follows.
		/// </summary>
		internal static void BodyStandard(bool IsPartOfReport, MvModelUnit.TModelManager ModelManager, KeyRatioEngineModelUnit.TKeyRatioEngineModel EngineModel, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions, KeyRatioUtilityClassesUnit.TKeyRatioReportType KeyRatioReportType, AlreVia.TCyveviaReport TargetReport)
		{
			KeyRatioComparativeValueModelUnit.TKeyRatioComparativeValueModel ComparativeModel = null;
			int Col = 0;
			KeyRatioUtilityClassesUnit.TKeyRatioGroup GroupOfKeyRatios = null;
			// The report DPI is read once and used to size every gradient-meter picture.
			int DPI = TargetReport.GetReportDpi();
			int J = 0;
			int K = 0;
			KeyRatioUtilityClassesUnit.TKeyRatioSetting KeyRatioSetting = null;
			KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel ComparativeFile = null;
			KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel CalcModel = null;
			GradientMeterUnit.TGradientMeter GradientMeter = null;
			Borland.Vcl.TPicture GradientMeterPicture = null;
			FormatListUnit.TFormatFloat ffComparativeValue = new FormatListUnit.TFormatFloat(TShowZero.zNoZeroIntegers, TShowThousandOptions.ztsSepIfGt9, "", false, TDecimalSeparator.zCommaSeparator, KeyRatioVisualOptions.NumberOfDecimals, KeyRatioVisualOptions.NumberOfDecimals);
			try
			{
				// If no comparative file matches exactly, the body prints nothing at all.
				ComparativeFile = EngineModel.ComparativeFiles.FindComparativeFile(KeyRatioVisualOptions.ComparativeYear, KeyRatioVisualOptions.ComparativeType);
				if (ComparativeFile != null)
				{
					for (J = 0; J <= (KeyRatioVisualOptions.GetListOfKeyRatioGroups().Count - 1); J++)
					{
						// Here the page-break bracket surrounds the whole group rather than each
						// ratio.
						TargetReport.NoPgBreakBegin();
						GroupOfKeyRatios = KeyRatioVisualOptions.GetListOfKeyRatioGroups()[J] as KeyRatioUtilityClassesUnit.TKeyRatioGroup;
						TargetReport.NewRow();
						NewRowSpaceHeadline(TargetReport);
						NewRowSpaceHeadline(TargetReport);

						// A group without ratios has its caption printed twice, first as a main
						// headline and then as an underlined subheadline.
						if (GroupOfKeyRatios.KeyRatioList == null || GroupOfKeyRatios.KeyRatioList.Count == 0)
						{
							PrintUnderlinedHeader(TargetReport, GroupOfKeyRatios.Caption, FontMainHeadline(), TargetReport.GlueToRightMargin());
							NewRowSpaceHeadline(TargetReport);
						}
						PrintUnderlinedHeader(TargetReport, GroupOfKeyRatios.Caption, FontSubHeadline(), TargetReport.GlueToRightMargin());
						if (IsPartOfReport)
						{
							PrintStandardColumnHeaders(KeyRatioVisualOptions, KeyRatioReportType, TargetReport);
						}
						// The null check sits inside the loop condition, so a group without a
						// ratio list just produces its headings.
						for (K = 0; GroupOfKeyRatios.KeyRatioList != null && K <= (GroupOfKeyRatios.KeyRatioList.Count - 1); K++)
						{
							KeyRatioSetting = GroupOfKeyRatios.KeyRatioList[K] as KeyRatioUtilityClassesUnit.TKeyRatioSetting;
							ComparativeModel = ComparativeFile.GetComparativeModel(KeyRatioSetting.Term);
							if (ComparativeModel != null)
							{
								// Columns: name from 0, units at 60, lower at 85, median at 105,
								// upper at 125, company value at 145 and the meter at 149.
								Col = 85;
								TargetReport.TextPrint(ComparativeModel.Term + "  " + ComparativeModel.Name, 0, FontText(), TTabAlignment.taLeftJustify, 55);
								TargetReport.TextPrint(ComparativeModel.Units, 60, FontText(), TTabAlignment.taLeftJustify);
								if (ComparativeModel.LowerValueExists)
								{
									TargetReport.NumberPrint(ComparativeModel.LowerValue, Col, FontText(), TTabAlignment.taRightJustify, ffComparativeValue);
								}
								Col += 20;
								TargetReport.NumberPrint(ComparativeModel.Value, Col, FontText(), TTabAlignment.taRightJustify, ffComparativeValue);
								Col += 20;
								if (ComparativeModel.HigherValueExists)
								{
									TargetReport.NumberPrint(ComparativeModel.HigherValue, Col, FontText(), TTabAlignment.taRightJustify, ffComparativeValue);
								}
								Col += 20;
								if (KeyRatioVisualOptions.ShowKeyRatioValuesInComparativeMode)
								{
									CalcModel = (KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel) EngineModel.Terms.GetModelWithAddress(KeyRatioSetting.Term);
									// Year index 0 is used here, whereas the detailed layout uses
									// the year found from CompareToKeyRatioYear.
									if (CalcModel != null && CalcModel.YearExists(0))
									{
										TargetReport.NumberPrint(CalcModel[0], Col, FontText(), TTabAlignment.taRightJustify, ffComparativeValue);
									}
									else
									{
										// An empty cell is printed when the company value is
										// missing, which keeps the row's column layout.
										TargetReport.TextPrint("", Col, FontText(), TTabAlignment.taRightJustify);
									}
									Col += 4;
									// The meter needs a calculated model, so for a ratio without
									// one the company cell is blank and no meter is drawn.
									if (KeyRatioVisualOptions.ShowKeyRatioValuesComparativeGraph && CalcModel != null)
									{
										// The meter is generated at a 60 by 15 rectangle for year
										// 0, using the same term, comparative file and calculated
										// model as the row.
										GradientMeter = TComparativeValuesFrame.GenerateGradientMeter(null, null, Borland.Vcl.Units.Types.Rect(0, 0, 60, 15), ComparativeModel.Term, ComparativeFile, 0, CalcModel);
										try
										{
											GradientMeterPicture = GradientMeter.GetPicture(DPI);
											// The on-screen size is rescaled to the report DPI;
											// for example, 60 by 15 at 96 screen pixels per inch
											// on a 300 DPI report gives 187.5 and 46.875, rounded
											// to 188 and 47.
											TargetReport.DrawPicture(GradientMeterPicture, Col, (int)Math.Round((double)(GradientMeter.Width * DPI) / Borland.Vcl.Units.Forms.Screen.PixelsPerInch), (int)Math.Round((double)(GradientMeter.Height * DPI) / Borland.Vcl.Units.Forms.Screen.PixelsPerInch));
											GradientMeterPicture.Free();
										}
										finally
										{
											GradientMeter.Free();
										}
									}
								}
								TargetReport.NewRow();
								// The standalone report adds a small gap between ratio rows, while
								// embedded output stays compact.
								if (IsPartOfReport == false)
								{
									TargetReport.NewRow(TRowSpacing.rsSmall);
								}
							}
						}
						TargetReport.NoPgBreakEnd();
					}
				}
			}
			finally
			{
				ffComparativeValue.Free();
			}
		}

		/// <summary>
		/// Prints a caption, moves to a new row, draws a horizontal line from 0 to LineLength and
		/// adds small spacing. The FontSize argument is a font string that is passed straight to
		/// TextPrint.
		/// </summary>
		internal static void PrintUnderlinedHeader(AlreVia.TCyveviaReport TargetReport, string aCaption, string FontSize, int LineLength)
		{
			TargetReport.TextPrint(aCaption, 0, FontSize, TTabAlignment.taLeftJustify);
			TargetReport.NewRow();
			TargetReport.LinePrint(0, 0, LineLength, 0, 1, true);
			TargetReport.NewRow(TRowSpacing.rsSmall);
		}

		/// <summary>
		/// Prints the comparison source as label and value pairs, labels at column 0 and values at
		/// 40: year, line of business, company count, employee selection, region (only for
		/// region-type files) and statistics source. Prints nothing when no file matches.
		/// </summary>
		internal static void PrintComparativeMetadata(TKeyRatioEngineModel EngineModel, TKeyRatioVisualOptions KeyRatioVisualOptions, AlreVia.TCyveviaReport TargetReport)
		{
			KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel ComparativeFileModel = EngineModel.ComparativeFiles.FindComparativeFile(KeyRatioVisualOptions.ComparativeYear, KeyRatioVisualOptions.ComparativeType);
			if (ComparativeFileModel != null)
			{
				TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsYear + ":", 0, FontText(), TTabAlignment.taLeftJustify);
				TargetReport.TextPrint(ComparativeFileModel.Year.ToString(), 40, FontText(), TTabAlignment.taLeftJustify);
				TargetReport.NewRow();
				TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsLineOfBusiness + ":", 0, FontText(), TTabAlignment.taLeftJustify);
				TargetReport.TextPrint(ComparativeFileModel.SNICode, 40, FontText(), TTabAlignment.taLeftJustify);
				TargetReport.NewRow();
				TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsNumberOfCompanies + ":", 0, FontText(), TTabAlignment.taLeftJustify);
				TargetReport.TextPrint(ComparativeFileModel.NumberOfCompanies.ToString(), 40, FontText(), TTabAlignment.taLeftJustify);
				TargetReport.NewRow();
				TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsNumberOfEmployees + ":", 0, FontText(), TTabAlignment.taLeftJustify);
				TargetReport.TextPrint(ComparativeFileModel.SelectionNoOfEmpl, 40, FontText(), TTabAlignment.taLeftJustify);
				TargetReport.NewRow();
				if (ComparativeFileModel.TypeOfComparativeValues == TTypeOfComparativeValues.tcvRegion)
				{
					TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsRegion + ":", 0, FontText(), TTabAlignment.taLeftJustify);
					TargetReport.TextPrint(ComparativeFileModel.Region, 40, FontText(), TTabAlignment.taLeftJustify);
					TargetReport.NewRow();
				}
				TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsSourceOfStatistics + ":", 0, FontText(), TTabAlignment.taLeftJustify);
				TargetReport.TextPrint(ComparativeFileModel.SourceStatistics, 40, FontText(), TTabAlignment.taLeftJustify);
				TargetReport.NewRow();
				NewRowSpaceParagraph(TargetReport);
				NewRowSpaceParagraph(TargetReport);
			}
		}

		/// <summary>
		/// Prints two header rows whose columns match the body layouts: lower, median and upper
		/// over quartile, then company value over key ratio. The detailed type then adds a
		/// difference column at 165, clamped to the right margin; the standard type adds a graph
		/// column centred at 157 when the meter option is on.
		/// </summary>
		internal static void PrintStandardColumnHeaders(TKeyRatioVisualOptions KeyRatioVisualOptions, TKeyRatioReportType KeyRatioReportType, AlreVia.TCyveviaReport TargetReport)
		{
			int Col = 85;
			// A blank at column 0 starts each header row before the right-aligned labels.
			TargetReport.TextPrint(" ", 0, FontSmallHeadline(), TTabAlignment.taLeftJustify);
			if (KeyRatioVisualOptions.ShowOnlyMiddleValue == false)
			{
				TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsLower + " ", Col, FontSmallHeadline(), TTabAlignment.taRightJustify);
			}
			// Column steps happen even in median-only mode, so the median header stays at 105 to
			// match the body.
			Col = Col + 20;
			TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsMedian, Col, FontSmallHeadline(), TTabAlignment.taRightJustify);
			Col = Col + 20;
			if (KeyRatioVisualOptions.ShowOnlyMiddleValue == false)
			{
				TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsUpper + " ", Col, FontSmallHeadline(), TTabAlignment.taRightJustify);
			}
			Col = Col + 20;
			// Report types other than detailed and standard get no company or graph columns.
			if (KeyRatioReportType == TKeyRatioReportType.krtDetailed)
			{
				TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsCompanyValue, Col, FontSmallHeadline(), TTabAlignment.taRightJustify);
				Col = Col + 20;
				if (TargetReport.GlueToRightMargin() < Col)
				{
					Col = TargetReport.GlueToRightMargin();
				}
				TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsDifference, Col, FontSmallHeadline(), TTabAlignment.taRightJustify);
			}
			else if (KeyRatioReportType == TKeyRatioReportType.krtStandard
				&& KeyRatioVisualOptions.ShowKeyRatioValuesInComparativeMode)
			{
				TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsCompanyValue, Col, FontSmallHeadline(), TTabAlignment.taRightJustify);
				Col = Col + 12;
				if (KeyRatioVisualOptions.ShowKeyRatioValuesComparativeGraph)
				{
					TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsGraph, Col, FontSmallHeadline(), TTabAlignment.taCenter);
				}
			}
			TargetReport.NewRow();
			Col = 85;
			TargetReport.TextPrint(" ", 0, FontSmallHeadline(), TTabAlignment.taLeftJustify);
			if (KeyRatioVisualOptions.ShowOnlyMiddleValue == false)
			{
				TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsQuartile + " ", Col, FontSmallHeadline(), TTabAlignment.taRightJustify);
			}
			Col = Col + 20;
			// The median column has no second-row label; a blank is printed in its place.
			TargetReport.TextPrint(" ", Col, FontSmallHeadline(), TTabAlignment.taRightJustify);
			Col += 20;
			if (KeyRatioVisualOptions.ShowOnlyMiddleValue == false)
			{
				TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsQuartile + " ", Col, FontSmallHeadline(), TTabAlignment.taRightJustify);
			}
			Col = Col + 20;
			if (KeyRatioReportType == TKeyRatioReportType.krtDetailed)
			{
				TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsKeyRatio, Col, FontSmallHeadline(), TTabAlignment.taRightJustify);
			}
			else if (KeyRatioReportType == TKeyRatioReportType.krtStandard)
			{
				if (KeyRatioVisualOptions.ShowKeyRatioValuesInComparativeMode)
				{
					TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsKeyRatio, Col, FontSmallHeadline(), TTabAlignment.taRightJustify);
				}
				Col = Col + 12;
				if (KeyRatioVisualOptions.ShowKeyRatioValuesComparativeGraph)
				{
					TargetReport.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsLow + "  -  " + KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsHigh, Col, FontSmallHeadline(), TTabAlignment.taCenter);
				}
			}
			TargetReport.NewRow();
		}

		/// <summary>
		/// Both decimal arguments to the base come from NumberOfDecimals. The engine model is cast
		/// from the manager's Model, so the manager must hold a key-ratio engine model.
		/// </summary>
		public TKeyRatioComparativeValuesReport(
			IDataProvider DataProvider, MvModelUnit.TModelManager aModelManager
			, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioVisualOptions
			, KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType
			, string aHeadline
			): base(DataProvider, aHeadline
			, aKeyRatioVisualOptions.NumberOfDecimals
			, aKeyRatioVisualOptions.NumberOfDecimals
			)
		{
			this.FModelManager = aModelManager;
			this.FKeyRatioVisualOptions = aKeyRatioVisualOptions;
			this.FKeyRatioReportType = aKeyRatioReportType;
			this.FEngineModel = (KeyRatioEngineModelUnit.TKeyRatioEngineModel) aModelManager.Model;
			// Draft options turn on the watermark.
			this.Watermark = aKeyRatioVisualOptions.IsDraft;
		}

		/// <summary>
		/// Disposed_ guards against a second call, so base.Destroy runs at most once.
		/// </summary>
		public override void Destroy()
		{
			if (this.Disposed_ == false)
			{
				base.Destroy();
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Runs on every page: page number at the right margin, then company name and "ssn" field
		/// on the left, with the financial year and printout date at two-thirds of the width. The
		/// comparison metadata appears only on page 1, while the report name and column headers
		/// repeat on every page.
		/// </summary>
		public override void Header(int aPage)
		{
			base.Header(aPage);
			base.PageNumberPrint("%P (%T)", GlueToRightMargin(), FontText(), TTabAlignment.taRightJustify, null);
			base.NewRow();
			NewRowSpaceParagraph(this);
			base.TextFieldPrint(new TNaCyveviaAddress("name"), 0, FontSmallHeadline(), TTabAlignment.taLeftJustify, false, -1, null);
			base.TextPrint(FKeyRatioVisualOptions.GetSelectedFinancialYear(), GlueToRightMargin() / 3 * 2, FontText(), TTabAlignment.taLeftJustify);
			base.NewRow();
			base.TextFieldPrint(new TNaCyveviaAddress("ssn"), 0, FontSmallHeadline(), TTabAlignment.taLeftJustify, false, -1, null);
			base.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsPrintOut + ": " + Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now()), GlueToRightMargin() / 3 * 2, FontText(), TTabAlignment.taLeftJustify);
			base.NewRow();
			NewRowSpaceParagraph(this);
			if (aPage == 1)
			{
				PrintComparativeMetadata(FEngineModel, FKeyRatioVisualOptions, this);
			}
			PrintUnderlinedHeader(this, FKeyRatioVisualOptions.ReportName, FontMainHeadline(), GlueToRightMargin());
			PrintStandardColumnHeaders(FKeyRatioVisualOptions, FKeyRatioReportType, this);
		}

		/// <summary>
		/// The standalone body is called with IsPartOfReport false because Header already prints
		/// the column headers. Any report type other than detailed uses the standard layout.
		/// </summary>
		public override void Body()
		{
			base.Body();
			if (FKeyRatioReportType == TKeyRatioReportType.krtDetailed)
			{
				BodyDetailed(false, FModelManager, FEngineModel, FKeyRatioVisualOptions, FKeyRatioReportType, this);
			}
			else
			{
				BodyStandard(false, FModelManager, FEngineModel, FKeyRatioVisualOptions, FKeyRatioReportType, this);
			}
		}

		public override void Footer(int aPage)
		{
			base.Footer(aPage);
		}

		/// <summary>
		/// Builds one report and either previews it once or sends that same instance to print
		/// aNoOfPrintOuts times; a count of zero or less prints nothing.
		/// </summary>
		public static void Print(IDataProvider DataProvider, MvModelUnit.TModelManager aModelManager, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioVisualOptions, KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType, string aExportMethods, bool aPreview, int aNoOfPrintOuts = 1)
		{
			ReportTypesUnit.IRendableReportData Report = new TKeyRatioComparativeValuesReport(DataProvider, aModelManager, aKeyRatioVisualOptions, aKeyRatioReportType, aKeyRatioVisualOptions.ReportName);
			if (aPreview)
			{
				TReportGeneratorManager.GetInstance().Preview(Report);
			}
			else
			{
				for (int I = 1; I <= aNoOfPrintOuts; I++)
				{
					TReportGeneratorManager.GetInstance().Print(Report, null);
				}
			}
		}

		/// <summary>
		/// Embeds the comparison in another report: the metadata and report heading are printed
		/// here once, not in a page header, and the bodies get IsPartOfReport true so they print
		/// their own column headers.
		/// </summary>
		public static void PrintContentIntoReport(AlreVia.TCyveviaReport aTargetReport, MvModelUnit.TModelManager aModelManager, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioVisualOptions, KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType)
		{
			PrintComparativeMetadata((TKeyRatioEngineModel) aModelManager.Model, aKeyRatioVisualOptions, aTargetReport);
			PrintUnderlinedHeader(aTargetReport, aKeyRatioVisualOptions.ReportName, FontMainHeadline(), aTargetReport.GlueToRightMargin());
			if (aKeyRatioReportType == TKeyRatioReportType.krtDetailed)
			{
				BodyDetailed(true, aModelManager, (TKeyRatioEngineModel) aModelManager.Model, aKeyRatioVisualOptions, aKeyRatioReportType, aTargetReport);
			}
			else
			{
				BodyStandard(true, aModelManager, (TKeyRatioEngineModel) aModelManager.Model, aKeyRatioVisualOptions, aKeyRatioReportType, aTargetReport);
			}
		}

	}
}
