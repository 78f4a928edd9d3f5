// The class reference of XbrlLinkbaseItemUnit.TXbrlLinkbaseItemList that the Delphi compiler generated and that its class methods name; the first commit lacks it.
namespace XbrlLinkbaseItemUnit
{
	partial class TXbrlLinkbaseItemList
	{
		public class x : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public x() { FInstanceTypeHandle = typeof(TXbrlLinkbaseItemList).TypeHandle; }
		}
	}
}
