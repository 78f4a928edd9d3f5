/*
 * Window shell for the audit word-processor dialog, whose content and bindings come from the XAML
 * and the assigned view model.
 */
using System.Windows;
using System.Windows.Controls;
using Cyvevia;
using WeltaTix.Controls;
using WeltaTix.Commands;

namespace WeltaTix.Dialogs.WpDialogs
{
    /// <summary>
    /// Interaction logic for AuditWpWindow.xaml
    /// </summary>
    public partial class AuditWpWindow : Window
    {
        public AuditWpWindow()
        {
            InitializeComponent();
        }
    }
}
