// The class reference of XbrlLinkbaseContentUnit.TXbrlLinkbaseContentList that the Delphi compiler generated and that its class methods name; the first commit lacks it.
namespace XbrlLinkbaseContentUnit
{
	partial class TXbrlLinkbaseContentList
	{
		public class ad : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public ad() { FInstanceTypeHandle = typeof(TXbrlLinkbaseContentList).TypeHandle; }
		}
	}
}
