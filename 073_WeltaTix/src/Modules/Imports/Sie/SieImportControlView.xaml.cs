using System.Windows;
using System.Windows.Controls;
using Cyvevia;
using WeltaTix.Modules.Accounts;
using WeltaTix.Modules.MetaData;
using WeltaTix.Modules.MetaData.Vouchers;
using WeltaTix.Modules.Transactions;
using WeltaTix.Modules.Accounts.FinancialYears;
using WeltaTix.Modules.Transactions.Balances;
using WeltaTix.Modules.Transactions.Journalentries;
using WeltaTix.Modules.Vouchers;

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
            this.DialogResult = true;
        }
    }
}
