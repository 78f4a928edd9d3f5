/*
 * Checks a parsed SIE import model before and after import, and reports the differences it finds
 * as TSieImportError objects. The checks cover several things: opening balances against the
 * previous year's closing balances inside the file, account types against account-number ranges,
 * and totals kept by the accounts manager. They also compare the file's last year with the stored
 * years on either side, look for duplicate vouchers, and flag unbalanced journal entries. Most
 * checks collect errors into a local list, may show them in SieImportControlDlg, and then move
 * them into the caller's total list. GetJournalInfoList builds per-journal summaries with gaps and
 * repeats in the numeric original voucher ids.
 */
using ISieImportControlServiceUnit;
using System.Diagnostics.CodeAnalysis;
using BaseAppStorageUnit;
using AuditStorageUnit;
using AMUtilitiesUnit;
using AccountsManagerInterfaceUnit;
using CYVEVIADateUnit;
using FinancialYearsManagerUnit;
using Borland.Delphi;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using SieModelUnit;
using SieModelPart2Unit;
using SieModelJournalEntryUnit;
using SieModelLedgerEntryUnit;
using SortedObjectListUnit;
using DataProviderInterfaceUnit;
using Borland.Delphi.System;
using TAccountType = SieModelPart2Unit.TAccountType;
using IFinancialYear = AccountsManagerInterfaceUnit.IFinancialYear;

namespace WeltaTix.Modules.Imports.Sie
{
    /// <summary>
    /// Holds no fields, so every check works only on its arguments and on the accounts manager
    /// reached through the storage unit.
    /// </summary>
    public class SieImportControl: ISieImportControlService
    {
        /// <summary>
        /// Appends errorList to totalErrList and then empties errorList, so the same errors are
        /// never moved twice. A null errorList is ignored, but totalErrList must not be null.
        /// </summary>
        public void MoveErrorToTotal(List<TSieImportError> errorList, List<TSieImportError> totalErrList)
        {
            if (errorList != null)
            {
                totalErrList.AddRange(errorList);
                errorList.Clear();
            }
        }

        /// <summary>
        /// Converts the Delphi date to a DateTime and formats it as year-month-day with dashes, for
        /// example 2023-01-31. The labels built from it are used in the error messages of the year
        /// comparisons.
        /// </summary>
        public static string VisualDate(TDateTime date)
        {
            DateTime localDate = (DateTime)date;
            return localDate.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Compares every opening balance of financialYear with the closing balance of the same
        /// account id in prevFinacialYear, and adds a SieDiffAccountError when the amounts differ.
        /// Example: closing 1500 in the previous year and opening 1400 in this year gives one error
        /// carrying both amounts and both boundary dates. Accounts that have no closing balance in
        /// the previous year are not reported.
        /// </summary>
        private void CheckBalance(List<TSieImportError> siefileErrList, TSieModel sieModel, TFinancialYear financialYear, TFinancialYear prevFinacialYear)
        {
            for (int i = 0; i < financialYear.OpeningBalanceCollection.Count; ++i)
            {
                TOpeningBalance opBalance = financialYear.OpeningBalanceCollection[i];
                TClosingBalance closingBalance = prevFinacialYear.ClosingBalanceCollection.FindClosingBalance(opBalance.AccountId);
                string accountName = sieModel.AccountCollection.FindAccountById(opBalance.AccountId).AccountName;

                if ((closingBalance != null) && (opBalance != null) && (opBalance.Amount != closingBalance.Amount))
                {
                    accountName = sieModel.AccountCollection.FindAccountById(opBalance.AccountId).AccountName;
                    siefileErrList.Add(new SieDiffAccountError(accountName, opBalance.AccountId, closingBalance.Amount, opBalance.Amount, VisualDate(prevFinacialYear.EndDate), VisualDate(financialYear.BeginningDate)));
                }
            }
        }

        /// <summary>
        /// Expects a TAuditStorageUnit. With any other storage unit the "as" cast yields null, and
        /// the call then throws.
        /// </summary>
        private IDataProvider GetDataProvider(TBaseAppStorageUnit appStorageUnit)
        {
            return (appStorageUnit as TAuditStorageUnit).GetDataProvider();
        }

        /// <summary>
        /// Returns false only when errors were found and the dialog returned false. The finally
        /// block moves the collected errors to totalErrList even if a lookup throws.
        /// </summary>
        public bool CheckSieModelBalance(List<TSieImportError> totalErrList, TBaseAppStorageUnit appStorageUnit, TSieModel sieModel)
        {
            bool result = true;
            List<TSieImportError> siefileErrList = new List<TSieImportError>();
            try
            {
                TFinancialYearCollection financialYearCollection = sieModel.FinancialYearCollection;

                // A model with only one year has nothing to compare against, so no check is made.
                if (financialYearCollection.Count > 1)
                {
                    TFinancialYear currFinancialYear = financialYearCollection.GetLastFinancialYear();
                    TFinancialYear prevFinancialYear = financialYearCollection.GetPreviousFinancialYear(currFinancialYear);
                    // Walks backwards from the last year, checking each adjacent pair once. With
                    // years A, B and C it checks C against B, then B against A. After A, the
                    // previous year is null, so the remaining passes do nothing.
                    for (int i = 0; i < financialYearCollection.Count; ++i)
                    {
                        if (prevFinancialYear != null)
                        {
                            CheckBalance(siefileErrList, sieModel, currFinancialYear, prevFinancialYear);
                            currFinancialYear = prevFinancialYear;
                            prevFinancialYear = financialYearCollection.GetPreviousFinancialYear(currFinancialYear);
                        }
                    }
                }
                // The dialog is shown only when this check found errors. Its return value decides
                // whether the import may go on.
                if (siefileErrList != null && siefileErrList.Count > 0)
                {
                    if (!ShowSieImportControlDialog(siefileErrList, appStorageUnit, sieModel.SourceFileName, false, TSieImportControlTabIndex.none)) result = false;
                }
            }
            finally
            {
                MoveErrorToTotal(siefileErrList, totalErrList);
            }
            return result;
        }

        /// <summary>
        /// Gives the display text for an account type, with a fallback text for any other value,
        /// including Unknown.
        /// </summary>
        private string GetKTYPText(TAccountType accountType)
        {
            switch (accountType)
            {
                case TAccountType.Asset:
                    return "Tillgång";
                case TAccountType.Liability:
                    return "Skuld";
                case TAccountType.Income:
                    return "Intäkt";
                case TAccountType.Cost:
                    return "Kostnad";
                default:
                    return "Okänd KTYP";
            }
        }

        /// <summary>
        /// Reports an error when an account number starting with 1 is not typed as Asset. Like the
        /// two checks below, it reads AccountId[0], so it assumes a non-empty account id.
        /// </summary>
        private bool CheckAssetError(TAccount account, TAccountType accountType)
        {
            return (account.AccountId[0] == '1') && (accountType != TAccountType.Asset);
        }

        /// <summary>
        /// Reports an error when an account number starting with 2 is not typed as Liability.
        /// </summary>
        private bool CheckLiabilityError(TAccount account, TAccountType accountType)
        {
            return (account.AccountId[0] == '2') && (accountType != TAccountType.Liability);
        }

        /// <summary>
        /// Reports an error when an account number starts with a digit from 3 to 8 but is typed
        /// neither Cost nor Income. Example: "4010" typed Asset is reported, while "4010" typed
        /// Income is not. Numbers starting with 0, 9 or a non-digit are never checked here.
        /// </summary>
        private bool CheckCostOrIncomeError(TAccount account, TAccountType accountType)
        {
            return ((account.AccountId[0] >= '3') && (account.AccountId[0] <= '8')) &&
                 ((accountType != TAccountType.Cost) && (accountType != TAccountType.Income));
        }

        /// <summary>
        /// Checks each account's declared type against its number range, shows any errors in the
        /// dialog and returns false if the dialog does. Errors are always moved to totalErrList.
        /// </summary>
        public bool CheckSIEModelKTYP(List<TSieImportError> totalErrList, TBaseAppStorageUnit appStorageUnit, TSieModel sieModel)
        {
            bool result = true;
            List<TSieImportError> sieFileErrList = new List<TSieImportError>();
            try
            {
                for (int i = 0; i < sieModel.AccountCollection.Count; ++i)
                {
                    var account = sieModel.AccountCollection[i];
                    // The type and name are read from the first account that FindAccountById
                    // returns for this id, not from the indexed entry itself.
                    var accountType = sieModel.AccountCollection.FindAccountById(account.AccountId).AccountType;

                    // Accounts whose type is Unknown are skipped, so a file without type records
                    // produces no errors here.
                    if (accountType == TAccountType.Unknown) continue;

                    string accountName = sieModel.AccountCollection.FindAccountById(account.AccountId).AccountName;

                    // The three checks are tried in order, and an account gets at most one error.
                    // Each error passes an empty string as the third argument and the actual type
                    // text as the fourth.
                    if (CheckAssetError(account, accountType))
                        sieFileErrList.Add(new SieAccountKTYPError(accountName, account.AccountId, "", GetKTYPText(accountType)));
                    else if (CheckLiabilityError(account, accountType))
                        sieFileErrList.Add(new SieAccountKTYPError(accountName, account.AccountId, "", GetKTYPText(accountType)));
                    else if (CheckCostOrIncomeError(account, accountType))
                        sieFileErrList.Add(new SieAccountKTYPError(accountName, account.AccountId, "", GetKTYPText(accountType)));
                }
                if (sieFileErrList != null && sieFileErrList.Count > 0)
                {
                    if (!ShowSieImportControlDialog(sieFileErrList, appStorageUnit, sieModel.SourceFileName, false, TSieImportControlTabIndex.none)) result = false;
                }
            }
            finally
            {
                MoveErrorToTotal(sieFileErrList, totalErrList);
            }
            return result;
        }

        /// <summary>
        /// Checks, for each year in the file that is also stored in the accounts manager, whether
        /// the stored account totals sum to zero. Each year that does not gives a
        /// SieBalanceImportError. No dialog is shown and nothing is returned; the errors reach the
        /// caller only through totalErrList.
        /// </summary>
        public void CheckBalanceError(List<TSieImportError> totalErrList, TBaseAppStorageUnit appStorageUnit, TSieModel sieModel)
        {
            IAccountsManager aM = (appStorageUnit as TAuditStorageUnit).AccountsManager;
            List<TSieImportError> financialYearErrList = new List<TSieImportError>();
            try
            {
                for (int i = 0; i < sieModel.FinancialYearCollection.Count; i++)
                {
                    decimal closingBalDiff = 0;
                    // The stored year is matched by the exact beginning and end dates. A negative
                    // id means no match, and the year is then skipped because closingBalDiff stays
                    // 0.
                    int finacialYearId = AMUtilitiesUnit.TAMUtilities.GetFinancialYearUniqueIdByDates(sieModel.FinancialYearCollection[i].BeginningDate, sieModel.FinancialYearCollection[i].EndDate, aM);
                    if (finacialYearId >= 0)
                    {
                        closingBalDiff = AMUtilitiesUnit.TAMUtilities.CheckSumInAccountList(aM, finacialYearId);
                    }
                    if (closingBalDiff != 0)
                    {
                        // The year label uses ISO 8601 dates from TCyveviaDate, joined by " - ".
                        string finacialYear = TCyveviaDate.DateTimeToISO8601Str(sieModel.FinancialYearCollection[i].BeginningDate) + " - " + TCyveviaDate.DateTimeToISO8601Str(sieModel.FinancialYearCollection[i].EndDate);
                        financialYearErrList.Add(new SieBalanceImportError(closingBalDiff, finacialYear));
                    }
                }
            }
            finally
            {
                if (financialYearErrList.Count > 0)
                    MoveErrorToTotal(financialYearErrList, totalErrList);
            }
        }

        // Check the balance in sie file against the balance in AM
        // Jämför slutsaldot i SIE-filen med ingående saldot för samma konto i Account manger för nästa år
        // Jämför ingående saldot i SIE-filen med slutsaldot för samma konto i Account manger för samma år
        public bool CheckSieFileAndAccountsManagerBalances(List<TSieImportError> finacialYearErrList, TBaseAppStorageUnit appStorageUnit, TSieModel sieModel)
        {
            // Both casts assume the storage unit is a TAuditStorageUnit. Only the last year in the
            // SIE file is compared with stored data.
            TFinancialYearsManager financialYearsManager = (appStorageUnit as TAuditStorageUnit).FinancialYears;
            IAccountsManager accountsManager = (appStorageUnit as TAuditStorageUnit).AccountsManager;
            bool result = true;
            // With no stored years there is nothing to compare against, and the result stays true.
            if (financialYearsManager.Count > 0)
            {
                IFinancialYear financialYear, financialYearInSieYear;
                TDateTime begDateInSie = sieModel.FinancialYearCollection.GetLastFinancialYear().BeginningDate;
                TDateTime endDateInSie = sieModel.FinancialYearCollection.GetLastFinancialYear().EndDate;
                // If the last SIE year starts before the first stored year and is itself stored, the
                // stored year before the SIE year is also checked. inSieYearIndex may be -1 when the SIE year is not
                // stored; the helper then returns null lists for out-of-range indices.
                bool prevYearExists = begDateInSie < financialYearsManager[0].GetStartDate();
                int inSieYearIndex = financialYearsManager.IndexOf(begDateInSie, endDateInSie);
                // The account list of the SIE year in the accounts manager is fetched once. Both
                // comparisons use it for balances that belong to the SIE year itself.
                IAccountList accountsInSieYear = GetAccountListFromAccountsManager(accountsManager, financialYearsManager, inSieYearIndex, out financialYearInSieYear);
                if (prevYearExists && inSieYearIndex >= 0)
                {
                    int yearBeforeSieIndex = inSieYearIndex - 1;
                    IAccountList accounts = GetAccountListFromAccountsManager(accountsManager, financialYearsManager, yearBeforeSieIndex, out financialYear);
                    // result is still true here, so CheckClosing always runs when this branch is
                    // taken.
                    result = result && CheckClosing(finacialYearErrList, sieModel, accounts, financialYear, accountsInSieYear, financialYearInSieYear);
                }
                // The year after the SIE year is tried when the SIE year is stored; otherwise, or at
                // the last stored index, the lookup returns null and CheckOpening does nothing.
                int nextYearIndex = inSieYearIndex >= 0 ? inSieYearIndex + 1 : -1;
                IAccountList accounts2 = GetAccountListFromAccountsManager(accountsManager, financialYearsManager, nextYearIndex, out financialYear);
                // CheckOpening is evaluated on its own, so it runs even when the closing check has
                // already failed.
                bool resultOpenings = CheckOpening(finacialYearErrList, sieModel, accounts2, financialYear, accountsInSieYear, financialYearInSieYear);
                result = result && resultOpenings;
            }
            return result;
        }

        /// <summary>
        /// Returns the account list of the stored year at index, sorted by account number, or null.
        /// Null is returned when the index is out of range, when the accounts manager does not
        /// return exactly one year for that year's dates, or when that year's unique id is -1.
        /// </summary>
        private IAccountList GetAccountListFromAccountsManager(IAccountsManager am, TFinancialYearsManager financialYearsManager, int index, out IFinancialYear financialYear)
        {
            IAccountList accounts = null;
            // financialYear is set to the matching year whenever exactly one is found, even when
            // its id is -1 and the list stays null.
            financialYear = null;
            if ((0 <= index) && (index < financialYearsManager.Count))
            {
                IFinancialYearQuery queryNextYear = am.NewFinancialYearQuery();
                queryNextYear.SetBeginDate(financialYearsManager[index].GetStartDate());
                queryNextYear.SetEndDate(financialYearsManager[index].GetEndDate());
                IFinancialYearList financialYearNextYearList = am.GetFinancialYearList(queryNextYear);
                if (financialYearNextYearList.GetCount() == 1)
                {
                    financialYear = financialYearNextYearList.GetFinancialYear(0);
                    if (financialYear.GetUniqueId() != -1)
                    {
                        IAccountQuery accountsQuery = am.NewAccountQuery();
                        accountsQuery.SetFinancialYearUniqueId(financialYearNextYearList.GetFinancialYear(0).GetUniqueId());
                        accountsQuery.SetSortOrder(TAccountSortOrder.SORT_BY_ACCNO);
                        accounts = am.GetAccountList(accountsQuery);
                    }
                }
            }
            return accounts;
        }

        /// <summary>
        /// Tells whether the stored data holds any values worth comparing. For a balance-sheet
        /// account it checks for an opening balance in financialYear that is non-zero and differs
        /// from that year's closing. For any other account it checks for a non-zero closing in the
        /// SIE year. Accounts found only in the SIE file are ignored.
        /// </summary>
        private bool ExistsOpeningNextYearForAnyAccount(MergeClosingTestAccLists mergedAccountList, IFinancialYear financialYear, IAccountList accountsForInSieYear, IFinancialYear financialYearInSieYear)
        {
            bool resIsOpeningNextYearPresent = false;
            IBalance am;
            for (int j = 0; j < mergedAccountList.List.Count; j++)
            {
                AccCheckClosing accCL = mergedAccountList.List[j];
                if (accCL.AccAMM != null)
                {
                    if (accCL.AccAMM.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.B_SHEET)
                    {
                        am = accCL.AccAMM.GetFinancialYearBalance(financialYear.GetUniqueId());
                        if (am != null)
                            resIsOpeningNextYearPresent = resIsOpeningNextYearPresent || ((am.GetOpening() != 0) && (am.GetOpening() != am.GetClosing()));
                    }
                    else
                    {
                        // IndexInAM is used as a position in accountsForInSieYear, so the merged
                        // list must index accounts in the same order as that list.
                        am = accountsForInSieYear.GetAccount(accCL.IndexInAM).GetFinancialYearBalance(financialYearInSieYear.GetUniqueId());
                        if (am != null)
                            resIsOpeningNextYearPresent = resIsOpeningNextYearPresent || ((am.GetClosing() != 0));
                    }
                }
            }
            return resIsOpeningNextYearPresent;
        }

        /// <summary>
        /// Compares the SIE file's closing figures with stored figures. For balance-sheet accounts,
        /// the SIE closing balance is compared with the opening balance of financialYear. For
        /// result accounts, the SIE result is compared with the stored closing of the SIE year.
        /// Returns false when any difference is added.
        /// </summary>
        private bool CheckClosing(List<TSieImportError> finacialYearErrList, TSieModel sieModel, IAccountList accounts, IFinancialYear financialYear, IAccountList accountsForInSieYear, IFinancialYear financialYearInSieYear)
        {
            // compare closing in SIE-file with opening in account manager
            bool result = true;
            IBalance aMBalance = null;
            TFinancialYear financialYearSM = sieModel.FinancialYearCollection.GetLastFinancialYear();
            MergeClosingTestAccLists mergedAccountList = new MergeClosingTestAccLists(accounts, financialYear, sieModel);
            string sieYear = VisualDate(financialYearSM.BeginningDate) + " - " + VisualDate(financialYearSM.EndDate);
            // Uses financialYear without a null check, so the caller must pass a year that was
            // found.
            string amYear = VisualDate(financialYear.GetBeginDate()) + " - " + VisualDate(financialYear.GetEndDate());

            // When no stored account shows such values, the whole comparison is skipped and the
            // result is true.
            bool resIsOpeningNextYearPresent = ExistsOpeningNextYearForAnyAccount(mergedAccountList, financialYear, accountsForInSieYear, financialYearInSieYear);

            if (resIsOpeningNextYearPresent)
            {
                for (int i = 0; i < mergedAccountList.List.Count; i++)
                {
                    AccCheckClosing accCL = mergedAccountList.List[i];
                    // Accounts marked internal by the merged list are never compared.
                    if (accCL.IsInternal)
                    {
                        continue;
                    }
                    else if ((accCL.AccAMM != null) && ((accCL.AccClosingBalSM != null) || (accCL.AccResSM != null)))
                    {
                        decimal aMClosingBalAmount, sieClosingBalAmount;

                        // check the balances in the two different models
                        if (accCL.AccAMM.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.B_SHEET)
                        {
                            if (accCL.AccClosingBalSM != null) sieClosingBalAmount = accCL.AccClosingBalSM.Amount; else sieClosingBalAmount = 0;
                            aMBalance = accCL.AccAMM.GetFinancialYearBalance(financialYear.GetUniqueId());
                            aMClosingBalAmount = 0;
                            if (aMBalance != null) aMClosingBalAmount = aMBalance.GetOpening();

                            if (sieClosingBalAmount != aMClosingBalAmount)
                            {
                                finacialYearErrList.Add(new SieClosingDiffFinacialYearError(accCL.AccountName, accCL.AccountId, sieClosingBalAmount, aMClosingBalAmount, sieYear, amYear));
                                result = false;
                            }
                        }
                        else
                        {
                            if (accCL.AccResSM != null) sieClosingBalAmount = accCL.AccResSM.Amount; else sieClosingBalAmount = 0;
                            aMBalance = accountsForInSieYear.GetAccount(accCL.IndexInAM).GetFinancialYearBalance(financialYearInSieYear.GetUniqueId());
                            aMClosingBalAmount = 0;
                            if (aMBalance != null) aMClosingBalAmount = aMBalance.GetClosing();
                            if (sieClosingBalAmount != aMClosingBalAmount)
                            {
                                finacialYearErrList.Add(new SieClosingDiffFinacialYearError(accCL.AccountName, accCL.AccountId, sieClosingBalAmount, aMClosingBalAmount, sieYear, amYear));
                                result = false;
                            }
                        }
                    }
                    else if (accCL.AccAMM != null)
                    {
                        if (accCL.AccAMM.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.B_SHEET)
                        {
                            aMBalance = accCL.AccAMM.GetFinancialYearBalance(financialYear.GetUniqueId());
                            if ((aMBalance != null) && (aMBalance.GetOpening() != 0))
                            {
                                finacialYearErrList.Add(new SieClosingDiffFinacialYearError(accCL.AccountName, accCL.AccountId, 0, aMBalance.GetOpening(), sieYear, amYear));
                                result = false;
                            }
                        }
                        else
                        {
                            aMBalance = accountsForInSieYear.GetAccount(accCL.IndexInAM).GetFinancialYearBalance(financialYearInSieYear.GetUniqueId());
                            if ((aMBalance != null) && (aMBalance.GetClosing() != 0))
                            {
                                finacialYearErrList.Add(new SieClosingDiffFinacialYearError(accCL.AccountName, accCL.AccountId, 0, aMBalance.GetClosing(), sieYear, amYear));
                                result = false;
                            }
                        }
                    }
                    else if ((accCL.AccClosingBalSM != null) || (accCL.AccResSM != null))
                    {
                        // An account present only in the SIE file is reported only when the merged
                        // list says next-year data exists. result is set to false only when an
                        // error is added.
                        if (mergedAccountList.NextYearDataExists == true)
                        {
                            // When the account has both a closing balance and a result, the
                            // closing balance is reported if it is non-zero. Otherwise the result
                            // is reported.
                            if ((accCL.AccClosingBalSM != null) && (accCL.AccClosingBalSM.Amount != 0))
                                finacialYearErrList.Add(new SieClosingDiffFinacialYearError(accCL.AccountName, accCL.AccountId, accCL.AccClosingBalSM.Amount, 0, sieYear, amYear));
                            else
                            if ((accCL.AccResSM != null) && (accCL.AccResSM.Amount != 0))
                                finacialYearErrList.Add(new SieClosingDiffFinacialYearError(accCL.AccountName, accCL.AccountId, accCL.AccResSM.Amount, 0, sieYear, amYear));
                            if (((accCL.AccClosingBalSM != null) && (accCL.AccClosingBalSM.Amount != 0)) || ((accCL.AccResSM != null) && (accCL.AccResSM.Amount != 0)))
                                result = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true at the first income-statement account with a non-zero stored closing in
        /// financialYear, the stored year after the SIE year. CheckOpening uses this to decide
        /// whether result accounts that exist on both sides are compared at all.
        /// </summary>
        private bool AnyIncomeAccInAmWithValueInPrevYear(MergeOpeningTestAccLists mergedAccountList, IFinancialYear financialYear)
        {
            IBalance aMBalance;
            for (int i = 0; i < mergedAccountList.List.Count; i++)
            {
                AccCheckOpening accCL = mergedAccountList.List[i];
                if ((accCL.AccAMM != null) && (accCL.AccAMM.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.INCOME_STATEMENT))
                {
                    aMBalance = accCL.AccAMM.GetFinancialYearBalance(financialYear.GetUniqueId());
                    if ((aMBalance != null) && (aMBalance.GetClosing() != 0)) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true if any merged account has a non-zero previous-year result in the SIE file.
        /// CheckOpening uses this to decide whether stored-only result accounts are reported.
        /// </summary>
        private bool AnyIncomeAccInSmWithValueInPrevYear(MergeOpeningTestAccLists mergedAccountList)
        {
            for (int i = 0; i < mergedAccountList.List.Count; i++)
            {
                AccCheckOpening accCL = mergedAccountList.List[i];
                if (accCL.AccPrevResultSM != null)
                    if (accCL.AccPrevResultSM.Amount != 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the SIE file's opening figures with the stored year before it. Balance-sheet
        /// openings are compared with the stored opening of the SIE year. Previous-year results are
        /// compared with the stored closing of financialYear. A null accounts list means no such
        /// year was found, and then the result is true with no errors.
        /// </summary>
        private bool CheckOpening(List<TSieImportError> finacialYearErrList, TSieModel sieModel, IAccountList accounts, IFinancialYear financialYear, IAccountList accountsForInSieYear, IFinancialYear financialYearInSieYear)
        {
            // compare opening in SIE-file with closing in account manager
            bool result = true;
            decimal sieOpeningBalAmount, sieResAmount, aMAmount;
            IBalance aMBalance;
            TFinancialYear financialYearSM = sieModel.FinancialYearCollection.GetLastFinancialYear();

            if (accounts != null)
            {
                MergeOpeningTestAccLists mergedAccountList = new MergeOpeningTestAccLists(accounts, financialYear, financialYearInSieYear, sieModel);
                string amYear = VisualDate(financialYear.GetBeginDate()) + " - " + VisualDate(financialYear.GetEndDate());
                string sieYear = VisualDate(financialYearSM.BeginningDate) + " - " + VisualDate(financialYearSM.EndDate);
                bool isIncomeYearInAmWithValue = AnyIncomeAccInAmWithValueInPrevYear(mergedAccountList, financialYear);
                // Both flags are computed once, before the loop, from the whole merged list. Each
                // flag guards one group of result-account comparisons below.
                bool isIncomeYearInSmWithValue = AnyIncomeAccInSmWithValueInPrevYear(mergedAccountList);

                for (int i = 0; i < mergedAccountList.List.Count; i++)
                {
                    AccCheckOpening accCL = mergedAccountList.List[i];
                    if (accCL.IsInternal)
                    {
                        continue;
                    }
                    else if ((accCL.AccAMM != null) && ((accCL.AccOpeningBalSM != null) || (accCL.AccPrevResultSM != null)))
                    {
                        // check the balances in the two different models
                        if (accCL.AccAMM.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.B_SHEET)
                        {
                            if (accCL.AccOpeningBalSM != null) sieOpeningBalAmount = accCL.AccOpeningBalSM.Amount; else sieOpeningBalAmount = 0;
                            aMBalance = accountsForInSieYear.GetAccount(accCL.IndexInAM).GetFinancialYearBalance(financialYearInSieYear.GetUniqueId());
                            aMAmount = 0;
                            if (aMBalance != null) aMAmount = aMBalance.GetOpening();
                            if (sieOpeningBalAmount != aMAmount)
                            {
                                // Unlike the closing check, these errors pass the stored amount
                                // before the SIE amount. Example: stored 800 and SIE 750 gives an
                                // error with 800 and then 750.
                                finacialYearErrList.Add(new SieOpeningDiffFinacialYearError(accCL.AccountName, accCL.AccountId, aMAmount, sieOpeningBalAmount, sieYear, amYear));
                                result = false;
                            }
                        }
                        else
                        {
                            // Result accounts found on both sides are compared only when some
                            // stored income account has a non-zero closing. Otherwise a year
                            // without stored results would report every SIE result.
                            if (isIncomeYearInAmWithValue)
                            {
                                if (accCL.AccPrevResultSM != null) sieResAmount = accCL.AccPrevResultSM.Amount; else sieResAmount = 0;
                                aMBalance = accCL.AccAMM.GetFinancialYearBalance(financialYear.GetUniqueId());
                                aMAmount = 0;
                                if (aMBalance != null) aMAmount = aMBalance.GetClosing();

                                if (sieResAmount != aMAmount)
                                {
                                    finacialYearErrList.Add(new SieOpeningDiffFinacialYearError(accCL.AccountName, accCL.AccountId, aMAmount, sieResAmount, sieYear, amYear));
                                    result = false;
                                }
                            }
                        }
                    }
                    else if (accCL.AccAMM != null)
                    {
                        if (accCL.AccAMM.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.B_SHEET)
                        {
                            aMBalance = accountsForInSieYear.GetAccount(accCL.IndexInAM).GetFinancialYearBalance(financialYearInSieYear.GetUniqueId());
                            if ((aMBalance != null) && (aMBalance.GetOpening() != 0))
                            {
                                finacialYearErrList.Add(new SieOpeningDiffFinacialYearError(accCL.AccountName, accCL.AccountId, aMBalance.GetOpening(), 0, sieYear, amYear));
                                result = false;
                            }
                        }
                        else
                        {
                            // Stored-only result accounts are reported only when the SIE file has
                            // some non-zero previous-year result.
                            if (isIncomeYearInSmWithValue)
                            {
                                aMBalance = accCL.AccAMM.GetFinancialYearBalance(financialYear.GetUniqueId());
                                if ((aMBalance != null) && (aMBalance.GetClosing() != 0))
                                {
                                    finacialYearErrList.Add(new SieOpeningDiffFinacialYearError(accCL.AccountName, accCL.AccountId, aMBalance.GetClosing(), 0, sieYear, amYear));
                                    result = false;
                                }
                            }
                        }
                    }
                    else if ((accCL.AccOpeningBalSM != null) || (accCL.AccPrevResultSM != null))
                    {
                        // SIE-only accounts are reported only when the stored year has accounts at
                        // all. Each account gets at most one error, and the opening balance takes
                        // precedence over the result.
                        if (accounts.GetCount() > 0)
                        {
                            if ((accCL.AccOpeningBalSM != null) && (accCL.AccOpeningBalSM.Amount != 0))
                            {
                                finacialYearErrList.Add(new SieOpeningDiffFinacialYearError(accCL.AccountName, accCL.AccountId, 0, accCL.AccOpeningBalSM.Amount, sieYear, amYear));
                                result = false;
                            }
                            else if ((accCL.AccPrevResultSM != null) && (accCL.AccPrevResultSM.Amount != 0))
                            {
                                finacialYearErrList.Add(new SieOpeningDiffFinacialYearError(accCL.AccountName, accCL.AccountId, 0, accCL.AccPrevResultSM.Amount, sieYear, amYear));
                                result = false;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Looks through the journal list to find the journal id for a unique id. Returns an empty
        /// string when none matches.
        /// </summary>
        private string GetJournalId(IJournalList journalList, int journalUniqueId)
        {
            for (int i = 0; i < journalList.GetCount(); i++)
            {
                if (journalList.GetJournal(i).GetUniqueId() == journalUniqueId)
                    return journalList.GetJournal(i).GetJournalId();
            }
            return "";
        }

        /// <summary>
        /// Finds stored vouchers in the given year that share both journal and original id, and
        /// reports one error per repeated pair. The dialog is shown with cancelWhenError true, its
        /// return value is not used, and the errors are then moved to totalErrList.
        /// </summary>
        public void CheckDuplicateVouchers(List<TSieImportError> totalErrList, TBaseAppStorageUnit appStorageUnit, TSieModel sieModel, TDateTime beginningDate, TDateTime endDate)
        {
            IAccountsManager aM = (appStorageUnit as TAuditStorageUnit).AccountsManager;
            string orginalId = "";

            // Get all AM entries for indicated financial year
            List<TSieImportError> finacialYearErrList = new List<TSieImportError>();
            IFinancialYearQuery queryFY = aM.NewFinancialYearQuery();
            queryFY.SetBeginDate(beginningDate);
            queryFY.SetEndDate(endDate);
            IFinancialYearList currFinList = aM.GetFinancialYearList(queryFY);
            // Works only when exactly one stored year matches the dates. The journal list is
            // needed to turn unique ids back into journal ids for the error text.
            if (currFinList != null && currFinList.GetCount() == 1)
            {
                IJournalQuery journalIdListQ = aM.NewJournalQuery();
                journalIdListQ.SetSortOrder(TJournalSortOrder.SORT_BY_NO);
                IJournalList journalIdList = aM.GetJournalList(journalIdListQ);  // get a List of all journalId's

                if (journalIdList != null && journalIdList.GetCount() > 0)
                {

                    IJournalEntryQuery queryJE = aM.NewJournalEntryQuery();
                    if (currFinList.GetFinancialYear(0).GetUniqueId() != -1)
                    {
                        queryJE.SetFinancialYearUniqueId(currFinList.GetFinancialYear(0).GetUniqueId());
                        // Sorting by journal and original id puts repeats next to each other, so
                        // comparing each entry with the previous one is enough.
                        queryJE.SetSortOrder(TJournalEntrySortOrder.SORT_BY_JOURNAL_AND_ORIGINAL_ID);
                        IJournalEntryList journalEntryList = aM.GetJournalEntryList(queryJE);
                        if (journalEntryList != null)
                        {
                            bool writeError = false;
                            int journalUniqueId = Int32.MaxValue;
                            for (int i = 0; i < journalEntryList.GetCount(); i++)
                            {
                                // A new journal or original id starts a new group, and writeError
                                // is reset. Example: A1, A1, A1, A2 gives one error, at the second
                                // A1. The third A1 adds nothing because writeError is already
                                // true.
                                if ((i == 0) || (journalUniqueId != journalEntryList.GetJournalEntry(i).GetJournalUniqueId()) || (orginalId != journalEntryList.GetJournalEntry(i).GetJournalEntryId()))
                                {
                                    journalUniqueId = journalEntryList.GetJournalEntry(i).GetJournalUniqueId();
                                    orginalId = journalEntryList.GetJournalEntry(i).GetJournalEntryId();
                                    writeError = false;
                                }
                                else
                                {
                                    if (!writeError)
                                    {
                                        string journalId = GetJournalId(journalIdList, journalEntryList.GetJournalEntry(i).GetJournalUniqueId());
                                        DuplicateJournalEntryError error = new DuplicateJournalEntryError(journalId, journalEntryList.GetJournalEntry(i).GetJournalEntryId(), journalEntryList.GetJournalEntry(i).GetJournalEntryText(), journalEntryList.GetJournalEntry(i).GetJournalEntryDate());
                                        finacialYearErrList.Add(error);
                                    }
                                    writeError = true;
                                }
                            }
                        }
                    }
                }
            }
            if (finacialYearErrList.Count > 0)
            {
                ShowSieImportControlDialog(finacialYearErrList, appStorageUnit, sieModel.SourceFileName, true, TSieImportControlTabIndex.none);
                MoveErrorToTotal(finacialYearErrList, totalErrList);
            }
        }

        /// <summary>
        /// Shows the dialog with the given errors on the requested tab and returns the dialog's
        /// result. The fourth argument sent to the dialog is the constant false.
        /// </summary>
        public bool ShowSieImportControlDialog(List<TSieImportError> errorList, TBaseAppStorageUnit appStorageUnit, string fileName, bool cancelWhenError, TSieImportControlTabIndex startTab)
        {
            return SieImportControlDlg.ShowDlg(errorList, appStorageUnit, fileName, false, startTab);
        }

        /// <summary>
        /// Builds one JournalImportInfo for each journal in the SIE year with the given unique id.
        /// Each entry carries the original-id interval, the entry and ledger counts, and the debit
        /// and credit sums as doubles. A missing year or journal collection gives an empty list.
        /// </summary>
        public List<IJournalImportInfo> GetJournalInfoList(TSieModel sieModel, int financialYearUniqueIdSM)
        {
            string firstOrginalIdStr, lastOrginalIdStr;
            List<IJournalImportInfo> res = new List<IJournalImportInfo>();
            if (sieModel.FinancialYearCollection != null)
            {
                TFinancialYear financialYear = sieModel.FinancialYearCollection.FindFinancialYearByUniqueId(financialYearUniqueIdSM, false);

                if ((financialYear != null) && (financialYear.JournalCollection != null))
                {
                    for (int i = 0; i < financialYear.JournalCollection.Count; i++)
                    {
                        TJournal journal = financialYear.JournalCollection[i];
                        IJournalImportInfo journalInfo = new JournalImportInfo(journal.JournalId);
                        journal.GetOrginalJournalEntryIdIntervall(out firstOrginalIdStr, out lastOrginalIdStr);
                        journalInfo.IntervallStart = firstOrginalIdStr;
                        journalInfo.IntervallEnd = lastOrginalIdStr;
                        journalInfo.NoOfJournalEntries = journal.GetNoOfJournalEntries();
                        journalInfo.NoOfLedgerEntries = journal.GetNoOfLedgerEntries();

                        journalInfo.SumDebit = journal.GetSumDebit().ToDouble(null);
                        journalInfo.SumCredit = journal.GetSumCredit().ToDouble(null);

                        List<int> typedOrginalIdList = GetJournalEntriesOrginalIdsAsSortedList(journal);
                        // The list is sorted, and unparsable ids become -1. So a first value of 0
                        // or more means every original id is a non-negative integer. Only then are
                        // gaps and repeats listed; otherwise both lists stay untouched.
                        if (typedOrginalIdList.Count > 0 && typedOrginalIdList[0] >= 0)
                        {
                            GetMissingIds(journalInfo.MissingJournalEntryIds, typedOrginalIdList);
                            GetDuplicateIds(journalInfo.DoubbleJournalEntryIds, typedOrginalIdList);
                        }
                        res.Add(journalInfo);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Lists the ids missing between neighbours in a sorted list. Example with 3, 4 and 8: the
        /// gap of 4 gives "5-7". With 3 and 6 the result is "4" and "5". With 3 and 5 it is "4".
        /// Repeated values have a difference of 0 and add nothing.
        /// </summary>
        private void GetMissingIds(List<string> addToList, List<int> orginalIds)
        {
            for (int i = 1; i < orginalIds.Count; i++)
            {
                int diff = orginalIds[i] - orginalIds[i - 1];
                if (diff > 1)
                {
                    if (diff > 3)
                        addToList.Add((orginalIds[i - 1] + 1).ToString() + "-" + (orginalIds[i] - 1).ToString());
                    else if (diff == 3)
                    {
                        addToList.Add((orginalIds[i - 1] + 1).ToString());
                        addToList.Add((orginalIds[i - 1] + 2).ToString());
                    }
                    else
                        addToList.Add((orginalIds[i - 1] + 1).ToString());
                }
            }
        }

        /// <summary>
        /// Example: item 7 seen twice gives "7", and seen three times gives "7(3)".
        /// </summary>
        private void AddToResult(List<string> addToList, int item, int cnt)
        {
            if (cnt == 2) // only 1 more of the same
                addToList.Add(item.ToString());
            else
                addToList.Add(item.ToString() + "(" + cnt.ToString() + ")");
        }

        /// <summary>
        /// Counts runs of equal values in the sorted list and reports every run longer than one.
        /// Example: 2, 2, 5, 5, 5 gives "2" and "5(3)". Because item starts at -1 and must be 0 or
        /// more to be reported, negative values are never listed.
        /// </summary>
        private void GetDuplicateIds(List<string> addToList, List<int> orginalIds)
        {
            int doubble = 0;
            int item = -1;
            for (int i = 0; i < orginalIds.Count; i++)
            {
                if (item != orginalIds[i])
                {
                    if ((item >= 0) && (doubble > 1))
                        AddToResult(addToList, item, doubble);
                    item = orginalIds[i];
                    doubble = 1;
                }
                else
                {
                    doubble = doubble + 1;
                }
            }
            // The final run has no following value to close it, so it is checked after the loop.
            if ((item >= 0) && (doubble > 1))
                AddToResult(addToList, item, doubble);
        }

        /// <summary>
        /// Parses each voucher's original id as an integer and sorts the result ascending. Ids that
        /// do not parse become -1 and so sort first, which GetJournalInfoList relies on. A null
        /// entry collection gives an empty list.
        /// </summary>
        private List<int> GetJournalEntriesOrginalIdsAsSortedList(TJournal journal)
        {
            List<int> typedOrginalIdList = new List<int>();

            if (journal.JournalEntryCollection != null)
            {
                for (int i = 0; i < journal.JournalEntryCollection.Count; i++)
                {
                    int orginalId;
                    if (!Int32.TryParse(journal.JournalEntryCollection[i].JournalEntryOriginalId, out orginalId))
                        orginalId = -1;
                    typedOrginalIdList.Add(orginalId);
                }
                typedOrginalIdList.Sort();
            }
            return typedOrginalIdList;
        }

        /// <summary>
        /// Casts the storage unit to TAuditStorageUnit before passing it on, so another kind of
        /// storage unit arrives as null.
        /// </summary>
        public void ShowImportInfoDlg(TBaseAppStorageUnit appStorageUnit, List<TSieImportError> errors, string fileName, List<IJournalImportInfo> verificationItems)
        {
            ImportInfoDlg.ShowDlg(appStorageUnit as TAuditStorageUnit, errors, fileName, verificationItems);
        }

        /// <summary>
        /// Maps an error object to the dialog tab that lists its kind. Any other type, including
        /// null, gives none.
        /// </summary>
        public static TSieImportControlTabIndex GetSieImportControlTabIndexFromClass(object o)
        {
            if (o is SieOpeningDiffFinacialYearError) return TSieImportControlTabIndex.opening;
            else if (o is SieClosingDiffFinacialYearError) return TSieImportControlTabIndex.closing;
            else if (o is SieDiffAccountError) return TSieImportControlTabIndex.balance;
            else if (o is SieAccountKTYPError) return TSieImportControlTabIndex.ktyp;
            else if (o is DuplicateJournalEntryError) return TSieImportControlTabIndex.Vouchers;
            else if (o is SieBalanceImportError) return TSieImportControlTabIndex.splitupCheck;
            else if (o is JournalEntryNotBalancedError) return TSieImportControlTabIndex.ballanceCheck;
            else return TSieImportControlTabIndex.none;
        }

        public IImportHistory NewImportHistory()
        {
            return new ImportHistory();
        }

        public IJournalImportInfo NewJournalImportInfo(string JournalId)
        {
            return new JournalImportInfo(JournalId);
        }

        /// <summary>
        /// Checks every voucher in the last SIE year and reports each one whose ledger entries do
        /// not sum to zero. The dialog is shown if any are found, and the method returns false when
        /// the dialog does. Errors are moved to totalErrList in the finally block.
        /// </summary>
        public bool CheckJournalEntriesBalances(List<TSieImportError> totalErrList, TBaseAppStorageUnit appStorageUnit, TSieModel sieModel)
        {
            bool result = true;
            List<TSieImportError> financialYearErrList = new List<TSieImportError>();
            try
            {
                TFinancialYear financialYear = sieModel.FinancialYearCollection.GetLastFinancialYear();
                for (int j = 0; j < financialYear.JournalCollection.Count; ++j)
                {
                    TJournal journal = financialYear.JournalCollection[j];
                    for (int k = 0; k < journal.JournalEntryCollection.Count; ++k)
                    {
                        decimal credit = 0;
                        decimal debet = 0;
                        TJournalEntry journalEntry = journal.JournalEntryCollection[k];
                        for (int i = 0; i < journalEntry.LedgerEntryCollection.Count; ++i)
                        {
                            var ledgerEntry = journalEntry.LedgerEntryCollection[i];
                            // Positive amounts count as credit and negative ones as debet, by
                            // their absolute value. Example: +100, -60 and -40 give 100 and 100,
                            // which is balanced. +100 and -90 give a diff of 10. Zero amounts
                            // count toward neither.
                            if (ledgerEntry.Amount > 0) credit += ledgerEntry.Amount;
                            else debet -= ledgerEntry.Amount;
                        }
                        decimal diff = credit - debet;
                        if (diff != 0)
                            financialYearErrList.Add(new JournalEntryNotBalancedError(journal.JournalId + journalEntry.JournalEntryId + " " + journalEntry.JournalEntryText, credit, debet, diff));
                    }
                }
                if (financialYearErrList != null && financialYearErrList.Count > 0)
                {
                    if (!ShowSieImportControlDialog(financialYearErrList, appStorageUnit, sieModel.SourceFileName, false, TSieImportControlTabIndex.none)) result = false;
                }
            }
            finally
            {
                if (financialYearErrList.Count > 0)
                    MoveErrorToTotal(financialYearErrList, totalErrList);
            }
            return result;
        }
    }
}
