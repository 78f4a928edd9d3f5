/*
 * Code-behind that only initializes the XAML-defined templates control.
 */
using System.Windows;
using System.Windows.Controls;

namespace WeltaTix.View
{
	public partial class EditableDgdTemplatesView : UserControl
	{
		public EditableDgdTemplatesView()
		{
			this.InitializeComponent();
		}

    }
}
