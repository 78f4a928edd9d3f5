/*
 * Builds one sorted list that compares each account in the account list with a SIE model before an
 * opening-balance check. Opening balances come from the model's last financial year, and result
 * accounts from the year before it. Account-list entries carry their index, account object and
 * internal flag. SIE accounts whose id is not in the account list are added with index -1 and no
 * account object, and the combined list is sorted at the end.
 */
using AccountsManagerInterfaceUnit;
using SieModelPart2Unit;
using SieModelUnit;
using System;
using System.Collections.Generic;

namespace WeltaTix.Modules.Imports.Sie
{
    public class MergeOpeningTestAccLists
    {
        public List<AccCheckOpening> List { get; private set; }
        public bool NextYearDataExists { get; private set; }

        public MergeOpeningTestAccLists(IAccountList accountList, IFinancialYear financialYear, IFinancialYear financialYearInSieYear, TSieModel sieModel)
        {
            List = new List<AccCheckOpening>();
            AccCheckOpening accCheck;
            TAccount account;
            bool periodisering = false;

            // The previous year is found relative to the last one, so both comparisons refer to
            // the model's final two years.
            TFinancialYear lastSieFinancialYear = sieModel.FinancialYearCollection.GetLastFinancialYear();
            TFinancialYear previousSieFinancialYear = sieModel.FinancialYearCollection.GetPreviousFinancialYear(lastSieFinancialYear);

            for (Int32 n = 0; n < accountList.GetCount(); n++)
            {
                accCheck = new AccCheckOpening();

                // Konto finns i Cyvevia
                accCheck.IndexInAM = n;
                accCheck.AccountId = accountList.GetAccount(n).AccountId;
                accCheck.AccountName = accountList.GetAccount(n).GetAccountName();
                accCheck.AccAMM = accountList.GetAccount(n);
                accCheck.AccOpeningBalSM = lastSieFinancialYear.OpeningBalanceCollection.FindOpeningBalance(accountList.GetAccount(n).AccountId);
                // The ?. operator leaves AccPrevResultSM null when the model has no previous year,
                // e.g. a SIE file holding a single financial year.
                accCheck.AccPrevResultSM = previousSieFinancialYear?.ResultAccountCollection.FindResultAccount(accountList.GetAccount(n).AccountId);
                accCheck.IsInternal = accountList.GetAccount(n).GetInternal();

                List.Add(accCheck);
            }

            // Konto som ej finns i cyvevia
            for (Int32 n = 0; n < sieModel.AccountCollection.Count; n++)
            {
                account = sieModel.AccountCollection[n];
                // AccountExists rescans the whole account list for each SIE account, matching by
                // AccountId.
                if (!AccountExists(accountList, account))
                {
                    accCheck = new AccCheckOpening();
                    // -1 and a null AccAMM mark a SIE-only account; such entries are never treated
                    // as internal.
                    accCheck.IndexInAM = -1;
                    accCheck.AccountId = account.AccountId;
                    accCheck.AccountName = account.AccountName;
                    accCheck.AccAMM = null;
                    accCheck.AccOpeningBalSM = lastSieFinancialYear.OpeningBalanceCollection.FindOpeningBalance(account.AccountId);
                    // The same null rule as above applies: with no previous SIE year this stays
                    // null.
                    accCheck.AccPrevResultSM = previousSieFinancialYear?.ResultAccountCollection.FindResultAccount(account.AccountId);
                    accCheck.IsInternal = false;

                    List.Add(accCheck);
                }
            }

            // Sorting follows AccCheckOpening's default comparison, which mixes both kinds of
            // entry.
            List.Sort();
        }

        /// <summary>
        /// Exact == match on AccountId; the first hit returns true.
        /// </summary>
        private bool AccountExists(IAccountList accountList, TAccount accountSM)
        {
            for (Int32 n = 0; n < accountList.GetCount(); n++)
            {
                if (accountSM.AccountId == accountList.GetAccount(n).AccountId)
                    return true;
            }
            return false;
        }
    }
}
