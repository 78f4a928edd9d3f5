/*
 * Declares TSieType, a byte-sized enumeration of five SIE type values, ordinals 0 to 4.
 */
using Borland.Delphi;
using Borland.Vcl;
namespace SieWriterTypesUnit {
	[Borland.Delphi.TUnitNameAttribute("SieWriterTypesUnit")]
	public enum TSieType : byte {stSieType1, stSieType2, stSieType3, stSieType4E, stSieType4I}
}
