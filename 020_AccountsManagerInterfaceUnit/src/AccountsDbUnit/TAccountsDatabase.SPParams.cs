/*
 * Registers the parameter signatures of the database's stored procedures in FSPCache and reports
 * whether the OLE DB connection is open. CreateSPParams empties the cache and then adds one entry
 * per procedure name. Each entry holds an ordered array of TPSParamType values. Most insert and
 * update procedures also pass FExtendedTableList and the name of the table they write to. The
 * JournalEntryOrigins procedures and every Select procedure are registered with the name and types
 * only. IsOpen reads only FOleDbConnection and does not touch the cache.
 */
using StoredProcedureCacheUnit;
using System;
using System.Data;

namespace AccountsDbUnit
{
    public partial class TAccountsDatabase: IDisposable
    {
        /// <summary>
        /// Rebuilds the whole stored procedure parameter table in FSPCache from the fixed list
        /// below. The method takes no arguments and reads only FSPCache and FExtendedTableList.
        /// Running it again repeats the same sequence: first ClearAll, then the same registrations
        /// in the same order.
        /// </summary>
        public void CreateSPParams()
        {
            // ClearAll is called before any AddParamArrayToSP call. The registrations that follow
            // are made against the emptied cache. If this call were moved lower, it would drop the
            // entries already added above it.
            FSPCache.ClearAll();
            // Each type array is ordered, and its length is the parameter count recorded for that
            // procedure name. Code that supplies values for a procedure has to follow the same
            // count and order. Here that is five values: Integer, Integer, SmallInt, then two
            // DateTimes. The last two arguments link the entry to FExtendedTableList and the
            // Periods table.
            FSPCache.AddParamArrayToSP("InsertIntoPeriods",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptSmallInt,
                                           TPSParamType.psptDateTime, TPSParamType.psptDateTime
                                       }, FExtendedTableList, "Periods");

            // Takes three values where InsertIntoPeriods takes five. The sequence is the insert's
            // first Integer followed by its two DateTimes, without the second Integer and the
            // SmallInt. Callers cannot reuse an insert value list for this procedure.
            FSPCache.AddParamArrayToSP("UpdatePeriods",
                                       new[] {TPSParamType.psptInteger, TPSParamType.psptDateTime, TPSParamType.psptDateTime},
                                       FExtendedTableList, "Periods");

            // An Integer followed by two DateTimes, registered against FinancialYears.
            FSPCache.AddParamArrayToSP("InsertIntoFinancialYears",
                                       new[] {TPSParamType.psptInteger, TPSParamType.psptDateTime, TPSParamType.psptDateTime},
                                       FExtendedTableList, "FinancialYears");

            // Same three-type signature as InsertIntoFinancialYears. A change to one of the two
            // procedures' parameters usually needs the same change here.
            FSPCache.AddParamArrayToSP("UpdateFinancialYears",
                                       new[] {TPSParamType.psptInteger, TPSParamType.psptDateTime, TPSParamType.psptDateTime},
                                       FExtendedTableList, "FinancialYears");

            // Five values in the order Integer, String, String, Byte, Boolean, registered against
            // the Accounts table.
            FSPCache.AddParamArrayToSP("InsertIntoAccounts",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptString, TPSParamType.psptString,
                                           TPSParamType.psptByte, TPSParamType.psptBoolean
                                       }, FExtendedTableList, "Accounts");
            // Matches InsertIntoAccounts type for type. Both procedures can be fed from one value
            // list in the same order.
            FSPCache.AddParamArrayToSP("UpdateAccounts",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptString, TPSParamType.psptString,
                                           TPSParamType.psptByte, TPSParamType.psptBoolean
                                       }, FExtendedTableList, "Accounts");

            // Two values: an Integer and a String, tied to Journals.
            FSPCache.AddParamArrayToSP("InsertIntoJournals",
                                       new[] {TPSParamType.psptInteger, TPSParamType.psptString}, FExtendedTableList,
                                       "Journals");

            // Same Integer and String pair as InsertIntoJournals.
            FSPCache.AddParamArrayToSP("UpdateJournals", new[] {TPSParamType.psptInteger, TPSParamType.psptString},
                                       FExtendedTableList, "Journals");

            // Eleven values in this order: four Integers, three Strings, two DateTimes, one
            // String, and a Boolean last.
            FSPCache.AddParamArrayToSP("InsertIntoJournalEntries",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptInteger,
                                           TPSParamType.psptString, TPSParamType.psptString, TPSParamType.psptString, TPSParamType.psptDateTime,
                                           TPSParamType.psptDateTime, TPSParamType.psptString, TPSParamType.psptBoolean
                                       }, FExtendedTableList, "JournalEntries");
            // Same eleven-type sequence as InsertIntoJournalEntries. If either array gains or
            // loses a position, the other no longer matches it.
            FSPCache.AddParamArrayToSP("UpdateJournalEntries",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptInteger,
                                           TPSParamType.psptString, TPSParamType.psptString, TPSParamType.psptString, TPSParamType.psptDateTime,
                                           TPSParamType.psptDateTime, TPSParamType.psptString, TPSParamType.psptBoolean
                                       }, FExtendedTableList, "JournalEntries");

            // Ten values: four Integers, String, DateTime, Currency, String, Byte, and a second
            // Currency in the last position.
            FSPCache.AddParamArrayToSP("InsertIntoLedgerEntries",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptInteger,
                                           TPSParamType.psptString, TPSParamType.psptDateTime, TPSParamType.psptCurrency, TPSParamType.psptString,
                                           TPSParamType.psptByte, TPSParamType.psptCurrency
                                       }, FExtendedTableList, "LedgerEntries");
            // Identical ten-type signature to InsertIntoLedgerEntries, registered against the same
            // LedgerEntries table.
            FSPCache.AddParamArrayToSP("UpdateLedgerEntries",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptInteger,
                                           TPSParamType.psptString, TPSParamType.psptDateTime, TPSParamType.psptCurrency, TPSParamType.psptString,
                                           TPSParamType.psptByte, TPSParamType.psptCurrency
                                       }, FExtendedTableList, "LedgerEntries");

            // Four values: two Integers followed by two Strings.
            FSPCache.AddParamArrayToSP("InsertIntoAccountingObjects",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptString, TPSParamType.psptString
                                       }, FExtendedTableList, "AccountingObjects");
            // Same four types as InsertIntoAccountingObjects.
            FSPCache.AddParamArrayToSP("UpdateAccountingObjects",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptString, TPSParamType.psptString
                                       }, FExtendedTableList, "AccountingObjects");

            // Has the same shape as the AccountingObjects procedures, two Integers then two
            // Strings, but is linked to the AccountingObjectTypes table.
            FSPCache.AddParamArrayToSP("InsertIntoAccountingObjectTypes",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptString, TPSParamType.psptString
                                       }, FExtendedTableList, "AccountingObjectTypes");
            // Matches InsertIntoAccountingObjectTypes.
            FSPCache.AddParamArrayToSP("UpdateAccountingObjectTypes",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptString, TPSParamType.psptString
                                       }, FExtendedTableList, "AccountingObjectTypes");

            // Two Integers. Only an insert procedure is registered for
            // LedgerEntryObjectAssociations; this method adds no matching Update entry.
            FSPCache.AddParamArrayToSP("InsertIntoLedgerEntryObjectAssociations",
                                       new[] {TPSParamType.psptInteger, TPSParamType.psptInteger}, FExtendedTableList,
                                       "LedgerEntryObjectAssociations");

            // Registered with only the name and the types: no FExtendedTableList and no table
            // name, unlike the other insert procedures. The signature is an Integer followed by
            // two Strings.
            FSPCache.AddParamArrayToSP("InsertIntoJournalEntryOrigins",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptString, TPSParamType.psptString
                                       });
            // Same three types as InsertIntoJournalEntryOrigins, and also registered without the
            // table arguments.
            FSPCache.AddParamArrayToSP("UpdateJournalEntryOrigins",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptString, TPSParamType.psptString
                                       });

            // Each Select procedure is registered with its name and types only. This one takes a
            // single DateTime.
            FSPCache.AddParamArrayToSP("SelectUniqueIdFromPeriodsByDate", new[] {TPSParamType.psptDateTime});
            // Takes one String.
            FSPCache.AddParamArrayToSP("SelectUniqueIdFromJournals", new[] {TPSParamType.psptString});
            // Takes one Integer. The Account variant on the next call adds a second Integer.
            FSPCache.AddParamArrayToSP("SelectFYearLedgerEntryInfo", new[] {TPSParamType.psptInteger});
            // Takes two Integers, the same arguments as SelectPeriodLedgerEntryInfoAccount.
            FSPCache.AddParamArrayToSP("SelectFYearLedgerEntryInfoAccount",
                                       new[] {TPSParamType.psptInteger, TPSParamType.psptInteger});
            // Takes one Integer, mirroring SelectFYearLedgerEntryInfo.
            FSPCache.AddParamArrayToSP("SelectPeriodLedgerEntryInfo", new[] {TPSParamType.psptInteger});
            // Takes two Integers.
            FSPCache.AddParamArrayToSP("SelectPeriodLedgerEntryInfoAccount",
                                       new[] {TPSParamType.psptInteger, TPSParamType.psptInteger});

            // 61 values, the longest signature here. The order is three Integers, a Currency, an
            // Integer, and then 56 Currency values, so Currency takes 57 positions in total. Any
            // change to this list shifts every later position for callers.
            FSPCache.AddParamArrayToSP("InsertBalances",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptInteger,
                                           TPSParamType.psptCurrency, TPSParamType.psptInteger, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency
                                       }, FExtendedTableList, "Balances");
            // 59 values: Integer, Currency, Integer, then 56 Currency. This is the InsertBalances
            // sequence without its first two Integers. Both lists have to stay in step when a
            // Currency column is added or removed.
            FSPCache.AddParamArrayToSP("UpdateBalances",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptCurrency, TPSParamType.psptInteger,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency, TPSParamType.psptCurrency,
                                           TPSParamType.psptCurrency, TPSParamType.psptCurrency
                                       }, FExtendedTableList, "Balances");

            // Five values: four Integers and a Currency last, linked to AccountingObjectBalances.
            FSPCache.AddParamArrayToSP("InsertAccountingObjectBalances",
                                       new[]
                                       {
                                           TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptInteger,
                                           TPSParamType.psptInteger, TPSParamType.psptCurrency
                                       }, FExtendedTableList, "AccountingObjectBalances");

            // Only an Integer and a Currency, against the five values of the insert. An update
            // value list is therefore not the insert list.
            FSPCache.AddParamArrayToSP("UpdateAccountingObjectBalances",
                                       new[] {TPSParamType.psptInteger, TPSParamType.psptCurrency}, FExtendedTableList,
                                       "AccountingObjectBalances");

            // Three Integers, with no table arguments, as for the other Select procedures.
            FSPCache.AddParamArrayToSP("SelectFromAccountingObjectBalances",
                                       new[] {TPSParamType.psptInteger, TPSParamType.psptInteger, TPSParamType.psptInteger});

            // Two Integers. This is the last registration, so the cache is complete once this call
            // returns.
            FSPCache.AddParamArrayToSP("SelectFromBalances", new[] {TPSParamType.psptInteger, TPSParamType.psptInteger});
        }

        /// <summary>
        /// Returns true only when the connection object exists and its State equals
        /// ConnectionState.Open. It returns false when FOleDbConnection is null and for any other
        /// state value.
        /// </summary>
        public bool IsOpen()
        {
            // The null test runs first, and the && short-circuits, so State is not read on a null
            // connection. Reversing the two operands would throw a NullReferenceException instead
            // of returning false.
            return FOleDbConnection != null && FOleDbConnection.State == ConnectionState.Open;
        }
    }
}
