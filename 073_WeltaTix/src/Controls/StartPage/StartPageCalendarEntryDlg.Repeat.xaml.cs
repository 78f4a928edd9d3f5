/*
 * A modal dialog for a calendar entry's date, title and text. ShowDlg copies the ref arguments
 * into the dialog's properties and focuses and selects the title box. Only when OK closes the
 * dialog does it copy the edited values back and return true. On cancel the arguments are left
 * unchanged and it returns false.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WeltaTix.Controls.StartPage {
  /// <summary>
  /// Interaction logic for StartPageCalendarEntryDlg.xaml
  /// </summary>
  public partial class StartPageCalendarEntryDlg : Window {
    public StartPageCalendarEntryDlg() {
      InitializeComponent();
    }

    public static readonly DependencyProperty DateProperty = DependencyProperty.RegisterAttached("Date", typeof(DateTime), typeof(StartPageCalendarEntry));

    public DateTime Date {
      get { return (DateTime)GetValue(DateProperty); }
      set { SetValue(DateProperty, value); }
    }

    public static readonly DependencyProperty TitleProperty = DependencyProperty.RegisterAttached("Title", typeof(string), typeof(StartPageCalendarEntry));

    public string Title {
      get { return (string)GetValue(TitleProperty); }
      set { SetValue(TitleProperty, value); }
    }

    public static readonly DependencyProperty TextProperty = DependencyProperty.RegisterAttached("Text", typeof(string), typeof(StartPageCalendarEntry));

    public string Text {
      get { return (string)GetValue(TextProperty); }
      set { SetValue(TextProperty, value); }
    }

    public static bool ShowDlg(ref DateTime date, ref string title, ref string entry) {
      StartPageCalendarEntryDlg dlg = new StartPageCalendarEntryDlg();
      dlg.Date = date;
      dlg.Title = title;
      dlg.Text = entry;
      // Focus and selection are set before ShowDialog, so typing replaces the preset title.
      dlg.titleTextBox.Focus();
      dlg.titleTextBox.SelectAll();
      if (dlg.ShowDialog()==true) {
        date = dlg.Date;
        title = dlg.Title;
        entry = dlg.Text;
        return true;
      }
      return false;
    }

    private void OK_Click(object sender, RoutedEventArgs e) {
      // Setting DialogResult closes the modal window and makes ShowDialog return true.
      DialogResult = true;
    }
  }
}
