/*
 * Byte-sized enum with two values: sarakFromRow (ordinal 0) and sarakToRow (ordinal 1).
 */
using Borland.Delphi;

namespace SplitAccountRowAttributeUnit
{
	[TUnitName("SplitAccountRowAttributeUnit")]
	public enum TSplitAccountRowAttributeKind : byte
	{
		sarakFromRow,
        sarakToRow
	}
}
