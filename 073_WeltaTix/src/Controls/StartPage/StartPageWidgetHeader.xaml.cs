using System.Windows;
using System.Windows.Controls;

namespace WeltaTix.Controls.StartPage
{
    /// <summary>
    /// Interaction logic for WidgetHeader.xaml
    /// </summary>
    public partial class WidgetHeader : UserControl
    {
        public WidgetHeader()
        {
            // Loads the logo and name layout defined in the XAML.
            InitializeComponent();
        }
    }
}
