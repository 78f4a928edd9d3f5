using System.Windows;
using System.Windows.Forms;
using BaseAppStorageUnit;
using CompDataUnit;

namespace WeltaTix.Dialogs.ChangeExtFileFyDlg
{
    public static class ChangeExtFileFyDlg
    {
        public static Point GetMousePositionWindowsForms()
        {
            System.Drawing.Point point = Control.MousePosition;
            return new Point(point.X, point.Y);
        }

        /// <summary>
        /// Combo index 0 means year independent; the index is the financial year plus 1.
        /// </summary>
        public static bool Execute(TBaseAppStorageUnit appStorageUnit, int afiscalyear_in, out int afiscalyear)
        {
            var ChangeFyWindow = new ChangeExtFileFyDlgWindow();
            ChangeFyWindow.DataContext = new ChangeExtFileFyViewModel(appStorageUnit);

            // Set the position of the popup.
            var mousePos = GetMousePositionWindowsForms();
            // Offsets place the window above and left of the cursor; the values are screen pixels
            // passed as WPF units.
            ChangeFyWindow.Left = mousePos.X-100;
            ChangeFyWindow.Top = mousePos.Y - 250;

            // Set financial year combo box value
            (ChangeFyWindow.DataContext as ChangeExtFileFyViewModel).FinancialYearIndex = afiscalyear_in + 1;

            // Show as a modal window.
            bool? ok = ChangeFyWindow.ShowDialog();

            // ShowDialog can return null; the cast assumes a result was set.
            if ((bool)ok)
            {
                // The combo box will contain the values (strings) "Year Independent", fy1, fy2, fy3.
                // Hence subtract 1 to get the correct value.
                afiscalyear = (ChangeFyWindow.DataContext as ChangeExtFileFyViewModel).FinancialYearIndex - 1;
            }
            else
            {
                // Use the incoming argument
                afiscalyear = afiscalyear_in;
            }
            return (bool)ok;
        }
    }
}
