// The class reference of XbrlArcUnit.TXbrlArcList that the Delphi compiler generated and that its class methods name; the first commit lacks it.
namespace XbrlArcUnit
{
	partial class TXbrlArcList
	{
		public class y : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public y() { FInstanceTypeHandle = typeof(TXbrlArcList).TypeHandle; }
		}
	}
}
