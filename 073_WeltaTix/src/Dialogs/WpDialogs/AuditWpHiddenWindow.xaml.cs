/*
 * Collapsed window that hosts a view manager only long enough for it to load, then closes itself
 * from the load handler so a modal ShowDialog returns.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Cyvevia;
using WeltaTix.Controls;

namespace WeltaTix.Dialogs.WpDialogs
{
    /// <summary>
    /// Interaction logic for AuditWpHiddenWindow.xaml
    /// </summary>
    public partial class AuditWpHiddenWindow : Window
    {
        private List<string> emfList;

        public AuditWpHiddenWindow()
        {
            this.Visibility = Visibility.Collapsed;
            InitializeComponent();
        }

        private void viewManager_ViewClosedEvent(ViewManager sender)
        {
            // Keeps the view's EMF page list when the view closes and exposes it through EmfList.
            emfList = (sender.View as WpTextControlView.WpUserControl).EmfList;
        }

        private void viewManager_Loaded(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public List<string> EmfList
        {
            get { return emfList; }
        }
    }
}
