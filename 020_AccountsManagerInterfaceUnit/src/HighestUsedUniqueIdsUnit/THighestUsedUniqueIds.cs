/*
 * Holds in memory the highest unique id issued so far for each kind of record and mirrors these
 * values in the HighestUsedUniqueIds table. The constructor loads the first row. GetNewUniqueId
 * advances one counter in memory, and Save writes every counter back, so newly issued ids are not
 * persisted until Save runs. GetUniqueId and SetUniqueId map each TUniqueIdName to its field and
 * are the only access path the loops use. The static methods create, seed and migrate the table
 * itself.
 */
using System;

namespace HighestUsedUniqueIdsUnit {
	using Borland.Delphi;
	using Borland.Vcl.Units;
	using AccountsDbUnit;

	[TUnitName("HighestUsedUniqueIdsUnit")]
	public class THighestUsedUniqueIds {
		/// <summary>
		/// One counter per id kind; each holds the last id issued, not the next one.
		/// </summary>
		internal int FinancialYear;
		internal int Period;
		internal int Account;
		internal int Journal;
		internal int JournalEntry;
		internal int JournalEntryOrigin;
		internal int LedgerEntry;
		internal int AccountingObject;
		internal int AccountingObjectType;
		internal int LogOccasion;
		internal int LogItem;
		internal int Balance;
		internal int AccountingObjectBalance;

		/// <summary>
		/// An unknown kind throws instead of returning 0, so a new enum value needs a case here and
		/// in SetUniqueId.
		/// </summary>
		internal int GetUniqueId(TUniqueIdName AUniqueIdName) {
			int result = default(int);
			
			switch(AUniqueIdName) {
				case TUniqueIdName.uinLedgerEntry:
					result = LedgerEntry; 
				break;
				case TUniqueIdName.uinJournalEntry:
					result = JournalEntry; 
				break;
				case TUniqueIdName.uinJournalEntryOrigin:
					result = JournalEntryOrigin; 
				break;
				case TUniqueIdName.uinAccount:
					result = Account; 
				break;
				case TUniqueIdName.uinFinancialYear:
					result = FinancialYear; 
				break;
				case TUniqueIdName.uinPeriod:
					result = Period; 
				break;
				case TUniqueIdName.uinJournal:
					result = Journal; 
				break;
				case TUniqueIdName.uinAccountingObject:
					result = AccountingObject; 
				break;
				case TUniqueIdName.uinAccountingObjectType:
					result = AccountingObjectType; 
				break;
				case TUniqueIdName.uinBalances:
					result = Balance; 
				break;
				case TUniqueIdName.uinAccountingObjectBalance:
					result = AccountingObjectBalance;
				break;
				case TUniqueIdName.uinLogItem:
					result = LogItem; 
				break;
				case TUniqueIdName.uinLogOccasion:
					result = LogOccasion; 
				break;
				default: 
					throw new Exception("THighestUsedUniqueIds.GetUniqueId: Invalid UniqueIdName."); 
			}  
			return result;
		}

		/// <summary>
		/// Mirrors GetUniqueId; the two switches must cover the same kinds.
		/// </summary>
		internal void SetUniqueId(TUniqueIdName AUniqueIdName, int AValue) {
			switch(AUniqueIdName) {
				case TUniqueIdName.uinLedgerEntry: 
					LedgerEntry = AValue; 
				break;
				case TUniqueIdName.uinJournalEntry: 
					JournalEntry = AValue; 
				break;
				case TUniqueIdName.uinJournalEntryOrigin: 
					JournalEntryOrigin = AValue; 
				break;
				case TUniqueIdName.uinAccount: 
					Account = AValue; 
				break;
				case TUniqueIdName.uinFinancialYear: 
					FinancialYear = AValue; 
				break;
				case TUniqueIdName.uinPeriod: 
					Period = AValue; 
				break;
				case TUniqueIdName.uinJournal: 
					Journal = AValue; 
				break;
				case TUniqueIdName.uinAccountingObject: 
					AccountingObject = AValue; 
				break;
				case TUniqueIdName.uinAccountingObjectType: 
					AccountingObjectType = AValue; 
				break;
				case TUniqueIdName.uinLogItem: 
					LogItem = AValue; 
				break;
				case TUniqueIdName.uinBalances:
					Balance = AValue;
				break;
				case TUniqueIdName.uinAccountingObjectBalance:
					AccountingObjectBalance = AValue;
				break;
				case TUniqueIdName.uinLogOccasion: 
					LogOccasion = AValue; 
					break;
				default: 
					throw new Exception("THighestUsedUniqueIds.SetUniqueId: Invalid UniqueIdName."); 
			} 
		}

		public THighestUsedUniqueIds(object DB) {  // Not really object, TAccountsDatabase
			// Read in values for the highest used unique id:s from the database.
			TUniqueIdName AIdName;

			// Only the first row is read; if the table is empty, every counter stays 0.
			var Reader = ((TAccountsDatabase)DB).InitDataReader("SELECT * FROM HighestUsedUniqueIds;");

			try {
				if (Reader.Read()) {
					// Walks the enum by numeric value from uinFinancialYear to uinLogItem and uses
					// that value as the index into HighestUsedUniqueIdFieldNames, so the name
					// table must follow enum order. Each column must unbox as int.
					for(AIdName = TUniqueIdName.uinFinancialYear; AIdName <= TUniqueIdName.uinLogItem; AIdName++) {
						SetUniqueId(AIdName, (int) Reader[Units.HighestUsedUniqueIdsUnit.HighestUsedUniqueIdFieldNames[(byte)AIdName]]);
					} 
				}
			} finally {
				// Runs even when a read or a cast throws, so the reader is closed on every path.
				Reader.Close();
				Reader.Dispose();
				Reader = null;
			}
		}

		public void Save(object DB) {  // Not really object, TAccountsDatabase
			// Stores the current values of the highest used unique id:s in the database.
			TUniqueIdName AIdName;

			// The statement has no WHERE clause, so it updates every row; for two counters it
			// reads like UPDATE HighestUsedUniqueIds SET A = 5, B = -1.
			string Sql = "UPDATE HighestUsedUniqueIds SET ";

			for(AIdName = TUniqueIdName.uinFinancialYear; AIdName <= TUniqueIdName.uinLogItem; AIdName++) {
				Sql = (Sql + Units.HighestUsedUniqueIdsUnit.HighestUsedUniqueIdFieldNames[(byte)AIdName] + " = " + SysUtils.IntToStr(GetUniqueId(AIdName)));
				// uinLogItem ends the loop, so no comma follows its column.
				if (!(AIdName == TUniqueIdName.uinLogItem)) {
					Sql = (Sql + ", ");
				} 
			} 

			((TAccountsDatabase)DB).ExecuteNonQueryCommand(Sql);
		}

		/// <summary>
		/// Starting from -1, ids run from 0 up to Int32.MaxValue, wrap to Int32.MinValue and
		/// continue up to -2. A stored -2 then throws, so -1 is never issued and one kind gets at
		/// most 2^32 - 1 ids. The new value stays in memory until Save.
		/// </summary>
		public int GetNewUniqueId(TUniqueIdName AUniqueIdName) {
			int Result = this.GetUniqueId(AUniqueIdName);
			if (Result == -2) {
				throw new Exception("More than 4.3 billion unique id:s of one kind have been created. So many id:s cannot be handled.");
			} else if (Result < Int32.MaxValue) {
				Result++;
			} else {
				Result = int.MinValue;
			}

			SetUniqueId(AUniqueIdName, Result);

			return Result;
		}

		public static void CreateTable(object DB) {
			// Creates the table that holds the highest used unique id:s.
			string Sql = "CREATE TABLE HighestUsedUniqueIds (UniqueId AUTOINCREMENT CONSTRAINT PK_HighestUsedUniqueIds PRIMARY KEY, ";

			TUniqueIdName AIdName;
			// Adds one INTEGER column per kind after the autoincrement key, following the same
			// enum walk as the constructor and Save.
			for(AIdName = TUniqueIdName.uinFinancialYear; AIdName <= TUniqueIdName.uinLogItem; AIdName++) {
				Sql = (Sql + Units.HighestUsedUniqueIdsUnit.HighestUsedUniqueIdFieldNames[(byte)AIdName] + " INTEGER");

				if (!(AIdName == TUniqueIdName.uinLogItem)) {
					Sql = (Sql + ", ");
				} 
			}

			Sql += ");";

			((TAccountsDatabase)DB).ExecuteNonQueryCommand(Sql);
		}

		/// <summary>
		/// Seeds one row with -1 for every counter except JournalEntryOrigin, which starts at 0.
		/// The first GetNewUniqueId therefore returns 0 for most kinds and 1 for
		/// JournalEntryOrigin.
		/// </summary>
		public static void InitTable(object DB) {
			// Stores initial values of the highest used unique id:s in the database.
			TUniqueIdName AIdName;

			string Sql = "INSERT INTO HighestUsedUniqueIds (";
			for(AIdName = TUniqueIdName.uinFinancialYear; AIdName <= TUniqueIdName.uinLogItem; AIdName++) {
				Sql = Sql + Units.HighestUsedUniqueIdsUnit.HighestUsedUniqueIdFieldNames[(byte)AIdName];
				if (!(AIdName == TUniqueIdName.uinLogItem)) {
					Sql = (Sql + ", ");
				} 
			} 

			Sql = Sql + ") VALUES (";
			for(AIdName = TUniqueIdName.uinFinancialYear; AIdName <= TUniqueIdName.uinLogItem; AIdName++) {
				if (AIdName == TUniqueIdName.uinJournalEntryOrigin) {
					Sql = Sql + SysUtils.IntToStr(0);
				} else {
					Sql = Sql + "-1";
				}
				if (AIdName != TUniqueIdName.uinLogItem) {
					Sql = (Sql + ", ");
				} 
			} 

			Sql += ");";

			((TAccountsDatabase)DB).ExecuteNonQueryCommand(Sql);
		}

		/// <summary>
		/// Each new column is added only if it is missing, so those steps can run again. The UPDATE
		/// and the DROP, however, need the four old balance columns to still exist. The old values
		/// are copied before the drop.
		/// </summary>
		public static void ConvertBalancesUniqueId(object DB) { // Not really object parameter, but correct is TAccountsDatabase.
			string Sql;

			if (!ColumnExists(DB, "HighestUsedUniqueIds", "BalancesUniqueId")) {
				// Create the new column.
				Sql = "ALTER TABLE HighestUsedUniqueIds ADD COLUMN BalancesUniqueId INTEGER";
				((TAccountsDatabase)DB).ExecuteNonQueryCommand(Sql);
			}

			if (!ColumnExists(DB, "HighestUsedUniqueIds", "AccountingObjectBalancesUniqueId")) {
				// Create the new column.
				Sql = "ALTER TABLE HighestUsedUniqueIds ADD COLUMN AccountingObjectBalancesUniqueId INTEGER";
				((TAccountsDatabase)DB).ExecuteNonQueryCommand(Sql);
			}

			// Store the highest used unique id in the new columns in the database.
			Sql = "UPDATE HighestUsedUniqueIds SET BalancesUniqueId = FinancialYearBalanceUniqueId, AccountingObjectBalancesUniqueId = AccountingObjectFinancialYearBalanceUniqueId;";
			((TAccountsDatabase)DB).ExecuteNonQueryCommand(Sql);

			// Drop columns that are not used any more
			Sql = "ALTER TABLE HighestUsedUniqueIds DROP COLUMN AccountingObjectFinancialYearBalanceUniqueId, AccountingObjectPeriodBalanceUniqueId, FinancialYearBalanceUniqueId, PeriodBalanceUniqueId";
			((TAccountsDatabase)DB).ExecuteNonQueryCommand(Sql);
		}

		/// <summary>
		/// Probes by selecting the column. Any exception counts as a missing column, including one
		/// from a missing table or any other failure of the command.
		/// </summary>
		private static bool ColumnExists(object DB, string TableName, string ColName) {
			// Check if the column exists.
			bool Result = true;
			try {
				string Sql = "SELECT " + ColName + " from " + TableName;
				((TAccountsDatabase)DB).ExecuteNonQueryCommand(Sql);
			}
			catch (Exception) {
				Result = false;
			}

			return Result;
		}
	}
}
