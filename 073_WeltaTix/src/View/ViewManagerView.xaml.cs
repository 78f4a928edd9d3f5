using System;
using System.ComponentModel;
using Cyvevia.Kernel.VclFormsWpfIntegration;
using Cyvevia.Utils.ApplicationConnection;
using System.Windows.Controls;
using System.Windows.Threading;
using WeltaTix.Controls;



namespace WeltaTix.View {
  /// <summary>
  /// View for managing the views and hosting the current view.
  /// </summary>
  public partial class ViewManagerView : UserControl {

    public ViewManagerView() {
      this.InitializeComponent();
      // The page tabs follow the view shown. The manager sets its content before it takes the new model, so the tab
      // set is updated once the dispatcher has finished the change.
      DependencyPropertyDescriptor.FromProperty(ContentControl.ContentProperty, typeof(ViewManager)).AddValueChanged(viewManagerContent,
        (sender, e) => Dispatcher.BeginInvoke(new Action(() => ((ViewModel.ViewManagerViewModel)DataContext).UpdateTabSet())));
    }

    #region VCL integration
    /// <summary>
    /// Not used by the code in this file.
    /// </summary>
    private VclFormsHost vclFormsHost = null;

    #endregion
  }
}
