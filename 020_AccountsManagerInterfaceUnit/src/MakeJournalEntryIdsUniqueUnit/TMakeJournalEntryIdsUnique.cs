/*
 * Provides entry points for making journal entry ids unique within a journal and a financial year.
 * The overload that takes a journal entry unique id first rejects -1. It then looks the entry up
 * through the database's accounts manager and passes the entry's original id, journal and period
 * to the overload that takes those values. An unknown id raises an exception.
 */
using System;

using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Vcl;

namespace MakeJournalEntryIdsUniqueUnit
{
    public class TMakeJournalEntryIdsUnique
    {
        /// <summary>
        /// Queries for exactly this UniqueId and succeeds only when exactly one entry comes back,
        /// copying its original id, journal and period into the out parameters. When zero or
        /// several entries come back, it returns false and the out values stay at null, 0 and 0.
        /// </summary>
        private static bool GetJournalEntryData(IAccountsManager AM, int AJournalEntryUniqueId, out string AJournalEntryOriginalId, out int AJournalUniqueId, out int APeriodUniqueId)
        {
            bool result;
            result = false;
            IJournalEntryQuery Query;
            IJournalEntryList JournalEntryList;
            AJournalEntryOriginalId = default;
            AJournalUniqueId = default;
            APeriodUniqueId = default;
            Query = AM.NewJournalEntryQuery();
            Query.JournalEntryUniqueId = AJournalEntryUniqueId;
            JournalEntryList = AM.GetJournalEntryList(Query);
            if (JournalEntryList.Count == 1)
                {AJournalEntryOriginalId = JournalEntryList[0].JournalEntryOriginalId; AJournalUniqueId = JournalEntryList[0].JournalUniqueId; APeriodUniqueId = JournalEntryList[0].PeriodUniqueId; result = true;}
            return result;
        }
        
        // Procs
        public static void ForOneMakeJournalEntryIdsUniqueWithinJournalWithinYear(TAccountsDatabase DB, string AJournalEntryOriginalId, int AJournalUniqueId, int APeriodUniqueId)
        {
        }
        
        public static void ForOneMakeJournalEntryIdsUniqueWithinJournalWithinYear(TAccountsDatabase DB, int AJournalEntryUniqueId)
        {
            // -1 counts as an unassigned id and is rejected before any query runs.
            if (AJournalEntryUniqueId == -1)
                throw new System.Exception("TMakeJournalEntryIdsUnique.ForOneMakeJournalEntryIdsUniqueWithinJournalWithinYear: JournalEntryUniqueId isn't assigned.");
            // A failed lookup is turned into an exception, so the value-taking overload only ever
            // receives data from an entry that was found.
            if (GetJournalEntryData(DB.AccountsManager, AJournalEntryUniqueId, out string AJournalEntryOriginalId, out int AJournalUniqueId, out int APeriodUniqueId))
                ForOneMakeJournalEntryIdsUniqueWithinJournalWithinYear(DB, AJournalEntryOriginalId, AJournalUniqueId, APeriodUniqueId);
            else
                throw new System.Exception("TMakeJournalEntryIdsUnique.ForOneMakeJournalEntryIdsUniqueWithinJournalWithinYear: Invalid JournalEntryUniqueId.");
        }
        
        // Funcs
        internal static string CreateUniqueJournalEntryId(TAccountsDatabase DB, int ANumberOfThisJournalEntryOriginalIdOccurrence, int AEqualJournalEntryOriginalIdCount, int AJournalUniqueIdFI, int AJournalEntryIdFI, int AJournalEntryOriginalIdFI)
        {
            return default;
        }
        
        public static void MakeJournalEntryIdsUniqueWithinJournalsWithinYears(TAccountsDatabase DB, int AFinancialYearUniqueId = -1)
        {
        }
    }
}
