/*
 * Rebuilds an accounts database. RepairAMDatabase closes the source, has a second accounts manager
 * create an empty database, copies the source file to a temporary file and strips that copy's
 * password. Cleanup then runs on the copy through FCmdSource and FDataSetSource, removing rows
 * with null keys, orphaned rows and duplicate keys. The copy's tables are then pulled into the new
 * database through FCmdDest. ValidateDbData checks that financial years and periods line up, and
 * rebuilds rounded amounts, per-period debit and credit columns and closing-balance corrections in
 * the new file. The new file replaces the source database only after these steps pass, and each
 * stage is recorded on the result before it starts, so a failure reports where it stopped.
 */
using Borland.Delphi;
using AccountsManagerInterfaceUnit;
using Borland.Vcl;
using System;
using System.Runtime.InteropServices;
using AccountsManagerUnit;
using CyveviaSystemUtils;

namespace AMDbUtilsUnit
{	
	public partial class TDbUtils : System.IDisposable
	{
		// TDbUtils
		//
		// This class handles everything related to database utilities
		internal IAccountsManager FAMSource;
		/// <summary>
		/// Fresh accounts manager made in the constructor. RepairAMDatabase initialises it on a new
		/// temporary file, and SetCreditDebitToZeroForUnusedPeriods and FixClosingBalance read
		/// their financial years from it.
		/// </summary>
		internal IAccountsManager FAMDest;        
        /// <summary>
        /// Passed to FAMDest.Init only when it is not empty.
        /// </summary>
        internal string FAMExtendedFileName;
        /// <summary>
        /// Stored as int and cast back to uint for every connection string and for the result
        /// object.
        /// </summary>
        internal int FLocaleId;      
		/// <summary>
		/// Temporary path of the rebuilt database; it is deleted at the end of the repair whether
		/// or not it was copied over the source.
		/// </summary>
		internal string FNewDbFileName;
		/// <summary>
		/// Temporary copy of the source database file; every cleanup query runs against it, and it
		/// is deleted at the end of the repair.
		/// </summary>
		internal string FTempFileName;
		/// <summary>
		/// Shared dataset on the temporary copy. Each Verify method that reads it sets its command,
		/// opens it and closes it in a finally, so only one query uses it at a time.
		/// </summary>
		internal Borland.Vcl.TADODataSet FDataSetSource;
        /// <summary>
        /// Set by Dispose so that a second call does nothing.
        /// </summary>
        protected internal bool Disposed_;
		
		/// <summary>
		/// Empties destination tables before the copy by walking the first 14 entries of
		/// TableArray, the same count RepairAMDatabase copies. JournalEntryOrigins is skipped, so
		/// whatever it holds stays, and RepairAMDatabase copies into it only rows whose UniqueId is
		/// not 0.
		/// </summary>
		internal void ClearAllTables()
		{
			int t = 0;
			do
			{
				// if it is JournalEntryOrigins then leave it as it is
				if (AMConstantsUnit.Units.AMConstantsUnit.TableArray[t] != "JournalEntryOrigins")
				{
					// Runs on FCmdDest, so the deletes hit the new database, not the temporary
					// copy.
					this.FCmdDest.CommandText = "Delete * from " + AMConstantsUnit.Units.AMConstantsUnit.TableArray[t];
					this.FCmdDest.Execute();
				}
				// Delete the copy in the destination Database
				t++;
			}
			while (t != 14);
		}
		
		/// <summary>
		/// Copies every row of one table from the temporary copy into the same table of the
		/// destination with a single INSERT ... SELECT, where the IN clause names the temp file as
		/// an external database. Because Select * is used, both tables need matching columns.
		/// whereSQL is appended as given, so it must carry its own WHERE keyword, as in the "WHERE
		/// UniqueId &lt;&gt; 0" call.
		/// </summary>
		internal void CopyTable([In] string tblName, [In] string whereSQL = "")
		{
			if (!string.IsNullOrEmpty(whereSQL))
			{
				this.FCmdDest.CommandText = "Insert INTO " + tblName + " Select * from " + tblName + " IN \"" + this.FTempFileName + "\" " + whereSQL;
			}
			else
			{
				this.FCmdDest.CommandText = "Insert INTO " + tblName + " Select * from " + tblName + " IN \"" + this.FTempFileName + "\"";
			}
			this.FCmdDest.Execute();
		}
		
		/// <summary>
		/// Clears the password on the given file: it connects with the fixed password, then runs
		/// ALTER DATABASE PASSWORD NULL with the old password in brackets. RepairAMDatabase calls
		/// it on the temporary copy because the source connections and CopyTable's IN clause open
		/// that copy without a password. The local command is freed even if the statement fails,
		/// and the exception goes to the caller.
		/// </summary>
		internal void RemovePwd([In] string DbName)
		{
			Borland.Vcl.TADOCommand cmdRemovePwd = new Borland.Vcl.TADOCommand(null);
			try
			{
				cmdRemovePwd.ConnectionString = AMDbUtilsUnit.Units.AMDbUtilsUnit.GetConnectionString(DbName, "<database-password>", true, (uint)FLocaleId);
				cmdRemovePwd.CommandText = "Alter Database PASSWORD  NULL [<database-password>]";
				cmdRemovePwd.Execute();
			}
			finally
			{
				cmdRemovePwd.Free();
			}
		}
		
		/// <summary>
		/// Runs the cleanup steps on the temporary copy in order, each one gated on the previous
		/// step returning true. Every step shown returns true unless it throws, so in practice all
		/// nine run. Null-key rows go first, so the NOT IN subqueries later do not meet null keys.
		/// Parents are cleaned before children, for example periods, then journal entries, then
		/// ledger entries, so orphans created by one step are removed by a later one. Afterwards
		/// FCmdSource is freed and replaced by a new command on the same temp file.
		/// </summary>
		internal bool ValidateTables()
		{
			bool result = default(bool);
			result = this.DeleteAllRecordsWithEmptyPK();
			if (result)
			{
				result = this.VerifyPeriodsTable();
			}
			if (result)
			{
				result = this.VerifyJournalEntriesTable();
			}
			if (result)
			{
				result = this.VerifyLedgerEntriesTable();
			}
			if (result)
			{
				result = this.VerifyAccountingObjectTypesTable();
			}
			if (result)
			{
				result = this.VerifyAccountingObjectsTable();
			}
			if (result)
			{
				result = this.VerifyLedgerEntryObjectAssociationsTable();
			}
			if (result)
			{
				result = this.VerifyBalancesTable();
			}
			if (result)
			{
				result = this.VerifyAccountingObjectBalancesTable();
			}
			this.FCmdSource.Free();
			this.FCmdSource = new Borland.Vcl.TADOCommand(null);
			this.FCmdSource.ConnectionString = AMDbUtilsUnit.Units.AMDbUtilsUnit.GetConnectionString(this.FTempFileName, "", false, (uint)FLocaleId);
			return result;
		}
		
		/// <summary>
		/// Removes periods whose financial year no longer exists. Unlike the other checks, it runs
		/// the delete without first comparing counts.
		/// </summary>
		internal bool VerifyPeriodsTable()
		{
			bool result = default(bool);
			string sql = "Delete from periods where FinancialYearUniqueId not in (Select UniqueId from FinancialYears)";
			this.ExecuteQuerySource(sql);
			result = true;
			return result;
		}
		
		/// <summary>
		/// For each of three parent keys, CompareRecordCount compares the JournalEntries row count
		/// with the number of its rows that join the parent. If the counts differ, or counting
		/// fails, the orphaned entries are deleted. For example, 10 entries of which 2 point at a
		/// missing period give 10 against 8, so those 2 are deleted.
		/// </summary>
		internal bool VerifyJournalEntriesTable()
		{
			bool result = default(bool);
			string sql = "";
			if (!(this.CompareRecordCount("JournalEntries", "Periods", "JournalEntries.PeriodUniqueId = Periods.UniqueId", this.FTempFileName, "")))
			{
				sql = "Delete from JournalEntries where PeriodUniqueId not in (Select UniqueId from Periods)";
				this.ExecuteQuerySource(sql);
			}
			if (!(this.CompareRecordCount("JournalEntries", "Journals", "JournalEntries.JournalUniqueId = Journals.UniqueId", this.FTempFileName, "")))
			{
				sql = "Delete from JournalEntries where JournalUniqueId not in (Select UniqueId from Journals)";
				this.ExecuteQuerySource(sql);
			}
			if (!(this.CompareRecordCount("JournalEntries", "JournalEntryOrigins", "JournalEntries.JournalEntryOriginUniqueId = JournalEntryOrigins.UniqueId", this.FTempFileName, "")))
			{
				sql = "Delete from JournalEntries where JournalEntryOriginUniqueId not in (Select UniqueId from JournalEntryOrigins)";
				this.ExecuteQuerySource(sql);
			}
			result = true;
			return result;
		}
		
		/// <summary>
		/// Same count-then-delete pattern for LedgerEntries against JournalEntries and Accounts. It
		/// runs after VerifyJournalEntriesTable, so ledger entries whose journal entry was just
		/// deleted count as orphans here.
		/// </summary>
		internal bool VerifyLedgerEntriesTable()
		{
			bool result = default(bool);
			string sql = "";
			if (!(this.CompareRecordCount("LedgerEntries", "JournalEntries", "LedgerEntries.JournalEntryUniqueId = JournalEntries.UniqueId", this.FTempFileName, "")))
			{
				sql = "Delete from LedgerEntries where JournalEntryUniqueId not in (Select UniqueId from JournalEntries)";
				this.ExecuteQuerySource(sql);
			}
			if (!(this.CompareRecordCount("LedgerEntries", "Accounts", "LedgerEntries.AccountUniqueId = Accounts.UniqueId", this.FTempFileName, "")))
			{
				sql = "Delete from LedgerEntries where AccountUniqueId not in (Select UniqueId from Accounts)";
				this.ExecuteQuerySource(sql);
			}
			result = true;
			return result;
		}
		
		/// <summary>
		/// Merges AccountingObjectTypes rows that share an ObjectTypeId. The query returns only
		/// duplicated ids, sorted by ObjectTypeId and then UniqueId, so the first row of each
		/// group, the one with the lowest UniqueId, is kept and its UniqueId remembered. Each later
		/// row in the group has its objects and child types repointed to that survivor and is then
		/// deleted. For example, with UniqueIds 4 and 9 sharing one ObjectTypeId, the objects and
		/// children of 9 move to 4, then 9 is deleted.
		/// </summary>
		internal bool VerifyAccountingObjectTypesTable()
		{
			int LastRepeatedId = default(int);
			bool result = default(bool);
			string sql = "Select * from AccountingObjectTypes where ObjectTypeId in (Select ObjectTypeId from AccountingObjectTypes group by ObjectTypeId having count(*) >1) order by ObjectTypeId, UniqueId Asc";
			this.FDataSetSource.LockType = Borland.Vcl.TADOLockType.ltOptimistic;
			this.FDataSetSource.CursorType = Borland.Vcl.TCursorType.ctKeyset;
			this.FDataSetSource.CommandType = Borland.Vcl.TCommandType.cmdText;
			this.FDataSetSource.CommandText = sql;
			try
			{
				this.FDataSetSource.Open();
				if (!(this.FDataSetSource.Eof))
				{
					// The sentinel makes the first row start a new group.
					string LastDupNotAssignedId = "_Not_assigned_";
					LastRepeatedId = -1;
					while (!(this.FDataSetSource.Eof))
					{
						// AnsiSameText ignores case, so ids that differ only in case fall into one
						// group here.
						if (Borland.Vcl.Units.SysUtils.AnsiSameText(this.FDataSetSource.FieldByName("ObjectTypeId").AsString, LastDupNotAssignedId))
						{
							// Repointing runs before the delete, so no accounting object or child
							// type is left referring to the removed UniqueId.
							sql = "Update AccountingObjects set AccountingObjectTypeUniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(LastRepeatedId) + " where AccountingObjectTypeUniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(this.FDataSetSource.FieldByName("UniqueId").AsInteger);
							this.ExecuteQuerySource(sql);
							sql = "Update AccountingObjectTypes set ParentObjectTypeUniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(LastRepeatedId) + " where ParentObjectTypeUniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(this.FDataSetSource.FieldByName("UniqueId").AsInteger);
							this.ExecuteQuerySource(sql);
							sql = "Delete from AccountingObjectTypes where UniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(this.FDataSetSource.FieldByName("UniqueId").AsInteger);
							this.ExecuteQuerySource(sql);
						}
						else
						{
							LastDupNotAssignedId = this.FDataSetSource.FieldByName("ObjectTypeId").AsString;
							LastRepeatedId = this.FDataSetSource.FieldByName("UniqueId").AsInteger;
						}
						this.FDataSetSource.Next();
					}
				}
			}
			finally
			{
				// Closing in the finally frees the shared dataset for the next step even if an
				// update throws.
				this.FDataSetSource.Close();
			}
			result = true;
			return result;
		}
		
		/// <summary>
		/// Merges AccountingObjects rows that share both AccountingObjectTypeUniqueId and ObjectId.
		/// Rows come ordered by ObjectId and then UniqueId. A row counts as a duplicate only if its
		/// ObjectId (ignoring case) and its type both equal those of the current survivor;
		/// otherwise it becomes the new survivor, and its ObjectId, type and UniqueId are
		/// remembered.
		/// </summary>
		internal bool VerifyAccountingObjectsTable()
		{
			int lastrepeatedTypeObject = default(int);
			int lastrepeatedAccobject = default(int);
			bool result = default(bool);
			string sql = "Select AccountingObjects.*  from AccountingObjects inner join (Select AccountingObjectTypeUniqueId, ObjectId from AccountingObjects group by AccountingObjectTypeUniqueId,ObjectId having count(*) >1) T On T.AccountingObjectTypeUniqueId = AccountingObjects.AccountingObjectTypeUniqueId and T.ObjectId =AccountingObjects.ObjectId order by AccountingObjects.ObjectId, AccountingObjects.UniqueId Asc";
			this.FDataSetSource.LockType = Borland.Vcl.TADOLockType.ltOptimistic;
			this.FDataSetSource.CursorType = Borland.Vcl.TCursorType.ctKeyset;
			this.FDataSetSource.CommandType = Borland.Vcl.TCommandType.cmdText;
			this.FDataSetSource.CommandText = sql;
			try
			{
				this.FDataSetSource.Open();
				if (!(this.FDataSetSource.Eof))
				{
					string LastDupNotAssignedId = "_Not_assigned_";
					lastrepeatedTypeObject = -1;
					lastrepeatedAccobject = -1;
					while (!(this.FDataSetSource.Eof))
					{
						if (Borland.Vcl.Units.SysUtils.AnsiSameText(this.FDataSetSource.FieldByName("ObjectId").AsString, LastDupNotAssignedId) && this.FDataSetSource.FieldByName("AccountingObjectTypeUniqueId").AsInteger == lastrepeatedTypeObject)
						{
							// The duplicate's balances are dropped, not merged into the survivor.
							sql = "Delete from AccountingObjectBalances where AccountingObjectUniqueId =" + Borland.Vcl.Units.SysUtils.IntToStr(this.FDataSetSource.FieldByName("UniqueId").AsInteger);
							this.ExecuteQuerySource(sql);
							// First deletes the duplicate's links to ledger entries the survivor
							// is already linked to, so the repoint below cannot create a second
							// copy of a pair. For example, if survivor 4 and duplicate 9 are both
							// linked to ledger entry 20, the 9-20 row is deleted, and 9's other
							// links then move to 4.
							sql = "Delete from LedgerEntryObjectAssociations where AccountingObjectUniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(this.FDataSetSource.FieldByName("UniqueId").AsInteger) + " and LedgerEntryUniqueId in (Select LedgerEntryUniqueId from LedgerEntryObjectAssociations where " + "AccountingObjectUniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(lastrepeatedAccobject) + ")";
							this.ExecuteQuerySource(sql);
							sql = "Update LedgerEntryObjectAssociations set AccountingObjectUniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(lastrepeatedAccobject) + " where AccountingObjectUniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(this.FDataSetSource.FieldByName("UniqueId").AsInteger);
							this.ExecuteQuerySource(sql);
							sql = "Delete from AccountingObjects where uniqueID=" + Borland.Vcl.Units.SysUtils.IntToStr(this.FDataSetSource.FieldByName("UniqueId").AsInteger);
							this.ExecuteQuerySource(sql);
						}
						else
						{
							LastDupNotAssignedId = this.FDataSetSource.FieldByName("ObjectId").AsString;
							lastrepeatedTypeObject = this.FDataSetSource.FieldByName("AccountingObjectTypeUniqueId").AsInteger;
							lastrepeatedAccobject = this.FDataSetSource.FieldByName("UniqueId").AsInteger;
						}
						this.FDataSetSource.Next();
					}
				}
			}
			finally
			{
				this.FDataSetSource.Close();
			}
			result = true;
			return result;
		}
		
		/// <summary>
		/// Drops associations whose ledger entry or accounting object is missing, then collapses
		/// repeated (LedgerEntryUniqueId, AccountingObjectUniqueId) pairs into one row. It runs
		/// after the ledger-entry and accounting-object steps, so rows those steps orphaned are
		/// caught here.
		/// </summary>
		internal bool VerifyLedgerEntryObjectAssociationsTable()
		{
			bool result = default(bool);
			string sql = "";
			if (!(this.CompareRecordCount("LedgerEntryObjectAssociations", "LedgerEntries", "LedgerEntries.UniqueId = LedgerEntryObjectAssociations.LedgerEntryUniqueId", this.FTempFileName, "")))
			{
				sql = "Delete FROM LedgerEntryObjectAssociations where LedgerEntryUniqueId not in (Select UniqueId from LedgerEntries)";
				this.ExecuteQuerySource(sql);
			}
			if (!(this.CompareRecordCount("LedgerEntryObjectAssociations", "AccountingObjects", "AccountingObjects.UniqueId = LedgerEntryObjectAssociations.AccountingObjectUniqueId", this.FTempFileName, "")))
			{
				sql = "Delete FROM LedgerEntryObjectAssociations where AccountingObjectUniqueId not in (Select UniqueId from AccountingObjects)";
				this.ExecuteQuerySource(sql);
			}
			// Each row returned is one pair that occurs more than once.
			sql = "Select LedgerEntryUniqueId, AccountingObjectUniqueId from  LedgerEntryObjectAssociations group by LedgerEntryUniqueId, AccountingObjectUniqueId having count(*) > 1";
			this.FDataSetSource.LockType = Borland.Vcl.TADOLockType.ltOptimistic;
			this.FDataSetSource.CursorType = Borland.Vcl.TCursorType.ctKeyset;
			this.FDataSetSource.CommandType = Borland.Vcl.TCommandType.cmdText;
			this.FDataSetSource.CommandText = sql;
			try
			{
				this.FDataSetSource.Open();
				while (!(this.FDataSetSource.Eof))
				{
					// All copies of the pair are deleted and a single row is reinserted with only
					// the two key columns, so no other column of the old rows is carried over. For
					// example, pair 20,4 stored three times ends up as one row.
					sql = "Delete * from LedgerEntryObjectAssociations where LedgerEntryUniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(this.FDataSetSource.FieldByName("LedgerEntryUniqueId").AsInteger) + " AND AccountingObjectUniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(this.FDataSetSource.FieldByName("AccountingObjectUniqueId").AsInteger);
					this.ExecuteQuerySource(sql);
					sql = "Insert into LedgerEntryObjectAssociations (LedgerEntryUniqueId,AccountingObjectUniqueId) VALUES (" + Borland.Vcl.Units.SysUtils.IntToStr(this.FDataSetSource.FieldByName("LedgerEntryUniqueId").AsInteger) + "," + Borland.Vcl.Units.SysUtils.IntToStr(this.FDataSetSource.FieldByName("AccountingObjectUniqueId").AsInteger) + ")";
					this.ExecuteQuerySource(sql);
					this.FDataSetSource.Next();
				}
			}
			finally
			{
				this.FDataSetSource.Close();
			}
			result = true;
			return result;
		}
		
		/// <summary>
		/// Same count-then-delete pattern for Balances against FinancialYears and Accounts.
		/// </summary>
		internal bool VerifyBalancesTable()
		{
			bool result = default(bool);
			string sql = "";
			if (!(this.CompareRecordCount("Balances", "FinancialYears", "Balances.FinancialYearUniqueId = FinancialYears.UniqueId", this.FTempFileName, "")))
			{
				sql = "Delete from Balances where FinancialYearUniqueId not in (Select UniqueId from FinancialYears)";
				this.ExecuteQuerySource(sql);
			}
			if (!(this.CompareRecordCount("Balances", "Accounts", "Balances.AccountUniqueId = Accounts.UniqueId", this.FTempFileName, "")))
			{
				sql = "Delete from Balances where AccountUniqueId not in (Select UniqueId from Accounts)";
				this.ExecuteQuerySource(sql);
			}
			result = true;
			return result;
		}
		
		/// <summary>
		/// Same pattern for AccountingObjectBalances against FinancialYears, Accounts and
		/// AccountingObjects. The subqueries exclude null UniqueIds because NOT IN against a list
		/// that holds a null matches no row, which would make each delete remove nothing.
		/// </summary>
		internal bool VerifyAccountingObjectBalancesTable()
		{
			bool result = default(bool);
			string sql = "";
			if (!(this.CompareRecordCount("AccountingObjectBalances", "FinancialYears", "AccountingObjectBalances.FinancialYearUniqueId = FinancialYears.UniqueId", this.FTempFileName, "")))
			{
				sql = "Delete from AccountingObjectBalances where FinancialYearUniqueId not in (Select UniqueId from FinancialYears where UniqueId is not null)";
				this.ExecuteQuerySource(sql);
			}
			if (!(this.CompareRecordCount("AccountingObjectBalances", "Accounts", "AccountingObjectBalances.AccountUniqueId = Accounts.UniqueId", this.FTempFileName, "")))
			{
				sql = "Delete from AccountingObjectBalances where AccountUniqueId not in (Select UniqueId from Accounts where UniqueId is not null)";
				this.ExecuteQuerySource(sql);
			}
			if (!(this.CompareRecordCount("AccountingObjectBalances", "AccountingObjects", "AccountingObjectBalances.AccountingObjectUniqueId = AccountingObjects.UniqueId", this.FTempFileName, "")))
			{
				sql = "Delete from AccountingObjectBalances where AccountingObjectUniqueId not in (Select UniqueId from AccountingObjects where UniqueId is not null)";
				this.ExecuteQuerySource(sql);
			}
			result = true;
			return result;
		}
		
		/// <summary>
		/// Deletes rows with a null key from twelve tables, children before parents.
		/// LedgerEntryObjectAssociations has no UniqueId, so a row there is deleted if either of
		/// its two ids is null. Running first keeps null UniqueIds out of the later NOT IN
		/// subqueries.
		/// </summary>
		internal bool DeleteAllRecordsWithEmptyPK()
		{
			bool result = default(bool);
			string sql;
			sql = "Delete from AccountingObjectBalances where UniqueId is null";
			this.ExecuteQuerySource(sql);
			sql = "Delete from Balances where UniqueId is null";
			this.ExecuteQuerySource(sql);
			sql = "Delete from LedgerEntryObjectAssociations where LedgerEntryUniqueId  is null or AccountingObjectUniqueId is null";
			this.ExecuteQuerySource(sql);
			sql = "Delete from AccountingObjects where UniqueId is null";
			this.ExecuteQuerySource(sql);
			sql = "Delete from AccountingObjectTypes where UniqueId is null";
			this.ExecuteQuerySource(sql);
			sql = "Delete from LedgerEntries where UniqueId is null";
			this.ExecuteQuerySource(sql);
			sql = "Delete from JournalEntries where UniqueId is null";
			this.ExecuteQuerySource(sql);
			sql = "Delete from JournalEntryOrigins where UniqueId is null";
			this.ExecuteQuerySource(sql);
			sql = "Delete from Journals where UniqueId is null";
			this.ExecuteQuerySource(sql);
			sql = "Delete from Accounts where UniqueId is null";
			this.ExecuteQuerySource(sql);
			sql = "Delete from Periods where UniqueId is null";
			this.ExecuteQuerySource(sql);
			sql = "Delete from FinancialYears where UniqueId is null";
			this.ExecuteQuerySource(sql);
			result = true;
			return result;
		}
		
		/// <summary>
		/// Every cleanup write on the temporary copy goes through this one command, so the writes
		/// run one after another on FCmdSource's connection.
		/// </summary>
		internal void ExecuteQuerySource([In] string CommandText)
		{
			this.FCmdSource.CommandText = CommandText;
			this.FCmdSource.Execute();
		}
		
		/// <summary>
		/// Needs FTempFileName set and FAMDest initialised. The source dataset and command point at
		/// the temporary copy with an empty password, and FCmdDest points at FAMDest's database
		/// with the fixed password.
		/// </summary>
		internal void InitDbConnections()
		{
			this.FDataSetSource = new Borland.Vcl.TADODataSet(null);
			this.FDataSetSource.ConnectionString = AMDbUtilsUnit.Units.AMDbUtilsUnit.GetConnectionString(this.FTempFileName, "", false, (uint)FLocaleId);
			this.FCmdSource = new Borland.Vcl.TADOCommand(null);
			this.FCmdSource.ConnectionString = AMDbUtilsUnit.Units.AMDbUtilsUnit.GetConnectionString(this.FTempFileName, "", false, (uint)FLocaleId);
			this.FCmdDest = new Borland.Vcl.TADOCommand(null);
			this.FCmdDest.ConnectionString = AMDbUtilsUnit.Units.AMDbUtilsUnit.GetConnectionString(FAMDest.GetDatabaseFilename(), "<database-password>", false, (uint)FLocaleId);
		}
		
		/// <summary>
		/// Closes the dataset and frees all three objects; RepairAMDatabase calls it in a finally
		/// once InitDbConnections has run.
		/// </summary>
		internal void CloseDbConnections()
		{
			this.FDataSetSource.Close();
			this.FDataSetSource.Free();
			this.FCmdSource.Free();
			this.FCmdDest.Free();
		}
		
		/// <summary>
		/// Opens a throwaway dataset on the given file and returns the first field of the first row
		/// as an integer, so sql must be a single-value query such as Select count(*). The dataset
		/// is freed even when opening fails, and the exception goes to the caller.
		/// </summary>
		internal int GetCountForQuery([In] string sql, [In] string dbName, [In] string Pwd)
		{
			int result = default(int);
			Borland.Vcl.TADODataSet dsQuery = new Borland.Vcl.TADODataSet(null);
			try
			{
				dsQuery.ConnectionString = AMDbUtilsUnit.Units.AMDbUtilsUnit.GetConnectionString(dbName, Pwd, false, (uint)FLocaleId);
				dsQuery.LockType = Borland.Vcl.TADOLockType.ltOptimistic;
				dsQuery.CursorType = Borland.Vcl.TCursorType.ctKeyset;
				dsQuery.CommandType = Borland.Vcl.TCommandType.cmdText;
				dsQuery.CommandText = sql;
				dsQuery.Open();
				result = dsQuery.Fields.get_Fields(0).AsInteger;
			}
			finally
			{
				dsQuery.Free();
			}
			return result;
		}
		
		/// <summary>
		/// Returns true when tbl1's row count equals the row count of tbl1 joined to tbl2 on
		/// joinCondition. Equal counts are taken to mean no orphans: one tbl1 row with no match
		/// lowers the join count by one, and a row matching two parents raises it. Any exception,
		/// such as a bad table name, yields false, which the callers treat as a reason to run the
		/// delete.
		/// </summary>
		internal bool CompareRecordCount([In] string tbl1, [In] string tbl2, [In] string joinCondition, [In] string dbName, [In] string Pwd)
		{
			bool result = default(bool);
			string sql;
			try
			{
				int Rec_count1 = default(int);
				int rec_count2 = default(int);
				sql = "Select count(*) from " + tbl1;
				Rec_count1 = this.GetCountForQuery(sql, dbName, Pwd);
				sql = "Select count(*) from " + tbl1 + "," + tbl2 + " where " + joinCondition;
				rec_count2 = this.GetCountForQuery(sql, dbName, Pwd);
				result = Rec_count1 == rec_count2;
			}
			catch (System.Exception)
			{
				result = false;
			}
			return result;
		}
		
		/// <summary>
		/// If CheckFinancialYears rejects the year and period structure, returns false without
		/// changing anything. Otherwise it rounds amounts, rebuilds the balance columns, fixes
		/// year-to-year closing balances and returns true. FixDecimalsInAmounts runs first because
		/// FixClosingBalance sums the columns it rebuilds.
		/// </summary>
		internal bool ValidateDbData([In] string dbName, [In] string Pwd)
		{
			bool result = default(bool);
			result = false;
			if (this.CheckFinancialYears(dbName, Pwd))
			{
				this.FixDecimalsInAmounts(dbName, Pwd);
				this.FixClosingBalance(dbName, Pwd);
				result = true;
			}
			return result;
		}
		
		/// <summary>
		/// For each financial year FAMDest lists, sets to zero the Credit, Debit and Unknown
		/// columns past the year's period count, up to column 18. It also sets NumberOfPeriods to
		/// that count on every Balances row of that year. For example, a 12-period year builds
		/// "Credit13=0,Debit13=0,Unknown13=0, ... Unknown18=0,NumberOfPeriods=12", while an
		/// 18-period year sets only NumberOfPeriods.
		/// </summary>
		internal void SetCreditDebitToZeroForUnusedPeriods([In] string dbName, [In] string Pwd)
		{
			int t = default(int);
			int NoOfPeriods = default(int);
			string str = default(string);
			Borland.Vcl.TADOCommand cmdTmp = new Borland.Vcl.TADOCommand(null);
			try
			{
				cmdTmp.ConnectionString = AMDbUtilsUnit.Units.AMDbUtilsUnit.GetConnectionString(dbName, Pwd, false, (uint)FLocaleId);
				IFinancialYearList FinYearList = FAMDest.GetFinancialYearList(FAMDest.NewFinancialYearQuery());
				for (int y = 0; y <= FinYearList.Count - 1; y++)
				{
					IFinancialYear TmpFinYear = FinYearList[y];
					str = Borland.Vcl.Units.SysUtils.EmptyStr;
					NoOfPeriods = TmpFinYear.GetPeriodList().Count;
					for (t = NoOfPeriods + 1; t <= 18; t++)
					{
						str = str + "Credit" + Borland.Vcl.Units.SysUtils.IntToStr(t) + "=0,Debit" + Borland.Vcl.Units.SysUtils.IntToStr(t) + "=0,Unknown" + Borland.Vcl.Units.SysUtils.IntToStr(t) + "=0,";
					}
					// The trailing comma left by the loop is followed by this assignment, so the
					// SET list is well formed even when the loop added nothing.
					str = str + "NumberOfPeriods=" + Borland.Vcl.Units.SysUtils.IntToStr(NoOfPeriods);
					str = "Update Balances Set " + str + " Where FinancialYearUniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(TmpFinYear.UniqueId);
					cmdTmp.CommandText = str;
					cmdTmp.Execute();
				}
			}
			finally
			{
				cmdTmp.Free();
			}
		}
		
		/// <summary>
		/// Rebuilds the Balances period columns from the ledger entries in the given file. Ledger
		/// amounts are first rounded to two decimals, then every Credit and Debit column is zeroed.
		/// Sums of positive amounts per account, year and period are written to the matching Debit
		/// column, and sums of negative amounts to the Credit column. Finally Unknown1 to Unknown18
		/// and both OpeningBalance columns are rounded to two decimals.
		/// </summary>
		internal void FixDecimalsInAmounts([In] string dbName, [In] string Pwd)
		{
			Borland.Vcl.TADOCommand cmdTmp = new Borland.Vcl.TADOCommand(null);
			Borland.Vcl.TADODataSet dsTmp = new Borland.Vcl.TADODataSet(null);
			try
			{
				cmdTmp.ConnectionString = AMDbUtilsUnit.Units.AMDbUtilsUnit.GetConnectionString(dbName, Pwd, false, (uint)FLocaleId);
				dsTmp.ConnectionString = AMDbUtilsUnit.Units.AMDbUtilsUnit.GetConnectionString(dbName, Pwd, false, (uint)FLocaleId);
				// The where clause limits the update to amounts with more than two decimals; an
				// amount such as 10.25 is left unchanged.
				cmdTmp.CommandText = "Update LedgerEntries set Amount=round(Amount,2) where round(Amount*100,0) <> (Amount*100)";
				cmdTmp.Execute();
				// Zeroing first means a period with no ledger entries ends at 0 instead of keeping
				// an old total.
				cmdTmp.CommandText = "Update Balances set Credit1=0, Credit2=0, Credit3=0, Credit4=0, Credit5=0, Credit6=0, Credit7=0, Credit8=0, Credit9=0, Credit10=0, Credit11=0, Credit12=0, Credit13=0, Credit14=0, Credit15=0, Credit16=0, Credit17=0, Credit18=0, Debit1=0, Debit2=0, Debit3=0, Debit4=0, Debit5=0 , Debit6=0, Debit7=0, Debit8=0, Debit9=0, Debit10=0, Debit11=0, Debit12=0, Debit13=0, Debit14=0, Debit15=0, Debit16=0, Debit17=0, Debit18=0";
				cmdTmp.Execute();
				// OrderNumberWithinFinancialYear counts from 0, so the +1 maps the first period to
				// Debit1 and period order 11 to Debit12.
				dsTmp.CommandText = "SELECT Sum(LedgerEntries.Amount) AS SumOfAmount, LedgerEntries.AccountUniqueId AS AccountUniqueId, Periods.FinancialYearUniqueId AS FinancialYearUniqueId, (Periods.OrderNumberWithinFinancialYear+1) As OrderNumber FROM (Periods INNER JOIN JournalEntries ON Periods.UniqueId = JournalEntries.PeriodUniqueId) INNER JOIN LedgerEntries  ON JournalEntries.UniqueId = LedgerEntries.JournalEntryUniqueId WHERE (LedgerEntries.Amount>0) GROUP BY LedgerEntries.AccountUniqueId, Periods.FinancialYearUniqueId, (Periods.OrderNumberWithinFinancialYear+1)";
				dsTmp.Open();
				// Three named parameters are created once and reused for every row. Only the
				// column number is concatenated into the text, because a column name cannot be a
				// parameter.
				cmdTmp.Parameters.AddParameter();
				cmdTmp.Parameters.AddParameter();
				cmdTmp.Parameters.AddParameter();
				cmdTmp.Parameters.get_Items(0).Name = "AAmount";
				cmdTmp.Parameters.get_Items(1).Name = "AFinancialYear";
				cmdTmp.Parameters.get_Items(2).Name = "AAccountUniqueId";
				while (!(dsTmp.Eof))
				{
					// The PARAMETERS prefix declares the parameter types inside the statement. If
					// no Balances row exists for that account and year, the update matches nothing
					// and the sum is not recorded.
					cmdTmp.CommandText = "PARAMETERS AAmount FLOAT, AFinancialYear INTEGER, AAccountUniqueId INTEGER;Update Balances set Debit" + Borland.Vcl.Units.SysUtils.IntToStr(dsTmp.FieldByName("OrderNumber").AsInteger) + "=AAmount " + "where Balances.FinancialYearUniqueId=AFinancialYear and Balances.AccountUniqueId= AAccountUniqueId";
					cmdTmp.Parameters.ParamByName("AAmount").Value = Borland.Vcl.VariantHelper.op_Implicit(dsTmp.FieldByName("SumOfAmount").AsCurrency);
					cmdTmp.Parameters.ParamByName("AFinancialYear").Value = Borland.Vcl.VariantHelper.op_Implicit(dsTmp.FieldByName("FinancialYearUniqueId").AsInteger);
					cmdTmp.Parameters.ParamByName("AAccountUniqueId").Value = Borland.Vcl.VariantHelper.op_Implicit(dsTmp.FieldByName("AccountUniqueId").AsInteger);
					cmdTmp.Execute();
					dsTmp.Next();
				}
				dsTmp.Close();
				// Same query restricted to negative amounts; their sums, still negative, go to the
				// Credit columns.
				dsTmp.CommandText = "SELECT Sum(LedgerEntries.Amount) AS SumOfAmount, LedgerEntries.AccountUniqueId AS AccountUniqueId, Periods.FinancialYearUniqueId AS FinancialYearUniqueId, (Periods.OrderNumberWithinFinancialYear+1) As OrderNumber FROM (Periods INNER JOIN JournalEntries ON Periods.UniqueId = JournalEntries.PeriodUniqueId) INNER JOIN LedgerEntries  ON JournalEntries.UniqueId = LedgerEntries.JournalEntryUniqueId WHERE (LedgerEntries.Amount<0) GROUP BY LedgerEntries.AccountUniqueId, Periods.FinancialYearUniqueId, (Periods.OrderNumberWithinFinancialYear+1)";
				dsTmp.Open();
				while (!(dsTmp.Eof))
				{
					cmdTmp.CommandText = "PARAMETERS AAmount FLOAT, AFinancialYear INTEGER, AAccountUniqueId INTEGER;Update Balances set Credit" + Borland.Vcl.Units.SysUtils.IntToStr(dsTmp.FieldByName("OrderNumber").AsInteger) + "=AAmount " + "where Balances.FinancialYearUniqueId=AFinancialYear and Balances.AccountUniqueId= AAccountUniqueId";
					cmdTmp.Parameters.ParamByName("AAmount").Value = Borland.Vcl.VariantHelper.op_Implicit(dsTmp.FieldByName("SumOfAmount").AsCurrency);
					cmdTmp.Parameters.ParamByName("AFinancialYear").Value = Borland.Vcl.VariantHelper.op_Implicit(dsTmp.FieldByName("FinancialYearUniqueId").AsInteger);
					cmdTmp.Parameters.ParamByName("AAccountUniqueId").Value = Borland.Vcl.VariantHelper.op_Implicit(dsTmp.FieldByName("AccountUniqueId").AsInteger);
					cmdTmp.Execute();
					dsTmp.Next();
				}
				dsTmp.Close();
				// The parameters are removed before the plain updates below, which take none.
				cmdTmp.Parameters.Clear();
				for (int i = 1; i <= 18; i++)
				{
					string periodNo = Borland.Vcl.Units.SysUtils.IntToStr(i);
					// Format fills all four %s with the same period number, so each pass rounds
					// one Unknown column.
					cmdTmp.CommandText = Borland.Vcl.Units.SysUtils.Format("Update Balances set Unknown%s=round(Unknown%s,2) where Round(Unknown%s*100,0) <> (Unknown%s*100)", new object[] { periodNo, periodNo, periodNo, periodNo });
					cmdTmp.Execute();
				}
				cmdTmp.CommandText = "Update Balances set OpeningBalance = Round(OpeningBalance,2)  where Round(OpeningBalance*100,0) <> OpeningBalance*100";
				cmdTmp.Execute();
				cmdTmp.CommandText = "Update AccountingObjectBalances set OpeningBalance = Round(OpeningBalance,2)  where Round(OpeningBalance*100,0) <> OpeningBalance*100";
				cmdTmp.Execute();
			}
			finally
			{
				cmdTmp.Free();
				dsTmp.Free();
			}
		}
		
		/// <summary>
		/// Sets OpeningBalance to 0 for AccountType 1 accounts and clears columns past each year's
		/// periods. Then, for AccountType 0 accounts, makes each year's closing figure match the
		/// next year's opening balance. The closing figure is OpeningBalance plus all 54 Credit,
		/// Debit and Unknown columns; where the next year's OpeningBalance differs, the difference
		/// is added to the Unknown column of the current year's last period. For example, with
		/// opening 100, column total 50 and next opening 160, Unknown12 of a 12-period year rises
		/// by 10.
		/// </summary>
		internal void FixClosingBalance([In] string dbName, [In] string Pwd)
		{
			Borland.Vcl.TADODataSet dsTmp;
			int i = default(int);
			Borland.Delphi.Currency TmpUnknownVal = default(Borland.Delphi.Currency);
			Borland.Vcl.TADOCommand CmdTmp = new Borland.Vcl.TADOCommand(null);
			dsTmp = new Borland.Vcl.TADODataSet(null);
			try
			{
				CmdTmp.ConnectionString = AMDbUtilsUnit.Units.AMDbUtilsUnit.GetConnectionString(dbName, Pwd, false, (uint)FLocaleId);
				dsTmp.ConnectionString = AMDbUtilsUnit.Units.AMDbUtilsUnit.GetConnectionString(dbName, Pwd, false, (uint)FLocaleId);
				CmdTmp.CommandText = "Update Balances set OpeningBalance=0 where AccountUniqueId in (Select UniqueId from Accounts where UniqueId is not null and AccountType=1)";
				CmdTmp.Execute();
				IFinancialYearList FinYearList;
				IFinancialYearQuery FinYearQuery = FAMDest.NewFinancialYearQuery();
				// Ascending begin-date order makes FinYearList[i+1] the year after FinYearList[i];
				// ValidateDbData has already required the years to be contiguous.
				FinYearQuery.SortOrder = AccountsManagerInterfaceUnit.TFinancialYearSortOrder.fysoBeginDate;
				FinYearQuery.SortDirection = AccountsManagerInterfaceUnit.TSortDirection.sdAscending;
				FinYearList = FAMDest.GetFinancialYearList(FinYearQuery);
				// Must run before the sums below, so stale values in columns past a year's periods
				// do not enter the closing figure.
				SetCreditDebitToZeroForUnusedPeriods(dbName, Pwd);
				if (FinYearList.Count > 1)
				{
					// Stops at Count-2 because the last year has no successor; with one year or
					// none, the loop is skipped.
					for (i = 0; i <= FinYearList.Count - 2; i++)
					{
						string CurrentFinancialYear = Borland.Vcl.Units.SysUtils.IntToStr(FinYearList[i].UniqueId);
						string NextFinancialYear = Borland.Vcl.Units.SysUtils.IntToStr(FinYearList[i + 1].UniqueId);
						// Named after the current year's period count, so it is the column of that
						// year's last period.
						string UnknownColumnname = "Unknown" + Borland.Vcl.Units.SysUtils.IntToStr(FinYearList[i].GetPeriodList().Count);
						dsTmp.CommandText = "SELECT Balances.NumberOfPeriods, Balances.AccountUniqueId, Balances.FinancialYearUniqueId, Balances.OpeningBalance,Balances." + UnknownColumnname + "," + " (Balances.OpeningBalance+Balances.Credit1+Balances.Credit2+Balances.Credit3+Balances.Credit4+Balances.Credit5+Balances.Credit6+Balances.Credit7+Balances.Credit8+Balances.Credit9+Balances.Credit10+Balances.Credit11+Balances.Credit12+Balances.Credit13+Balances.Credit14+Balances.Credit15+Balances.Credit16+Balances.Credit17+Balances.Credit18+Balances.Debit1+Balances.Debit2+Balances.Debit3+Balances.Debit4+Balances.Debit5+Balances.Debit6+Balances.Debit7+Balances.Debit8+Balances.Debit9+Balances.Debit10+Balances.Debit11+Balances.Debit12+Balances.Debit13+Balances.Debit14+Balances.Debit15+Balances.Debit16+Balances.Debit17+Balances.Debit18+Balances.Unknown1+Balances.Unknown2+Balances.Unknown3+Balances.Unknown4+Balances.Unknown5+Balances.Unknown6+Balances.Unknown7+Balances.Unknown8+Balances.Unknown9+Balances.Unknown10+Balances.Unknown11+Balances.Unknown12+Balances.Unknown13+Balances.Unknown14+Balances.Unknown15+Balances.Unknown16+Balances.Unknown17+Balances.Unknown18) " + " as LastYearClosing, Balances_1.OpeningBalance " + "FROM Balances INNER JOIN Balances AS Balances_1 ON Balances.AccountUniqueId = Balances_1.AccountUniqueId " + "WHERE (((Balances.FinancialYearUniqueId)=" + CurrentFinancialYear + ") AND ((Balances_1.FinancialYearUniqueId)=" + NextFinancialYear + ")) " + "AND  Balances_1.OpeningBalance<> " + " (Balances.OpeningBalance+Balances.Credit1+Balances.Credit2+Balances.Credit3+Balances.Credit4+Balances.Credit5+Balances.Credit6+Balances.Credit7+Balances.Credit8+Balances.Credit9+Balances.Credit10+Balances.Credit11+Balances.Credit12+Balances.Credit13+Balances.Credit14+Balances.Credit15+Balances.Credit16+Balances.Credit17+Balances.Credit18+Balances.Debit1+Balances.Debit2+Balances.Debit3+Balances.Debit4+Balances.Debit5+Balances.Debit6+Balances.Debit7+Balances.Debit8+Balances.Debit9+Balances.Debit10+Balances.Debit11+Balances.Debit12+Balances.Debit13+Balances.Debit14+Balances.Debit15+Balances.Debit16+Balances.Debit17+Balances.Debit18+Balances.Unknown1+Balances.Unknown2+Balances.Unknown3+Balances.Unknown4+Balances.Unknown5+Balances.Unknown6+Balances.Unknown7+Balances.Unknown8+Balances.Unknown9+Balances.Unknown10+Balances.Unknown11+Balances.Unknown12+Balances.Unknown13+Balances.Unknown14+Balances.Unknown15+Balances.Unknown16+Balances.Unknown17+Balances.Unknown18) " + "AND Balances.AccountUniqueId in (Select uniqueID from Accounts where uniqueId is not null and AccountType=0)";
						dsTmp.Open();
						try
						{
							// AUnknown is added for each year and cleared after that year's rows,
							// so each year's parameter list starts empty.
							CmdTmp.Parameters.AddParameter();
							CmdTmp.Parameters.get_Items(0).Name = "AUnknown";
							while (!(dsTmp.Eof))
							{
								TmpUnknownVal = dsTmp.FieldByName(UnknownColumnname).AsCurrency;
								// The next year's opening is read by its qualified name,
								// Balances_1.OpeningBalance, from the self-join.
								TmpUnknownVal = TmpUnknownVal + (dsTmp.FieldByName("Balances_1.OpeningBalance").AsCurrency - dsTmp.FieldByName("LastYearClosing").AsCurrency);
								CmdTmp.CommandText = "Update Balances set " + UnknownColumnname + "=AUnknown where " + "AccountUniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(dsTmp.FieldByName("AccountUniqueId").AsInteger) + " " + "and FinancialYearUniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(dsTmp.FieldByName("FinancialYearUniqueId").AsInteger);
								CmdTmp.Parameters.ParamByName("AUnknown").Value = Borland.Vcl.VariantHelper.op_Implicit(TmpUnknownVal);
								CmdTmp.Execute();
								dsTmp.Next();
							}
							CmdTmp.Parameters.Clear();
						}
						finally
						{
							dsTmp.Close();
						}
					}
				}
			}
			finally
			{
				CmdTmp.Free();
				dsTmp.Free();
			}
		}
		
		/// <summary>
		/// Checks one year's periods, walking from the highest OrderNumberWithinFinancialYear down.
		/// It returns false if the year has no periods, if the highest order is outside 0..17, or
		/// if the last period does not end on the year's end date. It also returns false if a
		/// period ends before it begins, if order numbers are not consecutive, if a period does not
		/// end the day before the next one begins, or if period 0 does not start on the year's
		/// begin date. For example, a valid 12-period year reads orders 11, 10, ..., 0.
		/// </summary>
		internal bool CheckPeriodsForYear(int FinancialYearUniqueId, [In] string dbName, [In] string Pwd)
		{
			Borland.Vcl.TADODataSet dsTmp;
			int i = default(int);
			bool Initialized = default(bool);
			Borland.Delphi.TDateTime PrevEndDate = default(Borland.Delphi.TDateTime);
			bool result = false;
			dsTmp = new Borland.Vcl.TADODataSet(null);
			try
			{
				dsTmp.ConnectionString = AMDbUtilsUnit.Units.AMDbUtilsUnit.GetConnectionString(dbName, Pwd, false, (uint)FLocaleId);
				dsTmp.CommandText = "Select * from FinancialYears, Periods where FinancialYears.UniqueId=Periods.FinancialYearUniqueId and FinancialYears.UniqueId=" + Borland.Vcl.Units.SysUtils.IntToStr(FinancialYearUniqueId) + " " + "Order by Periods.OrderNumberWithinFinancialYear desc";
				dsTmp.Open();
				// Each early return here still runs both finally blocks, so the dataset is closed
				// and freed on every exit.
				try
				{
					if (dsTmp.Eof)
					{
						return result;
					}
					// Marks the first row, which is checked against the year's end date instead of
					// a following period.
					Initialized = true;
					i = dsTmp.FieldByName("OrderNumberWithinFinancialYear").AsInteger;
					PrevEndDate = Borland.Vcl.Units.DateUtils.IncDay(dsTmp.FieldByName("Periods.BeginDate").AsDateTime, - 1);
					// Limits a year to 18 periods, the same 18 columns Balances spreads amounts
					// over.
					if (i > 17 || i < 0)
					{
						return result;
					}
					while (!(dsTmp.Eof))
					{
						if (Initialized)
						{
							if (Borland.Vcl.Units.DateUtils.CompareDate(dsTmp.FieldByName("FinancialYears.EndDate").AsDateTime, dsTmp.FieldByName("Periods.EndDate").AsDateTime) != 0)
							{
								return result;
							}
							Initialized = false;
						}
						else
						{
							if (Borland.Vcl.Units.DateUtils.CompareDate(PrevEndDate, dsTmp.FieldByName("Periods.EndDate").AsDateTime) != 0)
							{
								return result;
							}
						}
						if (dsTmp.FieldByName("Periods.EndDate").AsDateTime < dsTmp.FieldByName("Periods.BeginDate").AsDateTime)
						{
							return result;
						}
						if (dsTmp.FieldByName("OrderNumberWithinFinancialYear").AsInteger != i)
						{
							return result;
						}
						if (i == 0 && Borland.Vcl.Units.DateUtils.CompareDate(dsTmp.FieldByName("FinancialYears.BeginDate").AsDateTime, dsTmp.FieldByName("Periods.BeginDate").AsDateTime) != 0)
						{
							return result;
						}
						// The next row, an earlier period, must end the day before this one
						// begins.
						PrevEndDate = Borland.Vcl.Units.DateUtils.IncDay(dsTmp.FieldByName("Periods.BeginDate").AsDateTime, - 1);
						dsTmp.Next();
						// i is decremented only when another row follows, so after the loop it
						// holds the last row's order number, which must be 0.
						if (!(dsTmp.Eof))
						{
							i = i - 1;
						}
					}
					if (i != 0)
					{
						return result;
					}
					result = true;
				}
				finally
				{
					dsTmp.Close();
				}
			}
			finally
			{
				dsTmp.Free();
			}
			return result;
		}
		
		/// <summary>
		/// Checks every financial year in begin-date order. Each year must end on or after its
		/// start, end no more than 18 months after its start, and pass CheckPeriodsForYear. From
		/// the second year on, each must also begin the day after the previous year ends. An empty
		/// table returns false, so the repair stops at the data validation stage.
		/// </summary>
		internal bool CheckFinancialYears([In] string dbName, [In] string Pwd)
		{
			Borland.Vcl.TADODataSet dsTmp;
			bool Initialized = default(bool);
			Borland.Delphi.TDateTime PrevEndDate = default(Borland.Delphi.TDateTime);
			bool result = false;
			dsTmp = new Borland.Vcl.TADODataSet(null);
			try
			{
				dsTmp.ConnectionString = AMDbUtilsUnit.Units.AMDbUtilsUnit.GetConnectionString(dbName, Pwd, false, (uint)FLocaleId);
				dsTmp.CommandText = "Select * from FinancialYears order by BeginDate asc";
				dsTmp.Open();
				Initialized = true;
				if (dsTmp.Eof)
				{
					return result;
				}
				try
				{
					// This first value is never compared, because Initialized skips the contiguity
					// check for the first year.
					PrevEndDate = Borland.Vcl.Units.DateUtils.IncDay(dsTmp.FieldByName("EndDate").AsDateTime, 1);
					while (!(dsTmp.Eof))
					{
						if (dsTmp.FieldByName("EndDate").AsDateTime < dsTmp.FieldByName("BeginDate").AsDateTime)
						{
							return result;
						}
						// IncMonth adds 18 months to the begin date; an end date later than that
						// fails the check.
						if (Borland.Vcl.Units.SysUtils.IncMonth(dsTmp.FieldByName("BeginDate").AsDateTime, 18) < dsTmp.FieldByName("EndDate").AsDateTime)
						{
							return result;
						}
						if (!(this.CheckPeriodsForYear(dsTmp.FieldByName("UniqueId").AsInteger, dbName, Pwd)))
						{
							return result;
						}
						if (Initialized)
						{
							Initialized = false;
						}
						else
						{
							if (Borland.Vcl.Units.DateUtils.CompareDate(PrevEndDate, dsTmp.FieldByName("BeginDate").AsDateTime) != 0)
							{
								return result;
							}
						}
						PrevEndDate = Borland.Vcl.Units.DateUtils.IncDay(dsTmp.FieldByName("EndDate").AsDateTime, 1);
						dsTmp.Next();
					}
					result = true;
				}
				finally
				{
					dsTmp.Close();
				}
			}
			finally
			{
				dsTmp.Free();
			}
			return result;
		}

		/// <summary>
		/// Only stores the settings and creates the destination accounts manager; no database is
		/// opened or created until RepairAMDatabase runs.
		/// </summary>
		public TDbUtils([In] AccountsManagerInterfaceUnit.IAccountsManager AM, uint aLocaleId, [In] string ExtendedFileName = "")
		{
			this.FLocaleId = (int)aLocaleId;
			this.FAMExtendedFileName = ExtendedFileName;
			this.FAMSource = AM;
			this.FAMDest = new TAccountsManager();
		}
		
		/// <summary>
		/// Drops the reference to the source accounts manager once; later calls do nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!(this.Disposed_))
			{
				this.FAMSource = null;
				this.Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Returns a result whose stage tells how far the repair got. SetRepairStage is called
		/// before each step with that step's failure value, so an early return or exception leaves
		/// the stage naming the failed step, and rsSuccess is set only after the rebuilt file has
		/// replaced the source. The inner finally closes connections and deletes the three
		/// temporary files in every case. The outer finally reopens the source whenever success was
		/// not reached.
		/// </summary>
		public IRepairDbResult RepairAMDatabase()
		{
			string OldRankFileName = default(string);
			TRepairDbResult result = default(TRepairDbResult);
			bool tmpResult = default(bool);
			int i = default(int);
			result = new TRepairDbResult((uint)FLocaleId);
			IRepairDbResult repairResult;
			repairResult = result;
			// The source is closed before its file is copied and later overwritten.
			this.FAMSource.CloseDB();
			tmpResult = false;
			try
			{
				this.FNewDbFileName = CyveviaSystemUtils.TFileUtils.GetTempFileName(true, "");
				result.SetRepairStage(AMConstantsUnit.TRepairDbStages.rsFailedCreateNewDb);
				if (!string.IsNullOrEmpty(this.FAMExtendedFileName))
				{
					// FAMDest sets up its database at the new temporary path, passing the extended
					// file name when one was given.
					this.FAMDest.Init(this.FNewDbFileName, true, (uint)FLocaleId, this.FAMExtendedFileName, false);
				}
				else
				{
					this.FAMDest.Init(this.FNewDbFileName, true, (uint)FLocaleId, "", false);
				}
				result.SetRepairStage(AMConstantsUnit.TRepairDbStages.rsFailedCopySourceDb);
				FTempFileName = CyveviaSystemUtils.TFileUtils.GetTempFileName(true, "");
				// The copy's return value is not checked; FileExists below decides whether to go
				// on, and returning here leaves the stage at rsFailedCopySourceDb.
				Borland.Vcl.Units.Windows.CopyFile(FAMSource.GetDatabaseFilename(), FTempFileName, (Borland.Delphi.LongBool)0);
				if (!Borland.Vcl.Units.SysUtils.FileExists(FTempFileName))
				{
					return repairResult;
				}
				this.InitDbConnections();
				try
				{
					// The password is removed before the before-counts and the cleanup read the
					// copy without one.
					this.RemovePwd(this.FTempFileName);
					// Counts are taken on the copy before cleanup, for comparison with the
					// after-counts read from the new database.
					result.GetBeforeCountArray(this.FTempFileName, "");
					result.SetRepairStage(AMConstantsUnit.TRepairDbStages.rsFailedValidateTables);
					if (this.ValidateTables())
					{
						// Destination tables other than JournalEntryOrigins are emptied so the
						// inserts start from empty tables.
						this.ClearAllTables();
						result.SetRepairStage(AMConstantsUnit.TRepairDbStages.rsFailedCopyTables);
						i = 0;
						do
						{
							if (AMConstantsUnit.Units.AMConstantsUnit.TableArray[i] != "JournalEntryOrigins")
							{
								this.CopyTable(AMConstantsUnit.Units.AMConstantsUnit.TableArray[i], "");
							}
							else
							{
								// JournalEntryOrigins was not cleared, so only its rows whose
								// UniqueId is not 0 are brought over.
								this.CopyTable(AMConstantsUnit.Units.AMConstantsUnit.TableArray[i], "WHERE UniqueId <> 0");
							}
							i++;
						}
						while (i != 14);
						result.SetRepairStage(AMConstantsUnit.TRepairDbStages.rsFailedValidateData);
						// Validation and fixes run on the new file with the fixed password, after
						// all data has been copied in.
						if (ValidateDbData(FNewDbFileName, "<database-password>"))
						{
							result.GetAfterCountArray(FAMDest.GetDatabaseFilename(), "<database-password>");
							result.SetRepairStage(AMConstantsUnit.TRepairDbStages.rsFailedMoveFiles);
							// FAMDest is closed before its file is copied over the source.
							FAMDest.CloseDB();
							OldRankFileName = CyveviaSystemUtils.TFileUtils.GetTempFileName(true, "");
							// The current source file is copied to OldRankFileName before being
							// overwritten; the finally deletes this copy as well.
							Borland.Vcl.Units.Windows.CopyFile(FAMSource.GetDatabaseFilename(), OldRankFileName, (Borland.Delphi.LongBool)0);
							// If the overwrite fails, the method returns with stage
							// rsFailedMoveFiles, and the outer finally reopens the source.
							if (!(bool)Borland.Vcl.Units.Windows.CopyFile(FNewDbFileName, FAMSource.GetDatabaseFilename(), (Borland.Delphi.LongBool)0))
							{
								return repairResult;
							}
							// Reopened here on success, and tmpResult set, so the outer finally
							// does not reopen it a second time.
							FAMSource.OpenDB();
							tmpResult = true;
							result.SetRepairStage(AMConstantsUnit.TRepairDbStages.rsSuccess);
						}
					}
				}
				finally
				{
					this.CloseDbConnections();
					Borland.Vcl.Units.SysUtils.DeleteFile(this.FTempFileName);
					Borland.Vcl.Units.SysUtils.DeleteFile(OldRankFileName);
					Borland.Vcl.Units.SysUtils.DeleteFile(this.FNewDbFileName);
				}
			}
			finally
			{
				if (!(tmpResult))
				{
					this.FAMSource.OpenDB();
				}
			}
			return repairResult;
		}
	} // TDbUtils
} // AMDbUtilsUnit
