/*
 * Modal options window for clearing a template, whose button accepts the dialog.
 */
using System.Windows;
using System.Windows.Controls;
using Cyvevia;

namespace WeltaTix.Dialogs.TemplateClearOptionsDlg
{
    /// <summary>
    /// Interaction logic for TemplateClearOptionsWindow.xaml
    /// </summary>
    public partial class TemplateClearOptionsWindow : Window
    {
        public TemplateClearOptionsWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to true closes the modal window and makes ShowDialog return
            // true.
            this.DialogResult = true;
        }
    }
}
