/*
 * Presents one financial year's balance as seen at the end of a chosen period. Closing comes from
 * that single period. The ledger-entry totals add up every period from 0 through the chosen one.
 * Year-level opening, closing and unique id pass straight through to the wrapped balance.
 */
namespace AMPeriodBalanceUnit
{

	[Borland.Delphi.TUnitName("AMPeriodBalanceUnit")]
	public class TPeriodBalance :
		AccountsManagerInterfaceUnit.IPeriodBalance
	{
		internal AccountsManagerInterfaceUnit.IBalance FBalance;

		/// <summary>
		/// Index into FBalance's periods; it selects the single period read by get_Closing and is
		/// the inclusive upper bound of every ledger-entry sum.
		/// </summary>
		internal int FPeriodNo;
		
		public TPeriodBalance(AccountsManagerInterfaceUnit.IBalance aBalance, int aPeriodNo) : base()
		{
			FBalance = aBalance;
			FPeriodNo = aPeriodNo;
		}
		#region Properties

		public Borland.Delphi.Currency get_Closing()
		{
			return FBalance[FPeriodNo].Closing;
		}
		public Borland.Delphi.Currency get_FinancialYearClosing()
		{
			return FBalance.Closing;
		}
		public Borland.Delphi.Currency get_FinancialYearOpening()
		{
			return FBalance.Opening;
		}
		public Borland.Delphi.Currency get_LedgerEntries()
		{
			int i, stop;
			Borland.Delphi.Currency result = (Borland.Delphi.Currency) 0;
			stop = FPeriodNo;
			// The bound is inclusive, so with FPeriodNo = 2 the sum covers periods 0, 1 and 2,
			// which gives a year-to-date total rather than the chosen period alone; a negative
			// period number skips the loop and returns zero.
			for (i = 0; i <= stop; i++)
			{
				result += FBalance[i].LedgerEntries;
			}
			return result;
		}
		public Borland.Delphi.Currency get_LedgerEntriesCredit()
		{
			int i, stop;
			Borland.Delphi.Currency result = (Borland.Delphi.Currency) 0;
			stop = FPeriodNo;
			for (i = 0; i <= stop; i++)
			{
				result += FBalance[i].LedgerEntriesCredit;
			}
			return result;
		}
		public Borland.Delphi.Currency get_LedgerEntriesDebit()
		{
			int i, stop;
			Borland.Delphi.Currency result = (Borland.Delphi.Currency) 0;
			stop = FPeriodNo;
			for (i = 0; i <= stop; i++)
			{
				result += FBalance[i].LedgerEntriesDebit;
			}
			return result;
		}
		public Borland.Delphi.Currency get_UnknownLedgerEntries()
		{
			int i, stop;
			Borland.Delphi.Currency result = (Borland.Delphi.Currency) 0;
			stop = FPeriodNo;
			for (i = 0; i <= stop; i++)
			{
				result += FBalance[i].UnknownLedgerEntries;
			}
			return result;
		}
		public int get_FinancialYearUniqueId()
		{
			return FBalance.FinancialYearUniqueId;
		}
		#endregion
	}
}
