/*
 * Resolves a period-balance query once, at construction, into an account list and a period number,
 * then hands out TPeriodBalances wrappers that pair each account with that period number.
 */
namespace AMPeriodBalanceUnit
{

	[Borland.Delphi.TUnitName("AMPeriodBalanceUnit")]
	public class TPeriodBalanceList :
		AccountsManagerInterfaceUnit.IPeriodBalanceList
	{
		internal AccountsManagerInterfaceUnit.IAccountList FAccounts;

		internal int FPeriodNo;
		
		public TPeriodBalanceList(AccountsManagerInterfaceUnit.IPeriodBalanceQuery Query, AccountsDbUnit.TAccountsDatabase DB) : base()
		{
            TPeriodBalanceQuery lQuery = TPeriodBalanceQuery.GetInstance(Query);
            // Validate must pass before GetPeriodNo and GetAccountQuery run; it throws when there
            // are no financial years or the dates do not fit the first financial year.
            lQuery.Validate();
            FPeriodNo = lQuery.GetPeriodNo(DB);
            FAccounts = DB.AccountsManager.GetAccountList(lQuery.GetAccountQuery(DB));
		}
		
		public AccountsManagerInterfaceUnit.IPeriodBalances GetPeriodBalances(int aAccountUniqueId)
		{
			AccountsManagerInterfaceUnit.IPeriodBalances result;
			AccountsManagerInterfaceUnit.IAccount LAccount = FAccounts.GetAccountByUniqueId(aAccountUniqueId);
			// An id that is not among the queried accounts yields null rather than an exception.
			if (LAccount != null)
			{
				result = new TPeriodBalances(LAccount, FPeriodNo);
			}
			else
			{
				result = null;
			}
			return result;
		}
		
		public int get_Count()
		{
			return FAccounts.Count;
		}
		public AccountsManagerInterfaceUnit.IPeriodBalances get_Item(int Index)
		{
			// A new wrapper is built on every call, so two reads of the same index return distinct
			// objects.
			return new TPeriodBalances(FAccounts[Index], FPeriodNo);
		}
	}
}
