// 073's TreeListView item container (TreeListView names it; the repository lacks it): its children are wrapped
// in TreeListViewItem too, so every level shows the columns.
using System.Windows;
using System.Windows.Controls;

namespace WeltaTix.Controls
{
	public class TreeListViewItem : TreeViewItem
	{
		protected override DependencyObject GetContainerForItemOverride() => new TreeListViewItem();

		protected override bool IsItemItsOwnContainerOverride(object item) => item is TreeListViewItem;
	}
}
