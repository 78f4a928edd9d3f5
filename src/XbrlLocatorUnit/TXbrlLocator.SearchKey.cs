// The "create refs" flag by which TXbrlLinkbaseItemList asks for TXbrlLocator's search-key constructor; the first commit lacks it.
namespace XbrlLocatorUnit
{
	partial class TXbrlLocator
	{
		public static class cs { public const TLocatorSearchKeyTag NO = TLocatorSearchKeyTag.lskDefault; }
	}
}
