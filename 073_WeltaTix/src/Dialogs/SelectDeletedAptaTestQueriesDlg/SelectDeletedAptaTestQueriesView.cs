/*
 * Code-behind for the deleted-query picker. The button accepts the dialog, and Space toggles the
 * tick of the highlighted question.
 */
using System.Windows;
using System.Windows.Input;

namespace WeltaTix.Dialogs.SelectDeletedAptaTestQueriesDlg
{
    /// <summary>
    /// Interaction logic for SelectDeletedAptaTestQueriesView
    /// </summary>
    public partial class SelectDeletedAptaTestQueriesView : Window
    {
        public SelectDeletedAptaTestQueriesView()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void list_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // With a highlighted item, marking the key handled keeps the list from also acting on
            // Space; with no highlighted item, Space passes through unchanged.
            if (e.Key == Key.Space)
            {
                if (list.SelectedItem != null)
                {
                    (list.SelectedItem as SelectableTestQuestion).IsSelected = !(list.SelectedItem as SelectableTestQuestion).IsSelected;
                    e.Handled = true;
                }
            }
        }

        private void GridView_KeyDown(object sender, KeyEventArgs e)
        {

        }
    }
}
