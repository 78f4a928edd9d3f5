// The class reference of XbrlElementUnit.TXbrlElementList that the Delphi compiler generated and that its class methods name; the first commit lacks it.
namespace XbrlElementUnit
{
	partial class TXbrlElementList
	{
		public class p : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public p() { FInstanceTypeHandle = typeof(TXbrlElementList).TypeHandle; }
		}
	}
}
