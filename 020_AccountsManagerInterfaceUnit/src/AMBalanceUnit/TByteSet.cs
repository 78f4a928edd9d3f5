/*
 * Declares a set type whose elements are bytes, through the TSetElementType attribute.
 */
using Borland.Delphi;
using Borland.Vcl;
namespace AMBalanceUnit
{
	[TSetElementType(typeof(byte))]
	public class TByteSet
		:
			TUniqueTypeModifier
	{
	}
}
