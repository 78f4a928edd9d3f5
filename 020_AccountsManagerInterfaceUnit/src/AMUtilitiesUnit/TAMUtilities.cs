/*
 * Static helpers that read and update accounting data through an accounts manager interface, which
 * most methods take as an argument. Each helper follows the same path: it asks the manager for a
 * new query object, sets a few filter fields, fetches a list, and reduces that list to one item,
 * an id, a count, a flag or a comma-delimited string. Single-item lookups trust only an exact
 * single match and otherwise return null or -1, and several other methods treat -1 as "no year" or
 * "no period". The write helpers add or edit financial years, delete the last year, zero closing
 * balances and remove ledger entries. Next and previous year lookups hand the full year list to
 * TFinancialYearList.
 */
namespace AMUtilitiesUnit
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using AMFinancialYearUnit;
    
    
    /// <summary>
    /// The class declares no fields and only static methods, so nothing is kept between calls and
    /// each call works only on what its arguments give it.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("AMUtilitiesUnit")]
    public class TAMUtilities
    {
        
        /// <summary>
        /// Delegates to GetFinancialYearByDates, so an id comes back only when exactly one year has
        /// both the given begin date and end date. Zero matches or several matches both give -1.
        /// </summary>
        public static int GetFinancialYearUniqueIdByDates(TDateTime ABeginDate, TDateTime AEndDate, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            int Result;
            AccountsManagerInterfaceUnit.IFinancialYear FinancialYear;
            FinancialYear = TAMUtilities.GetFinancialYearByDates(ABeginDate, AEndDate, AM);
            if (FinancialYear != null)
            {
                Result = FinancialYear.UniqueId;
            }
            else
            {
                // -1 is the not-found value that GetFinancialYearUniqueIdByPeriodUniqueId and
                // SetFinancialYearClosingBalancesToZero also use for "no year".
                Result = -1;
            }
            return Result;
        } // GetFinancialYearUniqueIdByDates
        
        /// <summary>
        /// Maps a period id to the id of the financial year that owns it, by querying periods on
        /// their unique id.
        /// </summary>
        public static int GetFinancialYearUniqueIdByPeriodUniqueId(int APeriodUniqueId, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            int Result;
            AccountsManagerInterfaceUnit.IPeriodQuery PeriodQuery;
            AccountsManagerInterfaceUnit.IPeriodList PeriodList;
            // A -1 input returns -1 without querying, so a not-found result from another lookup
            // can be passed straight in and comes back unchanged.
            if (APeriodUniqueId == (-1))
            {
                Result = -1;
            }
            else
            {
                PeriodQuery = AM.NewPeriodQuery();
                PeriodQuery.PeriodUniqueId = APeriodUniqueId;
                PeriodList = AM.GetPeriodList(PeriodQuery);
                // A missing period (count 0) or several matching periods both give -1. Only a
                // single match supplies the year id.
                if (PeriodList.Count == 1)
                {
                    Result = PeriodList[0].FinancialYearUniqueId;
                }
                else
                {
                    Result = -1;
                }
            }
            return Result;
        } // GetFinancialYearUniqueIdByPeriodUniqueId
        
        /// <summary>
        /// Only the begin date is set on the query. If zero years match, or several share that
        /// begin date, the result is null rather than a guess.
        /// </summary>
        public static AccountsManagerInterfaceUnit.IFinancialYear GetFinancialYearByBeginDate(TDateTime ABeginDate, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            AccountsManagerInterfaceUnit.IFinancialYear Result;
            AccountsManagerInterfaceUnit.IFinancialYearQuery FinancialYearQuery;
            AccountsManagerInterfaceUnit.IFinancialYearList FinancialYearList;
            FinancialYearQuery = AM.NewFinancialYearQuery();
            FinancialYearQuery.BeginDate = ABeginDate;
            FinancialYearList = AM.GetFinancialYearList(FinancialYearQuery);
            if (FinancialYearList.Count == 1)
            {
                Result = FinancialYearList[0];
            }
            else
            {
                Result = null;
            }
            return Result;
        } // GetFinancialYearByBeginDate
        
        /// <summary>
        /// Mirrors GetFinancialYearByBeginDate but sets only the end date on the query. The same
        /// single-match rule applies, and anything else gives null.
        /// </summary>
        public static AccountsManagerInterfaceUnit.IFinancialYear GetFinancialYearByEndDate(TDateTime AEndDate, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            AccountsManagerInterfaceUnit.IFinancialYear Result;
            AccountsManagerInterfaceUnit.IFinancialYearQuery FinancialYearQuery;
            AccountsManagerInterfaceUnit.IFinancialYearList FinancialYearList;
            FinancialYearQuery = AM.NewFinancialYearQuery();
            FinancialYearQuery.EndDate = AEndDate;
            FinancialYearList = AM.GetFinancialYearList(FinancialYearQuery);
            if (FinancialYearList.Count == 1)
            {
                Result = FinancialYearList[0];
            }
            else
            {
                Result = null;
            }
            return Result;
        } // GetFinancialYearByEndDate
        
        /// <summary>
        /// Sets both dates on one query, so a year matches only if both are equal. This is the
        /// lookup behind GetFinancialYearUniqueIdByDates.
        /// </summary>
        public static AccountsManagerInterfaceUnit.IFinancialYear GetFinancialYearByDates(TDateTime ABeginDate, TDateTime AEndDate, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            AccountsManagerInterfaceUnit.IFinancialYear Result;
            AccountsManagerInterfaceUnit.IFinancialYearQuery Query;
            AccountsManagerInterfaceUnit.IFinancialYearList FinancialYearList;
            Query = AM.NewFinancialYearQuery();
            Query.BeginDate = ABeginDate;
            Query.EndDate = AEndDate;
            FinancialYearList = AM.GetFinancialYearList(Query);
            if (FinancialYearList.Count == 1)
            {
                Result = FinancialYearList[0];
            }
            else
            {
                Result = null;
            }
            return Result;
        } // GetFinancialYearByDates
        
        /// <summary>
        /// Fetches every financial year with an unfiltered query and passes the list to
        /// TFinancialYearList.GetInstance. Its GetNextYear chooses the year after the given id, so
        /// ordering and the not-found result come from that class, not from this method.
        /// </summary>
        public static AccountsManagerInterfaceUnit.IFinancialYear GetNextFinancialYearByUniqueId(int AFinancialYearUniqueId, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            AccountsManagerInterfaceUnit.IFinancialYear Result;
            AccountsManagerInterfaceUnit.IFinancialYearQuery Query;
            AccountsManagerInterfaceUnit.IFinancialYearList Years;
            Query = AM.NewFinancialYearQuery();
            Years = AM.GetFinancialYearList(Query);
            Result = TFinancialYearList.GetInstance(Years).GetNextYear(AFinancialYearUniqueId);
            return Result;
        } // GetNextFinancialYearByUniqueId
        
        /// <summary>
        /// Same path as GetNextFinancialYearByUniqueId, but asks TFinancialYearList for the year
        /// before the given id.
        /// </summary>
        public static AccountsManagerInterfaceUnit.IFinancialYear GetPreviousFinancialYearByUniqueId(int AFinancialYearUniqueId, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            AccountsManagerInterfaceUnit.IFinancialYear Result;
            AccountsManagerInterfaceUnit.IFinancialYearQuery Query;
            AccountsManagerInterfaceUnit.IFinancialYearList Years;
            Query = AM.NewFinancialYearQuery();
            Years = AM.GetFinancialYearList(Query);
            Result = TFinancialYearList.GetInstance(Years).GetPreviousYear(AFinancialYearUniqueId);
            return Result;
        } // GetPreviousFinancialYearByUniqueId
        
        /// <summary>
        /// Passes the account id and year id straight to the manager's own GetFinancialYearBalance.
        /// No single-match check or null handling is added here.
        /// </summary>
        public static AccountsManagerInterfaceUnit.IBalance GetFinancialYearBalance(int AAccountUniqueId,
			int AFinancialYearUniqueId, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            return AM.GetFinancialYearBalance(AAccountUniqueId, AFinancialYearUniqueId);
        } // GetFinancialYearBalance
        
        /// <summary>
        /// Filters accounting object balances on the account, the accounting object and the
        /// financial year together. It returns the balance only when exactly one row matches, and
        /// null otherwise.
        /// </summary>
        public static AccountsManagerInterfaceUnit.IAccountingObjectBalance GetFinancialYearAccountingObjectBalance(
			int AAccountUniqueId, int AAccountingObjectUniqueId, int AFinancialYearUniqueId, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            AccountsManagerInterfaceUnit.IAccountingObjectBalance Result;
            AccountsManagerInterfaceUnit.IAccountingObjectBalanceList ARes;
            AccountsManagerInterfaceUnit.IAccountingObjectBalanceQuery Query;
            Query = AM.NewAccountingObjectBalanceQuery();
            Query.AccountUniqueId = AAccountUniqueId;
            Query.AccountingObjectUniqueId = AAccountingObjectUniqueId;
            Query.FinancialYearUniqueId = AFinancialYearUniqueId;
            ARes = AM.GetAccountingObjectBalanceList(Query);
            if (ARes.Count == 1)
            {
                Result = ARes[0];
            }
            else
            {
                Result = null;
            }
            return Result;
        } // GetFinancialYearAccountingObjectBalance
        
		/// <summary>
		/// Adds a financial year with the given dates if none exists.
		/// </summary>
		public static void AddFinancialYearIfNotExists(TDateTime BeginDate,
			TDateTime EndDate, AccountsManagerInterfaceUnit.IAccountsManager AM)
		{
			// The existence check needs an exact match on both dates. A year that overlaps the
			// range but has different dates does not count, so a new year is still added in that
			// case.
			AccountsManagerInterfaceUnit.IFinancialYearQuery FinancialYearQuery = AM.NewFinancialYearQuery();
			FinancialYearQuery.BeginDate = BeginDate;
			FinancialYearQuery.EndDate = EndDate;
			AccountsManagerInterfaceUnit.IFinancialYearList FinancialYearList = AM.GetFinancialYearList(FinancialYearQuery);
			if (FinancialYearList.Count == 0)
			{
				// A new year object is built from the two dates and saved through the same
				// add-or-modify call that AddOrModifyFinancialYear uses for edits.
				AM.AddOrModifyFinancialYear(AM.NewFinancialYear(BeginDate, EndDate));
			}
		}
        
		/// <summary>
		/// Constraint. Does not delete financial year.
		/// Year index 0 = year one, add or modify, financial year 1.
		/// Year index 1 = year two, add or modify, financial year 2.
		/// </summary>
		public static void AddOrModifyFinancialYear(TDateTime BeginDate,
			TDateTime EndDate, int YearIndex, AccountsManagerInterfaceUnit.IAccountsManager AM)
		{
			// YearIndex zero based so year zero = year 1 accountsmanager
			AccountsManagerInterfaceUnit.IFinancialYearList FinancialYearList = AM.GetLastXFinancialYearList(YearIndex + 1);
			// Asks for the last YearIndex+1 years. The count equals YearIndex+1 only when that
			// many exist, and then the entry at YearIndex is edited in place. Example: YearIndex 1
			// requests 2 years; if 2 come back, entry [1] is the target, but if only 1 exists the
			// else branch adds a year instead. Which year sits at each position depends on how the
			// manager orders that list. No branch here deletes a year.
			if (FinancialYearList.Count == YearIndex + 1)
			{
				// modify
				if ((FinancialYearList[YearIndex].BeginDate != BeginDate) ||
					(FinancialYearList[YearIndex].EndDate != EndDate))
				{
					// Both dates are written and the year is saved only when at least one of them
					// differs, so an unchanged year causes no save call.
					FinancialYearList[YearIndex].BeginDate = BeginDate;
					FinancialYearList[YearIndex].EndDate = EndDate;
					AM.AddOrModifyFinancialYear(FinancialYearList[YearIndex]);
				}
			}
			else
			{
				// Fewer years exist than the index needs, so this falls back to adding one. That
				// add is skipped if a year with exactly these dates is already present.
				AddFinancialYearIfNotExists(BeginDate, EndDate, AM);
			}
		}
		
		/// <summary>
		/// Deletes the last financial year.
		/// </summary>
		/// <param name="YearIndex">0 zero based.</param>
		public static void DeleteFinancialYear(int YearIndex, AccountsManagerInterfaceUnit.IAccountsManager AM)
		{
			// YearIndex zero based so year zero = year 1 accountsmanager
			AccountsManagerInterfaceUnit.IFinancialYearList FinancialYearList = AM.GetLastXFinancialYearList(YearIndex + 2);
			// Asks for one year more than the index needs (YearIndex+2), so that the count shows
			// whether any year lies beyond the target. Deletion goes ahead only when exactly
			// YearIndex+1 come back, which means the target is the last year. Example: YearIndex 0
			// requests 2; with one year stored the count is 1 and entry [0] is deleted, but with
			// two or more stored the count is 2 and the method throws. A count below YearIndex+1
			// also throws.
			if (FinancialYearList.Count == YearIndex + 1)
			{
				AM.DeleteFinancialYear(FinancialYearList[YearIndex]);
			}
			else
			{
				// The same exception covers both cases: a later year exists, or too few years
				// exist for the index.
				throw new System.Exception("TAMUtilities.DeleteFinancialYear: Not deleting last year in Accounts manager.");
			}
		}
        
		/// <summary>
		/// Returns the year's period ids as one string with a comma before and after every id.
		/// Example: periods 4 and 7 give ",4,7,", and a year with no periods gives ",". Because
		/// every id is bracketed by commas, a search for ",4," cannot match inside ",14,".
		/// </summary>
		public static string GetAllPeriodUniqueIdsForFinancialYear(int AFinancialYearUniqueId,
			AccountsManagerInterfaceUnit.IAccountsManager AM)
		{
			int PeriodIndex;
			string PListUsedPeriods = ",";
			AccountsManagerInterfaceUnit.IPeriodQuery PeriodQuery = AM.NewPeriodQuery();
			PeriodQuery.FinancialYearUniqueId = AFinancialYearUniqueId;
			AccountsManagerInterfaceUnit.IPeriodList ARes = AM.GetPeriodList(
				PeriodQuery);
			for (PeriodIndex = 0; PeriodIndex <= ARes.Count - 1; PeriodIndex++)
			{
				PListUsedPeriods = PListUsedPeriods
					+ SysUtils.IntToStr(ARes[PeriodIndex].UniqueId) +
					",";
			}
			return PListUsedPeriods;
		} // GetAllPeriodUniqueIdsForFinancialYear
        
        /// <summary>
        /// Looks up an account by its unique id. It returns the account only for a single match,
        /// and null when there is none or more than one.
        /// </summary>
        public static AccountsManagerInterfaceUnit.IAccount GetAccountByUniqueId(int UniqueId, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            AccountsManagerInterfaceUnit.IAccount Result;
            AccountsManagerInterfaceUnit.IAccountQuery AccountQuery = AM.NewAccountQuery();
            AccountQuery.AccountUniqueId = UniqueId;
            AccountsManagerInterfaceUnit.IAccountList AccountList;
            AccountList = AM.GetAccountList(AccountQuery);
            if (AccountList.Count == 1)
            {
                Result = AccountList[0];
            }
            else
            {
                Result = null;
            }
            return Result;
        } // GetAccountByUniqueId
        
        /// <summary>
        /// The ledger entry's JournalEntryUniqueId is read before any query, so LedgerEntry must
        /// not be null. The result is the single matching journal entry, or null.
        /// </summary>
        public static AccountsManagerInterfaceUnit.IJournalEntry GetJournalEntry(AccountsManagerInterfaceUnit.ILedgerEntry LedgerEntry,
			AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            AccountsManagerInterfaceUnit.IJournalEntry Result;
            AccountsManagerInterfaceUnit.IJournalEntryQuery JournalEntryQuery = AM.NewJournalEntryQuery();
            JournalEntryQuery.JournalEntryUniqueId = LedgerEntry.JournalEntryUniqueId;
            AccountsManagerInterfaceUnit.IJournalEntryList JournalEntryList;
            JournalEntryList = AM.GetJournalEntryList(JournalEntryQuery);
            if (JournalEntryList.Count == 1)
            {
                Result = JournalEntryList[0];
            }
            else
            {
                Result = null;
            }
            return Result;
        } // GetJournalEntry
        
        /// <summary>
        /// Follows JournalEntry.JournalUniqueId to its journal, so JournalEntry must not be null.
        /// Zero or several matching journals give null.
        /// </summary>
        public static AccountsManagerInterfaceUnit.IJournal GetJournal(AccountsManagerInterfaceUnit.IJournalEntry JournalEntry, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            AccountsManagerInterfaceUnit.IJournal Result;
            AccountsManagerInterfaceUnit.IJournalQuery JournalQuery = AM.NewJournalQuery();
            JournalQuery.JournalUniqueId = JournalEntry.JournalUniqueId;
            AccountsManagerInterfaceUnit.IJournalList JournalList = AM.GetJournalList(JournalQuery);
            if (JournalList.Count == 1)
            {
                Result = JournalList[0];
            }
            else
            {
                Result = null;
            }
            return Result;
        } // GetJournal
        
        /// <summary>
        /// Builds the same comma-bracketed string as GetAllPeriodUniqueIdsForFinancialYear,
        /// covering all journals ordered by journal id. Example: journals 2 and 9, descending, give
        /// ",9,2,".
        /// </summary>
        public static string GetAllJournalUniqueIdsSortedByJournalId(AccountsManagerInterfaceUnit.IAccountsManager AM, [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool ASortDirectionAscending)
        {
            int JournalIndex;
            string PListAllJournalUniqueIdsSortedByOrder = ",";
            // Build up a string in the sort order required containing all journal
            // unique ids.
            AccountsManagerInterfaceUnit.IJournalQuery JournalQuery = AM.NewJournalQuery();
            JournalQuery.SortOrder = AccountsManagerInterfaceUnit.TJournalSortOrder.jsoJournalId;
            // Only the descending case sets a direction. The ascending case keeps whatever
            // direction the query starts with.
            if (!ASortDirectionAscending)
            {
                JournalQuery.SortDirection = AccountsManagerInterfaceUnit.TSortDirection.sdDescending;
            }
            AccountsManagerInterfaceUnit.IJournalList ARes = AM.GetJournalList(
				JournalQuery);
            // Ids are appended in the order the list returns them, so the string carries the
            // requested sort order.
            for (JournalIndex = 0; JournalIndex <= ARes.Count - 1; JournalIndex++)
            {
                PListAllJournalUniqueIdsSortedByOrder
					= PListAllJournalUniqueIdsSortedByOrder +
					SysUtils.IntToStr(ARes[JournalIndex].UniqueId) +
					",";
            }
            return PListAllJournalUniqueIdsSortedByOrder;
        } // GetAllJournalUniqueIdsSortedByJournalId
        
        /// <summary>
        /// Resolves the journal entry from the journal id, entry id and year through the manager,
        /// then lists that entry's ledger entries. When no journal entry is found the result is
        /// null, not an empty list, so callers must test for null.
        /// </summary>
        public static AccountsManagerInterfaceUnit.ILedgerEntryList GetLedgerEntriesForJournalEntry(
			AccountsManagerInterfaceUnit.IAccountsManager AM, [System.Runtime.InteropServices.InAttribute()] string JournalId,
			[System.Runtime.InteropServices.InAttribute()] string JournalEntryId,
				int FinancialYearUniqueId, [System.Runtime.InteropServices.DefaultParameterValueAttribute((-1))] int AccountUniqueId)
        {
            AccountsManagerInterfaceUnit.ILedgerEntryList Result;
            AccountsManagerInterfaceUnit.IJournalEntry JournalEntry = AM.GetJournalEntry(JournalId, JournalEntryId, FinancialYearUniqueId);
            if (JournalEntry != null)
            {
                AccountsManagerInterfaceUnit.ILedgerEntryQuery LedgerEntryQuery = AM.NewLedgerEntryQuery();
                LedgerEntryQuery.JournalEntryUniqueId = JournalEntry.UniqueId;
                // -1 means "any account". Any other value narrows the list to ledger entries on
                // that one account.
                if (AccountUniqueId != (-1))
                {
                    LedgerEntryQuery.AccountUniqueId = AccountUniqueId;
                }
                Result = AM.GetLedgerEntryList(LedgerEntryQuery);
            }
            else
            {
                Result = null;
            }
            return Result;
        } // GetLedgerEntriesForJournalEntry
        
        /// <summary>
        /// Returns an array of the Unique Ids corresponding to an array of Application
        /// Ids in the Journal Entry Origin Database.
        /// It will not include the unique ids of any Origins whose Application Ids are
        /// not in the array.
        /// </summary>
        public static int[] GetArrayOfJournalEntryOriginUniqueIdByArrayOfApplicationId(string[] ArrayOfJournalEntryApplicationId,
			AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
			// The caller's array is cloned and the parameter is pointed at the copy, so later
			// steps never touch the caller's array.
			if (ArrayOfJournalEntryApplicationId != null)
			{
				ArrayOfJournalEntryApplicationId = (string[])ArrayOfJournalEntryApplicationId.Clone();
			}
            int i;
            int j;
            // The result stays null when the input is null or empty, or when no application id
            // matches any origin. Callers get null rather than an empty array.
            int[] ArrayOfJournalEntryOriginUniqueIds = null;
			AccountsManagerInterfaceUnit.IJournalEntryOriginList JournalEntryOriginList;
            AccountsManagerInterfaceUnit.IJournalEntryOriginQuery JournalEntryOriginQuery;
            if ((ArrayOfJournalEntryApplicationId != null ? ArrayOfJournalEntryApplicationId.Length : 0) != 0)
            {
                JournalEntryOriginQuery = AM.NewJournalEntryOriginQuery();
                JournalEntryOriginQuery.SortOrder = AccountsManagerInterfaceUnit.TJournalEntryOriginSortOrder.jeosoUniqueId;
                // Loads every origin sorted by unique id and tests each one against every
                // requested application id. Output order therefore follows the origin list, not
                // the input. Example: inputs ["B","A"] with origin 3 for A and origin 5 for B give
                // [3,5].
                JournalEntryOriginList = AM.GetJournalEntryOriginList(JournalEntryOriginQuery);
                for (i = 0; i <= JournalEntryOriginList.Count - 1; i++)
                {
                    for (j = 0; j <= ((ArrayOfJournalEntryApplicationId != null ? ArrayOfJournalEntryApplicationId.Length : 0) - 1); j++)
                    {
                        // AnsiSameText compares without regard to case, so "abc" and "ABC" count
                        // as the same application id.
                        if (SysUtils.AnsiSameText(JournalEntryOriginList[i].ApplicationId,
							ArrayOfJournalEntryApplicationId[j]))
                        {
							// The array grows by one slot for each match, and the next line writes
							// the origin's id into the new last slot.
							Array.Resize(ref ArrayOfJournalEntryOriginUniqueIds,
								(ArrayOfJournalEntryOriginUniqueIds != null ? ArrayOfJournalEntryOriginUniqueIds.Length : 0) + 1);
                            ArrayOfJournalEntryOriginUniqueIds[(ArrayOfJournalEntryOriginUniqueIds != null ? ArrayOfJournalEntryOriginUniqueIds.Length : 0) - 1] = JournalEntryOriginList[i].UniqueId;
                            // Leaving the inner loop after the first hit means an origin is added
                            // at most once, even if its application id appears twice in the input.
                            break;
                        }
                    }
                }
            }
            return ArrayOfJournalEntryOriginUniqueIds;
        } // GetArrayOfJournalEntryOriginUniqueIdByArrayOfApplicationId
        
        /// <summary>
        /// Sets the closing balances of the last financial year to zero.
        /// </summary>
        public static void SetLastFinancialYearClosingBalancesToZero(AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            // Requests only the last year. When no year exists the count is 0 and nothing is
            // changed.
            AccountsManagerInterfaceUnit.IFinancialYearList FinancialYearList = AM.GetLastXFinancialYearList(1);
            if (FinancialYearList.Count == 1)
            {
                SetFinancialYearClosingBalancesToZero(AM, FinancialYearList[0].UniqueId);
            }
        } // SetLastFinancialYearClosingBalancesToZero
        
        /// <summary>
        /// Sets the closing balances of the financial year to zero.
        /// </summary>
        public static void SetFinancialYearClosingBalancesToZero(AccountsManagerInterfaceUnit.IAccountsManager AM,
			int FinancialYearUniqueId)
        {
            // -1 means "no year", so the method returns without querying or writing anything.
            if (FinancialYearUniqueId != (-1))
            {
                int BalanceIndex;
                AccountsManagerInterfaceUnit.IBalanceQuery BalanceQuery = AM.NewBalanceQuery();
                BalanceQuery.FinancialYearUniqueId = FinancialYearUniqueId;
                AccountsManagerInterfaceUnit.IBalanceList BalanceList = AM.GetBalanceList(BalanceQuery);

                // Each balance is saved on its own through AddOrModifyBalance, and only when its
                // closing value is not already zero, so balances that are already zero cause no
                // write.
                for (BalanceIndex = 0; BalanceIndex <= BalanceList.Count - 1; BalanceIndex++)
                {
                    if (BalanceList[BalanceIndex].Closing != (Currency)0)
                    {
                        BalanceList[BalanceIndex].Closing = (Currency)0;
                        AM.AddOrModifyBalance(BalanceList[BalanceIndex]);
                    }
                }
            }
        } // SetFinancialYearClosingBalancesToZero
        
        /// <summary>
        /// Finds the year by exact begin and end dates and zeroes its closing balances through the
        /// id overload. If zero or several years match, no balance changes.
        /// </summary>
        public static void SetFinancialYearClosingBalancesToZero(AccountsManagerInterfaceUnit.IAccountsManager AM, TDateTime BeginDate,
			TDateTime EndDate)
        {
            AccountsManagerInterfaceUnit.IFinancialYearQuery FinancialYearQuery = AM.NewFinancialYearQuery();
            FinancialYearQuery.BeginDate = BeginDate;
            FinancialYearQuery.EndDate = EndDate;
            AccountsManagerInterfaceUnit.IFinancialYearList FinancialYearList = AM.GetFinancialYearList(FinancialYearQuery);
            if (FinancialYearList.Count == 1)
            {
                SetFinancialYearClosingBalancesToZero(AM, FinancialYearList[0].UniqueId);
            }
        } // SetFinancialYearClosingBalancesToZero
        
        /// <summary>
        /// For income accounts the result is the closing balance of the previous year or period.
        /// For every other account type it is the opening balance of this year or period. GetPeriod
        /// picks GetPeriodBalance; otherwise the account's indexer is read by year id. Example: an
        /// income account whose previous year 12 closed at 500 returns 500 and ignores this year's
        /// id. The result stays 0 when the relevant id is -1 or no balance is found.
        /// </summary>
        public static Currency GetOpeningOrLastYearsClosing(AccountsManagerInterfaceUnit.IAccount Account, int ThisYearOrPeriodUniqueId,
            int PreviousYearOrPeriodUniqueId, [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool GetPeriod)
        {
            Currency Result = (Currency)0;
            AccountsManagerInterfaceUnit.IBalance Balance;
            if (Account.AccountType == AccountsManagerInterfaceUnit.TAccountType.atIncome)
            {
                if (PreviousYearOrPeriodUniqueId != (-1))
                {
                    if (GetPeriod)
                    {
                        Balance = Account.GetPeriodBalance(PreviousYearOrPeriodUniqueId);
                    }
                    else
                    {
                        Balance = Account[PreviousYearOrPeriodUniqueId];
                    }
                    if (Balance != null)
                    {
                        Result = Balance.Closing;
                    }
                }
            }
            else
            {
                if (ThisYearOrPeriodUniqueId != (-1))
                {
                    if (GetPeriod)
                    {
                        Balance = Account.GetPeriodBalance(ThisYearOrPeriodUniqueId);
                    }
                    else
                    {
                        Balance = Account[ThisYearOrPeriodUniqueId];
                    }
                    if (Balance != null)
                    {
                        Result = Balance.Opening;
                    }
                }
            }
            
            return Result;
        } // GetOpeningOrLastYearsClosing
        
        /// <summary>
        /// Fetches every ledger entry that belongs to the journal entry and deletes them one at a
        /// time, leaving the journal entry itself in place. An empty list deletes nothing.
        /// </summary>
        public static void DeleteLedgerEntriesForJournalEntry(int JournalEntryUniqueId, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            int Index;
            AccountsManagerInterfaceUnit.ILedgerEntryQuery LedgerEntryQuery = AM.NewLedgerEntryQuery();
            LedgerEntryQuery.JournalEntryUniqueId = JournalEntryUniqueId;
            AccountsManagerInterfaceUnit.ILedgerEntryList LedgerEntryList = AM.GetLedgerEntryList(LedgerEntryQuery);
            for (Index = 0; Index <= LedgerEntryList.Count - 1; Index++)
            {
                AM.DeleteLedgerEntry(LedgerEntryList[Index]);
            }
        } // DeleteLedgerEntriesForJournalEntry
        
        /// <summary>
        /// True when at least one accounting object has the given type, and false when the query
        /// returns none.
        /// </summary>
        public static bool AccountingObjectsOfThisTypeExist(int AccountingObjectTypeUniqueId, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            bool Result;
            AccountsManagerInterfaceUnit.IAccountingObjectQuery AccountingObjectQuery = AM.NewAccountingObjectQuery();
            AccountingObjectQuery.AccountingObjectTypeUniqueId = AccountingObjectTypeUniqueId;
            Result = AM.GetAccountingObjectList(AccountingObjectQuery).Count != 0;
            return Result;
        } // AccountingObjectsOfThisTypeExist
        
        /// <summary>
        /// Runs one accounting object query per type through AccountingObjectsOfThisTypeExist, so
        /// the number of manager calls grows with the number of types. A type with no objects adds
        /// nothing to the count.
        /// </summary>
        public static int AccountingObjectTypesWithAnyObjectsCount(AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            int Result;
            int Index;
            AccountsManagerInterfaceUnit.IAccountingObjectTypeQuery AccountingObjectQuery = AM.NewAccountingObjectTypeQuery();
            AccountsManagerInterfaceUnit.IAccountingObjectTypeList AccountingObjectList = AM.GetAccountingObjectTypeList(AccountingObjectQuery);
            Result = 0;
            for (Index = 0; Index <= AccountingObjectList.Count - 1; Index++)
            {
                if (AccountingObjectsOfThisTypeExist(AccountingObjectList[Index].UniqueId, AM))
                {
                    Result++;
                }
            }
            return Result;
        } // AccountingObjectTypesWithAnyObjectsCount     
        
        /// <summary>
        /// Matches on journal, entry id and year. When several entries match, only the first
        /// entry's Cancelled flag decides the result. No match at all returns true.
        /// </summary>
        public static bool JournalEntryIsCancelledOrDoesNotExist(int JournalUniqueId,
            [System.Runtime.InteropServices.InAttribute()] string JournalEntryId, int FinancialYearUniqueId, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            bool Result;
            AccountsManagerInterfaceUnit.IJournalEntryQuery JournalEntryQuery;
            AccountsManagerInterfaceUnit.IJournalEntryList JournalEntryList;
            JournalEntryQuery = AM.NewJournalEntryQuery();
            JournalEntryQuery.JournalUniqueId = JournalUniqueId;
            JournalEntryQuery.JournalEntryId = JournalEntryId;
            JournalEntryQuery.FinancialYearUniqueId = FinancialYearUniqueId;
            JournalEntryList = AM.GetJournalEntryList(JournalEntryQuery);
            if (JournalEntryList.Count != 0)
            {
                Result = JournalEntryList[0].Cancelled;
            }
            else
            {
                Result = true;
            }
            return Result;
        } // JournalEntryIsCancelledOrDoesNotExist
        
        /// <summary>
        /// Returns true if all Journal Entries with the JournalUniqueId and the
        /// JournalEntryOriginUniqueId, are cancelled (if there are no Journal Entries, then
        /// all Journal Entries with the ids are cancelled, since there are none).
        /// </summary>
        public static bool JournalEntriesAreCancelledOrDoNotExist(int JournalUniqueId, int JournalEntryOriginUniqueId,
			int FinancialYearUniqueId, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            int Index;
            bool Result;
            AccountsManagerInterfaceUnit.IJournalEntryQuery JournalEntryQuery;
            AccountsManagerInterfaceUnit.IJournalEntryList JournalEntryList;
            JournalEntryQuery = AM.NewJournalEntryQuery();
            JournalEntryQuery.JournalUniqueId = JournalUniqueId;
            JournalEntryQuery.JournalEntryOriginUniqueId = JournalEntryOriginUniqueId;
            JournalEntryQuery.FinancialYearUniqueId = FinancialYearUniqueId;
            JournalEntryList = AM.GetJournalEntryList(JournalEntryQuery);
            // Starting at true makes an empty list return true. The first entry that is not
            // cancelled sets false and ends the loop.
            Result = true;
            for (Index = 0; Index <= JournalEntryList.Count - 1; Index++)
            {
                if (!JournalEntryList[Index].Cancelled)
                {
                    Result = false;
                    break;
                }
            }
            return Result;
        } // JournalEntriesAreCancelledOrDoNotExist
        
        /// <summary>
        /// Because CheckSumInAccountList returns 0 for a null manager or a -1 year, those inputs
        /// also report true here.
        /// </summary>
        public static bool CheckSumIsZeroInAccountList(AccountsManagerInterfaceUnit.IAccountsManager AM, int FinancialYearUniqueId)
        {
            return CheckSumInAccountList(AM, FinancialYearUniqueId) == (Currency)0;
        } // CheckSumIsZeroInAccountList
        
        /// <summary>
        /// Returns the sum of the closing balances of the non-internal accounts in the
        /// financial year.
        /// </summary>
        public static Currency CheckSumInAccountList(AccountsManagerInterfaceUnit.IAccountsManager AM, int FinancialYearUniqueId)
        {
            int AccountIndex;
            Currency Result = (Currency)0;
            // A null manager or a -1 year returns 0 without any query.
            if (AM != null && FinancialYearUniqueId != -1)
            {
                AccountsManagerInterfaceUnit.IAccountQuery AccountQuery = AM.NewAccountQuery();
                AccountQuery.FinancialYearUniqueId = FinancialYearUniqueId;
                // ebFalse limits the sum to accounts that are not marked internal.
                AccountQuery.Internal = AccountsManagerInterfaceUnit.TExtendedBoolean.ebFalse;
                AccountsManagerInterfaceUnit.IAccountList AccountList;
                AccountList = AM.GetAccountList(AccountQuery);
                for (AccountIndex = 0; AccountIndex <= AccountList.Count - 1; AccountIndex++)
                {
                    // Each account's balance for the year is read through its indexer, and its
                    // closing value is added to the total. Example: closings of 100, -40 and -60
                    // sum to 0, so CheckSumIsZeroInAccountList returns true.
                    Result += AccountList[AccountIndex][FinancialYearUniqueId].Closing;
                }
            }
            return Result;
        } // CheckSumInAccountList

        /// <summary>
        /// Checks if there are any Journal Entries between two dates.
        /// </summary>
        public static bool CheckPresenceOfJournalEntrys(TDateTime BeginDate, TDateTime EndDate, AccountsManagerInterfaceUnit.IAccountsManager AM)
        {
            bool Result = false;
            int JournalEntryCount;
            int LedgerEntryCount;
            int[] ArrayOfJournalEntryOriginUniqueIds = null;
            // A null manager returns false without any call to it.
            if (AM != null)
            {
				ArrayOfJournalEntryOriginUniqueIds = new int[0];
                // The empty strings, false flags and empty origin array leave the other filters at
                // whatever the manager makes of those values. Only the journal entry count decides
                // the result, and the ledger entry count is read out but not used.
                AM.GetJournalEntryCountAndLedgerEntryCount(BeginDate, EndDate, "", "", false, false, "", "",
                    ArrayOfJournalEntryOriginUniqueIds, out JournalEntryCount, out LedgerEntryCount);

                Result = JournalEntryCount > 0;
            }
            return Result;
        } // CheckPresenceOfJournalEntrys
    }
}
