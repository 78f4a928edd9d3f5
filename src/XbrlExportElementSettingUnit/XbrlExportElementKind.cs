// The product's export element kinds (unit XbrlExportElementSettingUnit), from their callers in 023.
// eekDefault is the value editors' name for the standard kind that CreateStandard gives.
namespace XbrlExportElementSettingUnit
{
	public enum TXbrlExportElementKind : byte { eekStandard, eekTuple, eekDimension, eekDefault = eekStandard, eekLinkbase = 4 }
}
