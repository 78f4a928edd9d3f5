/*
 * Accepts files dragged onto nodes of the navigation tree. Both drag handlers walk up the visual
 * tree from the event source to the nearest TreeViewItem and read the item metadata from its
 * NavigationTreeItemWrapper. Drag-over shows a copy effect only when the user has access to the
 * item and has no locked file. Drop repeats these checks and also calls Lock on the item. The file
 * paths go to the NavigationViewModel only when that call returns false.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DataModelTypes;
using MvNavigationTreeUnit;
using WeltaTix.Classes;
using WeltaTix.ViewModel;

namespace WeltaTix.View
{
	public partial class NavigationView : UserControl
	{
		public NavigationView()
		{
			this.InitializeComponent();
			Loaded += MainWindow_Loaded;
		}

		private void MainWindow_Loaded(object sender, RoutedEventArgs e)
		{ }

	  public void Idle()
	  { }

	  /// <summary>
	  /// find the treeviewitem clicked by
	  /// recursive traversing of the visual tree upwards from the clicked item
	  /// </summary>
	  /// <param name="element">UI element where click occured</param>
	  /// <returns></returns>
	  private TreeViewItem GetNearestContainer(UIElement element)
	  {
		TreeViewItem container = element as TreeViewItem;

		// The loop climbs one parent at a time until it finds a TreeViewItem or the parent is no
		// longer a UIElement, in which case null is returned.
		while ((container == null) && (element != null))
		{
		  element = VisualTreeHelper.GetParent(element) as UIElement;
		  container = element as TreeViewItem;
		}
		return container;
	  }

    private void navigationTreeControl_Drop(object sender, DragEventArgs e)
    {
        var ds = e.Data.GetData(DataFormats.FileDrop, true) as string[];
        TreeViewItem tvi = GetNearestContainer(e.OriginalSource as UIElement);
        if (tvi != null)
        {
            // The array is null when the data holds no file list, and an empty list is ignored as
            // well.
            if (ds != null && ds.Count() > 0)
            {
                TItemMd itemMd = ((NavigationTreeItemWrapper)tvi.DataContext).ItemMd;
                // Short-circuit evaluation means Lock is called only after access is granted and
                // no file is locked by the user; the drop proceeds only when Lock returns false.
                Boolean lIsFilingIndex = App.auditApp.ActiveStorageUnit.AccessManager.HasAccess(itemMd.Id) &&
                                         !App.auditApp.ActiveStorageUnit.UserHasLockedFile &&
                                         !App.auditApp.ActiveStorageUnit.UserControlHandler.Lock(itemMd);
                if (lIsFilingIndex)
                    (this.DataContext as NavigationViewModel).DroppedFilenames(tvi.DataContext as NavigationTreeItemWrapper, ds);
            }
        }
    }
    
    private void navigationTreeControl_DragOver(object sender, DragEventArgs e)
    {
        TreeViewItem tvi = GetNearestContainer(e.OriginalSource as UIElement);
        if (tvi != null && tvi.DataContext is NavigationTreeItemWrapper)
        {
            TItemMd itemMd = ((NavigationTreeItemWrapper)tvi.DataContext).ItemMd;
            Boolean lValidFilingIndex = App.auditApp.ActiveStorageUnit.AccessManager.HasAccess(itemMd.Id) && 
                                        !App.auditApp.ActiveStorageUnit.UserHasLockedFile;
            e.Effects = lValidFilingIndex ? DragDropEffects.Copy : DragDropEffects.None;
        }
        else
        {
            e.Effects = DragDropEffects.None;
        }
        // The event is marked handled on both branches, so the effect set here is the one reported
        // for this drag.
        e.Handled = true;
    }
	}
}
