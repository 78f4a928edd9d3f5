/*
 * Code-behind that only initializes the XAML-defined commands control.
 */
using System.Windows;
using System.Windows.Controls;
using WeltaTix.Classes;
using WeltaTix.Commands;
using WeltaTix.ViewModel;
namespace WeltaTix.View
{
	public partial class CommandsView : UserControl
	{
		public CommandsView()
		{
			this.InitializeComponent();
		}

  }
}
