/*
 * Names the Norwegian key-ratio group sets as a byte-backed enumeration. With no explicit values,
 * the 19 members take 0 through 18 in the order listed, so inserting or reordering a member
 * changes the number of every later one.
 */
using KeyRatioModelManagerClassUnit;
using KeyRatioUtilityClassesUnit;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace KeyRatioListOfKeyRatioGroupsUnitNor
{
	// Unit KeyRatioListOfKeyRatioGroupsUnitNor

	public enum TKeyRatioGroupsTypeNor : byte
	{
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
		krgKeyRatio_G,
		krgBalanceAudit,
		krgResultAudit,
	}
}
