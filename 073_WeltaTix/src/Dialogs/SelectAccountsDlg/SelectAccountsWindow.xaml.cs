/*
 * Code-behind for the account selection window. OK sets DialogResult. Each list selection change
 * is copied into the IsSelected flag of each SelectableAccount, and that flag drives the view
 * model's chosen account string. Typing in the search box sorts the list, then moves to the first
 * account at or after the text. Numeric text sorts by account id, and any other text sorts by name
 * ignoring case.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace WeltaTix.Dialogs.SelectAccountsDlg
{
    /// <summary>
    /// Interaction logic for SelectAccountsWindow.xaml
    /// </summary>
    public partial class SelectAccountsWindow : Window
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SelectAccountsWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ok Button clicked, returns true
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void okButton_Click(object sender, RoutedEventArgs args)
        {
            // Setting DialogResult closes the modal window and makes ShowDialog return true.
            DialogResult = true;
        }

        /// <summary>
        /// Updates the selection items when list view items changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            // AddedItems and RemovedItems hold only the change itself, so accounts not named here
            // keep their flag; the casts assume the list holds SelectableAccount items.
            foreach (var item in args.AddedItems)
            {
                (item as SelectableAccount).IsSelected = true;
            }
            foreach (var item in args.RemovedItems)
            {
                (item as SelectableAccount).IsSelected = false;
            }
        }

        /// <summary>
        /// Compares account ids with string CompareTo, so ids order as text, not as numbers: "100"
        /// sorts before "20".
        /// </summary>
        public class AccountSorter : IComparer
        {
            public int Compare(object x, object y)
            {
                return ((x as SelectableAccount).AccountId).CompareTo((y as SelectableAccount).AccountId);
            }
        }

        /// <summary>
        /// Orders accounts by name with an ordinal, case-insensitive comparison.
        /// </summary>
        public class AccountTextSorter : IComparer
        {
            public int Compare(object x, object y)
            {
                return (string.Compare((x as SelectableAccount).AccountName, (y as SelectableAccount).AccountName, StringComparison.OrdinalIgnoreCase));
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs args)
        {
            // The default view is the one the list displays, so setting CustomSort on it reorders
            // what the user sees; the cast assumes that view is a ListCollectionView.
            ICollectionView itemsCollectionView = CollectionViewSource.GetDefaultView(accountList.ItemsSource);
            ListCollectionView sortablelistCollection = itemsCollectionView as ListCollectionView;

            if (string.IsNullOrEmpty(sortTextBox.Text))
            {
                // Empty text clears the custom sort, and the search loop below is then skipped.
                sortablelistCollection.CustomSort = null;
            }
            else
            {
                long lngValue;
                // Text such as "1930" parses and selects id order; text with letters, spaces or
                // inner dashes selects name order.
                bool isNumber = long.TryParse(sortTextBox.Text, out lngValue); // This will not work if you want 0034-33 to show the 0034-33 account number
                if (isNumber)
                {
                    // The sorter is replaced only when its kind changes, so typing more digits or
                    // letters keeps the current sort.
                    if (((sortablelistCollection.CustomSort == null) || !(sortablelistCollection.CustomSort is AccountSorter)))
                    {
                        sortablelistCollection.CustomSort = new AccountSorter();
                    }
                }
                else
                {
                    if (((sortablelistCollection.CustomSort == null) || !(sortablelistCollection.CustomSort is AccountTextSorter)))
                    {
                        sortablelistCollection.CustomSort = new AccountTextSorter();
                    }

                }
            }
            if (sortablelistCollection.CustomSort != null)
            {
                // Walks the sorted view from the start and stops at the first item not less than
                // the typed text, scrolling to it and selecting it. Example: ids 1910, 1920, 1930
                // with text "1925" lands on 1930. If no item qualifies, the loop ends when
                // MoveCurrentToNext returns false and nothing is selected.
                itemsCollectionView.MoveCurrentToFirst();
                do
                {
                    SelectableAccount item = itemsCollectionView.CurrentItem as SelectableAccount;
                    // A null current item means the view has moved past its end or holds something
                    // other than an account.
                    if (item == null)
                        break;
                    if (sortablelistCollection.CustomSort is AccountSorter)
                    {
                        if (item.AccountId.CompareTo(sortTextBox.Text) >= 0)
                        {
                            accountList.ScrollIntoView(itemsCollectionView.CurrentItem);
                            accountList.SelectedItem = itemsCollectionView.CurrentItem;
                            break;
                        }
                    }
                    else if (sortablelistCollection.CustomSort is AccountTextSorter)
                    {
                        if (string.Compare(item.AccountName, sortTextBox.Text, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            accountList.ScrollIntoView(itemsCollectionView.CurrentItem);
                            accountList.SelectedItem = itemsCollectionView.CurrentItem;
                            break;
                        }
                    }
                } while (itemsCollectionView.MoveCurrentToNext());
            }
        }
    }
}
