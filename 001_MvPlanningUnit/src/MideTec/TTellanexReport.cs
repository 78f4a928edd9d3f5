/*
 * Prints a one-page-style materiality report by overriding the base printout's Header, Body and
 * Footer. Header prints the firm name and this financial year's start and end dates. Body pulls
 * each figure from the attached TTellanexISAForm through its accessors' Value and writes it beside
 * a fixed label, section by section. Footer stamps the print date, time and application version.
 * The Form property must be set before Body runs, because every number comes from FForm; positions
 * are column offsets, with labels at 0, multipliers right-aligned at 131, operator text at 138 and
 * results right-aligned at 160.
 */
using System;
using Borland.Delphi;
using Borland.Vcl.Units;
using AuditAppUnit.Units;
using AuditBasicUnit;
using BaseAppStorageUnit;
using CompDataUnit;
using FormatListUnit;
using CyveviaFormattingUnit;
using AuditPrint;
using ReportTypesUnit;
using VelriVo;
using MideTec.Units;
using static AuditPrint.Units.AuditPrint;
using static AuditAppUnit.Units.AuditAppUnit;

namespace MideTec
{
	internal partial class TTellanexReport : TAuditNormalPrintout
	{
		/// <summary>
		/// Source of every figure printed in Body; it stays null until Form is assigned, and Body
		/// dereferences it on its first number without a check.
		/// </summary>
		internal TTellanexISAForm FForm;
		/// <summary>
		/// Prints two rows: a label row, then the matching values. APage is not used, so every page
		/// gets the same header, and the year range is always TFinancialYear.ThisYear.
		/// </summary>
		public override void Header(Int32 APage)
		{
			
			TextPrint("Klient", 0.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabLeft);
			TextPrint("Räkenskapsår", 60.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabLeft);
			NewRow();
			TextPrint(TCompData.GetFirmName(AppStorageUnit), 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			TextPrint(TCompData.GetStartFinancialYearShortFormat(AppStorageUnit, TFinancialYear.ThisYear), 60.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			// The range is assembled from three pieces at fixed offsets, start at 60, dash at 74,
			// end at 78, so a longer start date could run into the dash.
			TextPrint("-", 74.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabLeft);
			TextPrint(TCompData.GetEndFinancialYearShortFormat(AppStorageUnit, TFinancialYear.ThisYear), 78.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			NewRow();

		}

		/// <summary>
		/// Writes the calculation sections top to bottom. Each NewRow advances one line, so runs of
		/// two or three NewRow calls are the only spacing between groups and sections.
		/// </summary>
		public override void Body()
		{
			// One formatter is shared by every NumberPrint in the method and is released at the
			// end, so all amounts, percentages and divisors are formatted the same way.
			TFormatFloat Format = new TFormatFloat(TShowZero.ShowZero, TShowThousandOptions.hfThousands, "", false, TDecimalSeparator.hfDefault, 0, 0, TFormatFloat.TKind.Number);
			TextPrint("Väsentlighetstal", 0.0d, CnvFontAlias(TFontAlias.aHeader1), TTabAlignment.tabLeft);
			NewRow();
			NewRow();
			NewRow();
			TextPrint("Beräkning av övergripande väsentlighet och arbetsväsentlighet", 0.0d, CnvFontAlias(TFontAlias.aHeader1), TTabAlignment.tabLeft);
			NewRow();
			TextPrint("Eget kapital och obeskattade reserver (Riskkapital)", 0.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabLeft);
			// Each amount row pairs a left-aligned label at 0 with the value right-aligned at 160,
			// so the right edges of all results line up in one column.
			NumberPrint(FForm.GetEquity().Value, 160.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			TextPrint("Justeras för ej bokfört resultat", 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			NumberPrint(FForm.AdjustmentNotBookedIncome().Value, 160.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			TextPrint("Summa justerat riskkapital", 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			NumberPrint(FForm.SumAdjustedEquity().Value, 160.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			TextPrint("Justerat riskkapital multiplicerat med", 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			// Multiplier rows put three items on one line: the factor right-aligned at 131, the
			// text "% =" right-aligned at 138, and the result right-aligned at 160. The factor and
			// result are separate accessors, so the printed result is whatever the form returns,
			// not a product computed here.
			NumberPrint(FForm.Percentage1().Value, 131.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			TextPrint("% =", 138.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight);
			NumberPrint(FForm.SumAdjustedEquityMultP1().Value, 160.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			NewRow();
			TextPrint("Täckningsbidrag", 0.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabLeft);
			NumberPrint(FForm.ContributionToProfit().Value, 160.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			TextPrint("Täckningsbidraget multiplicerat med", 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			NumberPrint(FForm.Percentage2().Value, 131.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			TextPrint("% =", 138.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight);
			NumberPrint(FForm.ContributionToProfitMultP2().Value, 160.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			NewRow();
			TextPrint("Tillgångar", 0.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabLeft);
			NumberPrint(FForm.KeyRatioAssetValue().Value, 160.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			TextPrint("Summa tillgångar multiplicerat med", 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			NumberPrint(FForm.PercentageAsset().Value, 131.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			TextPrint("% =", 138.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight);
			NumberPrint(FForm.PercentageOfTotalAssets().Value, 160.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			NewRow();
			TextPrint("Resultat efter finansnetto", 0.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabLeft);
			NumberPrint(FForm.ProfitAfterFinancialItems().Value, 160.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			TextPrint("Justeras för ej bokfört resultat", 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			NumberPrint(FForm.AdjustedForNonReportedIncome().Value, 160.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			TextPrint("Summa justerat efter finansnetto", 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			NumberPrint(FForm.TotalAdjustedAfterNetFinancial().Value, 160.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			TextPrint("Resultat efter finansnetto multiplicerat med", 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			NumberPrint(FForm.ProfitAfterFinancialItemsMultipliedByPercentage().Value, 131.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			TextPrint("% =", 138.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight);
			NumberPrint(FForm.ProfitAfterFinancialItemsMultipliedBy().Value, 160.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			NewRow();
			// The overall figure prints its number in the data font, like the section results
			// further down, while the inputs above it use the normal font.
			TextPrint("Övergripande väsentligt fel i årsredovisningen (ÖV) enligt min samlade bedömning är", 0.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabLeft);
			NumberPrint(FForm.OverallMaterialErrorEw().Value, 160.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			NewRow();
			TextPrint("Övergripande arbetsväsentlighet", 0.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabLeft);
			// Same three-part layout as the multiplier rows, with the result from
			// EssentialIncomeError printed in the data font.
			NumberPrint(FForm.OverallPerformanceMaterialityPercentage().Value, 131.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			TextPrint("% =", 138.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight);
			NumberPrint(FForm.EssentialIncomeError().Value, 160.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			TextPrint("Dvs gränsvärde för att täcka in fel som inte upptäcks i revisionen", 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			NewRow();
			NewRow();
			NewRow();
			// Each of the three sample-limit blocks (MAX, MEDEL, MIN) prints a divisor at 131,
			// then "=" at 138 instead of "% =", because the value at 131 is a divisor rather than
			// a percentage, and the result at 160.
			TextPrint("Beräkning av urvalsgränser", 0.0d, CnvFontAlias(TFontAlias.aHeader1), TTabAlignment.tabLeft);
			NewRow();
			TextPrint("Beräkning av MAX", 0.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabLeft);
			NewRow();
			TextPrint("Övergripande arbetsväsentlighet dividerat med", 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			NumberPrint(FForm.MaxDividend().Value, 131.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			TextPrint("=", 138.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight);
			NumberPrint(FForm.Max().Value, 160.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			NewRow();
			TextPrint("Beräkning av MEDEL", 0.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabLeft);
			NewRow();
			TextPrint("Övergripande arbetsväsentlighet dividerat med", 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			NumberPrint(FForm.MediumDividend().Value, 131.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			TextPrint("=", 138.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight);
			NumberPrint(FForm.Medium().Value, 160.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			NewRow();
			TextPrint("Beräkning av MIN", 0.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabLeft);
			NewRow();
			TextPrint("Övergripande arbetsväsentlighet dividerat med", 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			NumberPrint(FForm.MinDividend().Value, 131.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			TextPrint("=", 138.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight);
			NumberPrint(FForm.Min().Value, 160.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			NewRow();
			NewRow();
			TextPrint("Beräkning av väsentlig post", 0.0d, CnvFontAlias(TFontAlias.aHeader1), TTabAlignment.tabLeft);
			NewRow();
			// This block repeats the amount-then-multiplier pattern for the balance sheet total,
			// before the separate EssentialPost figure.
			TextPrint("Balansomslutning", 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			NumberPrint(FForm.BalanceSheetTotal().Value, 160.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			TextPrint("Summa balansomslutning multiplicerat med", 0.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabLeft);
			NumberPrint(FForm.Percentage4().Value, 131.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			TextPrint("% =", 138.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight);
			NumberPrint(FForm.PercentageOfAdjustedBalanceSheetTotal().Value, 160.0d, CnvFontAlias(TFontAlias.aNormal), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			NewRow();
			TextPrint("Väsentlig post", 0.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabLeft);
			NumberPrint(FForm.EssentialPost().Value, 160.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabRight, Format, null, true);
			NewRow();
			NewRow();
			NewRow();
			TextPrint("Motivering", 0.0d, CnvFontAlias(TFontAlias.aData), TTabAlignment.tabLeft);
			NewRow();
			// Free text is given the span from 0 to 160, so it uses the same width as the label
			// and number columns above it.
			LongTextPrint(FForm.DeviationDescriptionEssential().Value, 0.0d, 160.0d, CnvFontAlias(TFontAlias.aNormal));
			NewRow();
			// Releases the formatter created at the top. Any number printed after this line would
			// need a new one.
			Format.Free();
		}

		/// <summary>
		/// Prints one small-font line with the current date and time, a fixed word and the visual
		/// version of the running application. APage is not used, so no page number appears.
		/// </summary>
		public override void Footer(Int32 APage)
		{
			String S;
			// Now is read once, so the date and the time in the stamp come from the same moment
			// and cannot straddle midnight.
			TDateTime Now = SysUtils.Now();
			S = "Utskriven: " + SysUtils.DateToStr(Now) + " " + TAuditBasic.TimeStr(Now) + " " + "Revision" + " " + AuditApp.Version.Visual;
			TextPrint(S, 0.0d, CnvFontAlias(TFontAlias.aSmall), TTabAlignment.tabLeft);
		}

		/// <summary>
		/// Hidden from designer property browsers. The getter and setter only read and write FForm,
		/// so assigning it is how the report gets its data.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TTellanexISAForm Form
		{
			get { return FForm; }
			set { FForm = value; }
		}

		/// <summary>
		/// Runs the MideTec unit's class constructor before this type is first used, so that
		/// unit-level initialisation has happened before any report is built.
		/// </summary>
		static TTellanexReport() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.MideTec).TypeHandle);
		
		/// <summary>
		/// Passes every argument unchanged to the base printout. It does not set Form, so callers
		/// must assign it afterwards.
		/// </summary>
		public TTellanexReport(String ReportName, TBaseAppStorageUnit AppStorageUnit, String Ind, String SignStr, String DateStr) : base(ReportName, AppStorageUnit, Ind, SignStr, DateStr)
		{
		}
	}

}
