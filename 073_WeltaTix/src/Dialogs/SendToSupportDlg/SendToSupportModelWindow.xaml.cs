/*
 * Code-behind for the support window: its cancel and send buttons set DialogResult, which closes
 * the modal dialog and becomes what SendToSupportDlg.Execute returns.
 */
using System.Windows;

namespace WeltaTix.Dialogs.SendToSupportDlg
{
  /// <summary>
  /// Interaction logic for SendToSupportModelWindow.xaml
  /// </summary>
  public partial class SendToSupportModelWindow
  {
    public SendToSupportModelWindow()
    {
      InitializeComponent();
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
      DialogResult = false;
    }

    private void sendButton_Click(object sender, RoutedEventArgs e)
    {
      DialogResult = true;
    }
  }
}
