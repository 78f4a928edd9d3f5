/*
 * Builds one sorted list that compares each account in the account list with the last financial
 * year of a SIE model before a closing-balance check. Every account-list entry gets its index, id,
 * name, its closing balance and result account from that SIE year, and its internal flag.
 * NextYearDataExists becomes true as soon as any account's balance for the given financial year
 * has an opening different from its closing. SIE accounts whose id is absent from the account list
 * are then added with index -1 and no account object. The combined list is sorted at the end.
 */
using AccountsManagerInterfaceUnit;
using SieModelPart2Unit;
using SieModelUnit;
using System;
using System.Collections.Generic;

namespace WeltaTix.Modules.Imports.Sie
{
    public class MergeClosingTestAccLists
    {
        public List<AccCheckClosing> List { get; private set; }
        public bool NextYearDataExists { get; private set; }

        public MergeClosingTestAccLists(IAccountList accountList, IFinancialYear financialYear, TSieModel sieModel)
        {
            List = new List<AccCheckClosing>();
            NextYearDataExists = false;

            AccCheckClosing accCheck;

            // All SIE lookups use only the model's last financial year; the financialYear argument
            // is used only for the opening/closing comparison below.
            TFinancialYear sieFinancialYear = sieModel.FinancialYearCollection.GetLastFinancialYear();

            for (Int32 n = 0; n < accountList.GetCount(); n++)
            {
                accCheck = new AccCheckClosing();

                // Konto finns i Cyvevia
                accCheck.IndexInAM = n;
                accCheck.AccountId = accountList.GetAccount(n).AccountId;
                accCheck.AccountName = accountList.GetAccount(n).GetAccountName();
                accCheck.AccAMM = accountList.GetAccount(n);
                // Lookups go by AccountId, so an account-list entry is paired with the SIE data
                // whose id matches it.
                accCheck.AccClosingBalSM = sieFinancialYear.ClosingBalanceCollection.FindClosingBalance(accountList.GetAccount(n).AccountId);
                accCheck.AccResSM = sieFinancialYear.ResultAccountCollection.FindResultAccount(accountList.GetAccount(n).AccountId);
                accCheck.IsInternal = accountList.GetAccount(n).GetInternal();

                IBalance bal = accountList.GetAccount(n).GetFinancialYearBalance(financialYear.GetUniqueId());
                // E.g. opening 0 and closing 500 set the flag. It is never reset, so one such
                // account is enough.
                if (bal.GetOpening() != bal.GetClosing())
                    NextYearDataExists = true; // Årsomslut i cyvevia innebär att det oftast finns värden för nästa år... (Mer exakt är väl att om det finns ingående balans)

                List.Add(accCheck);
            }

            // AccountExists scans the whole account list for each SIE account, so this pass costs
            // the number of SIE accounts times the number of list accounts.
            for (Int32 n = 0; n < sieModel.AccountCollection.Count; n++)
            {
                TAccount account = sieModel.AccountCollection[n];

                // Konto som ej finns i cyvevia
                if (!AccountExists(accountList, account))
                {
                    accCheck = new AccCheckClosing();
                    // -1 and a null AccAMM mark an account that exists only in the SIE model;
                    // IsInternal is false for every such entry.
                    accCheck.IndexInAM = -1;
                    accCheck.AccountId = account.AccountId;
                    accCheck.AccountName = account.AccountName;
                    accCheck.AccAMM = null;
                    accCheck.AccClosingBalSM = sieFinancialYear.ClosingBalanceCollection.FindClosingBalance(account.AccountId);
                    accCheck.AccResSM = sieFinancialYear.ResultAccountCollection.FindResultAccount(account.AccountId);
                    accCheck.IsInternal = false;

                    List.Add(accCheck);
                }
            }

            // Sorting runs after both passes, so list accounts and SIE-only accounts end up
            // interleaved in the order of AccCheckClosing's default comparison.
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
