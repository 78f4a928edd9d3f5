using KeyRatioUtilityClassesUnit;
using KeyRatioModelManagerClassUnit;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace KeyRatioListOfKeyRatioGroupsUnitSVE
{
	// Unit KeyRatioListOfKeyRatioGroupsUnitSVE

	public enum TKeyRatioGroupsTypeSVE : byte
	{
		/// <summary>
		/// The first sixteen members match the Norwegian enum by name and position (0 to 15);
		/// krgCashFlow at 16 takes the slot that Norway gives krgKeyRatio_G.
		/// </summary>
		krgKeyRatioG1_G16,
		krgKeyRatioT1_T27,
		krgKeyRatioT31_T49,
		krgKeyRatioT31_T45_and_T49,
		krgKeyRatioG1_T27,
		krgKeyRatioG1_T49,
		krgAdditionalInfo,
		krgBalance,
		krgResult,
		krgBalanceExtra,
		krgResultExtra,
		krgAdditionalInfoFunk,
		krgResultFunk,
		krgResultExtraFunk,
		krgKeyRatioG1_G16_Trade,
		krgKeyRatioT1_T27_Trade,
		krgCashFlow,
		// 001's names (the Swedish key-ratio dialog's tabs): key ratios, income statement and balance sheet, each
		// plain and with its calculations, and the tax return's additional information
		krgtKeyRatio = krgKeyRatioG1_G16, krgtKeyRatioCalculation = krgKeyRatioT1_T27, krgtKeyRatioBalance = krgKeyRatioT31_T49,
		krgtIncomeStatement = krgResult, krgtIncomeStatementCalculation = krgResultExtra, krgtBalanceSheet = krgBalance,
		krgtBalanceSheetCalculation = krgBalanceExtra, krgtAllForTaxationForm = krgAdditionalInfo,
	}
}
