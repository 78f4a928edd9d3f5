/*
 * Code-behind for a XAML user control; the constructor only loads the markup through
 * InitializeComponent and adds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace WeltaTix.Controls
{
    /// <summary>
    /// Interaction logic for NavigationImageTypeControl.xaml
    /// </summary>
    public partial class NavigationImageTypeControl : UserControl
    {
        public NavigationImageTypeControl()
        {
            InitializeComponent();
        }

        
    }
}
