/*
 * Tree view that wraps any item that is not already a TreeListViewItem in a new TreeListViewItem
 * container. It also copies each non-null selection into SelectedItem_, a settable dependency
 * property registered on this type.
 */
using System.Windows;
using System.Windows.Controls;

namespace WeltaTix.Controls
{
	public class TreeListView : TreeView
	{
		protected override DependencyObject GetContainerForItemOverride()
		{
			return new TreeListViewItem();
		}

		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			return item is TreeListViewItem;
		}

		public TreeListView()
		{
			SelectedItemChanged += OnSelectedItemChanged;
		}

		private void OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			// Null selections are skipped, so SelectedItem_ keeps the last non-null item after the
			// selection is cleared.
			if (SelectedItem != null) 
			{
				this.SetValue(SelectedItem_Property, SelectedItem);
			}
		}

		public static readonly System.Windows.DependencyProperty SelectedItem_Property =
				DependencyProperty.Register("SelectedItem_", typeof(object), typeof(TreeListView), new UIPropertyMetadata(null));

		public object SelectedItem_
		{
			get { return this.GetValue(SelectedItem_Property); }
			set { this.SetValue(SelectedItem_Property, value); }
		}
	}
}
