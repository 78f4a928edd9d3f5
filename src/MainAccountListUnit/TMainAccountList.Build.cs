// MainAccountListUnit: TMainAccountList's constructor and the rebuild of its rows, which the first commit calls and
// lacks (001's storage creates the list with the accounts manager and the number of years it shows).
namespace MainAccountListUnit
{
  partial class TMainAccountList
  {
    public TMainAccountList(AccountsManagerInterfaceUnit.IAccountsManager aAccountsManager, int aNoOfYears)
    {
      FNoOfYears = aNoOfYears;
      FRowAccountList = new SortedObjectListUnit.TSortedObjectList(TMainAccountCompare.MainAccountListCompare);
      FNotConnectedList = new SortedObjectListUnit.TSortedObjectList(TMainAccountCompare.MainAccountListCompare) { OwnsObjects = false };
      FMultipleConnectedList = new SortedObjectListUnit.TSortedObjectList(TMainAccountCompare.MainAccountListCompare) { OwnsObjects = false };
      FIntervalsList = new Borland.Vcl.TList();
      FObservers = new Borland.Vcl.TInterfaceList();
      FAccountListObserverWrapper = new TAccountListObserverWrapper(this);
      SetAccountManager(aAccountsManager);
    }

    /// <summary>Builds the rows again from the accounts manager: every account with its balances of the last
    /// FNoOfYears financial years (none without a manager); the intervals drop the old rows (a freed row leaves
    /// its intervals' account lists, as Delete frees it) and take the new; their definitions stay.</summary>
    internal void UpdateAllAccounts()
    {
      StopObservers();
      try
      {
        FNotConnectedList.Clear();
        FMultipleConnectedList.Clear();
        FRowAccountList.Clear();
        if (FAccountsManager == null) return;
        FFinancialYearList = FAccountsManager.GetLastXFinancialYearList(FNoOfYears);
        var Query = FAccountsManager.NewAccountQuery();
        Query.FinancialYearList = FFinancialYearList;
        var Accounts = FAccountsManager.GetAccountList(Query);
        for (int I = 0; I < Accounts.Count; I++) AddAccount(Accounts[I]);
      }
      finally { StartObservers(); }
    }
  }
}
