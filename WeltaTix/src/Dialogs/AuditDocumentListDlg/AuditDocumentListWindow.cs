// The document list dialog (OpenReportOrDocumentCommand and DeleteExtFileCommand name AuditDocumentListDlg; the
// repository has its view model only): shows the storage unit's documents in AuditDocumentListWindow, and deletes a
// physical file by name without showing it.
using System.Windows;
using AuditStorageUnit;
using MvNavigationTreeUnit;

namespace WeltaTix.Dialogs.AuditDocumentListDlg
{
    public partial class AuditDocumentListWindow : Window
    {
        public AuditDocumentListWindow(AuditDocumentListViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            // The view model closes the dialog by setting its DialogResult.
            viewModel.PropertyChanged += (s, e) => { if (e.PropertyName == "DialogResult" && IsLoaded) DialogResult = viewModel.DialogResult; };
        }

        void tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e) => ((AuditDocumentListViewModel)DataContext).SelectedItem = e.NewValue;
    }

    public static class AuditDocumentListDlg
    {
        public static bool? Execute(TAuditStorageUnit storageUnit, TItemMd treeItemMd) =>
            new AuditDocumentListWindow(new AuditDocumentListViewModel(storageUnit, treeItemMd)) { Owner = Application.Current?.MainWindow }.ShowDialog();

        public static void DeleteFile(TAuditStorageUnit storageUnit, TItemMd treeItemMd, string name) =>
            new AuditDocumentListViewModel(storageUnit, treeItemMd).DeleteAttachedFile(name);
    }
}
