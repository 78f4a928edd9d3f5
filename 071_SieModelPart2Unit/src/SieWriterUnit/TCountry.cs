/*
 * Declares TCountry, a byte-sized enumeration with two values, cNorway (0) and cSweden (1).
 */
using Borland.Delphi;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Dialogs = Borland.Vcl.Units.Dialogs;
namespace SieWriterUnit {
	[Borland.Delphi.TUnitNameAttribute("SieWriterUnit")]
	public enum TCountry : byte {cNorway, cSweden}
}
