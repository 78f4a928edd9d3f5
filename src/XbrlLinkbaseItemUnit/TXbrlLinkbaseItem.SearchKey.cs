// The search-key constructor form (CreateSearchKey with its "create refs" flag) that TXbrlLinkbaseItem's descendants and its list call; the first commit lacks it.
namespace XbrlLinkbaseItemUnit
{
	partial class TXbrlLinkbaseItem
	{
		/// <summary>Whether a search key creates its references: it never does.</summary>
		public enum cr : byte { NO }
		protected internal TXbrlLinkbaseItem(string aAddressLabel, cr createRefs) : this(aAddressLabel, TSearchKeyTag.skDefault) { }
	}
}
