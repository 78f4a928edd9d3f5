/*
 * Code-behind for an info panel that passes user actions to its InfoViewModel. A click on the
 * information list jumps to the selected entry, and a double-click on the attachment list opens
 * the selected attachment. Dragging files over the attachment list shows a copy effect only when
 * the view model allows drops. On drop, the file paths are read at once, the main window is
 * activated, and the paths reach the view model in a dispatcher callback.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using WeltaTix.Commands;
using WeltaTix.ViewModel;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.View
{
    public partial class InfoView : UserControl
    {
        public InfoView()
        {
            InitializeComponent();
            // An empty property path sorts the attachment items by their own values, ascending.
            attachmentListBox.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("", System.ComponentModel.ListSortDirection.Ascending));
        }

        void informationListBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (this.DataContext as InfoViewModel).JumpToErrorPos(informationListBox.SelectedIndex);
        }

        private void attachmentListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            (this.DataContext as InfoViewModel).OpenAttachedFile(attachmentListBox.SelectedItem);
        }

        private void attachmentListBox_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (this.DataContext != null)
                {
                    var canDrop = ((InfoViewModel)this.DataContext).CanDropFiles();
                    e.Effects = canDrop ? DragDropEffects.Copy : DragDropEffects.None;
                }
            }
            finally
            {
                // Handled is set in finally, so the event is marked handled even when the view
                // model call throws.
                e.Handled = true;
            }
        }

        private void attachmentListBox_Drop(object sender, DragEventArgs e)
        {
            try
            {
                var ds = e.Data.GetData(DataFormats.FileDrop, true) as string[];

                Application.Current.MainWindow.Activate();
                // Because the view model is called through BeginInvoke, the drop handler returns
                // before the files are processed; the path array is captured by the closure.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    Log.Msg("{569EEA90-4617-4C38-A7EA-B8D5C2B6AC23}", TLogLevel.llCritical, TLogType.ltInfo,
                      "=> attachmentListBox_Drop..BeginInvoke");
                    if (this.DataContext != null)
                    {
                        ((InfoViewModel)this.DataContext).DroppedFilenames(ds);
                    }
                    Log.Msg("{2D29FF49-CEE9-4ED8-8F1E-65B704F0A641}", TLogLevel.llCritical, TLogType.ltInfo,
                      "attachmentListBox_Drop..BeginInvoke =>");
                }));
            }
            finally
            {
                e.Handled = true;
            }
        }
    }
}
