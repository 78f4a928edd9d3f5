/*
 * Byte-sized enum with two values: srakFrom (ordinal 0) and srakTo (ordinal 1).
 */
using Borland.Delphi;

namespace SplitRowAttributeUnit
{
	[TUnitName("SplitRowAttributeUnit")]
	public enum TSplitRowAttributeKind : byte
	{
		srakFrom,
        srakTo
	}
}
