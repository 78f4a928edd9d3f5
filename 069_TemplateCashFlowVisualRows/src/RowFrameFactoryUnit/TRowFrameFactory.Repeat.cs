using Borland.Delphi;
using Borland.Vcl;

namespace RowFrameFactoryUnit
{
	/// <summary>
	/// Factory for row frames, kept in a TObjectList.
	/// </summary>
	[TUnitName("RowFrameFactoryUnit")]
	public partial class TRowFrameFactory : TObjectList
	{
    }
}
