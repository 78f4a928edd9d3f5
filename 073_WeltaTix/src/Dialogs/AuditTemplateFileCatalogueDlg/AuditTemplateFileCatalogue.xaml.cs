/*
 * Code-behind for the catalogue window. Its two buttons set DialogResult, which closes the modal
 * window and decides what ShowDialog returns to AuditTemplateFileCatalogueDlg.Execute.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using QueryGuideUtils;
using StorageTypes;
using AlreVia;
using ReportTypesUnit;
using AuditBasicUnit;
using HelpSystemUnit;
using OptionsUnit;
using ReportGeneratorManagerUnit;
using DataProviderUnit;
using DataProviderInterfaceUnit;
using VelriVo;
using System.Drawing.Printing;
using WeltaTix.Properties;

namespace WeltaTix.Dialogs.AuditTemplateFileCatalogueDlg
{
    /// <summary>
    /// Interaction logic for AuditTemplateFileCatalogue.xaml
    /// </summary>
    public partial class AuditTemplateFileCatalogue : Window
    {
        public AuditTemplateFileCatalogue()
        {
            InitializeComponent();
        }

        private void button6_Click(object sender, RoutedEventArgs e)
        {
            // True makes ShowDialog return true, which Execute passes back.
            DialogResult = true;
        }

        private void button7_Click(object sender, RoutedEventArgs e)
        {
            // False closes the window and makes Execute return false.
            DialogResult = false;
        }
    };
}
