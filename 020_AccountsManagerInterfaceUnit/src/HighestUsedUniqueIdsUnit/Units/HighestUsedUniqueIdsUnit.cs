/*
 * Holds the database field names, one for each kind of record, under which the highest unique id
 * used so far is kept.
 */
using Borland.Delphi;
using Borland.Vcl.Classes;
using Borland.Vcl.SysUtils;
using AccountsManagerInterfaceUnit;
using AccountsDbUnit;

namespace HighestUsedUniqueIdsUnit.Units
{
    /// <summary>
    /// Summary description for HighestUsedUniqueIdsUnit.
    /// </summary>    
    public sealed class HighestUsedUniqueIdsUnit
    {
        /// <summary>
        /// Thirteen names, listed in a fixed order from financial years through periods, accounts,
        /// journals, ledger and accounting-object records to the two log kinds.
        /// </summary>
        internal static readonly string[] HighestUsedUniqueIdFieldNames =
        {
            "FinancialYearUniqueId",
            "PeriodUniqueId",
            "AccountUniqueId",
            "JournalUniqueId",
            "JournalEntryUniqueId",
            "JournalEntryOriginUniqueId",
            "LedgerEntryUniqueId",
            "AccountingObjectUniqueId",
            "AccountingObjectTypeUniqueId",
            "BalancesUniqueId",
            "AccountingObjectBalancesUniqueId",
            "LogOccasionUniqueId",
            "LogItemUniqueId"
        };

        #region TUniqueIdName
        #endregion
        #region THighestUsedUniqueIds
        #endregion
    }
}
