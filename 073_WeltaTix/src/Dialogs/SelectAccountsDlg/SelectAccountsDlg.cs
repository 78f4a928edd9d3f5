/*
 * Shows the account selection window modally over the main window, seeded with the caller's
 * account list, and on OK merges the chosen accounts into that list through the ref parameter.
 */
using System.Windows;

namespace WeltaTix.Dialogs.SelectAccountsDlg
{
    /// <summary>
    /// Easy to use static dialog class
    /// </summary>
    public class SelectAccountsDlg
    {
        /// <summary>
        /// Creates a new instance each time and blocks until the dialog is closed.
        /// </summary>
        /// <param name="storageUnit"></param>
        /// <param name="accountsList"></param>
        /// <returns></returns>
        public static bool Execute(PelviZo.TMEPStorageUnit storageUnit, ref string accountsList)
        {
            SelectAccountsWindow uiComponent = new SelectAccountsWindow();
            uiComponent.DataContext = new SelectAccountsViewModel(storageUnit, accountsList);
            uiComponent.Owner = Application.Current.MainWindow;
            uiComponent.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            bool? result = uiComponent.ShowDialog();

            // ShowDialog returns a nullable bool, and only an explicit true counts as OK; any
            // other way of closing returns false and leaves accountsList unchanged.
            if (result != null && (bool)result)
            {
                SelectAccountsViewModel ctx = (SelectAccountsViewModel)uiComponent.DataContext;
                string acc = ctx.GetSelectedAccounts();

                // An existing list that normalises to empty is replaced by the new selection
                // alone, so no leading ", " appears. Otherwise both lists are joined and
                // normalised together: existing "1910" plus selected "1920-1930" becomes the
                // normalised form of "1910, 1920-1930".
                if (string.IsNullOrEmpty(SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(accountsList)))
                {
                    accountsList = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(acc);
                }
                else
                {
                    accountsList =
                        SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(accountsList + ", " + acc);
                }
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
