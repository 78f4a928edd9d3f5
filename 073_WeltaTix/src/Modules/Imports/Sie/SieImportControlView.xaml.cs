/*
 * Modal window listing SIE import control results, where the close button accepts rather than
 * cancels.
 */
using System.Windows;
using System.Windows.Controls;
using Cyvevia;

namespace WeltaTix.Modules.Imports.Sie
{
    /// <summary>
    /// Interaction logic for SieImportControlView.xaml
    /// </summary>
    public partial class SieImportControlView : Window
    {
        public SieImportControlView()
        {
            InitializeComponent();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Makes ShowDialog return true, which SieImportControlDlg.ShowDlg then reports as
            // true.
            this.DialogResult = true;
        }
    }
}
