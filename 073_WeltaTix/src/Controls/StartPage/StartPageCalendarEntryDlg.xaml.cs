using System;
using System.Windows;

namespace WeltaTix.Controls.StartPage {
    /// <summary>
    /// Interaction logic for StartPageCalendarEntryDlg.xaml
    /// </summary>
    public partial class StartPageCalendarEntryDlg {
        public StartPageCalendarEntryDlg() {
            InitializeComponent();
        }

        /// <summary>
        /// The ref values fill the fields first and are overwritten only on OK; on cancel they keep
        /// the caller's values.
        /// </summary>
        public static bool ShowDlg(ref DateTime Date, ref string Title, ref string Text) {
            StartPageCalendarEntryDlg dlg = new StartPageCalendarEntryDlg();

            dlg.datePicker.SelectedDate = Date;
            dlg.titleTextBox.Text = Title;
            dlg.textTextBox.Text = Text;
            // ShowDialog returns bool?, so comparing with true treats null and false alike as
            // cancel.
            if (true.Equals(dlg.ShowDialog())) {
                // If the user clears the date picker before pressing OK, the caller's date is
                // kept, since a null SelectedDate has no DateTime value.
                Date = dlg.datePicker.SelectedDate ?? Date;
                Title = dlg.titleTextBox.Text;
                Text = dlg.textTextBox.Text;
                return true;
            }
            return false;
        }

        private void okButton_Click(object sender, RoutedEventArgs e) {
            DialogResult = true;
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e) {
            DialogResult = false;
        }
    }
}
