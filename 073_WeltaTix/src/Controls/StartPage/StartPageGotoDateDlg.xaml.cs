/*
 * Modal date picker dialog. ShowDlg seeds the picker with the caller's date and writes the picked
 * date back through the ref parameter only when the dialog is confirmed with OK; otherwise it
 * returns false and the date is left untouched.
 */
using System;
using System.Windows;

namespace WeltaTix.Controls.StartPage {
    /// <summary>
    /// Interaction logic for StartPageGotoDateDlg.xaml
    /// </summary>
    public partial class StartPageGotoDateDlg {
        public StartPageGotoDateDlg() {
            InitializeComponent();
        }

        public static bool ShowDlg(ref DateTime Date) {
            StartPageGotoDateDlg dlg = new StartPageGotoDateDlg();

            dlg.datePicker.SelectedDate = Date;
            if (true.Equals(dlg.ShowDialog())) {
                Date = (DateTime)dlg.datePicker.SelectedDate;
                return true;
            }
            return false;
        }

        private void okButton_Click(object sender, RoutedEventArgs e) {
            // Setting DialogResult closes the modal window and becomes the value that ShowDialog
            // returns.
            DialogResult = true;
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e) {
            DialogResult = false;
        }
    }
}
