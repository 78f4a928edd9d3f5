/*
 * Converts the Balances table to a newer layout, fills it from older tables, and builds and tears
 * down the database object. DeleteExtendedColumns probes for two columns by running selects that
 * fail when a column is missing. It drops the columns that exist and then re-creates the insert,
 * update and select procedures for Balances. BatchToBalanceTable copies yearly rows from
 * FinancialYearBalances into Balances, then fills per-period debit, credit and unknown columns
 * from grouped ledger sums; its update passes depend on the rows inserted first.
 * BatchToAccountingObjectBalances copies accounting-object opening balances in one statement. The
 * constructor stores its arguments and creates caches with no connection yet, and Dispose releases
 * them once, closing the database on the way.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AccountsDbUnit
{
	/// <summary>
	/// Isolates all dataaccess in a class.
	/// </summary>
	public partial class TAccountsDatabase : IDisposable
	{
		/// <summary>
		/// Drops Balances.Description and Balances.Finished when present, and rebuilds the Balances
		/// procedures when at least one was dropped; if neither column exists, nothing is changed,
		/// so the method can be run again on a converted database.
		/// </summary>
		internal void DeleteExtendedColumns()
		{
			 //------------------------------------------------------------------------------
			 //																			 //
			 // Remove the following columns:											 //
			 //																			 //
			 // Balances.Description			Description of Balance					 //
			 // Balances.Finished				Is the year finished or not				 //
			 //																			 //
			 //------------------------------------------------------------------------------
			
			bool lOk = true;
			// These four strings stay null in this method and are passed to CreateSP as the values
			// for the trailing %s slots of the procedure templates below.
			string ParamsForInsertSPSql = null;
			string FieldsForInsertSPSql = null;
			string FieldValuesForInsertSPSql = null;
			string FieldValueListForUpdateSPSQL = null;
			try
			{
				// The select serves only as an existence probe for the column.
				string lSql = "Select Description from Balances";
				
				// Running the probe through ExecuteNonQueryCommand is enough: a missing column
				// makes the command throw, and the catch turns that into lOk = false.
				ExecuteNonQueryCommand(lSql);
			}
			catch (Exception )
			{
				lOk = false;
			}
			if (lOk)
			{
				// Reached only when the probe succeeded, so the column is known to exist when it
				// is dropped.
				ExecuteNonQueryCommand( "ALTER TABLE Balances DROP COLUMN Description");
			}
			 
			// A second, independent probe lets each column be handled on its own; for example, if
			// Description is already gone but Finished remains, only Finished is dropped and the
			// procedures are still rebuilt.
			bool lOk2 = true;
			try
			{
				string lSql = "Select Finished from Balances";
				
				ExecuteNonQueryCommand(lSql);
			}
			catch (Exception )
			{
				lOk2 = false;
			}
			if (lOk2)
			{
				ExecuteNonQueryCommand("ALTER TABLE Balances DROP COLUMN Finished");
			}
			
			// The procedures are rebuilt only when a column was actually dropped, i.e. when either
			// probe succeeded.
			if (lOk || lOk2)
			{
				// The old procedures are dropped first so CreateSP can create them again under the
				// same names.
				DropSP("InsertBalances");
				DropSP("UpdateBalances");
				DropSP("SelectFromBalances");
				
				// The template's %s slots take, in order, the procedure name, extra parameter
				// declarations, extra column names and extra values; each A<Column> parameter
				// lines up by position with its column in the INSERT list, so adding a column
				// means adding it in all three lists.
				CreateSP(
					"CREATE PROCEDURE %s (" +
					"AUniqueId INTEGER, " +
					"AFinancialYearUniqueId INTEGER, " +
					"AAccountUniqueId INTEGER, " +
					"AOpeningBalance MONEY, " +
					"ANumberOfPeriods INTEGER," +
					"ACredit1 MONEY, " +
					"ACredit2 MONEY," +
					"ACredit3 MONEY, " +
					"ACredit4 MONEY," +
					"ACredit5 MONEY, " +
					"ACredit6 MONEY," +
					"ACredit7 MONEY, " +
					"ACredit8 MONEY," +
					"ACredit9 MONEY, " +
					"ACredit10 MONEY," +
					"ACredit11 MONEY, " +
					"ACredit12 MONEY," +
					"ACredit13 MONEY, " +
					"ACredit14 MONEY," +
					"ACredit15 MONEY, " +
					"ACredit16 MONEY," +
					"ACredit17 MONEY, " +
					"ACredit18 MONEY," +
					"ADebit1 MONEY, " +
					"ADebit2 MONEY," +
					"ADebit3 MONEY, " +
					"ADebit4 MONEY," +
					"ADebit5 MONEY, " +
					"ADebit6 MONEY," +
					"ADebit7 MONEY, " +
					"ADebit8 MONEY," +
					"ADebit9 MONEY, " +
					"ADebit10 MONEY," +
					"ADebit11 MONEY, " +
					"ADebit12 MONEY," +
					"ADebit13 MONEY, " +
					"ADebit14 MONEY," +
					"ADebit15 MONEY, " +
					"ADebit16 MONEY," +
					"ADebit17 MONEY, " +
					"ADebit18 MONEY," +
					"AUnknown1 MONEY, " +
					"AUnknown2 MONEY," +
					"AUnknown3 MONEY, " +
					"AUnknown4 MONEY," +
					"AUnknown5 MONEY, " +
					"AUnknown6 MONEY," +
					"AUnknown7 MONEY, " +
					"AUnknown8 MONEY," +
					"AUnknown9 MONEY, " +
					"AUnknown10 MONEY," +
					"AUnknown11 MONEY, " +
					"AUnknown12 MONEY," +
					"AUnknown13 MONEY, " +
					"AUnknown14 MONEY," +
					"AUnknown15 MONEY, " +
					"AUnknown16 MONEY," +
					"AUnknown17 MONEY, " +
					"AUnknown18 MONEY," +
					"AOpeningQuantity MONEY, " +
					"AClosingQuantity MONEY " +
					"%s) " +
					"AS INSERT INTO Balances (" +
					"UniqueId, " +
					"FinancialYearUniqueId, " +
					"AccountUniqueId, " +
					"OpeningBalance, " +
					"NumberOfPeriods," +
					"Credit1, " +
					"Credit2," +
					"Credit3, " +
					"Credit4," +
					"Credit5, " +
					"Credit6," +
					"Credit7, " +
					"Credit8," +
					"Credit9, " +
					"Credit10," +
					"Credit11, " +
					"Credit12," +
					"Credit13, " +
					"Credit14," +
					"Credit15, " +
					"Credit16," +
					"Credit17, " +
					"Credit18," +
					"Debit1, " +
					"Debit2," +
					"Debit3, " +
					"Debit4," +
					"Debit5, " +
					"Debit6," +
					"Debit7, " +
					"Debit8," +
					"Debit9, " +
					"Debit10," +
					"Debit11, " +
					"Debit12," +
					"Debit13, " +
					"Debit14," +
					"Debit15, " +
					"Debit16," +
					"Debit17, " +
					"Debit18," +
					"Unknown1, " +
					"Unknown2," +
					"Unknown3, " +
					"Unknown4," +
					"Unknown5, " +
					"Unknown6," +
					"Unknown7, " +
					"Unknown8," +
					"Unknown9, " +
					"Unknown10," +
					"Unknown11, " +
					"Unknown12," +
					"Unknown13, " +
					"Unknown14," +
					"Unknown15, " +
					"Unknown16," +
					"Unknown17, " +
					"Unknown18," +
					"OpeningQuantity, " +
					"ClosingQuantity " +
					"%s) " +
					"VALUES (" +
					"AUniqueId, " +
					"AFinancialYearUniqueId, " +
					"AAccountUniqueId, " +
					"AOpeningBalance, " +
					"ANumberOfPeriods, " +
					"ACredit1," +
					"ACredit2," +
					"ACredit3," +
					"ACredit4," +
					"ACredit5," +
					"ACredit6," +
					"ACredit7," +
					"ACredit8," +
					"ACredit9," +
					"ACredit10," +
					"ACredit11," +
					"ACredit12," +
					"ACredit13," +
					"ACredit14," +
					"ACredit15," +
					"ACredit16," +
					"ACredit17," +
					"ACredit18," +
					"ADebit1," +
					"ADebit2," +
					"ADebit3," +
					"ADebit4," +
					"ADebit5," +
					"ADebit6," +
					"ADebit7," +
					"ADebit8," +
					"ADebit9," +
					"ADebit10," +
					"ADebit11," +
					"ADebit12," +
					"ADebit13," +
					"ADebit14," +
					"ADebit15," +
					"ADebit16," +
					"ADebit17," +
					"ADebit18," +
					"AUnknown1," +
					"AUnknown2," +
					"AUnknown3," +
					"AUnknown4," +
					"AUnknown5," +
					"AUnknown6," +
					"AUnknown7," +
					"AUnknown8," +
					"AUnknown9," +
					"AUnknown10," +
					"AUnknown11," +
					"AUnknown12," +
					"AUnknown13," +
					"AUnknown14," +
					"AUnknown15," +
					"AUnknown16," +
					"AUnknown17," +
					"AUnknown18, " +
					"AOpeningQuantity," +
					"AClosingQuantity " +
					"%s);",
					
					new Object[]{"InsertBalances",ParamsForInsertSPSql,FieldsForInsertSPSql,FieldValuesForInsertSPSql});

				// Sets every column except UniqueId, FinancialYearUniqueId and AccountUniqueId,
				// and finds the row by UniqueId alone; its slots are the name, the same extra
				// parameter declarations as the insert, and the extra SET pairs.
				CreateSP(
					"CREATE PROCEDURE %s (" +
					"AUniqueId INTEGER, " +
					"AOpeningBalance MONEY, " +
					"ANumberOfPeriods INTEGER," +
					"ACredit1 MONEY, " +
					"ACredit2 MONEY," +
					"ACredit3 MONEY, " +
					"ACredit4 MONEY," +
					"ACredit5 MONEY, " +
					"ACredit6 MONEY," +
					"ACredit7 MONEY, " +
					"ACredit8 MONEY," +
					"ACredit9 MONEY, " +
					"ACredit10 MONEY," +
					"ACredit11 MONEY, " +
					"ACredit12 MONEY," +
					"ACredit13 MONEY, " +
					"ACredit14 MONEY," +
					"ACredit15 MONEY, " +
					"ACredit16 MONEY," +
					"ACredit17 MONEY, " +
					"ACredit18 MONEY," +
					"ADebit1 MONEY, " +
					"ADebit2 MONEY," +
					"ADebit3 MONEY, " +
					"ADebit4 MONEY," +
					"ADebit5 MONEY, " +
					"ADebit6 MONEY," +
					"ADebit7 MONEY, " +
					"ADebit8 MONEY," +
					"ADebit9 MONEY, " +
					"ADebit10 MONEY," +
					"ADebit11 MONEY, " +
					"ADebit12 MONEY," +
					"ADebit13 MONEY, " +
					"ADebit14 MONEY," +
					"ADebit15 MONEY, " +
					"ADebit16 MONEY," +
					"ADebit17 MONEY, " +
					"ADebit18 MONEY," +
					"AUnknown1 MONEY, " +
					"AUnknown2 MONEY," +
					"AUnknown3 MONEY, " +
					"AUnknown4 MONEY," +
					"AUnknown5 MONEY, " +
					"AUnknown6 MONEY," +
					"AUnknown7 MONEY, " +
					"AUnknown8 MONEY," +
					"AUnknown9 MONEY, " +
					"AUnknown10 MONEY," +
					"AUnknown11 MONEY, " +
					"AUnknown12 MONEY," +
					"AUnknown13 MONEY, " +
					"AUnknown14 MONEY," +
					"AUnknown15 MONEY, " +
					"AUnknown16 MONEY," +
					"AUnknown17 MONEY, " +
					"AUnknown18 MONEY," +
					"AOpeningQuantity MONEY, " +
					"AClosingQuantity MONEY " +
					"%s) " +
					"AS UPDATE Balances SET " +
					"OpeningBalance = AOpeningBalance, " +
					"NumberOfPeriods = ANumberOfPeriods, " +
					"Credit1 = ACredit1, " +
					"Credit2 = ACredit2, " +
					"Credit3 = ACredit3, " +
					"Credit4 = ACredit4, " +
					"Credit5 = ACredit5, " +
					"Credit6 = ACredit6, " +
					"Credit7 = ACredit7, " +
					"Credit8 = ACredit8, " +
					"Credit9 = ACredit9, " +
					"Credit10 = ACredit10, " +
					"Credit11 = ACredit11, " +
					"Credit12 = ACredit12, " +
					"Credit13 = ACredit13, " +
					"Credit14 = ACredit14, " +
					"Credit15 = ACredit15, " +
					"Credit16 = ACredit16, " +
					"Credit17 = ACredit17, " +
					"Credit18 = ACredit18, " +
					"Debit1 = ADebit1, " +
					"Debit2 = ADebit2, " +
					"Debit3 = ADebit3, " +
					"Debit4 = ADebit4, " +
					"Debit5 = ADebit5, " +
					"Debit6 = ADebit6, " +
					"Debit7 = ADebit7, " +
					"Debit8 = ADebit8, " +
					"Debit9 = ADebit9, " +
					"Debit10 = ADebit10, " +
					"Debit11 = ADebit11, " +
					"Debit12 = ADebit12, " +
					"Debit13 = ADebit13, " +
					"Debit14 = ADebit14, " +
					"Debit15 = ADebit15, " +
					"Debit16 = ADebit16, " +
					"Debit17 = ADebit17, " +
					"Debit18 = ADebit18, " +
					"Unknown1 = AUnknown1, " +
					"Unknown2 = AUnknown2, " +
					"Unknown3 = AUnknown3, " +
					"Unknown4 = AUnknown4, " +
					"Unknown5 = AUnknown5, " +
					"Unknown6 = AUnknown6, " +
					"Unknown7 = AUnknown7, " +
					"Unknown8 = AUnknown8, " +
					"Unknown9 = AUnknown9, " +
					"Unknown10 = AUnknown10, " +
					"Unknown11 = AUnknown11, " +
					"Unknown12 = AUnknown12, " +
					"Unknown13 = AUnknown13, " +
					"Unknown14 = AUnknown14, " +
					"Unknown15 = AUnknown15, " +
					"Unknown16 = AUnknown16, " +
					"Unknown17 = AUnknown17, " +
					"Unknown18 = AUnknown18, " +
					"OpeningQuantity = AOpeningQuantity, " +
					"ClosingQuantity = AClosingQuantity " +
					"%s " +
					"WHERE UniqueId = AUniqueId;",
					
					new Object[]{"UpdateBalances",ParamsForInsertSPSql,FieldValueListForUpdateSPSQL});

				// Returns every column of the rows for one account in one financial year; only the
				// name slot is used here.
				CreateSP(
					"CREATE PROCEDURE %s (AAccountUniqueId INTEGER, " +
					"AFinancialYearUniqueId INTEGER) AS " +
					"SELECT * FROM Balances WHERE " +
					"AccountUniqueId = AAccountUniqueId AND " +
					"FinancialYearUniqueId = AFinancialYearUniqueId;",
					
					new Object[]{"SelectFromBalances"});
			 
			}
		}
			
		/// <summary>
		/// The INSERT must run first, because the three later passes only UPDATE rows that already
		/// exist in Balances; a grouped sum whose account and year have no Balances row changes
		/// nothing.
		/// </summary>
		internal void BatchToBalanceTable()
		{
			// Move data from FinancialYearBalances to Balances

			OleDbDataReader lDataSet;// OleDbDataReader
			string lSql;
			
			// String.Compare is case-sensitive here, so only the exact value "sve" selects the
			// branch that also copies the three SRUCode columns.
			if (String.Compare(FExtendedTableList.Country, "sve") == 0)
			{
				// NumberOfPeriods is counted from the Periods table per year, so a year with 12
				// periods gets NumberOfPeriods = 12.
				lSql = "INSERT INTO Balances (UniqueId, FinancialYearUniqueId, AccountUniqueId, OpeningBalance, NumberOfPeriods, SRUCode1, SRUCode2, SRUCode3) " +
					   "SELECT UniqueId, FinancialYearUniqueId, AccountUniqueId, OpeningBalance, " +
					   "(select count(*) from periods where periods.FinancialYearUniqueId = FinancialYearBalances.FinancialYearUniqueId) , SRUCode1, SRUCode2, SRUCode3" +
					   " from FinancialYearBalances";
			}
			else
			{
				// Same copy as above without the SRUCode columns.
				lSql = "INSERT INTO Balances (UniqueId, FinancialYearUniqueId, AccountUniqueId, OpeningBalance, NumberOfPeriods) " +
					   "SELECT UniqueId, FinancialYearUniqueId, AccountUniqueId, OpeningBalance, " +
					   "(select count(*) from periods where periods.FinancialYearUniqueId = FinancialYearBalances.FinancialYearUniqueId) " +
					   " from FinancialYearBalances";
			} 
			ExecuteNonQueryCommand(lSql);

			// Iterate through the summed debit ledger entries and set Balances.Debit<PeriodNr> to SumOfAmount
			
			lSql = "SELECT Sum(LedgerEntries.Amount) AS SumOfAmount, LedgerEntries.AccountUniqueId, JournalEntries.PeriodUniqueId, Periods.FinancialYearUniqueId, Periods.OrderNumberWithinFinancialYear " +
				   "FROM (Periods INNER JOIN JournalEntries ON Periods.UniqueId=JournalEntries.PeriodUniqueId) INNER JOIN LedgerEntries ON JournalEntries.UniqueId=LedgerEntries.JournalEntryUniqueId " +
				   "WHERE LedgerEntries.Amount>0 " +
				   "GROUP BY LedgerEntries.AccountUniqueId, JournalEntries.PeriodUniqueId, Periods.FinancialYearUniqueId, Periods.OrderNumberWithinFinancialYear;";
			
			// Yields one row per account, period and year, holding the sum of the positive
			// amounts; column 4 is the period's order number within the year.
			lDataSet = InitDataReader(lSql);
			try
			{
				while (lDataSet.Read())
				{
					{
					// The block only builds the SQL text; the column name is derived from the
					// current row, so the statement text changes from row to row.
					var with1 = lDataSet;
					// The target column is order number plus one: a row with
					// OrderNumberWithinFinancialYear 0 updates Debit1, order 2 updates Debit3; the
					// procedures above know Debit1 to Debit18, matching order numbers 0 to 17.
					lSql = "PARAMETERS aValue CURRENCY, aAccountId INTEGER, aYearId INTEGER;" +
						"Update Balances set Debit" + SysUtils.IntToStr((int)with1[4]+1) + "=aValue" +
						" WHERE AccountUniqueId=aAccountId AND FinancialYearUniqueId=aYearId" ; // NOTE Information about IsMoms isn't included here.
						
					}
					// Values are passed in the order of the PARAMETERS declaration: sum (column 0)
					// as Currency, account (column 1), year (column 3); for example, entries of
					// 200 and 50 in order 0 give Debit1 = 250.
					ExecuteNonQueryCommand(lSql, new Object[]{(Borland.Delphi.Currency)lDataSet.GetDecimal(0), (int)lDataSet[1], (int)lDataSet[3]});
				}
			}
			finally
			{
				// Closing in finally releases the reader even when one of the updates throws.
				lDataSet.Close();
				lDataSet.Dispose();
				lDataSet = null;
			}
	   
			// Iterate through the summed credit ledger entries and set Balances.Credit<PeriodNr> to SumOfAmount
			
			lSql = "SELECT Sum(LedgerEntries.Amount) AS SumOfAmount, LedgerEntries.AccountUniqueId, JournalEntries.PeriodUniqueId, Periods.FinancialYearUniqueId, Periods.OrderNumberWithinFinancialYear " +
				   "FROM (Periods INNER JOIN JournalEntries ON Periods.UniqueId=JournalEntries.PeriodUniqueId) INNER JOIN LedgerEntries ON JournalEntries.UniqueId=LedgerEntries.JournalEntryUniqueId " +
				   "WHERE LedgerEntries.Amount<0 " +
				   "GROUP BY LedgerEntries.AccountUniqueId, JournalEntries.PeriodUniqueId, Periods.FinancialYearUniqueId, Periods.OrderNumberWithinFinancialYear;";
			
			// Same grouping as the debit pass, but over negative amounts only, so every sum here
			// is negative.
			lDataSet = InitDataReader(lSql);
			try
			{
			while (lDataSet.Read())
			{
				{
				var with2 = lDataSet;
				// The negative sum is stored as it is: entries of -100 and -50 in period order 2
				// give Credit3 = -150.
				lSql = "PARAMETERS aValue CURRENCY, aAccountId INTEGER, aYearId INTEGER;" +
					"Update Balances set Credit" + SysUtils.IntToStr((int)with2[4]+1) + "=aValue" +
					" WHERE AccountUniqueId=aAccountId AND FinancialYearUniqueId=aYearId" ; // NOTE Information about IsMoms isn't included here.
				}
				// Same binding as the debit pass: value, account (column 1), year (column 3).
				ExecuteNonQueryCommand(lSql, new Object[]{(Borland.Delphi.Currency)lDataSet.GetDecimal(0), (int)lDataSet[1], (int)lDataSet[3]});
			}
			}
			finally
			{
			// Released in finally like the debit reader.
			lDataSet.Close();
				lDataSet.Dispose();
			}
			
			 // Move yearly information about unknown legder entries
			 // iterate through unknown legderentries for the year and dump itinto Balances
			lSql = "SELECT FinancialYearBalances.UnknownLedgerEntriesBalance, Balances.FinancialYearUniqueId, Balances.AccountUniqueId, Balances.NumberOfPeriods " +
				   "FROM FinancialYearBalances INNER JOIN Balances ON (FinancialYearBalances.FinancialYearUniqueId = Balances.FinancialYearUniqueId) " +
				   "AND (FinancialYearBalances.AccountUniqueId = Balances.AccountUniqueId) " +
				   "WHERE (FinancialYearBalances.UnknownLedgerEntriesBalance<>0)";
			
			// The join needs the Balances rows inserted at the top, and only years with a nonzero
			// unknown-entries balance are returned.
			lDataSet = InitDataReader(lSql);
			try
			{
			while (lDataSet.Read())
			{
				{
				var with3 = lDataSet;
				// Unlike the debit and credit passes, the column number is NumberOfPeriods itself,
				// with no +1, so a year with 12 periods stores its value in Unknown12, the slot of
				// its last period.
				lSql="PARAMETERS aValue FLOAT, aAccountId INTEGER, aYearId INTEGER;"+
				"UPDATE Balances set Unknown" + SysUtils.IntToStr((int)with3[3]) + " = aValue "+
					"WHERE (AccountUniqueId=aAccountId) AND FinancialYearUniqueId=aYearId;"   ;
				}
				// The select returns year in column 1 and account in column 2, so they are passed
				// in reverse order to match aAccountId then aYearId.
				ExecuteNonQueryCommand(lSql, new Object[]{(Borland.Delphi.Currency)lDataSet.GetDecimal(0), (int)lDataSet[2], (int)lDataSet[1]});
			}
			}
			finally
			{
				 lDataSet.Close();
				lDataSet.Dispose();
			lDataSet = null;
		}
		}

		/// <summary>
		/// Copies the opening balances per accounting object, keeping the UniqueId of each source
		/// row; no period columns are filled.
		/// </summary>
		internal void BatchToAccountingObjectBalances()
		{
			string lSql = "INSERT INTO AccountingObjectBalances (UniqueId, FinancialYearUniqueId,AccountUniqueId, AccountingObjectUniqueId, OpeningBalance)" +
					"SELECT UniqueId, FinancialYearUniqueId, AccountUniqueId, AccountingObjectUniqueId, OpeningBalance FROM AccountingObjectFinancialYearBalances";
			
			ExecuteNonQueryCommand(lSql);
		}

		/// <summary>
		/// Only stores arguments and creates in-memory helpers; no database connection is opened
		/// here, and the transaction state starts at level 0.
		/// </summary>
		public TAccountsDatabase(AMConstantsUnit.TGetAccountsManager AGetAccountsManager, AMNotifierUnit.TAMNotifier aAMNotifier, [System.Runtime.InteropServices.In]string ExtendedDbDescriptionFile, uint aLocaleId) : base()
		{
			FGetAccountsManager = AGetAccountsManager;
			FAMNotifier = aAMNotifier;
			FExtendedDbDescriptionFile = ExtendedDbDescriptionFile;
	   	FLocaleId=aLocaleId;
	
			FDbPath = "";
			FDoCompactDatabase = false;
			FOleDbConnection = null;
			FTransaction = null;
			FTransactionLevel = 0;
			FSPCache = null;
			// The stored-procedure cache is created with a null argument.
			FSPCache = new StoredProcedureCacheUnit.TStoredProcedureCache(null);
			FHighestUsedUniqueIds = null; //create after database has been opened
			// The cache receives both the accounts-manager getter and this database object.
			FCache = new AccountsDBCacheUnit.TAccountsDBCache(FGetAccountsManager, this);
			FStoredProcedures = new Borland.Vcl.TObjectList();
			// The extended table list is loaded from the description file before the
			// stored-procedure parameters are created.
			InitExtendedTableList(ExtendedDbDescriptionFile);
			CreateSPParams();
		}

		/// <summary>
		/// Disposed_ makes a second call do nothing, so every resource below is released once.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// Transaction state is cleared before the database is closed.
				FTransactionLevel = 0;
				FTransaction = null;
				FSPCache.Free();

				// FreeAndNil takes a ref object argument, and C# needs an exact type match for
				// ref, so the field goes through an object local and is assigned back afterwards,
				// leaving FCache null.
				object o = FCache;
				SysUtils.FreeAndNil(ref o);
				FCache = o as AccountsDBCacheUnit.TAccountsDBCache; 
				// Closed after the caches are freed and before the stored-procedure list is freed.
				CloseDatabase();

				FStoredProcedures.Free();
				// FExtendedTableList is checked for null before it is freed.
				if (FExtendedTableList != null)
				{
					FExtendedTableList.Free();
				}
				
				Disposed_ = true;
			}
		}
	}
}
