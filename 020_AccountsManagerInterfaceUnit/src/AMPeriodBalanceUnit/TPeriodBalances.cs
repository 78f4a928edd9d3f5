/*
 * Pairs one account with a period number and, for a requested financial year, wraps that account's
 * balance in a TPeriodBalance for the same period.
 */
namespace AMPeriodBalanceUnit
{

	[Borland.Delphi.TUnitName("AMPeriodBalanceUnit")]
	public class TPeriodBalances :
		AccountsManagerInterfaceUnit.IPeriodBalances
	{
		internal Borland.Vcl.IInterfaceList FList;

		internal AccountsManagerInterfaceUnit.IAccount FAccount;

		internal int FPeriodNo;

		public TPeriodBalances(AccountsManagerInterfaceUnit.IAccount aAccount, int aPeriodNo) : base()
		{
			FList = new Borland.Vcl.TInterfaceList();
			FAccount = aAccount;
			FPeriodNo = aPeriodNo;
		}
		
		[Borland.Delphi.TIdentifier("CreateSearchItemByUniqueId")]
		public TPeriodBalances(int aAccountUniqueId) : base()
		{
			FAccount = new AMAccountUnit.TAccount(aAccountUniqueId);
		}

		#region Properties

		public AccountsManagerInterfaceUnit.IAccount get_Account()
		{
			return FAccount;
		}
		public AccountsManagerInterfaceUnit.IPeriodBalance get_PeriodBalance(int FinancialYearUniqueId)
		{
			AccountsManagerInterfaceUnit.IPeriodBalance result;
			AccountsManagerInterfaceUnit.IBalance LBalance = FAccount[FinancialYearUniqueId];
			// The result is null when the account holds no balance for the given financial year
			// id.
			if (LBalance != null)
			{
				result = new TPeriodBalance(LBalance, FPeriodNo);
			}
			else
			{
				result = null;
			}
			return result;
		}
		#endregion
	}
}
