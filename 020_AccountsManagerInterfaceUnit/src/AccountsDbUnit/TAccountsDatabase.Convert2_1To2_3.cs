/*
 * Upgrades an existing accounts database schema one step at a time, with one method per target
 * version, as part of the TAccountsDatabase class. Each step changes tables through
 * ExecuteNonQueryCommand and replaces stored procedures. A procedure is dropped with DropSP,
 * created again with CreateSP from a SQL template whose first %s receives the procedure name, and
 * then its parameter types are registered in FSPCache under that same name. ConvertToVersion2_2
 * also asks FExtendedTableList for table-specific SQL fragments and feeds them into the procedure
 * text, then passes the list and table name into the cache registration. The methods keep no state
 * of their own and work only on the database and the shared FSPCache and FExtendedTableList
 * fields.
 */
using System;
using System.Runtime.InteropServices;

namespace AccountsDbUnit
{
	public partial class TAccountsDatabase : IDisposable
	{
		/// <summary>
		/// Rebuilds the two period summary procedures so that each returns, per account, up to four
		/// summed rows tagged by a LedgerEntryType column. Type 0 is negative amounts and type 1 is
		/// positive amounts on journal entries whose origin UniqueId is 0; types 2 and 3 are the
		/// same split for any other origin. Ledger entries with Amount exactly 0 match none of the
		/// four branches and so add nothing to any sum. The method takes no version argument and
		/// runs all its steps unconditionally.
		/// </summary>
		internal void ConvertToVersion2_1()
		{
			// Both procedures are dropped before either is created, so the CREATE PROCEDURE
			// statements below can reuse the same names.
			DropSP("SelectPeriodLedgerEntryInfo");
			DropSP("SelectPeriodLedgerEntryInfoAccount");

			// The inner joins leave out any ledger entry whose journal entry has no matching
			// JournalEntryOrigins row, and the origin test applies to that joined row. Example for
			// one period: account 7 has amounts -50 and -30 at origin 0, +20 at origin 0 and +10
			// at origin 5. This gives (7, -80, 0), (7, 20, 1) and (7, 10, 3), with no type 2 row
			// because nothing negative came from a nonzero origin. UNION cannot merge rows across
			// branches because the type column always differs.
			CreateSP("CREATE PROCEDURE %s (APeriodUniqueId INTEGER) AS " +
					"(SELECT LE.AccountUniqueId, SUM(LE.Amount), 0 AS LedgerEntryType " +
						"FROM (JournalEntryOrigins JEO " +
						"INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
						"INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId " +
						"WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId = 0 GROUP BY LE.AccountUniqueId) " +
					"UNION " +
					"(SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS LedgerEntryType " +
						"FROM (JournalEntryOrigins JEO " +
						"INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
						"INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId " +
						"WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId = 0 GROUP BY LE.AccountUniqueId) " +
					"UNION " +
					"(SELECT LE.AccountUniqueId, SUM(LE.Amount), 2 AS LedgerEntryType " +
						"FROM (JournalEntryOrigins JEO " +
						"INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
						"INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId " +
						"WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId <> 0 GROUP BY LE.AccountUniqueId"+
					") UNION " +
					"(SELECT LE.AccountUniqueId, SUM(LE.Amount), 3 AS LedgerEntryType " +
						"FROM (JournalEntryOrigins JEO " +
						"INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
						"INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId " +
						"WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId <> 0 GROUP BY LE.AccountUniqueId);",
				new object[]{"SelectPeriodLedgerEntryInfo"});
			
			// Registers one Integer parameter, matching the single APeriodUniqueId declared above;
			// this list must stay in step with the declared parameters in count and order.
			FSPCache.AddParamArrayToSP("SelectPeriodLedgerEntryInfo", 
				new StoredProcedureCacheUnit.TPSParamType[]{StoredProcedureCacheUnit.TPSParamType.psptInteger});
			
			// Uses the same four-way split as the procedure above, with an extra AAccountUniqueId
			// filter in every branch, so it returns at most four rows, all for that one account.
			// With the earlier example and AAccountUniqueId = 7, the result is the same three
			// rows; for any other account it holds only that account's rows, or none.
			CreateSP("CREATE PROCEDURE %s (APeriodUniqueId INTEGER, AAccountUniqueId INTEGER) AS " +
				"(SELECT LE.AccountUniqueId, SUM(LE.Amount), 0 AS LedgerEntryType " +
				"FROM (JournalEntryOrigins JEO " +
				"INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
				"INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId " +
				"WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId = 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId) " +
				"UNION " +
				"(SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS LedgerEntryType " +
				"FROM (JournalEntryOrigins JEO " +
				"INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
				"INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId " +
				"WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId = 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId) " +
				"UNION " +
				"(SELECT LE.AccountUniqueId, SUM(LE.Amount), 2 AS LedgerEntryType " +
				"FROM (JournalEntryOrigins JEO " +
				"INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
				"INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId " +
				"WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId <> 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId"+
				") UNION " +
				"(SELECT LE.AccountUniqueId, SUM(LE.Amount), 3 AS LedgerEntryType " +
				"FROM (JournalEntryOrigins JEO " +
				"INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
				"INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId " +
				"WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId <> 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId);",
				new object[]{"SelectPeriodLedgerEntryInfoAccount"});
			
			// Two Integer entries, in the declared order: APeriodUniqueId, then AAccountUniqueId.
			FSPCache.AddParamArrayToSP("SelectPeriodLedgerEntryInfoAccount", 
				new StoredProcedureCacheUnit.TPSParamType[]{StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   StoredProcedureCacheUnit.TPSParamType.psptInteger});
		}

		/// <summary>
		/// Adds quantity tracking. It adds a Quantity column on LedgerEntries and, when the given
		/// version is at least "2.0" by ordinal comparison, OpeningQuantity and ClosingQuantity on
		/// Balances. It then recreates the insert and update procedures for both tables with
		/// quantity parameters plus the extended fragments. The version string is used only for
		/// that one test.
		/// </summary>
		internal void ConvertToVersion2_2([In]string VersionOfDatabaseToConvert)
		{
			// These four strings receive SQL fragments from GetExtendedSPSQL through ref
			// arguments. The same variables are passed again for Balances, so the Balances
			// procedures are built from whatever that second call leaves in them.
			string KeyFieldData = null;
			string KeyInsertFieldData = null;
			string KeyUpdateFieldData = null;
			string ParameterData = null;

			//add quantity field to ledgerentries, with default quantity of 0
			ExecuteNonQueryCommand("ALTER TABLE LedgerEntries ADD COLUMN Quantity MONEY NOT NULL");
			// The column is added without a default, so this UPDATE is what gives every existing
			// ledger entry a Quantity of 0.
			ExecuteNonQueryCommand("UPDATE LedgerEntries SET Quantity=0");
			//add openingquantity and closingquantity for balances with default 0
			if (String.CompareOrdinal(VersionOfDatabaseToConvert, "2.0") >= 0)
            {
				// CompareOrdinal compares the strings character by character as text, so "2.0" and
				// "2.1" pass and "1.9" does not; a null version sorts before any string and also
				// skips this block.
				ExecuteNonQueryCommand("ALTER TABLE Balances ADD COLUMN OpeningQuantity MONEY DEFAULT 0 NOT NULL");
				ExecuteNonQueryCommand("ALTER TABLE Balances ADD COLUMN ClosingQuantity MONEY DEFAULT 0 NOT NULL");
				// Sets both new quantity columns to 0 on every existing Balances row.
				ExecuteNonQueryCommand("UPDATE Balances SET OpeningQuantity=0, ClosingQuantity=0");
            }
			//drop sp's and recreate them
			DropSP("InsertIntoLedgerEntries");
			DropSP("UpdateLedgerEntries");
			DropSP("InsertBalances");
			DropSP("UpdateBalances");

			//ledgerentries
			FExtendedTableList.GetExtendedSPSQL(ref KeyFieldData, ref KeyInsertFieldData, ref KeyUpdateFieldData, ref ParameterData, "LedgerEntries");
		
			// The template has four %s markers and the array has four entries. They are the
			// procedure name, then KeyFieldData after AQuantity in the parameter list,
			// KeyInsertFieldData after Quantity in the column list, and KeyUpdateFieldData after
			// AQuantity in the VALUES list. The fragments come from the LedgerEntries call to
			// GetExtendedSPSQL just above, so any extended fields follow the ten fixed ones in
			// each list.
			CreateSP("CREATE PROCEDURE %s " +
				"(AUniqueId INTEGER, AOrderNumberWithinJournalEntry INTEGER, AJournalEntryUniqueId INTEGER, " +
				"AAccountUniqueId INTEGER, ALedgerEntryText TEXT, ALedgerEntryDate DATETIME, AAmount MONEY, " +
				"ALedgerEntrySignature TEXT, ALedgerEntryStatus TINYINT, AQuantity MONEY %s) AS " +
				"INSERT INTO LedgerEntries (UniqueId, OrderNumberWithinJournalEntry, JournalEntryUniqueId, AccountUniqueId, " +
				"LedgerEntryText, LedgerEntryDate, Amount, LedgerEntrySignature, LedgerEntryStatus, Quantity %s) " +
				"VALUES (AUniqueId, AOrderNumberWithinJournalEntry, AJournalEntryUniqueId, AAccountUniqueId, " +
				"ALedgerEntryText, ALedgerEntryDate, AAmount, ALedgerEntrySignature, ALedgerEntryStatus, AQuantity %s);",
				new object[] {"InsertIntoLedgerEntries", KeyFieldData, KeyInsertFieldData, KeyUpdateFieldData});
			
			// The ten types follow the ten fixed parameters in order: four Integer ids and order
			// number, String for the TEXT entry text, DateTime for the date, Currency for the
			// MONEY amount, String for the signature, Byte for the TINYINT status and Currency for
			// the MONEY quantity. FExtendedTableList and the table name are passed with them, the
			// same pair that produced the extended fragments.
			FSPCache.AddParamArrayToSP("InsertIntoLedgerEntries", 
				new StoredProcedureCacheUnit.TPSParamType[]{StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   StoredProcedureCacheUnit.TPSParamType.psptString,
															   StoredProcedureCacheUnit.TPSParamType.psptDateTime,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptString,
															   StoredProcedureCacheUnit.TPSParamType.psptByte,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency}, FExtendedTableList, "LedgerEntries");
			
			// Three %s markers match three array entries: the name, KeyFieldData after AQuantity
			// in the parameter list, and ParameterData after Quantity = AQuantity in the SET list.
			// AUniqueId is used only in the WHERE clause. A call therefore rewrites every other
			// listed column of the one matching row, and changes nothing when no row has that
			// UniqueId.
			CreateSP("CREATE PROCEDURE %s " +
				"(AUniqueId INTEGER, AOrderNumberWithinJournalEntry INTEGER, AJournalEntryUniqueId INTEGER, " +
				"AAccountUniqueId INTEGER, ALedgerEntryText TEXT, ALedgerEntryDate DATETIME, AAmount MONEY, " +
				"ALedgerEntrySignature TEXT, ALedgerEntryStatus TINYINT, AQuantity MONEY %s) AS " +
				"UPDATE LedgerEntries SET OrderNumberWithinJournalEntry = AOrderNumberWithinJournalEntry, " +
				"JournalEntryUniqueId = AJournalEntryUniqueId, AccountUniqueId = AAccountUniqueId, LedgerEntryText = ALedgerEntryText, " +
				"LedgerEntryDate = ALedgerEntryDate, Amount = AAmount, LedgerEntrySignature = ALedgerEntrySignature, " +
				"LedgerEntryStatus = ALedgerEntryStatus, Quantity = AQuantity %s WHERE UniqueId = AUniqueId;",
				new object[] {"UpdateLedgerEntries", KeyFieldData, ParameterData});
			
			// Uses the same ten types as InsertIntoLedgerEntries, because the update declares the
			// same parameters in the same order, starting with AUniqueId.
			FSPCache.AddParamArrayToSP("UpdateLedgerEntries", 
				new StoredProcedureCacheUnit.TPSParamType[]{StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   StoredProcedureCacheUnit.TPSParamType.psptString,
															   StoredProcedureCacheUnit.TPSParamType.psptDateTime,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptString,
															   StoredProcedureCacheUnit.TPSParamType.psptByte,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency}, FExtendedTableList, "LedgerEntries");
			
            //balances
			FExtendedTableList.GetExtendedSPSQL(ref KeyFieldData, ref KeyInsertFieldData, ref KeyUpdateFieldData, 
                ref ParameterData, "Balances");
			
			// Built from the Balances fragments fetched just above. The fixed parameters are five
			// header values, eighteen each of credits, debits and Unknown values, and the two
			// quantities: 5 + 54 + 2 = 61, before KeyFieldData extends the list. The column and
			// VALUES lists keep the same order and end with KeyInsertFieldData and
			// KeyUpdateFieldData respectively.
			CreateSP("CREATE PROCEDURE %s " +
				"(AUniqueId INTEGER, AFinancialYearUniqueId INTEGER, AAccountUniqueId INTEGER, AOpeningBalance MONEY, ANumberOfPeriods INTEGER," +
				"ACredit1 MONEY, ACredit2 MONEY," +
				"ACredit3 MONEY, ACredit4 MONEY," +
				"ACredit5 MONEY, ACredit6 MONEY," +
				"ACredit7 MONEY, ACredit8 MONEY," +
				"ACredit9 MONEY, ACredit10 MONEY," +
				"ACredit11 MONEY, ACredit12 MONEY," +
				"ACredit13 MONEY, ACredit14 MONEY," +
				"ACredit15 MONEY, ACredit16 MONEY," +
				"ACredit17 MONEY, ACredit18 MONEY," +
				"ADebit1 MONEY, ADebit2 MONEY," +
				"ADebit3 MONEY, ADebit4 MONEY," +
				"ADebit5 MONEY, ADebit6 MONEY," +
				"ADebit7 MONEY, ADebit8 MONEY," +
				"ADebit9 MONEY, ADebit10 MONEY," +
				"ADebit11 MONEY, ADebit12 MONEY," +
				"ADebit13 MONEY, ADebit14 MONEY," +
				"ADebit15 MONEY, ADebit16 MONEY," +
				"ADebit17 MONEY, ADebit18 MONEY," +
				"AUnknown1 MONEY, AUnknown2 MONEY," +
				"AUnknown3 MONEY, AUnknown4 MONEY," +
				"AUnknown5 MONEY, AUnknown6 MONEY," +
				"AUnknown7 MONEY, AUnknown8 MONEY," +
				"AUnknown9 MONEY, AUnknown10 MONEY," +
				"AUnknown11 MONEY, AUnknown12 MONEY," +
				"AUnknown13 MONEY, AUnknown14 MONEY," +
				"AUnknown15 MONEY, AUnknown16 MONEY," +
				"AUnknown17 MONEY, AUnknown18 MONEY," +
                "AOpeningQuantity MONEY, AClosingQuantity MONEY %s) AS " +
				"INSERT INTO Balances (UniqueId, FinancialYearUniqueId, AccountUniqueId, OpeningBalance, NumberOfPeriods," +
				"Credit1, Credit2," +
				"Credit3, Credit4," +
				"Credit5, Credit6," +
				"Credit7, Credit8," +
				"Credit9, Credit10," +
				"Credit11, Credit12," +
				"Credit13, Credit14," +
				"Credit15, Credit16," +
				"Credit17, Credit18," +
				"Debit1, Debit2," +
				"Debit3, Debit4," +
				"Debit5, Debit6," +
				"Debit7, Debit8," +
				"Debit9, Debit10," +
				"Debit11, Debit12," +
				"Debit13, Debit14," +
				"Debit15, Debit16," +
				"Debit17, Debit18," +
				"Unknown1, Unknown2," +
				"Unknown3, Unknown4," +
				"Unknown5, Unknown6," +
				"Unknown7, Unknown8," +
				"Unknown9, Unknown10," +
				"Unknown11, Unknown12," +
				"Unknown13, Unknown14," +
				"Unknown15, Unknown16," +
				"Unknown17, Unknown18," +
                "OpeningQuantity, ClosingQuantity %s) VALUES (AUniqueId, AFinancialYearUniqueId, AAccountUniqueId, AOpeningBalance, ANumberOfPeriods, ACredit1,ACredit2,ACredit3,ACredit4,ACredit5,ACredit6,ACredit7,ACredit8,ACredit9,ACredit10,ACredit11,ACredit12,ACredit13,ACredit14,ACredit15,ACredit16,ACredit17,ACredit18,"+
				"ADebit1,ADebit2,ADebit3,ADebit4,ADebit5,ADebit6,ADebit7,ADebit8,ADebit9,ADebit10,ADebit11,ADebit12,ADebit13,ADebit14,ADebit15,ADebit16,ADebit17,ADebit18," +
				"AUnknown1,AUnknown2,AUnknown3,AUnknown4,AUnknown5,AUnknown6,AUnknown7,AUnknown8,AUnknown9,AUnknown10,AUnknown11,AUnknown12,AUnknown13,AUnknown14,AUnknown15,AUnknown16,AUnknown17,AUnknown18, AOpeningQuantity,AClosingQuantity %s);",
                new object[] {"InsertBalances", KeyFieldData, KeyInsertFieldData, KeyUpdateFieldData});
			
			// There are 61 types in the declared order. The first five are Integer, Integer and
			// Integer for the three ids, Currency for AOpeningBalance and Integer for
			// ANumberOfPeriods. Then come 56 Currency entries covering the 54 credit, debit and
			// Unknown values and the two quantities. Adding or removing a parameter in the
			// template means changing this array at the same position.
			FSPCache.AddParamArrayToSP("InsertBalances", 
				new StoredProcedureCacheUnit.TPSParamType[]{StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
                                                               
                                                               StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency}, FExtendedTableList, "Balances");
			
			// The update takes only AUniqueId, AOpeningBalance and ANumberOfPeriods as header
			// values, so FinancialYearUniqueId and AccountUniqueId stay as they are. That gives 3
			// + 54 + 2 = 59 fixed parameters, then KeyFieldData. ParameterData is appended to the
			// SET list, and the row is chosen by UniqueId.
			CreateSP("CREATE PROCEDURE %s " +
				"(AUniqueId INTEGER, AOpeningBalance MONEY, ANumberOfPeriods INTEGER," +
				"ACredit1 MONEY, ACredit2 MONEY," +
				"ACredit3 MONEY, ACredit4 MONEY," +
				"ACredit5 MONEY, ACredit6 MONEY," +
				"ACredit7 MONEY, ACredit8 MONEY," +
				"ACredit9 MONEY, ACredit10 MONEY," +
				"ACredit11 MONEY, ACredit12 MONEY," +
				"ACredit13 MONEY, ACredit14 MONEY," +
				"ACredit15 MONEY, ACredit16 MONEY," +
				"ACredit17 MONEY, ACredit18 MONEY," +
				"ADebit1 MONEY, ADebit2 MONEY," +
				"ADebit3 MONEY, ADebit4 MONEY," +
				"ADebit5 MONEY, ADebit6 MONEY," +
				"ADebit7 MONEY, ADebit8 MONEY," +
				"ADebit9 MONEY, ADebit10 MONEY," +
				"ADebit11 MONEY, ADebit12 MONEY," +
				"ADebit13 MONEY, ADebit14 MONEY," +
				"ADebit15 MONEY, ADebit16 MONEY," +
				"ADebit17 MONEY, ADebit18 MONEY," +
				"AUnknown1 MONEY, AUnknown2 MONEY," +
				"AUnknown3 MONEY, AUnknown4 MONEY," +
				"AUnknown5 MONEY, AUnknown6 MONEY," +
				"AUnknown7 MONEY, AUnknown8 MONEY," +
				"AUnknown9 MONEY, AUnknown10 MONEY," +
				"AUnknown11 MONEY, AUnknown12 MONEY," +
				"AUnknown13 MONEY, AUnknown14 MONEY," +
				"AUnknown15 MONEY, AUnknown16 MONEY," +
				"AUnknown17 MONEY, AUnknown18 MONEY," +
				"AOpeningQuantity MONEY, AClosingQuantity MONEY %s) AS " +
				"UPDATE Balances SET OpeningBalance = AOpeningBalance, NumberOfPeriods = ANumberOfPeriods, Credit1 = ACredit1, Credit2 = ACredit2, Credit3 = ACredit3, Credit4 = ACredit4, Credit5 = ACredit5, " +
				"Credit6 = ACredit6, Credit7 = ACredit7, Credit8 = ACredit8, Credit9 = ACredit9, Credit10 = ACredit10, Credit11 = ACredit11, Credit12 = ACredit12, Credit13 = ACredit13, Credit14 = ACredit14, " +
				"Credit15 = ACredit15, Credit16 = ACredit16, Credit17 = ACredit17, Credit18 = ACredit18, Debit1 = ADebit1, Debit2 = ADebit2, Debit3 = ADebit3, Debit4 = ADebit4, Debit5 = ADebit5, " +
				"Debit6 = ADebit6, Debit7 = ADebit7, Debit8 = ADebit8, Debit9 = ADebit9, Debit10 = ADebit10, Debit11 = ADebit11, Debit12 = ADebit12, Debit13 = ADebit13, Debit14 = ADebit14, " +
				"Debit15 = ADebit15, Debit16 = ADebit16, Debit17 = ADebit17, Debit18 = ADebit18, Unknown1 = AUnknown1, Unknown2 = AUnknown2, Unknown3 = AUnknown3, Unknown4 = AUnknown4, " +
				"Unknown5 = AUnknown5, Unknown6 = AUnknown6, Unknown7 = AUnknown7, Unknown8 = AUnknown8, Unknown9 = AUnknown9, Unknown10 = AUnknown10, Unknown11 = AUnknown11, " +
				"Unknown12 = AUnknown12, Unknown13 = AUnknown13, Unknown14 = AUnknown14, Unknown15 = AUnknown15, Unknown16 = AUnknown16, Unknown17 = AUnknown17, Unknown18 = AUnknown18, " +
				"OpeningQuantity = AOpeningQuantity, ClosingQuantity = AClosingQuantity %s WHERE UniqueId = AUniqueId;",
				new object[] {"UpdateBalances", KeyFieldData, ParameterData});
			
			// There are 59 types: Integer, Currency and Integer for AUniqueId, AOpeningBalance and
			// ANumberOfPeriods, then 56 Currency entries for the credits, debits, Unknown values
			// and both quantities, in the procedure's order.
			FSPCache.AddParamArrayToSP("UpdateBalances", 
				new StoredProcedureCacheUnit.TPSParamType[]{StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptInteger,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,

															   StoredProcedureCacheUnit.TPSParamType.psptCurrency,
                                                               StoredProcedureCacheUnit.TPSParamType.psptCurrency }, FExtendedTableList, "Balances");
		}

		/// <summary>
		/// Changes the AccountName column of Accounts with a single statement; it creates no
		/// procedures and registers nothing, so FSPCache is left untouched.
		/// </summary>
		internal void ConvertToVersion2_3()
		{
			// The column keeps its name; only its declared type and size, TEXT(100), are set.
			ExecuteNonQueryCommand("ALTER TABLE Accounts ALTER COLUMN AccountName TEXT(100)");
		}
	}
}
