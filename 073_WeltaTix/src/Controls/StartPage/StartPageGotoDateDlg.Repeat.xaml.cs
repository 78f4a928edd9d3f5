/*
 * A modal date picker. ShowDlg presets Date from the ref argument, and only when OK sets
 * DialogResult does it write the chosen date back and return true. Otherwise the argument is
 * unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WeltaTix.Controls.StartPage {
  /// <summary>
  /// Interaction logic for StartPageGotoDateDlg.xaml
  /// </summary>
  public partial class StartPageGotoDateDlg : Window {
    public StartPageGotoDateDlg() {
      InitializeComponent();
    }

    public static readonly DependencyProperty DateProperty = DependencyProperty.RegisterAttached("Date", typeof(DateTime), typeof(StartPageGotoDateDlg));

    public DateTime Date {
      get { return (DateTime)GetValue(DateProperty); }
      set { SetValue(DateProperty, value); }
    }

    public static bool ShowDlg(ref DateTime date) {
      StartPageGotoDateDlg dlg = new StartPageGotoDateDlg();
      dlg.Date = date;
      if (dlg.ShowDialog() == true) {
        date = dlg.Date;
        return true;
      }
      return false;
    }

    private void OK_Click(object sender, RoutedEventArgs e) {
      // Closes the dialog with a true ShowDialog result.
      DialogResult = true;
    }

  }
}
