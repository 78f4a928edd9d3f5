/*
 * Code-behind for the financial-year window; it only loads its XAML layout.
 */
using System.Windows;

namespace WeltaTix.Dialogs.ChangeExtFileFyDlg
{
    /// <summary>
    /// Interaction logic for ChangeExtFileFyWindow.xaml
    /// </summary>
    public partial class ChangeExtFileFyDlgWindow : Window
    {
        public ChangeExtFileFyDlgWindow()
        {
            InitializeComponent();
        }
    };
}
