// The product's export element kinds (unit XbrlExportElementSettingUnit), from their callers in 023.
namespace XbrlExportElementSettingUnit
{
	public enum TXbrlExportElementKind : byte { eekStandard, eekTuple, eekDimension, eekDefault, eekLinkbase }
}
