/*
 * Pushes a change in one balance out to the balances that depend on it: openings in later years,
 * the unknown column of the previous period or of the previous year's last period, and openings of
 * later periods in a cached year. When a target is changed in memory, the delta goes into both its
 * working value and its FDB value. The store that follows then sees no new difference, so the
 * change does not cascade further.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using AccountsDbUnit;
using AMAccountUnit;
using AMFinancialYearUnit;
using static Borland.Vcl.Units.SysUtils;

namespace AMBalanceUnit
{
  public partial class TBalance
  {
	// Updates the unknown field for the balance record in last year with the
	// DeltaUnknown amount, for balance type accounts only.
	// This method fetches and updates values from the database
	internal static void UpdateLastYearUnknown([In] TAccountsDatabase DB,
												 [In] int CurrentFinancialYearUniqueId,
												 [In] int AccountUniqueId,
												 Currency DeltaUnknown)
	{
		int I;
		AccountsManagerInterfaceUnit.IAccountsManager AccountsManager;
		AccountsManagerInterfaceUnit.IFinancialYearQuery FinancialYearQuery;
		AccountsManagerInterfaceUnit.IFinancialYearList FinancialYearList;
		AccountsManagerInterfaceUnit.IFinancialYear PreviousFinancialYear;
		AccountsManagerInterfaceUnit.IBalanceQuery BalanceQuery;
		AccountsManagerInterfaceUnit.IBalanceList BalanceList;
		AccountsManagerInterfaceUnit.IBalance LocalBalance1;
		AccountsManagerInterfaceUnit.IBalance LocalBalance2;

		AccountsManager = DB.AccountsManager;
		FinancialYearQuery = AccountsManager.NewFinancialYearQuery();
		FinancialYearList = AccountsManager.GetFinancialYearList(FinancialYearQuery);

		if (FinancialYearList.Count > 0)
		{
			PreviousFinancialYear = TFinancialYearList.GetInstance(FinancialYearList).GetPreviousYear(CurrentFinancialYearUniqueId);
			// Nothing happens when the current year has no previous year or when the account is
			// not of type atBalance.
			if ((PreviousFinancialYear != null) &&
				TAccount.CompareAccountType(AccountUniqueId, AccountsManagerInterfaceUnit.TAccountType.atBalance, DB))
			{
				// Fetch balancerecord to update
				BalanceQuery = AccountsManager.NewBalanceQuery();
				BalanceQuery.AccountUniqueId = AccountUniqueId;
				BalanceQuery.FinancialYearUniqueId = PreviousFinancialYear.UniqueId;
				BalanceList = AccountsManager.GetBalanceList(BalanceQuery);

				for (I = 0; I <= BalanceList.Count - 1; I++)
				{
					LocalBalance1 = BalanceList[I];
					// Indexing by NumberOfPeriods - 1 picks the last period, whose unknown column
					// absorbs the difference.
					LocalBalance2 = LocalBalance1[LocalBalance1.NumberOfPeriods - 1];
					if (LocalBalance2 != null)
					{
						LocalBalance2.UnknownLedgerEntries += DeltaUnknown;
						// Setting the FDB copy equal to the new value means the following store
						// sees no unknown change on this period, so UpdateOtherBalances does not
						// propagate it a second time.
						GetInstance(LocalBalance2).FDBUnknownLedgerEntries = LocalBalance2.UnknownLedgerEntries;
						AddOrModify(LocalBalance2, DB);
					}
				}
			}
		}
	}

        /// <summary>
        /// Adds DeltaOpening to the opening of every balance of the account in financial years that
        /// begin after the current year ends, for atBalance accounts only. Example: a current-year
        /// closing raised by 50 raises each later year's opening by 50.
        /// </summary>
        internal static void UpdateDependentOpeningBalances([In] TAccountsDatabase DB,
															 [In] int CurrentFinancialYearUniqueId,
															 [In] int AccountUniqueId,
															 Currency DeltaOpening)
		{
			int I;
			AccountsManagerInterfaceUnit.IAccountsManager AccountsManager;
			AccountsManagerInterfaceUnit.IFinancialYearQuery FinancialYearQuery;
			AccountsManagerInterfaceUnit.IFinancialYearList FinancialYearList;
			AccountsManagerInterfaceUnit.IFinancialYear FinancialYear;
			AccountsManagerInterfaceUnit.IBalanceQuery BalanceQuery;
			AccountsManagerInterfaceUnit.IBalanceList BalanceList;
			AccountsManagerInterfaceUnit.IBalance LocalBalance;

			AccountsManager = DB.AccountsManager;
			FinancialYearQuery = AccountsManager.NewFinancialYearQuery();
			FinancialYearList = AccountsManager.GetFinancialYearList(FinancialYearQuery);

			if (FinancialYearList.Count > 0)
			{
				FinancialYear = FinancialYearList.GetFinancialYearByUniqueId(CurrentFinancialYearUniqueId);
				if (TAccount.CompareAccountType(
						AccountUniqueId,
						AccountsManagerInterfaceUnit.TAccountType.atBalance,
						DB) == true)
				{
					// Fetch financialyears to update balances for
					FinancialYearQuery = AccountsManager.NewFinancialYearQuery();
					// The day after the current year's end date, so only strictly later years
					// match.
					FinancialYearQuery.BeginDateAsFrom = FinancialYear.EndDate + 1;

					// Fetch balances to update
					BalanceQuery = AccountsManager.NewBalanceQuery();
					BalanceQuery.AccountUniqueId = AccountUniqueId;
					BalanceQuery.FinancialYearList = AccountsManager.GetFinancialYearList(FinancialYearQuery);
					if (BalanceQuery.FinancialYearList.Count > 0)
					{
						BalanceList = AccountsManager.GetBalanceList(BalanceQuery);
						for (I = 0; I <= BalanceList.Count - 1; I++)
						{
							LocalBalance = BalanceList[I];
							LocalBalance.Opening = LocalBalance.Opening + DeltaOpening;
							// The opening and the FDB opening move together, so the store does not
							// treat the shift as a new change and push it again.
							GetInstance(LocalBalance).FDBOpening = LocalBalance.Opening;
							AddOrModify(LocalBalance, DB);
						}
					}
				}
			}
		}

    // Moves a change of the period opening balance into the unknown field of the
    // previous period, or of the last period of the previous year for the first period.
    internal static void UpdatePreviousPeriodUnknown([In] TAccountsDatabase DB, [In] TBalance Balance)
    {
      string SQLString;

      Currency DeltaUnknown;
      TBalance LocalBalance;
      TBalance LocalBalance1;

      // DeltaUnknown is the change in this period's opening. Example: an opening raised from 100
      // to 130 gives 30, which is added to the previous period's unknown so that its closing again
      // equals this opening.
      DeltaUnknown = Balance.FOpening - Balance.FDBOpening;
      if (Balance.FOrderNumberInFinancialYear == 0)
      {
        // Update balance in last year
        UpdateLastYearUnknown(DB, Balance.FFinancialYearUniqueId,
        		Balance.FAccountUniqueId, DeltaUnknown);
        // In the cache, the year balance's own opening follows period 0's opening, and its FDB
        // copy is aligned so the change is not counted twice.
        if (Balance.UseCache(DB))
		{
          LocalBalance = GetInstance(DB.Cache.Balances.GetFinancialYearBalance(Balance.FAccountUniqueId,
																				Balance.FFinancialYearUniqueId));
          LocalBalance.FOpening = Balance.FOpening;
          LocalBalance.FDBOpening = LocalBalance.FOpening;
        }
      }
      else if (Balance.UseCache(DB))
		{
          LocalBalance = GetInstance(DB.Cache.Balances.GetFinancialYearBalance(Balance.FAccountUniqueId,
																				Balance.FFinancialYearUniqueId));
          // The previous period is found by order in the cached year; both its working and its FDB
          // unknown rise, which leaves its closing delta at zero.
          LocalBalance1 = GetInstance(LocalBalance.GetPeriodBalance(Balance.FOrderNumberInFinancialYear - 1));
          LocalBalance1.FUnknownLedgerEntries += DeltaUnknown;
          LocalBalance1.FDBUnknownLedgerEntries += DeltaUnknown;
      }
      else
      {
        // Update balance in this year
        SQLString = Format("PARAMETERS aUniqueId INTEGER, aValue FLOAT;" +
          "UPDATE Balances SET Unknown%0:d = (Unknown%0:d+aValue) WHERE " +
          "UniqueId = aUniqueId", new object[] { Balance.FOrderNumberInFinancialYear });
        // Column names are 1-based while the order is 0-based, so Unknown%0:d with the current
        // order addresses the previous period. Example: order 3 updates Unknown3, the column of
        // the period at order 2, adding the amount to the stored value in that row.
        DB.ExecuteNonQueryCommand(SQLString, new object[] { Balance.FUniqueId, DeltaUnknown });
      }
    }

    internal static void UpdateNextPeriodsOpening([In] TAccountsDatabase DB, [In] TBalance Balance)
    {
      Currency DeltaClosing;
      int I;
      TBalance LocalBalance;
      AccountsManagerInterfaceUnit.IBalance BalanceForFinancialYear;
      // Runs only when the cache is active for this year and the balance is not the last period,
      // since only then do later periods exist.
      if (Balance.UseCache(DB) && (Balance.FOrderNumberInFinancialYear != Balance.FNumberOfPeriods - 1))
      {
        // Example: a closing of 800 against a stored 750 gives 50, which is added to the opening
        // and the FDB opening of every later period in the cached year, leaving their own closing
        // deltas unchanged.
        DeltaClosing = Balance.GetClosing() - Balance.GetDBClosing();
        BalanceForFinancialYear = DB.Cache.Balances.GetFinancialYearBalance(Balance.FAccountUniqueId, Balance.FFinancialYearUniqueId);
        for (I = Balance.FOrderNumberInFinancialYear + 1; I <= Balance.FNumberOfPeriods - 1; I++)
        {
          LocalBalance = GetInstance(GetInstance(BalanceForFinancialYear).GetPeriodBalance(I));
          LocalBalance.FOpening = LocalBalance.FOpening + DeltaClosing;
          LocalBalance.FDBOpening = LocalBalance.FDBOpening + DeltaClosing;
        }
      }
    }
}
}
