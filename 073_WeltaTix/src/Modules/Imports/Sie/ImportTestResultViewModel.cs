/*
 * Presents the outcome of one ImportTest as a bindable row: name and info come from the test,
 * Result and Data from the caller. Its command opens the import control dialog on the errors of
 * the newest import, with the tab chosen from Data, and is enabled only while the latest import
 * has errors.
 */
using WeltaTix.ViewModel;
using System.Windows.Input;
using WeltaTix.Commands;
using AuditStorageUnit;
using ISieImportControlServiceUnit;
using System.IO;

namespace WeltaTix.Modules.Imports.Sie
{
    public class ImportTestResultViewModel : ViewModelBase
    {
        private readonly TAuditStorageUnit auditStorageUnit = null;
        readonly IImportHistory importHistory = null;

        private bool result;
        private readonly object data;

        public string Name
        {
            get
            {
                return Test.Name;
            }
        }

        public string Info
        {
            get
            {
                return Test.Info;
            }
        }

        public bool Result 
        { 
            get
            {
                return result;
            }
            set
            {
                result = value;
                NotifyChanged("Result");
            }
        }

        public object Data
        {
            get
            {
                return data;
            }
        }

        private ImportTest Test { get; set; }

        public ImportTestResultViewModel(TAuditStorageUnit auditStorageUnit,
            ImportTest test, bool result, object data)
        {
            Test = test;
            this.auditStorageUnit = auditStorageUnit;
            this.result = result;
            this.data = data;
            // Captured once; the command keeps using this history even if the audit manager later
            // holds another.
            this.importHistory = auditStorageUnit.AuditManager.ImportHistory;
            ShowImportErrorInfoCommand =
                new DelegateCommand(ShowImportErrorInfoExecute, ShowImportErrorInfoCanExecute);
        }

        public ICommand ShowImportErrorInfoCommand { get; private set; }
        
        private bool ShowImportErrorInfoCanExecute()
        {
            return importHistory != null && importHistory.LatestImportHasErrors;
        }

        private void ShowImportErrorInfoExecute()
        {
            // Only the file name is passed on; any directory part of the stored path is dropped.
            string fileName = Path.GetFileName(importHistory.LatestImportedFile);
            // Index 0 of the concrete ImportHistory is the newest record, the same one
            // LatestImportHasErrors checks.
            SieImportControlDlg.ShowDlg(((((ImportHistory)importHistory).ImportItems)[0]).Errors, auditStorageUnit, fileName, true,
                SieImportControl.GetSieImportControlTabIndexFromClass(data));
        }
    }
}
