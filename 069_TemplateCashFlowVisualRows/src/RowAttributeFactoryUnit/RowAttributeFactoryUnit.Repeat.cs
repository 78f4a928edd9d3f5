/*
 * Declares a factory class that derives from TObjectList, along with an empty internal partial
 * data class.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace RowAttributeFactoryUnit
{
	[TUnitName("RowAttributeFactoryUnit")]
	public class TRowAttributeFactory : TObjectList
    {
    }

	internal partial class TFactoryData
    {
    }
}
