/*
 * Shows the support-request window as a modal dialog centred on the main window, with a
 * SendToSupportViewModel as its data, and returns the dialog's result.
 */
using BaseAppStorageUnit;
using WeltaTix.Properties;

namespace WeltaTix.Dialogs.SendToSupportDlg
{
  public static class SendToSupportDlg
  {
    public static bool Execute(TBaseAppStorageUnit appStorageUnit)
    {
      var viewModel = new SendToSupportViewModel(appStorageUnit);
      var w = new SendToSupportModelWindow { DataContext = viewModel, Owner = System.Windows.Application.Current.MainWindow, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner };
      var result = w.ShowDialog();
      return result.Value;
    }
  }

}
