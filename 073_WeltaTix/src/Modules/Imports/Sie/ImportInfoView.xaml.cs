/*
 * Opens the import information window modally: ShowDlg creates the view, sets an
 * ImportInfoViewModel built from its arguments as the data context and blocks until the window
 * closes.
 */
using WeltaTix.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using AuditStorageUnit;
using ISieImportControlServiceUnit;
using WeltaTix.Classes;
using WeltaTix.Commands;

namespace WeltaTix.Modules.Imports.Sie
{
    public class ImportInfoDlg
    {
        public static void ShowDlg(TAuditStorageUnit auditStorageUnit, List<TSieImportError> errors, String fileName, List<IJournalImportInfo> verificationItems)
        {
            var dlg = new ImportInfoView();
            dlg.DataContext = new ImportInfoViewModel(auditStorageUnit, errors, fileName, verificationItems);
            dlg.ShowDialog();

        }
    }

    public partial class ImportInfoView : Window
    {
        public ImportInfoView()
        {
            // Builds the controls declared in the window's XAML.
            InitializeComponent();
        }
    }
}
