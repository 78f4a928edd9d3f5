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
    }

    #region VCL integration
    /// <summary>
    /// Not used by the code in this file.
    /// </summary>
    private VclFormsHost vclFormsHost = null;

    #endregion
  }
}
