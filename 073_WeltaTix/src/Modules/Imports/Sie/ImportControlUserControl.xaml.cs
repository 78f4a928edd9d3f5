using System.Windows;
using System.Windows.Controls;

namespace WeltaTix.Modules.Imports.Sie {
	/// <summary>
	/// Interaction logic for ImportControlUserControl.xaml
	/// </summary>
	public partial class ImportControlUserControl : UserControl {
		/// <summary>
		/// Shows import check results in a list.
		/// </summary>
		public ImportControlUserControl() {
			InitializeComponent();
        }
    }
}
