/*
 * Holds a conversion step's source version string, target version string and an XML node, all set
 * once by the constructor and kept in internal fields.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
namespace MvConversionUnit
{
	[TUnitName("MvConversionUnit")]
	public class TCnvVersion
	{
		internal string FFromVersion;
		internal string FToVersion;
		internal IXMLNode FNode;

		public TCnvVersion([System.Runtime.InteropServices.In] string FromVersion,
			[System.Runtime.InteropServices.In] string ToVersion,
			IXMLNode Node)
		{
			FFromVersion = FromVersion;
			FToVersion = ToVersion;
			FNode = Node;
		}
	}
}
