// 001: the ISA ("apta-isa") materiality form's buttons and model fields, read by ShowDlg and the MideTec printout and declared nowhere; each model is
// the model of that name under the form's view, named as in the APTA form (ZalteVan.TAptaForm).
using MvModelUnit;

namespace MideTec
{
	partial class TTellanexISAForm
	{
		public MvViewUnit.TView View1;
		// its buttons, which the form body (not in the repository) held: OK accepts (ShowDlg goes on only on 1), Cancel closes (TTellanexISAForm.dfm)
		public Borland.Vcl.TButton OkButton, CancelButton;
		internal TMd GetField(string FieldName) => View1.GetModel(FieldName);
		public TFloatMd GetEquity() => (TFloatMd)GetField("equity");
		public TStrMd DeviationDescriptionEssential() => (TStrMd)GetField("deviation-description-essential");
		public TFloatMd AdjustedForNonReportedIncome() => (TFloatMd)GetField("adjusted-for-non-reported-income");
		public TFloatMd AdjustmentNotBookedIncome() => (TFloatMd)GetField("adjustment-not-booked-income");
		public TFloatMd BalanceSheetTotal() => (TFloatMd)GetField("balance-sheet-total");
		public TFloatMd ContributionToProfit() => (TFloatMd)GetField("contribution-to-profit");
		public TFloatMd ContributionToProfitMultP2() => (TFloatMd)GetField("contribution-to-profit-mult-p2");
		public TFloatMd EssentialIncomeError() => (TFloatMd)GetField("essential-income-error");
		public TFloatMd EssentialPost() => (TFloatMd)GetField("essential-post");
		public TFloatMd KeyRatioAssetValue() => (TFloatMd)GetField("key-ratio-asset-value");
		public TFloatMd Max() => (TFloatMd)GetField("max");
		public TFloatMd MaxDividend() => (TFloatMd)GetField("max-dividend");
		public TFloatMd Medium() => (TFloatMd)GetField("medium");
		public TFloatMd MediumDividend() => (TFloatMd)GetField("medium-dividend");
		public TFloatMd Min() => (TFloatMd)GetField("min");
		public TFloatMd MinDividend() => (TFloatMd)GetField("min-dividend");
		public TFloatMd OverallMaterialErrorEw() => (TFloatMd)GetField("overall-material-error-ew");
		public TFloatMd OverallPerformanceMaterialityPercentage() => (TFloatMd)GetField("overall-performance-materiality-percentage");
		public TFloatMd Percentage1() => (TFloatMd)GetField("percentage1");
		public TFloatMd Percentage2() => (TFloatMd)GetField("percentage2");
		public TFloatMd Percentage4() => (TFloatMd)GetField("percentage4");
		public TFloatMd PercentageAsset() => (TFloatMd)GetField("percentage-asset");
		public TFloatMd PercentageOfAdjustedBalanceSheetTotal() => (TFloatMd)GetField("percentage-of-adjusted-balance-sheet-total");
		public TFloatMd PercentageOfTotalAssets() => (TFloatMd)GetField("percentage-of-total-assets");
		public TFloatMd ProfitAfterFinancialItems() => (TFloatMd)GetField("profit-after-financial-items");
		public TFloatMd ProfitAfterFinancialItemsMultipliedBy() => (TFloatMd)GetField("profit-after-financial-items-multiplied-by");
		public TFloatMd ProfitAfterFinancialItemsMultipliedByPercentage() => (TFloatMd)GetField("profit-after-financial-items-multiplied-by-percentage");
		public TFloatMd SumAdjustedEquity() => (TFloatMd)GetField("sum-adjusted-equity");
		public TFloatMd SumAdjustedEquityMultP1() => (TFloatMd)GetField("sum-adjusted-equity-mult-p1");
		public TFloatMd TotalAdjustedAfterNetFinancial() => (TFloatMd)GetField("total-adjusted-after-net-financial");
	}

	/// <summary>The financial-year index of the current year (years[1]) in TCompData's year paths.</summary>
	internal static class TFinancialYear { public const int ThisYear = 1; }
}
