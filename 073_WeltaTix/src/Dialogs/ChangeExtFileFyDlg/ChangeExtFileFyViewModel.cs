/*
 * Supplies the financial-year choices and close command for the change-year window. The list
 * starts with a "Year Independent" entry followed by each financial year of the storage unit, so
 * combo index 0 means year independent and index k means year k. With three years the items are
 * the Year Independent entry, then years 1, 2 and 3, so index 2 selects year 2.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using WeltaTix.Commands;
using WeltaTix.ViewModel;
using BaseAppStorageUnit;
using CompDataUnit;
using WeltaTix.Properties;

namespace WeltaTix.Dialogs.ChangeExtFileFyDlg
{
    class ChangeExtFileFyViewModel : ViewModelBase
    {
        private readonly ObservableCollection<String> _financialYears;
        private readonly ICommand _closeCommand;

        /// <summary>
        /// Null until CloseForm runs; setting it raises a DialogResult change.
        /// </summary>
        private Nullable<bool> _dialogResult = null;
        private int _financialYearIndex = -1;
        
        public ChangeExtFileFyViewModel(TBaseAppStorageUnit appStorageUnit)
        {
            // Financial years
            _financialYears = new ObservableCollection<String>();
            _financialYears.Add(Resources.AuditDocumentListWindow_YearIndependent);
            // Index j is converted to year number j + 1 because the entry at slot 0 is taken by
            // the Year Independent item.
            for (int j = 0; j < TCompData.GetFinancialYearCount(appStorageUnit); j++)
                _financialYears.Add(TCompData.GetWholeFinancialYear(appStorageUnit, j + 1));

            _closeCommand = new DelegateCommand(CloseForm, CanCloseForm);
        }

        public ICommand CloseCommand
        {
            get { return _closeCommand; }
        }

        public ObservableCollection<String> FinancialYears
        {
            get { return _financialYears; }
        }

        public int FinancialYearIndex
        {
            get { return _financialYearIndex; }
            set
            {
                if (_financialYearIndex == value)
                    return;
                // Unlike DialogResult, this setter raises no change notification.
                _financialYearIndex = value;
            }
        }

        public Nullable<bool> DialogResult
        {
            get { return _dialogResult; }
            set
            {
                if (_dialogResult != value)
                {
                    _dialogResult = value;
                    NotifyChanged("DialogResult");
                }
            }
        }

        public void CloseForm()
        {
            // Goes through the property so the DialogResult change is announced.
            DialogResult = true;
        }

        public bool CanCloseForm()
        {
            return true;
        }

    }
}
