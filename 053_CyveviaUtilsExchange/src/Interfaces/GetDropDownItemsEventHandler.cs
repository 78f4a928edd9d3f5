/*
 * Callback type behind OnGetDropDownItems, returning the drop-down items as one string.
 */
namespace Cyvevia.Utils.Exchange.Interfaces
{
	public delegate string GetDropDownItemsEventHandler(object sender);
}
