/*
 * Supplies the import information window with flags and lists about the newest import in the
 * audit's history. The constructor stores its arguments, decides whether the verification list is
 * shown and then calls UpdateData, which reads ImportHistory and sets the flags the view binds to.
 * RefreshValidationView runs each default ImportTest against the errors of the newest ImportItem
 * and fills ValidationItems with the results.
 */
using System;
using System.Collections.Generic;
using ISieImportControlServiceUnit;
using AuditStorageUnit;
using Borland.Delphi;
using System.Collections.ObjectModel;
using WeltaTix.ViewModel;
using WeltaTix.Commands;
using System.Runtime.CompilerServices;
using System.Windows;

namespace WeltaTix.Modules.Imports.Sie
{
    public class ImportInfoViewModel : ViewModelBase
    {
        TAuditStorageUnit auditStorageUnit;
        bool importInfoExists = false;
        List<TSieImportError> errors;
        String fileName;
        bool accountDataExistInPeriod;
        bool detailLinkVisible;
        bool vouchersImported;

        public ImportInfoViewModel(TAuditStorageUnit auditStorageUnit,
            List<TSieImportError> errors, String fileName, List<IJournalImportInfo> verificationItems)
        {
            this.auditStorageUnit = auditStorageUnit;
            this.errors = errors;
            this.fileName = fileName;
            VerificationItems = verificationItems;
            // A null or empty list collapses the verification section; only a list with at least
            // one entry shows it.
            if (VerificationItems == null)
                VerificationItemsVisibility = Visibility.Collapsed;
            else
                VerificationItemsVisibility = verificationItems.Count > 0	? Visibility.Visible : Visibility.Collapsed;
            Tests = ImportTest.DefaultTests;
            // Must exist before UpdateData runs, since RefreshValidationView clears and fills it.
            ValidationItems = new ObservableCollection<ImportTestResultViewModel>();
            UpdateData();
    	}

        /// <summary>
        /// Read through the audit manager on each access, so it reflects whatever history the
        /// manager holds at that moment.
        /// </summary>
        public IImportHistory ImportHistory
        {
            get { return auditStorageUnit.AuditManager.ImportHistory; }
        }

        public ReadOnlyCollection<ImportTest> Tests { get; private set; }

        public ObservableCollection<ImportTestResultViewModel> ValidationItems { get; set; }

        public List<IJournalImportInfo> VerificationItems { get; private set; }

        public Visibility VerificationItemsVisibility { get; private set; }

        public Visibility LastTransactionDateVisibility { get; private set; }

        public bool ImportInfoExists 
        {
            get
            {
                return importInfoExists;
            }
            set
            {
                importInfoExists = value;
                NotifyChanged("ImportInfoExists");
            }
        }

        public bool AccountDataExistInPeriod
        {
            get
            {
                return accountDataExistInPeriod;
            }
            set
            {
                accountDataExistInPeriod = value;
                NotifyChanged("AccountDataExistInPeriod");
            }
        }

        public bool DetailLinkVisible
        {
            get
            {
                return detailLinkVisible;
            }
            set
            {
                detailLinkVisible = value;
                NotifyChanged("DetailLinkVisible");
            }
        }

        public bool VouchersImported
        {
            get
            {
                return vouchersImported;
            }
            set
            {
                vouchersImported = value;
                NotifyChanged("VouchersImported");
            }
        }

        /// <summary>
        /// True when any error's ClassType equals type exactly; an error of a derived class does
        /// not match, and an empty list gives false.
        /// </summary>
        private bool HasErrorClass(List<TSieImportError> errors, Type type)
        {
            foreach (TSieImportError err in errors)
                if (err.ClassType().Equals(type))
                    return true;
            return false;
        }

        public void UpdateData(bool reloadClient = false)
        {
            ImportInfoExists = ImportHistory.ImportMadeInPeriod;
            RefreshValidationView();

            // Both flags use the same test: an import in the period with more than zero journal
            // entries. A record from the short Add overload stores 0 entries, so both stay false.
            DetailLinkVisible = ImportHistory.ImportMadeInPeriod &&
                ImportHistory.LatestImportedJournalEntries > 0;
            VouchersImported = ImportHistory.ImportMadeInPeriod &&
                ImportHistory.LatestImportedJournalEntries > 0;
            // The 1900-01-01 threshold treats DateTime.MinValue, which the history returns when no
            // date is known, as unset, so the date row collapses.
            LastTransactionDateVisibility = ImportHistory.ImportMadeInPeriod &&
                ImportHistory.LatestLastImportedLedgerEntryDate > new DateTime(1900, 1, 1) ?
                Visibility.Visible : Visibility.Collapsed;
        }

        private void RefreshValidationView()
        {
            // Without an import in the period the method returns before clearing, leaving
            // ValidationItems as they were.
            if (!ImportHistory.ImportMadeInPeriod)
                return;
            ValidationItems.Clear();
            // The casts require the history to be the concrete ImportHistory class; index 0 is the
            // newest record.
            if (((ImportHistory)ImportHistory).ImportItems.Count > 0)
            {
                var errors = ((ImportHistory)ImportHistory).ImportItems[0].Errors;
                foreach (var item in ImportTest.DefaultTests)
                    ValidationItems.Add(item.Run(auditStorageUnit, errors));
            }
        }
    }
}
