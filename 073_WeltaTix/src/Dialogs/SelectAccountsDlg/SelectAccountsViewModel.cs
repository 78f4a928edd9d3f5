using AccountIdExpressionUnit;
using AccountsManagerInterfaceUnit;
using AccountsManagerUnit;
using AuditStorageUnit;
using CyveviaFormattingUnit;
using PelviZo;
using SuperAccountIdExpressionUnit.Units;
using System;
using System.Collections.ObjectModel;
using System.Text;
using TaQueryManagerUnit;
using WeltaTix.ViewModel;

namespace WeltaTix.Dialogs.SelectAccountsDlg
{
    /// <summary>
    /// One account row. IsSelected is what the user picks in this dialog; SelectedState and the
    /// InQuery flags describe the list the dialog was opened with.
    /// </summary>
    public class SelectableAccount : ViewModelBase
    {
        private bool isSelected;
        private SelectState selectedState;

        public delegate void SelectionChanged();
        SelectionChanged NotifySelectionChanged;

        /// <summary>
        /// notifySelectionChanged must not be null, since IsSelected calls it on every change.
        /// Balances are read for the given financial year, which may be -1.
        /// </summary>
        public SelectableAccount(int financialYearUniqueId, IAccount account, SelectState selectedState, SelectionChanged notifySelectionChanged)
        {
            this.NotifySelectionChanged = notifySelectionChanged;
            this.AccountId = account.AccountId;
            this.AccountName = account.GetAccountName();
            IBalance balance = account.GetFinancialYearBalance(financialYearUniqueId);
            this.Ub = (decimal)balance.GetClosing();
            this.Ib = (decimal)balance.GetOpening();
            // Rows always start unselected whatever their query state, so GetSelectedAccounts
            // returns only what is picked in this dialog.
            isSelected = false;
            this.selectedState = selectedState;
            IsSelectedInQuery = selectedState == SelectState.Selected;
            IsDeletedInQuery = selectedState == SelectState.Removed;
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    // The callback runs before the IsSelected notification, so ChoosenAccounts is
                    // already rebuilt when bound views hear of the change.
                    NotifySelectionChanged();
                    NotifyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// True if the value was initially selected in the query editor
        /// Note that this does not mean that isSelected is also true
        /// since user might have unselected this account
        /// When the account have been deleted, it needs to be marked in list box
        /// </summary>
        public bool IsSelectedInQuery { get; private set; }
        public bool IsDeletedInQuery { get; private set; }

        /// <summary>
        /// Used to set the strong or coloured text on the account
        /// </summary>
        /// <remarks>Here placed to allow grid colours to vary from one other</remarks>
        public SelectState SelectedState
        {
            get { return selectedState; }
            set
            {
                if (selectedState != value)
                {
                    selectedState = value;
                    NotifyChanged("SelectedState");
                }
            }
        }

        #region Properties Used For Representation

        public string AccountId { get; private set; }
        public string AccountName { get; private set; }
        public decimal Ub { get; private set; }
        public decimal Ib { get; private set; }

        #endregion
    }

    /// <summary>
    /// Holds View Information
    /// </summary>
    public class SelectAccountsViewModel : ViewModelBase
    {
        private TMEPStorageUnit storageUnit;
        private IAccountsManager am;
        private TTaQueryManager taManager; // Used to get info where old or new chart of accountsis used
        private int financialYearUniqueId;
        private TAccountIdList idList;
        private ObservableCollection<SelectableAccount> selectedItems;
        private bool useIndividualAccounts;

        private string choosenAccounts = "";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="storageUnit"></param>
        /// <param name="accountsList"></param>
        public SelectAccountsViewModel(TMEPStorageUnit storageUnit, string accountsList)
        {
            this.SelectedItems = new ObservableCollection<SelectableAccount>();
            this.Accounts = new ObservableCollection<SelectableAccount>();
            this.storageUnit = storageUnit;
            
            this.am = storageUnit.InsertModelManager(typeof(TAccountsManager)) as IAccountsManager;
            taManager = storageUnit.InsertModelManager(typeof(TTaQueryManager)) as TTaQueryManager;
            // With no financial year the id becomes -1 and is still passed to the account query
            // and to each row's balance lookup.
            IFinancialYearList finYears = am.GetLastXFinancialYearList(1);
            if (finYears.GetCount() > 0)
                this.financialYearUniqueId = am.GetLastXFinancialYearList(1).GetFinancialYear(0).GetUniqueId();
            else
                this.financialYearUniqueId = -1;
            this.idList = new TAccountIdList();
            this.idList.AccountIds = accountsList;
            this.useIndividualAccounts = false;
            this.DescriptionHTML = UpdateDescriptionWithChartOfAccountText(Properties.Resources.SelectAccountsDlg_Description);
            InitAccounts();
        }

        /// <summary>
        /// Replaces the tag %COAT with old or new dependd of the COA used in test
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        private string UpdateDescriptionWithChartOfAccountText(string description)
        {
            string coatNewText;
            if (taManager.OldChartOfAccountsTypeActive())
                coatNewText = Properties.Resources.SelectAccountsDlg_COAT_Old;
            else
                coatNewText = Properties.Resources.SelectAccountsDlg_COAT_New;
            // Every "%COAT" in the resource text is replaced, not just the first.
            return description.Replace("%COAT", coatNewText);
        }

        /// <summary>
        /// Initialize accounts
        /// </summary>
        private void InitAccounts()
        {
            IAccountQuery query = am.NewAccountQuery();
            query.SetFinancialYearUniqueId(financialYearUniqueId);
            // Ascending account-id order is required: GetSelectedAccounts joins neighbouring
            // selected rows into ranges by list position.
            query.SetSortDirection(TSortDirection.sdAscending);
            query.SetSortOrder(TAccountSortOrder.asAccId);
            
            string selectedAccounts, deletedAccounts;
            SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.SplitAccountIdListInTwoLists(idList.AccountIds, out selectedAccounts, out deletedAccounts);

            IAccountList accList = am.GetAccountList(query);
            for (int i = 0; i < accList.GetCount(); i++)
            {
                bool isDeletedInQuery = false;
                bool isSelectedInQuery = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(accList.GetAccount(i).AccountId, selectedAccounts, "");
                // The second lookup runs only when the first misses, so a row never gets both
                // states; the first match wins.
                if (!isSelectedInQuery)
                    isDeletedInQuery = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(accList.GetAccount(i).AccountId, deletedAccounts, "");
                SelectState selectState = isSelectedInQuery ? SelectState.Selected : (isDeletedInQuery ? SelectState.Removed : SelectState.Unselected);
                Accounts.Add(new SelectableAccount(financialYearUniqueId, accList.GetAccount(i), selectState, SelectionChanged));
            }
        }

        /// <summary>
        /// Used by GetSelectedAccounts() to get an accounts list. If useIndividualAccounts is true
        /// individual accounts (not ranges) are returned
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="prevSelected"></param>
        /// <param name="accRangeStart"></param>
        /// <param name="accRangeEnd"></param>
        private void SetRange(StringBuilder sb, bool prevSelected, string accRangeStart, string accRangeEnd)
        {
            if (prevSelected && !UseIndividualAccounts)
            {
                if (accRangeStart.Equals(accRangeEnd))
                    sb.Append(sb.Length > 0 ? ", " + accRangeStart : accRangeStart);
                else
                    sb.Append(sb.Length > 0 ? ", " + accRangeStart + "-" + accRangeEnd : accRangeStart + "-" + accRangeEnd);
            }
        }

        /// <summary>
        /// Given to every row, so any row's change rebuilds the text from the whole list.
        /// </summary>
        private void SelectionChanged()
        {
            ChoosenAccounts = GetSelectedAccounts();
        }

        /// <summary>
        /// One property 
        /// </summary>
        public string ChoosenAccounts
        {
            get { return choosenAccounts; }
            set
            {
                if (choosenAccounts != value)
                {
                    choosenAccounts = value;
                    NotifyChanged("ChoosenAccounts");
                }
            }
        }

        /// <summary>
        /// Combining the String with the help instruction
        /// </summary>
        public string DescriptionHTML { get; private set; }

        /// <summary>
        /// Builds an String from the selectionlist of account
        /// </summary>
        /// <returns></returns>
        public string GetSelectedAccounts()
        {
            // Walks rows in list order. Consecutive selected rows form one run and an unselected
            // row closes it. Example: rows 1910, 1920, 1930, 1940 with 1930 unselected give
            // "1910-1920, 1940"; individual mode gives "1910, 1920, 1940". No selection gives "".
            bool prevSelected = false;
            string accRangeStart = "";
            string accRangeEnd = "";
            StringBuilder sb = new StringBuilder();

            foreach (SelectableAccount account in Accounts)
            {
                if (account.IsSelected)
                {
                    if (UseIndividualAccounts)
                    {
                        sb.Append(sb.Length > 0 ? ", " + account.AccountId : account.AccountId);
                    }
                    else
                    {
                        if (!prevSelected)
                        {
                            prevSelected = true;
                            accRangeStart = account.AccountId;
                        }
                        accRangeEnd = account.AccountId;
                    }
                }
                else
                {
                    SetRange(sb, prevSelected, accRangeStart, accRangeEnd);
                    // Clears the closed run so the next selected row starts a new one.
                    accRangeStart = accRangeEnd = "";
                    prevSelected = false;
                }
            }
            // Writes a run that reaches the last row, which no unselected row closed.
            SetRange(sb, prevSelected, accRangeStart, accRangeEnd);
            return sb.ToString();
        }

        /// <summary>
        /// Property used to bind SelectedItems values to listbox
        /// </summary>
        public ObservableCollection<SelectableAccount> SelectedItems
        {
            get { return selectedItems; }
            set { selectedItems = value; }
        }

        private void SearchForAccount()
        {

        }

        /// <summary>
        /// Set this to true to return a list filled with individual account id:s or do the opposite,
        /// return individual rangers. Note that calling GetSelectedAccounts() will be required after
        /// this property have changed. Noe that it will also trigger a change notify.
        /// </summary>
        public bool UseIndividualAccounts
        {
            get { return useIndividualAccounts; }
            set
            {
                if (useIndividualAccounts != value)
                {
                    useIndividualAccounts = value;
                    NotifyChanged("UseIndividualAccounts");
                    // Rebuilt here so the shown text switches format immediately without waiting
                    // for a selection change.
                    ChoosenAccounts = GetSelectedAccounts();
                }
            }
        }

        /// <summary>
        /// Available Accounts
        /// </summary>
        public ObservableCollection<SelectableAccount> Accounts { get; private set; }
    }
}
