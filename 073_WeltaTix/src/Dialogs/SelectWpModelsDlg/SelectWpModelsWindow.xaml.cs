using System.Windows.Controls;

namespace WeltaTix.Dialogs.SelectWpModelsDlg {
  /// <summary>
  /// Interaction logic for SelectWpModelsWindow.xaml
  /// </summary>
  public partial class SelectWpModelsWindow
  {
    /// <summary>
    /// The window has no logic of its own; everything is in SelectWpModelsViewModel.
    /// </summary>
    public SelectWpModelsWindow()
    {
      InitializeComponent();
    }
  }
}
