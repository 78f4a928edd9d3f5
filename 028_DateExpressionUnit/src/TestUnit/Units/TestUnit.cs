/*
 * Reads, for a date range, every ledger entry with its journal and journal-entry data from the
 * accounts database, and groups the rows by account. GetAllAccountData runs one parameterised
 * query over rows sorted by account and starts a new TAccountDateAndAmountList whenever the
 * account id changes, storing it in the returned TAccountList under that id. The static
 * constructor first sets up the units it lists, in order.
 */
namespace TestUnit.Units {
    public sealed class TestUnit {
        static TestUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TestUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsDbUnit.Units.AccountsDbUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaConstantsNotLocalizableUnit.Units.TaConstantsNotLocalizableUnit).TypeHandle);
            Initialize();
        }
        public static TAccountList GetAllAccountData(object Db, AccountsManagerInterfaceUnit.IAccountList AccountList, Borland.Delphi.TDateTime StartDate, Borland.Delphi.TDateTime EndDate) {
            System.Data.OleDb.OleDbDataReader reader;
            int accountUniqueId;
            TAccountDateAndAmountList dateAndAmountList;
            int previousAccountUniqueId;
            TAccountList result = new TAccountList();
            AccountsDbUnit.TAccountsDatabase database = (AccountsDbUnit.TAccountsDatabase)Db;
            dateAndAmountList = null;
            // -1 stands for "no account yet", so the first row always starts a list, as long as no
            // account id is -1.
            previousAccountUniqueId = -1;
            // Column numbers are 1-based positions in the SELECT list and become 0-based reader
            // indexes by subtracting 1; for example, amountColumn 7 reads index 6, le.Amount.
            int accountUniqueIdColumn = 1;
            int journalEntryDateColumn = 2;
            int journalIdColumn = 3;
            int journalEntryIdColumn = 4;
            int journalEntryOriginalIdColumn = 5;
            int orderNumberColumn = 6;
            int amountColumn = 7;
            AccountsDbUnit.TAccountsDatabase queryDatabase = database;
            // The date filter includes both ends. ORDER BY le.AccountUniqueId keeps each account's
            // rows together, which the grouping loop relies on: if one account's rows were split
            // apart, a second list would be started for that id.
            string sql = "SELECT le.AccountUniqueId, je.JournalEntryDate, j.JournalId, je.JournalEntryId, je.JournalEntryOriginalId, le.OrderNumberWithinJournalEntry, le.Amount FROM Journals j, JournalEntries je, LedgerEntries le WHERE j.UniqueId = je.JournalUniqueId AND je.UniqueId = le.JournalEntryUniqueId AND ? <= je.JournalEntryDate AND je.JournalEntryDate <= ? ORDER BY le.AccountUniqueId;";
            object[] parameters = new object[2];
            // OleDb binds ? placeholders by position, so StartDate must stay first and EndDate
            // second.
            parameters[0] = Borland.Vcl.VariantHelper.op_Implicit(StartDate);
            parameters[1] = Borland.Vcl.VariantHelper.op_Implicit(EndDate);
            reader = queryDatabase.InitDataReader(sql, parameters);
            try {
                while (reader.Read()) {
                    accountUniqueId = (int)reader[accountUniqueIdColumn - 1];
                    // For example, ids 5, 5, 8 give two entries: account 5 with two items and
                    // account 8 with one. No rows at all give an empty list.
                    if (previousAccountUniqueId != accountUniqueId) {
                        dateAndAmountList = new TAccountDateAndAmountList();
                        result.Add(accountUniqueId, dateAndAmountList);
                        previousAccountUniqueId = accountUniqueId;
                    }
                    // The as string casts turn a DBNull value into null, while the int and
                    // DateTime unboxing and GetDecimal throw on DBNull.
                    dateAndAmountList.Add((Borland.Delphi.TDateTime)(System.DateTime)reader[journalEntryDateColumn - 1], reader[journalIdColumn - 1] as string, reader[journalEntryIdColumn - 1] as string, reader[journalEntryOriginalIdColumn - 1] as string, (int)reader[orderNumberColumn - 1], (Borland.Delphi.Currency)reader.GetDecimal(amountColumn - 1));
                }
            } finally {
                // Runs even when a row throws, so the reader is closed before the exception leaves
                // the method.
                reader.Close();
                reader.Dispose();
                reader = null;
            }
            return result;
        }
        public static void Initialize() {
        }
        private sealed class TypeReferences {
            private TRelativePeriod TRelativePeriod;
            private TAccountDateAndAmount TAccountDateAndAmount;
            private TAccountDateAndAmountList TAccountDateAndAmountList;
            private TAccountGroup TAccountGroup;
            private TAccountList TAccountList;
        }
    }
}
