/*
 * Declares the per-property translation status and the XLIFF data-type choice, each stored in a
 * byte.
 */
using Borland.Delphi;
namespace LocalizationPropertyUnit
{
	[TUnitName("LocalizationPropertyUnit")]
	public enum TLocalizationPropertyStatus : byte
	{
		lpsUntranslated,
		lpsTranslated,
		lpsDoNotTranslate,
	}
	
	[TUnitName("LocalizationPropertyUnit")]
	public enum TXliffDataType : byte
	{
		xdtResX,
		xdtDelphiForm,
	}
	
}
