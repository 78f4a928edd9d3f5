/*
 * Byte-sized two-value enum tagged with its Delphi unit name.
 */
using Borland.Delphi;

namespace AccountIdExpressionUnit
{
	[TUnitName("AccountIdExpressionUnit")]
	public enum TCoatType: byte
	{
		ctNew,
		ctOld
	};
}
