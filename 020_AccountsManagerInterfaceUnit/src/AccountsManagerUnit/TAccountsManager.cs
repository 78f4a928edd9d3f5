/*
 * Implements the accounts manager over one accounts database object held in FAccountsDatabase, and
 * plugs that same object into a model-manager and storage-write framework through explicit
 * interface members. The public constructor leaves the database null, so the public Init with a
 * file name must run before almost any other member; it builds the database object, which shares
 * FAMNotifier for change notification. Most data methods either forward to a static AddOrModify,
 * Delete or list constructor in the matching entity unit, passing FAccountsDatabase, or run SQL
 * and stored procedures directly through InitDataReader, InitStoredProc and
 * ExecuteNonQueryCommand. Many lookups first test Cache.Active and read the in-memory cache
 * instead of the database. Saving runs PreWrite, then WriteFirst, which hands out the database
 * file as a stream, then WriteNext or PostWrite, which reopen the database if WriteFirst closed
 * it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using StringsUnit = Borland.Delphi.Units.System;

namespace AccountsManagerUnit
{
	[TUnitName("AccountsManagerUnit")]
	public partial class TAccountsManager : AccountsManagerInterfaceUnit.IAccountsManager, DataModelTypes.IMEPModelManager, StorageTypes.IStorageWriteEntry, StorageTypes.IWriteNotification, AMTaDbQueryUnit.ITaDbQuery, IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class cl : __na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Records the type handle of TAccountsManager in the inherited FInstanceTypeHandle
			/// field, so this nested object stands for the outer class.
			/// </summary>
			public cl()
			{
				FInstanceTypeHandle = typeof(TAccountsManager).TypeHandle;
			}

			/// <summary>
			/// Creates a single instance of this nested class when the type is first touched, then
			/// forces TAccountsManager's own static constructor to run, so the outer type's static
			/// setup is finished before this instance is used.
			/// </summary>
			static cl()
			{
				li = new TAccountsManager.cl();
				RuntimeHelpers.RunClassConstructor(typeof(TAccountsManager).TypeHandle);
			}

			/// <summary>
			/// Builds a TAccountsManager with its parameterless constructor, so the result has no
			/// database until Init is called on it.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				return new TAccountsManager();
			}
		}

		/// <summary>
		/// Forces the static constructor of AccountsManagerUnit.Units.AccountsManagerUnit to run
		/// before this type is used, so that unit's static setup always comes first.
		/// </summary>
		static TAccountsManager()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUnit.Units.AccountsManagerUnit).TypeHandle);
		}

		/// <summary>
		/// Reads the Balances row for one account in one financial year. The Closing column is the
		/// sum of all 18 Credit, 18 Debit and 18 Unknown columns, and the closing value returned is
		/// opening plus that sum. Example: OpeningBalance 100, credits summing to -40, debits to 60
		/// and unknowns to 0 give aOpening 100 and aClosing 120. When no row matches, both ref
		/// arguments keep whatever the caller passed in. Only the first row is read.
		/// </summary>
		private static void ReadOpeningAndClosing(TAccountsManager Self, ref Currency aOpening, ref Currency aClosing, AccountsManagerInterfaceUnit.IAccount aAccount, int aYearUniqueId)
		{
			AccountsDbUnit.TAccountsDatabase database = Self.FAccountsDatabase;
			string sql = "SELECT OpeningBalance, Credit1+Credit2+Credit3+Credit4+Credit5+Credit6+Credit7+Credit8+Credit9+Credit10+Credit11+Credit12+Credit13+Credit14+Credit15+Credit16+Credit17+Credit18+Debit1+Debit2+Debit3+Debit4+Debit5+Debit6+Debit7+Debit8+Debit9+Debit10+Debit11+Debit12+Debit13+Debit14+Debit15+Debit16+Debit17+Debit18+Unknown1+Unknown2+Unknown3+Unknown4+Unknown5+Unknown6+Unknown7+Unknown8+Unknown9+Unknown10+Unknown11+Unknown12+Unknown13+Unknown14+Unknown15+Unknown16+Unknown17+Unknown18 AS Closing FROM Balances WHERE FinancialYearUniqueId=%d AND AccountUniqueId=%d;";
			System.Data.OleDb.OleDbDataReader ds;
			object[] parameters = new object[]
			{
				aYearUniqueId,
				aAccount.UniqueId
			};
			// Format fills the two %d markers in order, year first and then account, so year 3 and
			// account 17 give "...FinancialYearUniqueId=3 AND AccountUniqueId=17;". Both values
			// are integers, so they go into the text directly rather than as command parameters.
			ds = database.InitDataReader(SysUtils.Format(sql, parameters));
			try
			{
				if (ds.Read())
				{
					// GetDecimal needs a non-null value, so both OpeningBalance and the computed
					// Closing must be present in the row; the closing is built from the opening
					// read just above, so this line must stay first.
					aOpening = (Currency)ds.GetDecimal(ds.GetOrdinal("OpeningBalance"));
					aClosing = aOpening + (Currency)ds.GetDecimal(ds.GetOrdinal("Closing"));
				}
			}
			finally
			{
				// The reader is closed and disposed in finally, so it is released even when Read
				// or one of the casts throws.
				ds.Close();
				ds.Dispose();
				ds = null;
			}
		}

		/// <summary>
		/// A year id of -1 means all years: the unfiltered statement runs with no parameters. Any
		/// other id selects the statement with one ? marker and passes the id as its only
		/// parameter. The result is true when IsTableEmpty finds a first row whose first column is
		/// not null.
		/// </summary>
		private static bool AnyRowExists(TAccountsManager Self, string sSQL, string sSQL_FY_COND, int AFinancialYearUniqueId)
		{
			bool Result;
			if (AFinancialYearUniqueId != -1)
			{
				TAccountsManager manager = Self;
				string sql = sSQL_FY_COND;
				object[] parameters = new object[]
				{
					AFinancialYearUniqueId
				};
				Result = !manager.IsTableEmpty(sql, parameters);
			}
			else
			{
				TAccountsManager manager = Self;
				string sql = sSQL;
				object[] parameters = new object[0];
				Result = !manager.IsTableEmpty(sql, parameters);
			}
			return Result;
		}

		/// <summary>
		/// Returns this object; Init passes this method as a method group into the database
		/// constructor, and the year-list methods pass its result when they build an empty list.
		/// </summary>
		internal object GetAccountsManager()
		{
			return this;
		}

		/// <summary>
		/// Runs the query with its parameters and reads at most one row. The table counts as empty
		/// when there is no row at all or when the first column of the first row is DBNull, so an
		/// aggregate that yields one null row also counts as empty. Example: a "SELECT TOP 1
		/// UniqueId" query whose first row has UniqueId 5 gives Read true and IsDBNull false, so
		/// this returns false, meaning not empty.
		/// </summary>
		internal bool IsTableEmpty(
			[In] string SQL, [In] params object[] Parameters)
		{
			System.Data.OleDb.OleDbDataReader ds = FAccountsDatabase.InitDataReader(SQL, Parameters);
			try
			{
				bool Result0 = ds.Read();
				bool Result;
				if (Result0)
				{
					Result = ds.IsDBNull(0);
				}
				else
				{
					Result = false;
				}
				// Empty exactly when no row was read or when the first value of that row is null.
				return !Result0 || Result;
			}
			finally
			{
				ds.Close();
				ds.Dispose();
				ds = null;
			}
		}

		/// <summary>
		/// Each IMEPModelManager member comes as a pair: an internal method that holds the
		/// behaviour and an explicit interface implementation that only forwards to it. This
		/// manager offers no view of its own, so both view factories return null.
		/// </summary>
		internal DataModelTypes.IMEPView CreateView(Component AOwner, DataModelTypes.IMEPModel Model, object Options, DataModelTypes.IMEPView CurrentView)
		{
			return null;
		}

		DataModelTypes.IMEPView DataModelTypes.IMEPModelManager.CreateView(Component AOwner, DataModelTypes.IMEPModel Model, object Options, DataModelTypes.IMEPView CurrentView)
		{
			return CreateView(AOwner, Model, Options, CurrentView);
		}

		internal DataModelTypes.IMEPView CreateWpfView(DataModelTypes.IMEPModel Model, object Options)
		{
			return null;
		}

		DataModelTypes.IMEPView DataModelTypes.IMEPModelManager.CreateWpfView(DataModelTypes.IMEPModel Model, object Options)
		{
			return CreateWpfView(Model, Options);
		}

		/// <summary>
		/// Hands this manager to the given initializator; it is separate from the public Init
		/// overload that creates or opens the database file.
		/// </summary>
		internal void Init(DataModelTypes.IMEPModelManagerInitializator ModelManagerInitializator)
		{
			ModelManagerInitializator.InitModelManager(this);
		}

		void DataModelTypes.IMEPModelManager.Init(DataModelTypes.IMEPModelManagerInitializator ModelManagerInitializator)
		{
			Init(ModelManagerInitializator);
		}

		/// <summary>
		/// Reports the TFreeState value with ordinal 0 for every call.
		/// </summary>
		internal DataModelTypes.TFreeState FreeInterface()
		{
			return 0;
		}

		DataModelTypes.TFreeState DataModelTypes.IMEPModelManager.FreeInterface()
		{
			return FreeInterface();
		}

		/// <summary>
		/// Always reports no change, and ResetAnythingChanged below does nothing; elsewhere this
		/// class marks changes through FAMNotifier.SetIsDirty instead.
		/// </summary>
		internal bool GetAnythingChanged()
		{
			return false;
		}

		bool DataModelTypes.IMEPModelManager.GetAnythingChanged()
		{
			return GetAnythingChanged();
		}

		internal object GetInstance()
		{
			return this;
		}

		object DataModelTypes.IMEPModelManager.GetInstance()
		{
			return GetInstance();
		}

		/// <summary>
		/// Returns no modal form class for any model or options.
		/// </summary>
		[return: TAliasType(typeof(TForm.__n5b1e0a34e8ae09a62a0eb5a3))]
		internal TForm.__n5b1e0a34e8ae09a62a0eb5a3 GetModalFormClass(DataModelTypes.IMEPModel Model, object Options)
		{
			return null;
		}

		TForm.__n5b1e0a34e8ae09a62a0eb5a3 DataModelTypes.IMEPModelManager.GetModalFormClass(DataModelTypes.IMEPModel Model, object Options)
		{
			return GetModalFormClass(Model, Options);
		}

		/// <summary>
		/// Returns whatever SetStorageUnit last stored; the public Init passes the same field to
		/// TAMStorageReadEntry.IsReading to decide whether a new database file is created.
		/// </summary>
		internal object GetStorageUnit()
		{
			return FMEPStorageUnit;
		}

		object DataModelTypes.IMEPModelManager.GetStorageUnit()
		{
			return GetStorageUnit();
		}

		internal void ResetAnythingChanged()
		{
		}

		void DataModelTypes.IMEPModelManager.ResetAnythingChanged()
		{
			ResetAnythingChanged();
		}

		/// <summary>
		/// The value is cast to PelviZo.TMEPStorageUnit, so an object of any other type throws
		/// InvalidCastException; null passes the cast and is stored as null.
		/// </summary>
		internal void SetStorageUnit(
			[In] object Value)
		{
			FMEPStorageUnit = (PelviZo.TMEPStorageUnit)Value;
		}

		void DataModelTypes.IMEPModelManager.SetStorageUnit(object Value)
		{
			SetStorageUnit(Value);
		}

		/// <summary>
		/// The state is only kept in FState and handed back; no other member here reads it.
		/// </summary>
		internal DataModelTypes.TModelManagerState GetState()
		{
			return FState;
		}

		DataModelTypes.TModelManagerState DataModelTypes.IMEPModelManager.GetState()
		{
			return GetState();
		}

		internal void SetState(DataModelTypes.TModelManagerState Value)
		{
			FState = Value;
		}

		void DataModelTypes.IMEPModelManager.SetState(DataModelTypes.TModelManagerState Value)
		{
			SetState(Value);
		}

		/// <summary>
		/// Claims a view for every model, whatever is passed in.
		/// </summary>
		internal bool HasDelphiView(DataModelTypes.IMEPModel Model)
		{
			return true;
		}

		bool DataModelTypes.IMEPModelManager.HasDelphiView(DataModelTypes.IMEPModel Model)
		{
			return HasDelphiView(Model);
		}

		/// <summary>
		/// The description comes from the StringsUnit helper called with the
		/// AccountsManagerStringsUnit type and the
		/// "AccountsManagerStringsUnit:AccountsManagerStorageDescription" key.
		/// </summary>
		internal string GetDescription()
		{
			return StringsUnit.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit), "AccountsManagerStringsUnit:AccountsManagerStorageDescription");
		}

		string StorageTypes.IStorageWriteEntry.GetDescription()
		{
			return GetDescription();
		}

		/// <summary>
		/// Fixed type string reported for this storage entry. OkToWrite below always allows
		/// writing, and WriteChildren adds no child entries under the parent.
		/// </summary>
		internal string GetEntryType()
		{
			return "accounts-manager-package";
		}

		string StorageTypes.IStorageWriteEntry.GetEntryType()
		{
			return GetEntryType();
		}

		internal bool OkToWrite()
		{
			return true;
		}

		bool StorageTypes.IStorageWriteEntry.OkToWrite()
		{
			return OkToWrite();
		}

		internal void WriteChildren(StorageTypes.IWriteManager aWriteManager, [In] StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings)
		{
		}

		void StorageTypes.IStorageWriteEntry.WriteChildren(StorageTypes.IWriteManager aWriteManager, StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings)
		{
			WriteChildren(aWriteManager, aParentEntry, aSettings);
		}

		/// <summary>
		/// If the database is open it is compacted and then closed, so the whole file is on disk
		/// and no longer held by the open connection when the stream over DbPath is created.
		/// FOpenDatabaseInPostWrite records that it was open, so WriteNext or PostWrite reopen it
		/// afterwards; a database that was closed on entry stays closed. The returned TFileStream
		/// belongs to the caller.
		/// </summary>
		internal Borland.Vcl.TStream WriteFirst(StorageTypes.TWriteSettings aSettings)
		{
			if (FAccountsDatabase.IsOpen())
			{
				FAccountsDatabase.CompactDatabase();
				FAccountsDatabase.CloseDatabase();
				FOpenDatabaseInPostWrite = true;
			}
			else
			{
				FOpenDatabaseInPostWrite = false;
			}
			return new Borland.Vcl.TFileStream(FAccountsDatabase.DbPath, 0);
		}

		Borland.Vcl.TStream StorageTypes.IStorageWriteEntry.WriteFirst(StorageTypes.TWriteSettings aSettings)
		{
			return WriteFirst(aSettings);
		}

		/// <summary>
		/// Second step of a write: reopens the database if WriteFirst closed it, then returns null
		/// so no further stream follows the file stream.
		/// </summary>
		internal Borland.Vcl.TStream WriteNext(StorageTypes.TWriteSettings aSettings)
		{
			if (FOpenDatabaseInPostWrite)
			{
				// The flag is cleared before OpenDatabase runs, so PostWrite will not try to open
				// it a second time, even if this open throws.
				FOpenDatabaseInPostWrite = false;
				FAccountsDatabase.OpenDatabase(false, FAccountsDatabase.DbPath);
			}
			return null;
		}

		Borland.Vcl.TStream StorageTypes.IStorageWriteEntry.WriteNext(StorageTypes.TWriteSettings aSettings)
		{
			return WriteNext(aSettings);
		}

		/// <summary>
		/// Adds an LCID child to the index node whose text is the database LocaleID as a decimal
		/// number, for example 1033 becomes "1033". Nothing is written when Init has not yet
		/// created the database.
		/// </summary>
		internal virtual void WriteToIndex(
			[In] Borland.Vcl.IXMLNode aNode, StorageTypes.TWriteSettings aSettings)
		{
			if (FAccountsDatabase != null)
			{
				aNode.AddChild("LCID", -1).SetNodeValue(SysUtils.IntToStr(FAccountsDatabase.LocaleID));
			}
		}

		void StorageTypes.IStorageWriteEntry.WriteToIndex(Borland.Vcl.IXMLNode aNode, StorageTypes.TWriteSettings aSettings)
		{
			WriteToIndex(aNode, aSettings);
		}

		/// <summary>
		/// Clears the reopen flag at the start of every write, so a flag left set by an earlier
		/// write cannot trigger a reopen in this one.
		/// </summary>
		internal void PreWrite(StorageTypes.IWriteManager aWriteManager)
		{
			FOpenDatabaseInPostWrite = false;
		}

		void StorageTypes.IWriteNotification.PreWrite(StorageTypes.IWriteManager aWriteManager)
		{
			PreWrite(aWriteManager);
		}

		/// <summary>
		/// Reopens the database when WriteNext did not already do so; between them the database is
		/// reopened at most once after each WriteFirst.
		/// </summary>
		internal void PostWrite(StorageTypes.IWriteManager aWriteManager)
		{
			if (FOpenDatabaseInPostWrite)
			{
				FOpenDatabaseInPostWrite = false;
				FAccountsDatabase.OpenDatabase(false, FAccountsDatabase.DbPath);
			}
		}

		void StorageTypes.IWriteNotification.PostWrite(StorageTypes.IWriteManager aWriteManager)
		{
			PostWrite(aWriteManager);
		}

		/// <summary>
		/// The notifier is created here and lives as long as this object, while the database stays
		/// null until Init. Non-numeric account ids start out disallowed.
		/// </summary>
		public TAccountsManager()
		{
			FAccountsDatabase = null;
			FAMNotifier = new AMNotifierUnit.TAMNotifier();
			FAllowNonNumericAccountId = false;
		}

		/// <summary>
		/// The path is read before the database object is freed, since DbPath comes from that
		/// object; it stays empty when Init never ran. Observers get NotifyDestroying before the
		/// database and the notifier are freed, while both still exist.
		/// </summary>
		public void Dispose()
		{
			string Result0;
			if (FAccountsDatabase != null)
			{
				Result0 = FAccountsDatabase.DbPath;
			}
			else
			{
				Result0 = "";
			}
			FAMNotifier.NotifyDestroying(this);
			FAccountsDatabase.Free();
			FAMNotifier.Free();
			// The file is deleted only when DeleteDBFileOnDestroy is set, and it uses the path
			// captured at the top of this method.
			if (DeleteDBFileOnDestroy && StringsUnit.__n5c13c701d68c16d38d30a747(Result0, "") != 0)
			{
				SysUtils.DeleteFile(Result0);
			}
		}

		/// <summary>
		/// Creates a new database object each time it is called, bound to the shared notifier, the
		/// locale and the optional extended description file. With ACreateDb false the file at
		/// AFileName is opened as it is. With ACreateDb true and no storage read in progress, a new
		/// file is created and opened, and ResetDbInProgress also marks the notifier dirty. With
		/// ACreateDb true during a storage read, any existing file at that path is deleted and
		/// nothing is opened here.
		/// </summary>
		public void Init(
			[In] string AFileName, bool ACreateDb, uint ALocaleId, [In, DefaultParameterValue("")] string AExtendedDbDescriptionFile, [DefaultParameterValue(false)] bool ResetDbInProgress)
		{
			FAccountsDatabase = new AccountsDbUnit.TAccountsDatabase(GetAccountsManager, FAMNotifier, AExtendedDbDescriptionFile, ALocaleId);
			if (ACreateDb)
			{
				if (!TAMStorageReadEntry.IsReading(FMEPStorageUnit))
				{
					// The file must be created before OpenDatabase is called with true on the same
					// path.
					FAccountsDatabase.CreateDatabase(AFileName);
					FAccountsDatabase.OpenDatabase(true, AFileName);
					if (ResetDbInProgress)
					{
						FAMNotifier.SetIsDirty();
					}
				}
				else if (SysUtils.FileExists(AFileName))
				{
					SysUtils.DeleteFile(AFileName);
				}
			}
			else
			{
				FAccountsDatabase.OpenDatabase(false, AFileName);
			}
		}

		/// <summary>
		/// Unlike the reopen calls in this class, which pass DbPath, this one passes false and an
		/// empty file name to OpenDatabase.
		/// </summary>
		public void OpenDB()
		{
			FAccountsDatabase.OpenDatabase(false, "");
		}

		public void CloseDB()
		{
			FAccountsDatabase.CloseDatabase();
		}

		/// <summary>
		/// False both before Init has created a database and while an existing database is closed.
		/// </summary>
		public bool IsDBOpen()
		{
			int Result0;
			if (FAccountsDatabase == null || !FAccountsDatabase.IsOpen())
			{
				Result0 = 0;
			}
			else
			{
				Result0 = 1;
			}
			return Result0 != 0;
		}

		/// <summary>
		/// Replaces the database file with the bytes of Stream and reopens it. Observers are
		/// stopped for the whole operation and restarted in finally, even when the copy or the open
		/// throws. The database is closed first, so the file can be overwritten, and the notifier
		/// is marked dirty only after the reopen succeeds.
		/// </summary>
		public void ReadFromStream(
			[In] Borland.Vcl.TStream Stream)
		{
			StopObservers();
			try
			{
				if (FAccountsDatabase.IsOpen())
				{
					FAccountsDatabase.CloseDatabase();
				}
				Borland.Vcl.TFileStream fileStream = new Borland.Vcl.TFileStream(FAccountsDatabase.DbPath, 65535);
				try
				{
					// Copies Stream.Size bytes starting at Stream's current position, so the
					// caller should leave Stream at its start.
					fileStream.CopyFrom(Stream, Stream.Size);
				}
				finally
				{
					fileStream.Free();
				}
				FAccountsDatabase.OpenDatabase(false, FAccountsDatabase.DbPath);
				FAMNotifier.SetIsDirty();
			}
			finally
			{
				StartObservers();
			}
		}

		/// <summary>
		/// Compacts and closes an open database, copies the whole file into Stream, then reopens
		/// it. Unlike WriteFirst, it opens the database at the end whether or not it was open on
		/// entry.
		/// </summary>
		public void WriteToStream(
			[In] Borland.Vcl.TStream Stream)
		{
			if (FAccountsDatabase.IsOpen())
			{
				FAccountsDatabase.CompactDatabase();
				FAccountsDatabase.CloseDatabase();
			}
			Borland.Vcl.TFileStream fileStream = new Borland.Vcl.TFileStream(FAccountsDatabase.DbPath, 0);
			try
			{
				Stream.CopyFrom(fileStream, fileStream.Size);
			}
			finally
			{
				fileStream.Free();
			}
			FAccountsDatabase.OpenDatabase(false, FAccountsDatabase.DbPath);
		}

		/// <summary>
		/// Loads the given years into the cache; from then on, members that test Cache.Active
		/// answer from memory instead of running SQL.
		/// </summary>
		public void OpenCache(
			AccountsManagerInterfaceUnit.IFinancialYearList FinancialYears)
		{
			FAccountsDatabase.Cache.OpenCache(FinancialYears);
		}

		/// <summary>
		/// Safe to call before Init or when no cache object exists, since both are checked for null
		/// first.
		/// </summary>
		public void CloseCache()
		{
			if (FAccountsDatabase != null && FAccountsDatabase.Cache != null)
			{
				FAccountsDatabase.Cache.CloseCache();
			}
		}

		/// <summary>
		/// Returns the empty string before Init, otherwise the path of the database file.
		/// </summary>
		public string GetDatabaseFilename()
		{
			string Result;
			if (FAccountsDatabase != null)
			{
				Result = FAccountsDatabase.DbPath;
			}
			else
			{
				Result = "";
			}
			return Result;
		}

		/// <summary>
		/// True when any of five checks finds data, tested in this order and stopping at the first
		/// hit: balances including openings, journal entries, accounts, accounting objects and
		/// accounting object types. Financial years and periods are never checked, so a database
		/// holding only those returns false.
		/// </summary>
		public bool ContainsOtherAccountsInfoThanYearsAndPeriods()
		{
			int Result0;
			if (!AnyBalancesExist(true) && !AnyJournalEntriesExist() && !AnyAccountsExist() && !AnyAccountingObjectsExist() && !AnyAccountingObjectTypesExist())
			{
				Result0 = 0;
			}
			else
			{
				Result0 = 1;
			}
			return Result0 != 0;
		}

		/// <summary>
		/// Looks up the year whose begin and end dates equal the given ones and uses only the first
		/// year returned. With no matching year it returns false; otherwise it is true when that
		/// year has balances, openings included, or journal entries.
		/// </summary>
		public bool FinancialYearContainsAccountsInfo([TDate] TDateTime ABeginDate, [TDate] TDateTime AEndDate)
		{
			bool Result;
			AccountsManagerInterfaceUnit.IFinancialYearQuery query = NewFinancialYearQuery();
			query.BeginDate = ABeginDate;
			query.EndDate = AEndDate;
			AccountsManagerInterfaceUnit.IFinancialYearList years = GetFinancialYearList(query);
			if (years.Count != 0)
			{
				int Result0;
				if (!AnyBalancesExist(years[0].UniqueId, true) && !AnyJournalEntriesExist(years[0].UniqueId))
				{
					Result0 = 0;
				}
				else
				{
					Result0 = 1;
				}
				Result = Result0 != 0;
			}
			else
			{
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// Same lookup as above, but the year counts only when it has non-zero unknown-ledger-entry
		/// amounts or journal entries. Opening balances and ordinary debit or credit totals alone
		/// do not make it true.
		/// </summary>
		public bool FinancialYearContainsMoreThanAutocreatedAccountsInfo([TDate] TDateTime ABeginDate, [TDate] TDateTime AEndDate)
		{
			bool Result;
			AccountsManagerInterfaceUnit.IFinancialYearQuery query = NewFinancialYearQuery();
			query.BeginDate = ABeginDate;
			query.EndDate = AEndDate;
			AccountsManagerInterfaceUnit.IFinancialYearList years = GetFinancialYearList(query);
			if (years.Count != 0)
			{
				int Result0;
				if (!AnyUnknownLedgerEntriesBalancesExist(years[0].UniqueId) && !AnyJournalEntriesExist(years[0].UniqueId))
				{
					Result0 = 0;
				}
				else
				{
					Result0 = 1;
				}
				Result = Result0 != 0;
			}
			else
			{
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// A null id is treated as the empty string. With the cache active the account comes from
		/// the cache; otherwise the Accounts table is queried. The id is accepted only when exactly
		/// one row matches: no row, or a second row, counts as not found. Not found then throws
		/// when AGetException is true and returns -1 otherwise. Example: two rows with AccountId
		/// "1910" leave notFound true.
		/// </summary>
		public int GetUniqueIdByAccountId(
			[In] string AAccountId, [DefaultParameterValue(true)] bool AGetException)
		{
			System.Data.OleDb.OleDbDataReader ds;
			int Result = -1;
			bool notFound;
			int uniqueId = default(int);
			AccountsManagerInterfaceUnit.IAccount account;
			string accountId = AAccountId;
			if (accountId == null)
			{
				accountId = "";
			}
			if (FAccountsDatabase.Cache.Active)
			{
				account = FAccountsDatabase.Cache.Accounts.GetAccountById(accountId);
				if (account != null)
				{
					Result = account.UniqueId;
				}
				else if (AGetException)
				{
					throw new Exception("Account id doesn't exist.");
				}
			}
			else
			{
				notFound = true;
				AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
				string sql = "SELECT UniqueId FROM Accounts WHERE AccountId = ?;";
				object[] parameters = new object[]
				{
					accountId
				};
				ds = database.InitDataReader(sql, parameters);
				try
				{
					if (ds.Read())
					{
						// The indexer returns object, so this unboxing cast needs the UniqueId
						// column to come back as an Int32.
						uniqueId = (int)ds[0];
						// A second successful Read means the id matched more than one account, and
						// that too is treated as not found.
						notFound = ds.Read();
					}
					if (!notFound)
					{
						Result = uniqueId;
					}
					else if (AGetException)
					{
						throw new Exception("Account id doesn't exist.");
					}
				}
				finally
				{
					ds.Close();
					ds.Dispose();
					ds = null;
				}
			}
			return Result;
		}

		/// <summary>
		/// Same exactly-one-row rule as the account lookup, but the stored procedure
		/// SelectUniqueIdFromJournals runs the query, and a null journal id is passed on as null
		/// rather than replaced by an empty string.
		/// </summary>
		public int GetUniqueIdByJournalId(
			[In] string AJournalId, [DefaultParameterValue(true)] bool AGetException)
		{
			System.Data.OleDb.OleDbDataReader ds;
			bool notFound;
			int Result = -1;
			AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
			string procName = "SelectUniqueIdFromJournals";
			int uniqueId = default(int);
			object[] parameters = new object[]
			{
				AJournalId
			};
			ds = database.InitStoredProc(procName, parameters);
			try
			{
				notFound = true;
				if (ds.Read())
				{
					uniqueId = (int)ds[0];
					notFound = ds.Read();
				}
				if (!notFound)
				{
					Result = uniqueId;
				}
				else if (AGetException)
				{
					throw new Exception("Journal id doesn't exist.");
				}
			}
			finally
			{
				ds.Close();
				ds.Dispose();
				ds = null;
			}
			return Result;
		}

		public int GetUniqueIdByAccountingObjectIdAndType(
			[In] string AAccountingObjectId, [In] string AAccountingObjectTypeId, [DefaultParameterValue(true)] bool AGetException)
		{
			System.Data.OleDb.OleDbDataReader ds;
			bool notFound;
			int Result = -1;
			AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
			// The join to AccountingObjectTypes makes the object id match only inside the given
			// type, so the same ObjectId under another type is ignored.
			string sql = "SELECT AccountingObjects.UniqueId FROM AccountingObjectTypes INNER JOIN AccountingObjects ON AccountingObjectTypes.UniqueId = AccountingObjects.AccountingObjectTypeUniqueId WHERE AccountingObjects.ObjectId = ? AND AccountingObjectTypes.ObjectTypeId = ?;";
			int uniqueId = default(int);
			object[] parameters = new object[]
			{
				AAccountingObjectId,
				AAccountingObjectTypeId
			};
			ds = database.InitDataReader(sql, parameters);
			try
			{
				notFound = true;
				if (ds.Read())
				{
					uniqueId = (int)ds[0];
					notFound = ds.Read();
				}
				if (!notFound)
				{
					Result = uniqueId;
				}
				else if (AGetException)
				{
					throw new Exception("Accounting object doesn't exist.");
				}
			}
			finally
			{
				ds.Close();
				ds.Dispose();
				ds = null;
			}
			return Result;
		}

		/// <summary>
		/// Not-found handling is left to GetAccountingObjectTypeByObjectTypeId, which throws when
		/// AGetException is true; otherwise a missing type gives -1.
		/// </summary>
		public int GetUniqueIdByAccountingObjectTypeId(
			[In] string AAccountingObjectTypeId, [DefaultParameterValue(true)] bool AGetException)
		{
			int Result;
			AccountsManagerInterfaceUnit.IAccountingObjectType objectType = GetAccountingObjectTypeByObjectTypeId(AAccountingObjectTypeId, AGetException);
			if (objectType != null)
			{
				Result = objectType.UniqueId;
			}
			else
			{
				Result = -1;
			}
			return Result;
		}

		/// <summary>
		/// Filters the journal entry origins by ApplicationId and accepts the result only when
		/// exactly one origin comes back; none or several either throw when AGetException is true
		/// or return -1.
		/// </summary>
		public int GetUniqueIdByApplicationId(
			[In] string AApplicationId, [DefaultParameterValue(true)] bool AGetException)
		{
			int Result;
			AccountsManagerInterfaceUnit.IJournalEntryOriginQuery query = NewJournalEntryOriginQuery();
			query.ApplicationId = AApplicationId;
			AccountsManagerInterfaceUnit.IJournalEntryOriginList origins = GetJournalEntryOriginList(query);
			if (origins.Count == 1)
			{
				Result = origins[0].UniqueId;
			}
			else
			{
				if (AGetException)
				{
					throw new Exception("Application id doesn't exist.");
				}
				Result = -1;
			}
			return Result;
		}

		/// <summary>
		/// The stored procedure SelectUniqueIdFromPeriodsByDate must return exactly one row for the
		/// date; none or several either throw when AGetException is true or return -1. The error
		/// text shows the date through DateToStr.
		/// </summary>
		public int GetPeriodUniqueIdByDate(
			[TDate] TDateTime ADate, [DefaultParameterValue(true)] bool AGetException)
		{
			System.Data.OleDb.OleDbDataReader ds;
			bool notFound;
			int Result = -1;
			AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
			string procName = "SelectUniqueIdFromPeriodsByDate";
			int uniqueId = default(int);
			object[] parameters = new object[]
			{
				ADate
			};
			ds = database.InitStoredProc(procName, parameters);
			try
			{
				notFound = true;
				if (ds.Read())
				{
					uniqueId = (int)ds[0];
					notFound = ds.Read();
				}
				if (!notFound)
				{
					Result = uniqueId;
				}
				else if (AGetException)
				{
					throw new Exception((("No period exists for " + SysUtils.DateToStr((double)ADate)) + "."));
				}
			}
			finally
			{
				ds.Close();
				ds.Dispose();
				ds = null;
			}
			return Result;
		}

		/// <summary>
		/// Built from a null reader, so the year exists only in memory until
		/// AddOrModifyFinancialYear saves it.
		/// </summary>
		public AccountsManagerInterfaceUnit.IFinancialYear NewFinancialYear(
			[TDate] TDateTime ABeginDate, [TDate] TDateTime AEndDate)
		{
			AccountsManagerInterfaceUnit.IFinancialYear Result = new AMFinancialYearUnit.TFinancialYear(FAccountsDatabase, (System.Data.OleDb.OleDbDataReader)null);
			Result.BeginDate = ABeginDate;
			Result.EndDate = AEndDate;
			return Result;
		}

		public AccountsManagerInterfaceUnit.IFinancialYearQuery NewFinancialYearQuery()
		{
			return new AMFinancialYearUnit.TFinancialYearQuery();
		}

		public void AddOrModifyFinancialYear(
			AccountsManagerInterfaceUnit.IFinancialYear AFinancialYear)
		{
			AMFinancialYearUnit.TFinancialYear.AddOrModify(AFinancialYear, FAccountsDatabase);
		}

		public void DeleteFinancialYear(
			AccountsManagerInterfaceUnit.IFinancialYear AFinancialYear)
		{
			// A UniqueId of -1 marks a year that has never been saved, so nothing is deleted and
			// no notification goes out. Otherwise the row is deleted and observers get amneDelete
			// for the financial years interface type, with the year object passed along.
			if (AFinancialYear.UniqueId != -1)
			{
				AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
				string sql = "DELETE FROM FinancialYears WHERE UniqueId = ?;";
				object[] parameters = new object[]
				{
					AFinancialYear.UniqueId
				};
				database.ExecuteNonQueryCommand(sql, parameters);
				FAccountsDatabase.NotifyChange(AFinancialYear, AccountsManagerInterfaceUnit.TAMNotifyEvent.amneDelete, AccountsManagerInterfaceUnit.TAMNotifierInterfaceType.amnitFinancialYears);
			}
		}

		/// <summary>
		/// Closes an active cache first, so the members here that test Cache.Active read the
		/// database while the year is replaced. With observers stopped, it deletes the given year
		/// and adds one for the new dates if none exists, restarting observers in finally. The
		/// outer finally reopens the cache only when it was active on entry and at least one year
		/// lies between the new dates; otherwise the cache stays closed, even after an exception.
		/// </summary>
		public void ClearAndNewFinancialYear(
			AccountsManagerInterfaceUnit.IFinancialYear AFinancialYear, [TDate] TDateTime ABeginDate, [TDate] TDateTime AEndDate)
		{
			bool cacheWasActive = FAccountsDatabase.Cache.Active;
			if (cacheWasActive)
			{
				FAccountsDatabase.Cache.CloseCache();
			}
			try
			{
				StopObservers();
				try
				{
					DeleteFinancialYear(AFinancialYear);
					AMUtilitiesUnit.TAMUtilities.AddFinancialYearIfNotExists(ABeginDate, AEndDate, this);
				}
				finally
				{
					StartObservers();
				}
			}
			finally
			{
				if (cacheWasActive)
				{
					AccountsManagerInterfaceUnit.IFinancialYearQuery query = NewFinancialYearQuery();
					query.BeginDateAsFrom = ABeginDate;
					query.EndDateUpTo = AEndDate;
					AccountsManagerInterfaceUnit.IFinancialYearList years = GetFinancialYearList(query);
					if (years.Count != 0)
					{
						FAccountsDatabase.Cache.OpenCache(years);
					}
				}
			}
		}

		/// <summary>
		/// Returns a new list built from the query and the database on each call; nothing is reused
		/// between calls.
		/// </summary>
		public AccountsManagerInterfaceUnit.IFinancialYearList GetFinancialYearList(
			AccountsManagerInterfaceUnit.IFinancialYearQuery Query)
		{
			return new AMFinancialYearUnit.TFinancialYearList(Query, FAccountsDatabase);
		}

		/// <summary>
		/// The year with the latest BeginDate comes first, so its UniqueId is returned; an empty
		/// FinancialYears table gives -1.
		/// </summary>
		public int LastFinancialYearUniqueId()
		{
			System.Data.OleDb.OleDbDataReader ds;
			int Result = -1;
			ds = FAccountsDatabase.InitDataReader("SELECT UniqueId, BeginDate FROM FinancialYears ORDER BY BeginDate DESC;");
			try
			{
				if (ds.Read())
				{
					Result = (int)ds["UniqueId"];
				}
			}
			finally
			{
				ds.Close();
				ds.Dispose();
				ds = null;
			}
			return Result;
		}

		/// <summary>
		/// The cutoff is 1 January of AYear, and the year with the latest EndDate before it is
		/// returned. Example: for AYear N, a year ending on 31 December of N-1 qualifies. AYear 0
		/// returns -1 without a query, and a value too large for ushort wraps before EncodeDate
		/// sees it.
		/// </summary>
		public int LastFinancialYearUniqueIdBeforeYear(int AYear)
		{
			System.Data.OleDb.OleDbDataReader ds;
			int Result = -1;
			if (AYear != 0)
			{
				AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
				string sql = "SELECT UniqueId, EndDate FROM FinancialYears WHERE EndDate < ? ORDER BY EndDate DESC;";
				object[] parameters = new object[]
				{
					SysUtils.EncodeDate((ushort)((uint)AYear), 1, 1)
				};
				ds = database.InitDataReader(sql, parameters);
				try
				{
					if (ds.Read())
					{
						Result = (int)ds["UniqueId"];
					}
				}
				finally
				{
					ds.Close();
					ds.Dispose();
					ds = null;
				}
			}
			return Result;
		}

		public AccountsManagerInterfaceUnit.IFinancialYearList GetLastXFinancialYearList(
			int NumberOfYears)
		{
			// An end date of 0 means the list is not tied to a particular last year.
			return GetXFinancialYearListByLastYearEndDate(NumberOfYears, (TDateTime)0);
		}

		/// <summary>
		/// A count of 0 gives an empty list without a query. When ALastYearBeginDate is not 0, the
		/// first year of the result must begin exactly on that date, or an empty list replaces the
		/// result. Example: asking for 3 years with an anchor date D, where the first year returned
		/// begins on another date, yields an empty list.
		/// </summary>
		public AccountsManagerInterfaceUnit.IFinancialYearList GetXFinancialYearListByLastYearBeginDate(
			int ANumberOfYears, [TDate] TDateTime ALastYearBeginDate)
		{
			AccountsManagerInterfaceUnit.IFinancialYearList Result;
			if (ANumberOfYears != 0)
			{
				AccountsManagerInterfaceUnit.IFinancialYearQuery query = NewFinancialYearQuery();
				query.XFinancialYears = ANumberOfYears;
				query.XFYLastYearBeginDate = ALastYearBeginDate;
				Result = GetFinancialYearList(query);
				if (ALastYearBeginDate != (TDateTime)0 && Result.Count != 0 && Result[0].BeginDate != ALastYearBeginDate)
				{
					Result = new AMFinancialYearUnit.TFinancialYearList(GetAccountsManager());
				}
			}
			else
			{
				Result = new AMFinancialYearUnit.TFinancialYearList(GetAccountsManager());
			}
			return Result;
		}

		/// <summary>
		/// Same rules as the begin-date variant, but the anchor is compared with the first year's
		/// EndDate.
		/// </summary>
		public AccountsManagerInterfaceUnit.IFinancialYearList GetXFinancialYearListByLastYearEndDate(
			int ANumberOfYears, [TDate] TDateTime ALastYearEndDate)
		{
			AccountsManagerInterfaceUnit.IFinancialYearList Result;
			if (ANumberOfYears != 0)
			{
				AccountsManagerInterfaceUnit.IFinancialYearQuery query = NewFinancialYearQuery();
				query.XFinancialYears = ANumberOfYears;
				query.XFYLastYearEndDate = ALastYearEndDate;
				Result = GetFinancialYearList(query);
				if (ALastYearEndDate != (TDateTime)0 && Result.Count != 0 && Result[0].EndDate != ALastYearEndDate)
				{
					Result = new AMFinancialYearUnit.TFinancialYearList(GetAccountsManager());
				}
			}
			else
			{
				Result = new AMFinancialYearUnit.TFinancialYearList(GetAccountsManager());
			}
			return Result;
		}

		/// <summary>
		/// With the cache active, a period missing from the cache gives -1. The database path
		/// instead throws when no Periods row has that UniqueId, so the same miss behaves
		/// differently depending on the cache. The id is put into the SQL text by Format through
		/// %d.
		/// </summary>
		public int GetFinancialYearUniqueIdFromPeriodUniqueId(
			int APeriodUniqueId)
		{
			System.Data.OleDb.OleDbDataReader ds;
			int Result = -1;
			if (FAccountsDatabase.Cache.Active)
			{
				AccountsManagerInterfaceUnit.IPeriod periodByUniqueId = FAccountsDatabase.Cache.Periods.GetPeriodByUniqueId(APeriodUniqueId);
				if (periodByUniqueId != null)
				{
					Result = periodByUniqueId.FinancialYearUniqueId;
				}
			}
			else
			{
				AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
				string sql = "SELECT FinancialYearUniqueId FROM Periods WHERE UniqueId = %d";
				object[] parameters = new object[]
				{
					APeriodUniqueId
				};
				ds = database.InitDataReader(SysUtils.Format(sql, parameters));
				try
				{
					if (ds.Read())
					{
						Result = (int)ds[0];
					}
					else
					{
						throw new Exception("TAccountsManager.GetFinancialYearUniqueIdFromPeriodUniqueId: Period does not exist.");
					}
				}
				finally
				{
					ds.Close();
					ds.Dispose();
					ds = null;
				}
			}
			return Result;
		}

		public void ModifyPeriod(
			AccountsManagerInterfaceUnit.IPeriod APeriod)
		{
			AMPeriodUnit.TPeriod.Modify(APeriod, FAccountsDatabase);
		}

		public AccountsManagerInterfaceUnit.IPeriodQuery NewPeriodQuery()
		{
			return new AMPeriodUnit.TPeriodQuery();
		}

		public AccountsManagerInterfaceUnit.IPeriodList GetPeriodList(
			AccountsManagerInterfaceUnit.IPeriodQuery APeriodQuery)
		{
			return new AMPeriodUnit.TPeriodList(APeriodQuery, FAccountsDatabase);
		}

		/// <summary>
		/// Only the journal id is set; the journal is not saved until AddOrModifyJournal is called.
		/// </summary>
		public AccountsManagerInterfaceUnit.IJournal NewJournal(
			[In] string AJournalId)
		{
			AccountsManagerInterfaceUnit.IJournal Result = new AMJournalUnit.TJournal(FAccountsDatabase, null);
			Result.JournalId = AJournalId;
			return Result;
		}

		public void AddOrModifyJournal(
			AccountsManagerInterfaceUnit.IJournal AJournal)
		{
			AMJournalUnit.TJournal.AddOrModify(AJournal, FAccountsDatabase);
		}

		public int AddJournalIfNotExistsGetUniqueId(
			[In] string AJournalId)
		{
			return AMJournalUnit.TJournal.AddJournalIfNotExistsGetUniqueId(AJournalId, FAccountsDatabase);
		}

		public void DeleteJournal(
			AccountsManagerInterfaceUnit.IJournal AJournal)
		{
			AMJournalUnit.TJournal.Delete(AJournal, FAccountsDatabase);
		}

		public void DeleteJournal(
			[In] string AJournalId)
		{
			AMJournalUnit.TJournal.Delete(AJournalId, FAccountsDatabase);
		}

		/// <summary>
		/// True only when SelectUniqueIdFromJournals returns exactly one row for the id.
		/// </summary>
		public bool JournalExists(
			[In] string AJournalId)
		{
			AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
			string procName = "SelectUniqueIdFromJournals";
			System.Data.OleDb.OleDbDataReader ds;
			bool Result;
			object[] parameters = new object[]
			{
				AJournalId
			};
			ds = database.InitStoredProc(procName, parameters);
			try
			{
				int Result0;
				// The first Read failing means no row; a second Read succeeding means a duplicate.
				// Both cases give false.
				if (!ds.Read() || ds.Read())
				{
					Result0 = 0;
				}
				else
				{
					Result0 = 1;
				}
				Result = Result0 != 0;
			}
			finally
			{
				ds.Close();
				ds.Dispose();
				ds = null;
			}
			return Result;
		}

		public AccountsManagerInterfaceUnit.IJournalQuery NewJournalQuery()
		{
			return new AMJournalUnit.TJournalQuery();
		}

		public AccountsManagerInterfaceUnit.IJournalList GetJournalList(
			AccountsManagerInterfaceUnit.IJournalQuery Query)
		{
			return new AMJournalUnit.TJournalList(this, Query, FAccountsDatabase);
		}

		public AccountsManagerInterfaceUnit.IJournalEntry NewJournalEntry()
		{
			return new AMJournalEntryUnit.TJournalEntry(FAccountsDatabase, null);
		}

		public AccountsManagerInterfaceUnit.IJournalEntryQuery NewJournalEntryQuery()
		{
			return new AMJournalEntryUnit.TJournalEntryQuery();
		}

		public void AddOrModifyJournalEntry(
			AccountsManagerInterfaceUnit.IJournalEntry AJournalEntry)
		{
			AMJournalEntryUnit.TJournalEntry.AddOrModify(AJournalEntry, FAccountsDatabase);
		}

		public void DeleteJournalEntry(
			AccountsManagerInterfaceUnit.IJournalEntry AJournalEntry)
		{
			AMJournalEntryUnit.TJournalEntry.Delete(AJournalEntry, FAccountsDatabase);
		}

		public void DeleteJournalEntry(
			[In] string AJournalId, [In] string AJournalEntryId, int AFinancialYearUniqueId)
		{
			AMJournalEntryUnit.TJournalEntry.Delete(AJournalId, AJournalEntryId, AFinancialYearUniqueId, FAccountsDatabase);
		}

		public void CancelJournalEntry(
			AccountsManagerInterfaceUnit.IJournalEntry AJournalEntry)
		{
			AMJournalEntryUnit.TJournalEntry.Cancel(AJournalEntry, FAccountsDatabase);
		}

		public void CancelJournalEntry(
			[In] string AJournalId, [In] string AJournalEntryId, int AFinancialYearUniqueId)
		{
			AMJournalEntryUnit.TJournalEntry.Cancel(AJournalId, AJournalEntryId, AFinancialYearUniqueId, FAccountsDatabase);
		}

		public void CancelJournalEntryButDeleteIfLast(
			AccountsManagerInterfaceUnit.IJournalEntry AJournalEntry)
		{
			AMJournalEntryUnit.TJournalEntry.CancelButDeleteIfLast(AJournalEntry, FAccountsDatabase);
		}

		public bool CancelJournalEntryButDeleteIfLast_WillDelete(
			AccountsManagerInterfaceUnit.IJournalEntry AJournalEntry)
		{
			return AMJournalEntryUnit.TJournalEntry.CancelButDeleteIfLast_WillDelete(AJournalEntry, FAccountsDatabase);
		}

		/// <summary>
		/// Existence is judged only by GetJournalEntry returning a non-null entry for the journal
		/// id, entry id and year.
		/// </summary>
		public bool JournalEntryExists(
			[In] string AJournalId, [In] string AJournalEntryId, int AFinancialYearUniqueId)
		{
			return GetJournalEntry(AJournalId, AJournalEntryId, AFinancialYearUniqueId) != null;
		}

		public AccountsManagerInterfaceUnit.IJournalEntry GetJournalEntry(
			[In] string AJournalId, [In] string AJournalEntryId, int AFinancialYearUniqueId)
		{
			return AMJournalEntryUnit.TJournalEntry.GetJournalEntry(AJournalId, AJournalEntryId, AFinancialYearUniqueId, FAccountsDatabase);
		}

		public AccountsManagerInterfaceUnit.IJournalEntryList GetJournalEntryList(
			AccountsManagerInterfaceUnit.IJournalEntryQuery AJournalEntryQuery)
		{
			return new AMJournalEntryUnit.TJournalEntryList(this, AJournalEntryQuery, FAccountsDatabase);
		}

		/// <summary>
		/// The default -1 is passed through unchanged to TMakeJournalEntryIdsUnique.
		/// </summary>
		public void MakeJournalEntryIdsUniqueWithinJournalsWithinYears(
			[DefaultParameterValue(-1)] int AFinancialYearUniqueId)
		{
			MakeJournalEntryIdsUniqueUnit.TMakeJournalEntryIdsUnique.MakeJournalEntryIdsUniqueWithinJournalsWithinYears(FAccountsDatabase, AFinancialYearUniqueId);
		}

		public void ForOneMakeJournalEntryIdsUniqueWithinJournalWithinYear(
			[In] string AJournalEntryOriginalId, int AJournalUniqueId, int APeriodUniqueId)
		{
			MakeJournalEntryIdsUniqueUnit.TMakeJournalEntryIdsUnique.ForOneMakeJournalEntryIdsUniqueWithinJournalWithinYear(FAccountsDatabase, AJournalEntryOriginalId, AJournalUniqueId, APeriodUniqueId);
		}

		public void ForOneMakeJournalEntryIdsUniqueWithinJournalWithinYear(
			int AJournalEntryUniqueId)
		{
			MakeJournalEntryIdsUniqueUnit.TMakeJournalEntryIdsUnique.ForOneMakeJournalEntryIdsUniqueWithinJournalWithinYear(FAccountsDatabase, AJournalEntryUniqueId);
		}

		/// <summary>
		/// TOP 1 keeps the query to one row, and IsTableEmpty only checks whether that row exists
		/// with a non-null first value.
		/// </summary>
		public bool AnyJournalEntriesExist()
		{
			string sql = "SELECT TOP 1 UniqueId FROM JournalEntries;";
			bool Result;
			object[] parameters = new object[0];
			Result = !IsTableEmpty(sql, parameters);
			return Result;
		}

		/// <summary>
		/// Journal entries are tied to the year through their period, so an entry counts only when
		/// its PeriodUniqueId joins to a period of that year.
		/// </summary>
		public bool AnyJournalEntriesExist(int AFinancialYearUniqueId)
		{
			string sql = "SELECT TOP 1 Periods.FinancialYearUniqueId FROM Periods INNER JOIN JournalEntries ON Periods.UniqueId = JournalEntries.PeriodUniqueId WHERE Periods.FinancialYearUniqueId=:FinancialYearUniqueId;";
			bool Result;
			object[] parameters = new object[]
			{
				AFinancialYearUniqueId
			};
			Result = !IsTableEmpty(sql, parameters);
			return Result;
		}

		public void GetJournalEntryCountAndLedgerEntryCount(
			[TDate] TDateTime AJournalEntryDateAsFrom, [TDate] TDateTime AJournalEntryDateUpTo, [In] string AJournalIdAsFrom, [In] string AJournalIdUpTo, bool AJournalIdAsFromIsSet, bool AJournalIdUpToIsSet, [In] string AJournalEntryOriginalIdAsFrom, [In] string AJournalEntryOriginalIdUpTo, int[] AArrayOfJournalEntryOriginUniqueId, out int AJournalEntryCount, out int ALedgerEntryCount)
		{
			AMJournalEntryUnit.TJournalEntry.GetJournalEntryCountAndLedgerEntryCount(AJournalEntryDateAsFrom, AJournalEntryDateUpTo, AJournalIdAsFrom, AJournalIdUpTo, AJournalIdAsFromIsSet, AJournalIdUpToIsSet, AJournalEntryOriginalIdAsFrom, AJournalEntryOriginalIdUpTo, AArrayOfJournalEntryOriginUniqueId, FAccountsDatabase, out AJournalEntryCount, out ALedgerEntryCount);
		}

		public AccountsManagerInterfaceUnit.IJournalEntryOriginQuery NewJournalEntryOriginQuery()
		{
			return new AMJournalEntryOriginUnit.TJournalEntryOriginQuery();
		}

		/// <summary>
		/// Both texts are trimmed and passed through the StringsUnit helper with the bounds 1,10
		/// and 1,50, and the application id that results must not be empty. An existing origin with
		/// that id returns its UniqueId; otherwise a new id is taken from GetNewUniqueId for
		/// origins and inserted with InsertIntoJournalEntryOrigins, and that new id is returned.
		/// </summary>
		public int AddJournalEntryOriginIfNotExistsGetUniqueId(
			[In] string AApplicationId, [In, DefaultParameterValue("")] string ADescription)
		{
			int Result;
			string applicationId = StringsUnit.__n96faef23f3f411bd0cf79c45(SysUtils.Trim(AApplicationId), 1, 10);
			string description = StringsUnit.__n96faef23f3f411bd0cf79c45(SysUtils.Trim(ADescription), 1, 50);
			if (StringsUnit.__n5c13c701d68c16d38d30a747(applicationId, SysUtils.EmptyStr) == 0)
			{
				throw new Exception("TAccountsManager.AddJournalEntryOriginIfNotExistsGetUniqueId: ApplicationId must not be empty.");
			}
			Result = GetUniqueIdByApplicationId(applicationId, false);
			if (Result == -1)
			{
				Result = FAccountsDatabase.GetNewUniqueId(HighestUsedUniqueIdsUnit.TUniqueIdName.uinJournalEntryOrigin);
				AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
				string procName = "InsertIntoJournalEntryOrigins";
				object[] parameters = new object[]
				{
					Result,
					applicationId,
					description
				};
				database.ExecuteStoredProc(procName, parameters);
			}
			return Result;
		}

		public AccountsManagerInterfaceUnit.IJournalEntryOriginList GetJournalEntryOriginList(
			AccountsManagerInterfaceUnit.IJournalEntryOriginQuery Query)
		{
			return new AMJournalEntryOriginUnit.TJournalEntryOriginList(this, Query, FAccountsDatabase);
		}

		/// <summary>
		/// True when two or more origin rows exist. With exactly one row, it is true only when that
		/// row's UniqueId is not 0, so a table holding just one origin with UniqueId 0 gives false,
		/// as does an empty table.
		/// </summary>
		public bool AnyJournalEntryOriginsExist()
		{
			System.Data.OleDb.OleDbDataReader ds = FAccountsDatabase.InitDataReader("SELECT UniqueId FROM JournalEntryOrigins;");
			bool Result;
			try
			{
				if (ds.Read())
				{
					int uniqueId = (int)ds["UniqueId"];
					if (ds.Read())
					{
						Result = true;
					}
					else
					{
						Result = uniqueId != 0;
					}
				}
				else
				{
					Result = false;
				}
			}
			finally
			{
				ds.Close();
				ds.Dispose();
				ds = null;
			}
			return Result;
		}

		/// <summary>
		/// The entry's UniqueId is read once here, so the ledger entry keeps the value the journal
		/// entry had at creation time.
		/// </summary>
		public AccountsManagerInterfaceUnit.ILedgerEntry NewLedgerEntry(
			AccountsManagerInterfaceUnit.IJournalEntry AJournalEntry)
		{
			AccountsManagerInterfaceUnit.ILedgerEntry Result = new AMLedgerEntryUnit.TLedgerEntry(FAccountsDatabase, null, null);
			Result.JournalEntryUniqueId = AJournalEntry.UniqueId;
			return Result;
		}

		/// <summary>
		/// The default -1 for PeriodUniqueId is passed through to TLedgerEntry.AddOrModify
		/// unchanged.
		/// </summary>
		public void AddOrModifyLedgerEntry(
			AccountsManagerInterfaceUnit.ILedgerEntry ALedgerEntry, [DefaultParameterValue(-1)] int PeriodUniqueId)
		{
			AMLedgerEntryUnit.TLedgerEntry.AddOrModify(ALedgerEntry, FAccountsDatabase, PeriodUniqueId);
		}

		public void DeleteLedgerEntry(
			AccountsManagerInterfaceUnit.ILedgerEntry ALedgerEntry)
		{
			AMLedgerEntryUnit.TLedgerEntry.Delete(ALedgerEntry, FAccountsDatabase);
		}

		public AccountsManagerInterfaceUnit.ILedgerEntryQuery NewLedgerEntryQuery()
		{
			return new AMLedgerEntryUnit.TLedgerEntryQuery();
		}

		public AccountsManagerInterfaceUnit.ILedgerEntryList GetLedgerEntryList(
			AccountsManagerInterfaceUnit.ILedgerEntryQuery ALedgerEntryQuery)
		{
			return new AMLedgerEntryUnit.TLedgerEntryList(this, ALedgerEntryQuery, FAccountsDatabase);
		}

		public AccountsManagerInterfaceUnit.ILedgerEntryList GetLedgerEntryListForJournal(
			AccountsManagerInterfaceUnit.IJournal AJournal, int AFinancialYearUniqueId)
		{
			return new AMLedgerEntryUnit.TLedgerEntryList(this, AJournal, AFinancialYearUniqueId, FAccountsDatabase);
		}

		/// <summary>
		/// One of four stored procedures is chosen by two flags: whether an account is given, with
		/// -1 meaning none, and whether the id is a period or a financial year. The account
		/// variants take the account id as a second parameter. The result is a two-dimensional
		/// variant array with one row per data row and three columns: an int, an amount, and an
		/// int. With no rows it is a Null variant instead.
		/// </summary>
		[return: Variant]
		public object GetLedgerEntryInfoArray(int AFinancialYearOrPeriodUniqueId, bool IsPeriodUniqueId, [DefaultParameterValue(-1)] int AccountUniqueId)
		{
			System.Data.DataRow row;
			int rowIndex;
			object Result;
			int rowEnd;
			System.Data.DataSet dataSet;
			string procName;
			if (AccountUniqueId == -1)
			{
				if (IsPeriodUniqueId)
				{
					procName = "SelectPeriodLedgerEntryInfo";
				}
				else
				{
					procName = "SelectFYearLedgerEntryInfo";
				}
			}
			else if (IsPeriodUniqueId)
			{
				procName = "SelectPeriodLedgerEntryInfoAccount";
			}
			else
			{
				procName = "SelectFYearLedgerEntryInfoAccount";
			}
			if (AccountUniqueId == -1)
			{
				AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
				string procedure = procName;
				object[] parameters = new object[]
				{
					AFinancialYearOrPeriodUniqueId
				};
				dataSet = database.InitStoredProcDataSet(procedure, parameters);
			}
			else
			{
				AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
				string procedure = procName;
				object[] parameters = new object[]
				{
					AFinancialYearOrPeriodUniqueId,
					AccountUniqueId
				};
				dataSet = database.InitStoredProcDataSet(procedure, parameters);
			}
			try
			{
				if (dataSet.Tables[0].Rows.Count > 0)
				{
					// The bounds come as low/high pairs, one pair per dimension: rows 0..Count-1
					// and columns 0..2. Example: 2 rows give [0,1] and [0,2].
					int[] bounds = new int[]
					{
						0,
						dataSet.Tables[0].Rows.Count - 1,
						0,
						2
					};
					Result = Variants.VarArrayCreate(bounds, 12);
				}
				else
				{
					Result = Variants.Null();
				}
				int firstRow = 0;
				rowEnd = dataSet.Tables[0].Rows.Count - 1;
				rowIndex = firstRow;
				if (rowEnd >= rowIndex)
				{
					// rowEnd is raised to an exclusive bound, so the do-while visits rows 0
					// through Count-1 and is skipped entirely when there are no rows.
					rowEnd++;
					do
					{
						row = dataSet.Tables[0].Rows[rowIndex];
						int[] firstColumn = new int[]
						{
							rowIndex,
							0
						};
						VariantHelper.set_Items(Result, firstColumn, (int)row[0]);
						int[] secondColumn = new int[]
						{
							rowIndex,
							1
						};
						// The amount column is stored as decimal when it arrives as decimal, and
						// is cast to Currency otherwise.
						if (row[1] is decimal)
						{
							VariantHelper.set_Items(Result, secondColumn, (decimal)row[1]);
						}
						else
						{
							VariantHelper.set_Items(Result, secondColumn, (Currency)row[1]);
						}
						int[] thirdColumn = new int[]
						{
							rowIndex,
							2
						};
						VariantHelper.set_Items(Result, thirdColumn, (int)row[2]);
						rowIndex++;
					} while (rowIndex != rowEnd);
				}
			}
			finally
			{
				// The data set is disposed in finally; every value has already been copied into
				// the variant array.
				dataSet.Dispose();
			}
			return Result;
		}

		/// <summary>
		/// Parses the account interval text; if parsing fails, the empty list created first is
		/// returned. Otherwise every account is loaded and tested against the intervals, and each
		/// matching UniqueId is followed by a comma, so accounts 4 and 9 give "4,9,". When nothing
		/// matches, the empty list is returned without a query. Only ledger entries in periods
		/// lying wholly inside the dates count: the period's BeginDate must be on or after
		/// aDateAsFrom and its EndDate on or before aDateUpTo.
		/// </summary>
		public AccountsManagerInterfaceUnit.ILedgerEntryList GetLedgerEntryListForAccountIds(
			string aAccountInterval, [TDate] TDateTime aDateAsFrom, [TDate] TDateTime aDateUpTo, TObjectList JournalMetaModels)
		{
			int accountIndex, accountEnd;
			AccountIntervalUnit.TIntervalInfoList intervals;
			AccountsManagerInterfaceUnit.ILedgerEntryList Result = new AMLedgerEntryUnit.TLedgerEntryList(this);
			intervals = new AccountIntervalUnit.TIntervalInfoList(true);
			try
			{
				if (intervals.Parse(aAccountInterval, false))
				{
					AccountsManagerInterfaceUnit.IAccountList accounts;
					string uniqueIds = "";
					accounts = GetAccountList(NewAccountQuery());
					int firstAccount = 0;
					accountEnd = accounts.Count - 1;
					accountIndex = firstAccount;
					if (accountEnd >= accountIndex)
					{
						accountEnd++;
						do
						{
							if (intervals.ContainsAccount(accounts[accountIndex].AccountId, true))
							{
								uniqueIds = uniqueIds + SysUtils.IntToStr(accounts[accountIndex].UniqueId) + ",";
							}
							accountIndex++;
						} while (accountIndex != accountEnd);
					}
					int idsLength;
					if (uniqueIds == null)
					{
						idsLength = 0;
					}
					else
					{
						idsLength = uniqueIds.Length;
					}
					if (idsLength > 0)
					{
						int lastPosition;
						if (uniqueIds == null)
						{
							lastPosition = 0;
						}
						else
						{
							lastPosition = uniqueIds.Length;
						}
						// The StringsUnit helper is applied at the last position of the list,
						// where the trailing comma added in the loop sits, before the list goes
						// into IN (...).
						StringsUnit.__n69a0037439630d3c9fbaef53(ref uniqueIds, lastPosition, 1);
					}
					else
					{
						StringsUnit.__n27183e02080b4dd4d85181a9 = null;
						return Result;
					}
					string sqlTemplate;
					// With JournalMetaModels given, the query also joins Journals and returns the
					// entry date, journal entry id and journal id next to the ledger entry
					// columns.
					if (JournalMetaModels != null)
					{
						sqlTemplate = "SELECT JournalEntries.JournalEntryDate, JournalEntries.JournalEntryId, Journals.JournalId, LedgerEntries.* FROM Journals INNER JOIN ((Periods INNER JOIN JournalEntries ON Periods.UniqueId = JournalEntries.PeriodUniqueId) INNER JOIN (Accounts INNER JOIN LedgerEntries ON Accounts.UniqueId = LedgerEntries.AccountUniqueId) ON JournalEntries.UniqueId = LedgerEntries.JournalEntryUniqueId) ON Journals.UniqueId = JournalEntries.JournalUniqueId WHERE (((Periods.BeginDate)>=%s) AND ((Periods.EndDate)<=%s) AND ((Accounts.UniqueId) In (%s)))";
					}
					else
					{
						sqlTemplate = "SELECT LedgerEntries.* FROM (Periods INNER JOIN JournalEntries ON Periods.UniqueId = JournalEntries.PeriodUniqueId) INNER JOIN (Accounts INNER JOIN LedgerEntries ON Accounts.UniqueId = LedgerEntries.AccountUniqueId) ON JournalEntries.UniqueId = LedgerEntries.JournalEntryUniqueId WHERE (((Periods.BeginDate)>=%s) AND ((Periods.EndDate)<=%s) AND ((Accounts.UniqueId) In (%s)))";
					}
					string format = sqlTemplate;
					string sql;
					object[] parameters = new object[]
					{
						AccountsDbUnit.TAccountsDatabase.DateToSqlStr((double)aDateAsFrom),
						AccountsDbUnit.TAccountsDatabase.DateToSqlStr((double)aDateUpTo),
						uniqueIds
					};
					// The dates go in as text from DateToSqlStr and the ids as the comma list, all
					// placed by Format into the three %s markers in order.
					sql = SysUtils.Format(format, parameters);
					Result = new AMLedgerEntryUnit.TLedgerEntryList(this, sql, FAccountsDatabase, JournalMetaModels);
				}
			}
			finally
			{
				intervals.Free();
			}
			return Result;
		}

		/// <summary>
		/// An unsaved account with balance kind bkUnknown and no reader, so none of its fields come
		/// from the database.
		/// </summary>
		public AccountsManagerInterfaceUnit.IAccount NewAccount()
		{
			return new AMAccountUnit.TAccount(FAccountsDatabase, AMBalanceUnit.TBalanceKind.bkUnknown, null, null);
		}

		public AccountsManagerInterfaceUnit.IAccountQuery NewAccountQuery()
		{
			return new AMAccountUnit.TAccountQuery();
		}

		public void AddOrModifyAccount(
			AccountsManagerInterfaceUnit.IAccount AAccount)
		{
			AMAccountUnit.TAccount.AddOrModify(AAccount, FAccountsDatabase);
		}

		public void DeleteAccount(
			AccountsManagerInterfaceUnit.IAccount AAccount)
		{
			AMAccountUnit.TAccount.Delete(AAccount, FAccountsDatabase);
		}

		public void DeleteAccount(
			[In] string AAccountId)
		{
			AMAccountUnit.TAccount.Delete(AAccountId, FAccountsDatabase);
		}

		/// <summary>
		/// With the cache active, the result is whatever GetAccountById returns, with no copy made
		/// here. Otherwise the first matching Accounts row becomes a new TAccount and a missing row
		/// gives null. The field helper is built from the reader before Read and freed in finally
		/// after the reader is closed.
		/// </summary>
		public AccountsManagerInterfaceUnit.IAccount GetAccount(
			[In] string AAccountId)
		{
			System.Data.OleDb.OleDbDataReader ds;
			AMBalanceUnit.TBalance.TFieldHelper fieldHelper = default(AMBalanceUnit.TBalance.TFieldHelper);
			AccountsManagerInterfaceUnit.IAccount Result;
			if (FAccountsDatabase.Cache.Active)
			{
				Result = FAccountsDatabase.Cache.Accounts.GetAccountById(AAccountId);
			}
			else
			{
				AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
				string sql = "SELECT * FROM Accounts WHERE AccountId = ?;";
				object[] parameters = new object[]
				{
					AAccountId
				};
				ds = database.InitDataReader(sql, parameters);
				try
				{
					fieldHelper = new AMBalanceUnit.TBalance.TFieldHelper(ds);
					if (ds.Read())
					{
						Result = new AMAccountUnit.TAccount(FAccountsDatabase, AMBalanceUnit.TBalanceKind.bkUnknown, fieldHelper, ds);
					}
					else
					{
						Result = null;
					}
				}
				finally
				{
					ds.Close();
					fieldHelper.Free();
					ds.Dispose();
					ds = null;
				}
			}
			return Result;
		}

		public AccountsManagerInterfaceUnit.IAccountList GetAccountList(
			AccountsManagerInterfaceUnit.IAccountQuery AAccountQuery)
		{
			return new AMAccountUnit.TAccountList(this, AAccountQuery, FAccountsDatabase);
		}

		/// <summary>
		/// The cache path is true on any match, while the database path needs exactly one matching
		/// row; a duplicate AccountId gives false there.
		/// </summary>
		public bool AccountExists(
			[In] string AAccountId)
		{
			System.Data.OleDb.OleDbDataReader ds;
			bool Result;
			if (FAccountsDatabase.Cache.Active)
			{
				Result = FAccountsDatabase.Cache.Accounts.GetAccountById(AAccountId) != null;
			}
			else
			{
				AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
				string sql = "SELECT UniqueId FROM Accounts WHERE AccountId = ?;";
				object[] parameters = new object[]
				{
					AAccountId
				};
				ds = database.InitDataReader(sql, parameters);
				try
				{
					int Result0;
					if (!ds.Read() || ds.Read())
					{
						Result0 = 0;
					}
					else
					{
						Result0 = 1;
					}
					Result = Result0 != 0;
				}
				finally
				{
					ds.Close();
					ds.Dispose();
					ds = null;
				}
			}
			return Result;
		}

		/// <summary>
		/// Uses the cached account count when the cache is active, otherwise a COUNT(*) query whose
		/// scalar result is cast to int.
		/// </summary>
		public bool AnyAccountsExist()
		{
			bool Result;
			if (FAccountsDatabase.Cache.Active)
			{
				Result = FAccountsDatabase.Cache.Accounts.Count != 0;
			}
			else
			{
				Result = (int)FAccountsDatabase.ExecuteScalar("SELECT COUNT(*) FROM Accounts;") != 0;
			}
			return Result;
		}

		/// <summary>
		/// The validity checks in TAccount are called with false as the second argument; the length
		/// check takes only the id.
		/// </summary>
		public bool AccountIdContainsValidCharacters(
			[In] string AAccountId)
		{
			return AMAccountUnit.TAccount.AccountIdContainsValidCharacters(AAccountId, false);
		}

		public bool AccountIdHasValidLength(
			[In] string AAccountId)
		{
			return AMAccountUnit.TAccount.AccountIdHasValidLength(AAccountId);
		}

		public bool AccountIdIsValid(
			[In] string AAccountId)
		{
			return AMAccountUnit.TAccount.AccountIdIsValid(AAccountId, false);
		}

		/// <summary>
		/// Built from a null reader, so the object is unsaved until AddOrModifyAccountingObject is
		/// called.
		/// </summary>
		public AccountsManagerInterfaceUnit.IAccountingObject NewAccountingObject()
		{
			return new AMAccountingObjectUnit.TAccountingObject(FAccountsDatabase, (System.Data.OleDb.OleDbDataReader)null);
		}

		public AccountsManagerInterfaceUnit.IAccountingObjectQuery NewAccountingObjectQuery()
		{
			return new AMAccountingObjectUnit.TAccountingObjectQuery();
		}

		public void AddOrModifyAccountingObject(
			AccountsManagerInterfaceUnit.IAccountingObject AAccountingObject)
		{
			AMAccountingObjectUnit.TAccountingObject.AddOrModify(AAccountingObject, FAccountsDatabase);
		}

		public void DeleteAccountingObject(
			AccountsManagerInterfaceUnit.IAccountingObject AAccountingObject)
		{
			// UniqueId -1 marks an unsaved object, so nothing is deleted or notified.
			if (AAccountingObject.UniqueId != -1)
			{
				AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
				string sql = "DELETE FROM AccountingObjects WHERE UniqueId = ?;";
				object[] parameters = new object[]
				{
					AAccountingObject.UniqueId
				};
				database.ExecuteNonQueryCommand(sql, parameters);
				// The set holds a single member, built as 1 shifted by the ordinal of
				// amnitAccountingObjects. Unlike the year and type deletes, the deleted object
				// itself is not passed to observers.
				FAccountsDatabase.NotifyChange((AccountsManagerInterfaceUnit.TAMNotifierInterfaceTypeSet)(1 << (int)AccountsManagerInterfaceUnit.TAMNotifierInterfaceType.amnitAccountingObjects), AccountsManagerInterfaceUnit.TAMNotifyEvent.amneDelete);
			}
		}

		public void DeleteAccountingObject(
			[In] string AObjectId, [In] string AObjectTypeId)
		{
			AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
			// The subquery matches the object id only within the type that has the given
			// ObjectTypeId. The notification below goes out even when no row matched.
			string sql = "DELETE FROM AccountingObjects WHERE UniqueId IN (SELECT AccountingObjects.UniqueId FROM AccountingObjects, AccountingObjectTypes WHERE AccountingObjects.AccountingObjectTypeUniqueId = AccountingObjectTypes.UniqueId AND AccountingObjects.ObjectId = ? AND AccountingObjectTypes.ObjectTypeId = ?);";
			object[] parameters = new object[]
			{
				AObjectId,
				AObjectTypeId
			};
			database.ExecuteNonQueryCommand(sql, parameters);
			FAccountsDatabase.NotifyChange((AccountsManagerInterfaceUnit.TAMNotifierInterfaceTypeSet)(1 << (int)AccountsManagerInterfaceUnit.TAMNotifierInterfaceType.amnitAccountingObjects), AccountsManagerInterfaceUnit.TAMNotifyEvent.amneDelete);
		}

		/// <summary>
		/// The type is looked up without throwing; an unknown type id gives null without querying
		/// objects. The exception is raised only at the end, when AGetException is true and nothing
		/// was found for either reason.
		/// </summary>
		public AccountsManagerInterfaceUnit.IAccountingObject GetAccountingObject(
			[In] string AObjectId, [In] string AObjectTypeId, [DefaultParameterValue(false)] bool AGetException)
		{
			AccountsManagerInterfaceUnit.IAccountingObject Result;
			AccountsManagerInterfaceUnit.IAccountingObjectType objectType = GetAccountingObjectTypeByObjectTypeId(AObjectTypeId, false);
			if (objectType != null)
			{
				Result = AMAccountingObjectUnit.TAccountingObject.GetAccountingObjectByObjectIdAndObjectTypeUniqueId(this, AObjectId, objectType.UniqueId, FAccountsDatabase);
			}
			else
			{
				Result = null;
			}
			if (Result == null && AGetException)
			{
				throw new Exception("Accounting object doesn't exist.");
			}
			return Result;
		}

		public AccountsManagerInterfaceUnit.IAccountingObjectList GetAccountingObjectList(
			AccountsManagerInterfaceUnit.IAccountingObjectQuery Query)
		{
			return new AMAccountingObjectUnit.TAccountingObjectList(this, Query, FAccountsDatabase);
		}

		public bool AnyAccountingObjectsExist()
		{
			bool Result;
			if (FAccountsDatabase.Cache.Active)
			{
				Result = FAccountsDatabase.Cache.AccountingObjects.Count != 0;
			}
			else
			{
				string sql = "SELECT TOP 1 UniqueId FROM AccountingObjects;";
				object[] parameters = new object[0];
				Result = !IsTableEmpty(sql, parameters);
			}
			return Result;
		}

		public AccountsManagerInterfaceUnit.IAccountingObjectType NewAccountingObjectType()
		{
			return new AMAccountingObjectTypeUnit.TAccountingObjectType(FAccountsDatabase, (System.Data.OleDb.OleDbDataReader)null);
		}

		public AccountsManagerInterfaceUnit.IAccountingObjectTypeQuery NewAccountingObjectTypeQuery()
		{
			return new AMAccountingObjectTypeUnit.TAccountingObjectTypeQuery();
		}

		public void AddOrModifyAccountingObjectType(
			AccountsManagerInterfaceUnit.IAccountingObjectType AAccountingObjectType)
		{
			AMAccountingObjectTypeUnit.TAccountingObjectType.AddOrModify(AAccountingObjectType, FAccountsDatabase);
		}

		public void DeleteAccountingObjectType(
			AccountsManagerInterfaceUnit.IAccountingObjectType AAccountingObjectType)
		{
			// UniqueId -1 marks an unsaved type, so nothing is deleted; otherwise observers get
			// the deleted type with amneDelete.
			if (AAccountingObjectType.UniqueId != -1)
			{
				AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
				string sql = "DELETE FROM AccountingObjectTypes WHERE UniqueId = ?;";
				object[] parameters = new object[]
				{
					AAccountingObjectType.UniqueId
				};
				database.ExecuteNonQueryCommand(sql, parameters);
				FAccountsDatabase.NotifyChange(AAccountingObjectType, AccountsManagerInterfaceUnit.TAMNotifyEvent.amneDelete, AccountsManagerInterfaceUnit.TAMNotifierInterfaceType.amnitAccountingObjectTypes);
			}
		}

		/// <summary>
		/// Deletes by ObjectTypeId and notifies with a one-member set, whether or not a row was
		/// removed.
		/// </summary>
		public void DeleteAccountingObjectType(
			[In] string AObjectTypeId)
		{
			AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
			string sql = "DELETE FROM AccountingObjectTypes WHERE ObjectTypeId = ?;";
			object[] parameters = new object[]
			{
				AObjectTypeId
			};
			database.ExecuteNonQueryCommand(sql, parameters);
			FAccountsDatabase.NotifyChange((AccountsManagerInterfaceUnit.TAMNotifierInterfaceTypeSet)(1 << (int)AccountsManagerInterfaceUnit.TAMNotifierInterfaceType.amnitAccountingObjectTypes), AccountsManagerInterfaceUnit.TAMNotifyEvent.amneDelete);
		}

		/// <summary>
		/// True only when exactly one AccountingObjectTypes row has that ObjectTypeId.
		/// </summary>
		public bool AccountingObjectTypeExists(
			[In] string AAccountingObjectTypeId)
		{
			AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
			string sql = "SELECT UniqueId FROM AccountingObjectTypes WHERE ObjectTypeId = ?;";
			System.Data.OleDb.OleDbDataReader ds;
			bool Result;
			object[] parameters = new object[]
			{
				AAccountingObjectTypeId
			};
			ds = database.InitDataReader(sql, parameters);
			try
			{
				int Result0;
				if (!ds.Read() || ds.Read())
				{
					Result0 = 0;
				}
				else
				{
					Result0 = 1;
				}
				Result = Result0 != 0;
			}
			finally
			{
				ds.Close();
				ds.Dispose();
				ds = null;
			}
			return Result;
		}

		public AccountsManagerInterfaceUnit.IAccountingObjectTypeList GetAccountingObjectTypeList(
			AccountsManagerInterfaceUnit.IAccountingObjectTypeQuery Query)
		{
			return new AMAccountingObjectTypeUnit.TAccountingObjectTypeList(this, Query, FAccountsDatabase);
		}

		public AccountsManagerInterfaceUnit.IAccountingObjectType GetAccountingObjectTypeByObjectTypeId(
			[In] string AObjectTypeId, [DefaultParameterValue(false)] bool AGetException)
		{
			AccountsManagerInterfaceUnit.IAccountingObjectType Result = AMAccountingObjectTypeUnit.TAccountingObjectType.GetAccountingObjectTypeByObjectTypeId(this, AObjectTypeId, FAccountsDatabase);
			if (Result == null && AGetException)
			{
				// The missing id is added to the exception text so the caller can see which type
				// was missing.
				throw new Exception(("Accounting object type id doesn't exist: " + AObjectTypeId));
			}
			return Result;
		}

		public bool AnyAccountingObjectTypesExist()
		{
			bool Result;
			if (FAccountsDatabase.Cache.Active)
			{
				Result = FAccountsDatabase.Cache.AccountingObjectTypes.Count != 0;
			}
			else
			{
				Result = (int)FAccountsDatabase.ExecuteScalar("SELECT COUNT(*) FROM AccountingObjectTypes;") != 0;
			}
			return Result;
		}

		public AccountsManagerInterfaceUnit.IExportLedgerEntriesQuery NewExportLedgerEntriesQuery()
		{
			return new ExportLedgerEntriesUnit.TExportLedgerEntriesQuery();
		}

		public AccountsManagerInterfaceUnit.IExportLedgerEntries GetExportLedgerEntries(
			AccountsManagerInterfaceUnit.IExportLedgerEntriesQuery Query)
		{
			return new ExportLedgerEntriesUnit.TExportLedgerEntries(Query, FAccountsDatabase);
		}

		public AccountsManagerInterfaceUnit.IAccountListReport GetAccountListReport(
			AccountsManagerInterfaceUnit.IAccountListReportQuery Query)
		{
			return new AccountListReportUnit.TAccountListReport(Query, FAccountsDatabase);
		}

		public AccountsManagerInterfaceUnit.IAccountListReportQuery NewAccountListReportQuery()
		{
			return new AccountListReportUnit.TAccountListReportQuery();
		}

		public void AddFinancialYearAccountInfo(int AFinancialYearUniqueId, int AAccountUniqueId, int ASRUCode1, int ASRUCode2, int ASRUCode3)
		{
		}

		public void AddLedgerEntryObjectAssociation(
			int ALedgerEntryUniqueId, int AAccountingObjectUniqueId)
		{
			// A copy of the extended table info for LedgerEntryObjectAssociations goes to the
			// insert procedure along with the two ids; the local reference is dropped once the
			// call returns.
			AMExtendedTableInfoUnit.IAMExtendedTableInfo tableInfo = FAccountsDatabase.ExtendedTableList.CloneTableInfo("LedgerEntryObjectAssociations", null);
			AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
			string procName = "InsertIntoLedgerEntryObjectAssociations";
			object[] parameters = new object[]
			{
				ALedgerEntryUniqueId,
				AAccountingObjectUniqueId
			};
			database.ExecuteStoredProc(procName, parameters, tableInfo);
			tableInfo = null;
		}

		/// <summary>
		/// Builds a balance object for the given year, account and accounting object from the ids
		/// alone, with no reader involved.
		/// </summary>
		public AccountsManagerInterfaceUnit.IAccountingObjectBalance NewAccountingObjectBalance(int FinancialYearUniqueId, int AccountUniqueId, int AccountingObjectUniqueId)
		{
			return new AMAccountingObjectBalanceUnit.TAccountingObjectBalance(FAccountsDatabase, FinancialYearUniqueId, AccountUniqueId, AccountingObjectUniqueId);
		}

		public AccountsManagerInterfaceUnit.IBalanceQuery NewBalanceQuery()
		{
			return new AMBalanceUnit.TBalanceQuery();
		}

		public AccountsManagerInterfaceUnit.IAccountingObjectBalanceQuery NewAccountingObjectBalanceQuery()
		{
			return new AMAccountingObjectBalanceUnit.TAccountingObjectBalanceQuery();
		}

		public void AddOrModifyBalance(
			AccountsManagerInterfaceUnit.IBalance Balance)
		{
			AMBalanceUnit.TBalance.AddOrModify(Balance, FAccountsDatabase);
		}

		public void AddOrModifyAccountingObjectBalance(
			AccountsManagerInterfaceUnit.IAccountingObjectBalance Balance)
		{
			AMAccountingObjectBalanceUnit.TAccountingObjectBalance.AddOrModify(Balance, FAccountsDatabase);
		}

		public AccountsManagerInterfaceUnit.IBalanceList GetBalanceList(
			AccountsManagerInterfaceUnit.IBalanceQuery Query)
		{
			return new AMBalanceUnit.TBalanceList(Query, FAccountsDatabase);
		}

		public AccountsManagerInterfaceUnit.IAccountingObjectBalanceList GetAccountingObjectBalanceList(AccountsManagerInterfaceUnit.IAccountingObjectBalanceQuery Query)
		{
			return new AMAccountingObjectBalanceUnit.TAccountingObjectBalanceList(Query, FAccountsDatabase);
		}

		/// <summary>
		/// Passes -1, meaning all financial years, to the overload below.
		/// </summary>
		public bool AnyBalancesExist(
			[DefaultParameterValue(true)] bool IncludeOpeningBalance)
		{
			return AnyBalancesExist(-1, IncludeOpeningBalance);
		}

		/// <summary>
		/// The cache branch runs only when the cache is active and either all years are asked for
		/// or the year is in the cache; otherwise the database branch runs. In both branches,
		/// accounting object balances with a non-zero opening count as well, even when
		/// IncludeOpeningBalance is false.
		/// </summary>
		public bool AnyBalancesExist(
			int AFinancialYearUniqueId, [DefaultParameterValue(true)] bool IncludeOpeningBalance)
		{
			bool Result;
			int balanceIndex;
			int balanceEnd;
			if (FAccountsDatabase.Cache.Active && (AFinancialYearUniqueId == -1 || FAccountsDatabase.Cache.FinancialYearCached(AFinancialYearUniqueId)))
			{
				Result = FAccountsDatabase.Cache.Balances.Count != 0;
				if (Result)
				{
					Result = false;
					balanceIndex = 0;
					balanceEnd = FAccountsDatabase.Cache.Balances.Count - 1;
					if (balanceEnd >= balanceIndex)
					{
						balanceEnd++;
						do
						{
							AccountsManagerInterfaceUnit.IBalance balance = FAccountsDatabase.Cache.Balances[balanceIndex];
							if (AFinancialYearUniqueId == -1 || balance.FinancialYearUniqueId == AFinancialYearUniqueId)
							{
								// && binds tighter than ||, so the opening counts only when
								// IncludeOpeningBalance is set, while non-zero debit, credit or
								// unknown totals always count. Example: with the flag false, a
								// balance with opening 500 and no movements is skipped.
								if (IncludeOpeningBalance && balance.Opening != (Currency)0 || (balance.LedgerEntriesDebit != (Currency)0 || balance.LedgerEntriesCredit != (Currency)0 || balance.UnknownLedgerEntries != (Currency)0))
								{
									Result = true;
									break;
								}
							}
							balanceIndex++;
						} while (balanceIndex != balanceEnd);
					}
				}
				if (!Result)
				{
					Result = AnyRowExists(this, "SELECT TOP 1 UniqueId FROM AccountingObjectBalances WHERE OpeningBalance <> 0;", "SELECT TOP 1 UniqueId FROM AccountingObjectBalances WHERE OpeningBalance <> 0 AND FinancialYearUniqueId=?;", AFinancialYearUniqueId);
				}
			}
			else
			{
				// The database branch tests in order, stopping at the first hit: Balances openings
				// if wanted, any ledger entry in the year, each Unknown column, and then
				// accounting object openings.
				if (IncludeOpeningBalance)
				{
					Result = AnyRowExists(this, "SELECT TOP 1 UniqueId FROM Balances WHERE OpeningBalance<> 0;", "SELECT TOP 1 UniqueId FROM Balances WHERE OpeningBalance<> 0 AND FinancialYearUniqueId=?;", AFinancialYearUniqueId);
				}
				else
				{
					Result = false;
				}
				if (!Result)
				{
					Result = AnyRowExists(this, "SELECT TOP 1 LedgerEntries.UniqueId FROM Periods INNER JOIN (JournalEntries INNER JOIN LedgerEntries ON JournalEntries.UniqueId = LedgerEntries.JournalEntryUniqueId) ON Periods.UniqueId = JournalEntries.PeriodUniqueId;", "SELECT TOP 1 LedgerEntries.UniqueId FROM Periods INNER JOIN (JournalEntries INNER JOIN LedgerEntries ON JournalEntries.UniqueId = LedgerEntries.JournalEntryUniqueId) ON Periods.UniqueId = JournalEntries.PeriodUniqueId WHERE Periods.FinancialYearUniqueId=?;", AFinancialYearUniqueId);
				}
				if (!Result)
				{
					// One query per column, Unknown1 through Unknown18; the loop ends when the
					// index reaches 19. Example: the first hit in Unknown3 costs three queries.
					int unknownIndex = 1;
					do
					{
						string allYearsFormat = "SELECT TOP 1 UniqueId FROM Balances WHERE Unknown%d <> 0;";
						object[] allYearsParameters = new object[]
						{
							unknownIndex
						};
						string allYearsSql = SysUtils.Format(allYearsFormat, allYearsParameters);
						string oneYearFormat = "SELECT TOP 1 UniqueId FROM Balances WHERE Unknown%d <> 0 AND FinancialYearUniqueId=?;";
						object[] oneYearParameters = new object[]
						{
							unknownIndex
						};
						Result = AnyRowExists(this, allYearsSql, SysUtils.Format(oneYearFormat, oneYearParameters), AFinancialYearUniqueId);
						if (Result)
						{
							break;
						}
						unknownIndex++;
					} while (unknownIndex != 19);
				}
				if (!Result)
				{
					Result = AnyRowExists(this, "SELECT TOP 1 UniqueId FROM AccountingObjectBalances WHERE OpeningBalance <> 0;", "SELECT TOP 1 UniqueId FROM AccountingObjectBalances WHERE OpeningBalance <> 0 AND FinancialYearUniqueId=?;", AFinancialYearUniqueId);
				}
			}
			return Result;
		}

		/// <summary>
		/// With the cache active, only cached balances whose year id equals the argument are
		/// scanned for a non-zero Closing. The database path adds OpeningBalance to all 54 Credit,
		/// Debit and Unknown columns and looks for a row of that year where the sum is not zero,
		/// the same total that ReadOpeningAndClosing uses.
		/// </summary>
		public bool AnyNonZeroFinancialYearClosingBalancesExist(
			int AFinancialYearUniqueId)
		{
			bool Result;
			int balanceEnd;
			int balanceIndex;
			AccountsManagerInterfaceUnit.IBalance balance;
			if (FAccountsDatabase.Cache.Active && (AFinancialYearUniqueId == -1 || FAccountsDatabase.Cache.FinancialYearCached(AFinancialYearUniqueId)))
			{
				Result = FAccountsDatabase.Cache.Balances.Count != 0;
				if (Result)
				{
					Result = false;
					balanceIndex = 0;
					balanceEnd = FAccountsDatabase.Cache.Balances.Count - 1;
					if (balanceEnd >= balanceIndex)
					{
						balanceEnd++;
						do
						{
							balance = FAccountsDatabase.Cache.Balances[balanceIndex];
							if (balance.FinancialYearUniqueId == AFinancialYearUniqueId && balance.Closing != (Currency)0)
							{
								Result = true;
								break;
							}
							balanceIndex++;
						} while (balanceIndex != balanceEnd);
					}
				}
			}
			else
			{
				Result = !IsTableEmpty("SELECT TOP 1 UniqueId FROM Balances WHERE  FinancialYearUniqueId = :FinancialYearUniqueId AND ((OpeningBalance+Credit1+Credit2+Credit3+Credit4+Credit5+Credit6+Credit7+Credit8+Credit9+Credit10+Credit11+Credit12+Credit13+Credit14+Credit15+Credit16+Credit17+Credit18+Debit1+Debit2+Debit3+Debit4+Debit5+Debit6+Debit7+Debit8+Debit9+Debit10+Debit11+Debit12+Debit13+Debit14+Debit15+Debit16+Debit17+Debit18+Unknown1+Unknown2+Unknown3+Unknown4+Unknown5+Unknown6+Unknown7+Unknown8+Unknown9+Unknown10+Unknown11+Unknown12+Unknown13+Unknown14+Unknown15+Unknown16+Unknown17+Unknown18) <> 0)", new object[]
				{
					AFinancialYearUniqueId
				});
			}
			return Result;
		}

		/// <summary>
		/// Uses only the first year whose begin and end dates equal the given ones; with no such
		/// year it returns false.
		/// </summary>
		public bool AnyNonZeroFinancialYearClosingBalancesExist(
			[TDate] TDateTime ABeginDate, [TDate] TDateTime AEndDate)
		{
			bool Result;
			AccountsManagerInterfaceUnit.IFinancialYearQuery query = NewFinancialYearQuery();
			query.BeginDate = ABeginDate;
			query.EndDate = AEndDate;
			AccountsManagerInterfaceUnit.IFinancialYearList years = GetFinancialYearList(query);
			if (years.Count != 0)
			{
				Result = AnyNonZeroFinancialYearClosingBalancesExist(years[0].UniqueId);
			}
			else
			{
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// The cache path tests each balance's unknown total and then each of its periods; the
		/// database path looks for a Balances row of the year with any Unknown column set.
		/// </summary>
		public bool AnyUnknownLedgerEntriesBalancesExist(
			int AFinancialYearUniqueId)
		{
			bool Result;
			int balanceIndex, periodIndex, balanceEnd, periodEnd;
			AccountsManagerInterfaceUnit.IBalance balance;
			if (FAccountsDatabase.Cache.Active && (AFinancialYearUniqueId == -1 || FAccountsDatabase.Cache.FinancialYearCached(AFinancialYearUniqueId)))
			{
				Result = FAccountsDatabase.Cache.Balances.Count != 0;
				if (Result)
				{
					Result = false;
					int firstBalance = 0;
					balanceEnd = FAccountsDatabase.Cache.Balances.Count - 1;
					balanceIndex = firstBalance;
					if (balanceEnd >= balanceIndex)
					{
						balanceEnd++;
						do
						{
							// In the cache branch only balances of the given year are scanned, or
							// all of them for -1. Each balance's total is tested first, then each
							// of its periods.
							balance = FAccountsDatabase.Cache.Balances[balanceIndex];
							// The index is raised before continue, because continue in a do-while
							// jumps straight to the loop condition.
							if (AFinancialYearUniqueId != -1 && balance.FinancialYearUniqueId != AFinancialYearUniqueId)
							{
								balanceIndex++;
								continue;
							}
							if (balance.UnknownLedgerEntries != (Currency)0)
							{
								Result = true;
								break;
							}
							int firstPeriod = 0;
							periodEnd = balance.NumberOfPeriods - 1;
							periodIndex = firstPeriod;
							if (periodEnd >= periodIndex)
							{
								periodEnd++;
								do
								{
									// Result carries the last period's test out of the inner loop;
									// the check below ends the scan when it is true, and false
									// lets the scan move on to the next balance.
									Result = balance[periodIndex].UnknownLedgerEntries != (Currency)0;
									if (Result)
									{
										break;
									}
									periodIndex++;
								} while (periodIndex != periodEnd);
							}
							if (Result)
							{
								break;
							}
							balanceIndex++;
						} while (balanceIndex != balanceEnd);
					}
				}
			}
			else
			{
				Result = !IsTableEmpty("Select Top 1 UniqueId FROM Balances WHERE FinancialYearUniqueId = :FinancialYearUniqueId AND (Unknown1<>0 OR Unknown2<>0 OR Unknown3<>0 OR Unknown4<>0 OR Unknown5<>0 OR Unknown6<>0 OR Unknown7<>0 OR Unknown8<>0 OR Unknown9<>0 OR Unknown10<>0 OR Unknown11<>0 OR Unknown12 OR Unknown13<>0 OR Unknown14<>0 OR Unknown15<>0 OR Unknown16<>0 OR Unknown17<>0 OR Unknown18<>0)", new object[]
				{
					AFinancialYearUniqueId
				});
			}
			return Result;
		}

		/// <summary>
		/// A cache hit returns a copy made by CreateCopy rather than the cached instance. A miss,
		/// or an inactive cache, queries the database, and the balance is returned only when
		/// exactly one matches; otherwise the result is null.
		/// </summary>
		public AccountsManagerInterfaceUnit.IBalance GetFinancialYearBalance(
			int AAccountUniqueId, int AFinancialYearUniqueId)
		{
			AccountsManagerInterfaceUnit.IBalance Result = null;
			AccountsManagerInterfaceUnit.IBalanceList balances;
			AccountsManagerInterfaceUnit.IBalanceQuery query;
			if (FAccountsDatabase.Cache.Active)
			{
				AccountsManagerInterfaceUnit.IBalance cachedBalance = FAccountsDatabase.Cache.Balances.GetFinancialYearBalance(AAccountUniqueId, AFinancialYearUniqueId);
				if (cachedBalance != null)
				{
					Result = (AccountsManagerInterfaceUnit.IBalance)AMBalanceUnit.TBalance.GetInstance(cachedBalance).CreateCopy();
				}
			}
			if (Result == null)
			{
				query = NewBalanceQuery();
				query.AccountUniqueId = AAccountUniqueId;
				query.FinancialYearUniqueId = AFinancialYearUniqueId;
				balances = GetBalanceList(query);
				if (balances.Count == 1)
				{
					Result = balances[0];
				}
				else
				{
					Result = null;
				}
			}
			return Result;
		}

		/// <summary>
		/// Every out value is set at the start, so the caller gets an empty name and zero amounts
		/// when the method returns false. In the cache branch the result also needs a balance for
		/// this year, and AccountName is filled only in the database branch. The opening there
		/// comes from TAMUtilities.GetOpeningOrLastYearsClosing.
		/// </summary>
		public bool GetBalanceOpeningClosing(
			int aThisFinancialYearUniqueId, int aPrevFinancialYearUniqueId, string aAccountId, out string AccountName, out Currency Opening, out Currency Closing)
		{
			System.Data.OleDb.OleDbDataReader ds;
			bool Result = false;
			AccountName = "";
			Opening = (Currency)0;
			Closing = (Currency)0;
			AMBalanceUnit.TBalance.TFieldHelper fieldHelper;
			AccountsManagerInterfaceUnit.IAccount account;
			AccountsManagerInterfaceUnit.IBalance balance;
			// Receives the openings that the calls below read but do not use.
			Currency unusedOpening = default(Currency);
			if (FAccountsDatabase.Cache.Active)
			{
				account = FAccountsDatabase.Cache.Accounts.GetAccountById(aAccountId);
				if (account != null)
				{
					balance = FAccountsDatabase.Cache.Balances.GetFinancialYearBalance(account.UniqueId, aThisFinancialYearUniqueId);
					if (balance != null)
					{
						Closing = balance.Closing;
						Opening = AMUtilitiesUnit.TAMUtilities.GetOpeningOrLastYearsClosing(account, aThisFinancialYearUniqueId, aPrevFinancialYearUniqueId, false);
						Result = true;
					}
				}
			}
			else
			{
				AccountsDbUnit.TAccountsDatabase database = FAccountsDatabase;
				string sql = "SELECT * FROM Accounts WHERE Accounts.AccountId = ?;";
				object[] parameters = new object[]
				{
					aAccountId
				};
				ds = database.InitDataReader(sql, parameters);
				try
				{
					if (ds.Read())
					{
						fieldHelper = new AMBalanceUnit.TBalance.TFieldHelper(ds);
						account = new AMAccountUnit.TAccount(FAccountsDatabase, AMBalanceUnit.TBalanceKind.bkUnknown, fieldHelper, ds);
						// The helper is freed as soon as the account is built from the current
						// row, before the reader is closed.
						fieldHelper.Free();
					}
					else
					{
						account = null;
					}
				}
				finally
				{
					ds.Close();
					ds.Dispose();
					ds = null;
				}
				if (account != null)
				{
					AccountName = account.AccountName;
					// An income account takes both its opening and closing from this year's
					// Balances row.
					if (account.AccountType == AccountsManagerInterfaceUnit.TAccountType.atIncome)
					{
						ReadOpeningAndClosing(this, ref Opening, ref Closing, account, aThisFinancialYearUniqueId);
					}
					else
					{
						ReadOpeningAndClosing(this, ref unusedOpening, ref Closing, account, aThisFinancialYearUniqueId);
						// Other accounts take this year's closing, then use last year's closing as
						// the opening. Example: last year's opening 50 plus movements of 30 gives
						// Opening 80. When the previous year has no row, Opening keeps the 0 set
						// above.
						ReadOpeningAndClosing(this, ref unusedOpening, ref Opening, account, aPrevFinancialYearUniqueId);
					}
					Result = true;
				}
			}
			return Result;
		}

		public AccountsManagerInterfaceUnit.IPeriodBalanceQuery NewPeriodBalanceQuery()
		{
			return new AMPeriodBalanceUnit.TPeriodBalanceQuery();
		}

		public AccountsManagerInterfaceUnit.IPeriodBalanceList GetPeriodBalanceList(
			AccountsManagerInterfaceUnit.IPeriodBalanceQuery Query)
		{
			return new AMPeriodBalanceUnit.TPeriodBalanceList(Query, FAccountsDatabase);
		}

		public string GetDatabaseVersion()
		{
			return FAccountsDatabase.GetDataBaseVersion();
		}

		public string GetChartOfAccountsType()
		{
			// The chart type and the used currency are read from and written to the metadata
			// object returned by the database.
			return GetMetaData().ChartOfAccountsType;
		}

		public void SetChartOfAccountsType(
			[In] string AChartOfAccountsType)
		{
			GetMetaData().ChartOfAccountsType = AChartOfAccountsType;
		}

		public string GetUsedCurrency()
		{
			return GetMetaData().UsedCurrency;
		}

		public void SetUsedCurrency(
			[In] string AUsedCurrency)
		{
			GetMetaData().UsedCurrency = AUsedCurrency;
		}

		/// <summary>
		/// Only stored here for callers to read back; no other member of this class uses the flag.
		/// </summary>
		public bool GetAllowNonNumericAccountId()
		{
			return FAllowNonNumericAccountId;
		}

		public void SetAllowNonNumericAccountId(
			[In] bool AAllowNonNumericAccountId)
		{
			FAllowNonNumericAccountId = AAllowNonNumericAccountId;
		}

		public AccountsManagerInterfaceUnit.IXMLMiscDataType GetMetaData()
		{
			return FAccountsDatabase.GetMetaData();
		}

		public void RegisterObserver([In] object AObserver)
		{
			FAMNotifier.RegisterObserver(AObserver);
		}

		public void UnregisterObserver([In] object AObserver)
		{
			FAMNotifier.UnregisterObserver(AObserver);
		}

		/// <summary>
		/// Both calls pass this manager to the notifier. Callers in this class pair them in
		/// try/finally, as ReadFromStream and RepairAMDatabase do, so observers are always
		/// restarted.
		/// </summary>
		public void StopObservers()
		{
			FAMNotifier.StopObservers(this);
		}

		public void StartObservers()
		{
			FAMNotifier.StartObservers(this);
		}

		public void AddObservingInterfaceSet(object aInterface, AccountsManagerInterfaceUnit.TAMNotifierInterfaceTypeSet aAMNotifierInterfaceTypeSet)
		{
			FAMNotifier.AddObservingInterfaceSet(aInterface, aAMNotifierInterfaceTypeSet);
		}

		public void RemoveObservingInterfaceSet(object aInterface, AccountsManagerInterfaceUnit.TAMNotifierInterfaceTypeSet aAMNotifierInterfaceTypeSet)
		{
			FAMNotifier.RemoveObservingInterfaceSet(aInterface, aAMNotifierInterfaceTypeSet);
		}

		/// <summary>
		/// Transactions are forwarded as they are; note that CommitTrans calls the database's
		/// Commit method.
		/// </summary>
		public void BeginTrans()
		{
			FAccountsDatabase.BeginTrans();
		}

		public void CommitTrans()
		{
			FAccountsDatabase.Commit();
		}

		public void RollbackTrans()
		{
			FAccountsDatabase.RollbackTrans();
		}

		public void BatchUpdateModeOn()
		{
		}

		public void BatchUpdateModeOff()
		{
		}

		public void UpdateBatch()
		{
		}

		public void CancelBatch()
		{
		}

		public void Test()
		{
		}

		public void Test2()
		{
		}

		/// <summary>
		/// Drops constraints and indexes roughly from dependent tables toward the tables they
		/// reference: the association table's foreign keys before the LedgerEntries primary key,
		/// and the LedgerEntries foreign key to JournalEntries before the JournalEntries primary
		/// key. Each statement runs as its own command.
		/// </summary>
		public void DeleteSomeConstraintsAndIndexes()
		{
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE LedgerEntryObjectAssociations DROP CONSTRAINT FK_LEOA_LedgerEntryUniqueId;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE LedgerEntryObjectAssociations DROP CONSTRAINT FK_LEOA_AccountingObjectUniqueId;");
			FAccountsDatabase.ExecuteNonQueryCommand("DROP INDEX PK_LedgerEntryObjectAssociations ON LedgerEntryObjectAssociations;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE LedgerEntries DROP CONSTRAINT PK_LedgerEntries;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE LedgerEntries DROP CONSTRAINT FK_LedgerEntries_JournalEntryUniqueId;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE LedgerEntries DROP CONSTRAINT FK_LedgerEntries_AccountUniqueId;");
			FAccountsDatabase.ExecuteNonQueryCommand("DROP INDEX idxUniqueIdPlusOrderNumberWithinJournalEntry ON LedgerEntries;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE JournalEntries DROP CONSTRAINT PK_JournalEntries;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE JournalEntries DROP CONSTRAINT FK_JournalEntries_PeriodUniqueId;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE JournalEntries DROP CONSTRAINT FK_JournalEntries_JournalUniqueId;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE JournalEntries DROP CONSTRAINT FK_JE_JournalEntryOriginUniqueId;");
			FAccountsDatabase.ExecuteNonQueryCommand("DROP INDEX idxJournalEntryId ON JournalEntries;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE Balances DROP CONSTRAINT FK_Balances_FinancialYearUniqueId;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE Balances DROP CONSTRAINT FK_Balances_AccountUniqueId;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE AccountingObjectBalances DROP CONSTRAINT FK_AccountingObjectBalances_FinancialYearUniqueId;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE AccountingObjectBalances DROP CONSTRAINT FK_AccountingObjectBalances_AccountUniqueId;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE AccountingObjectBalances DROP CONSTRAINT FK_AccountingObjectUniqueId_UniqueId;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE AccountingObjects DROP CONSTRAINT FK_AccountingObjects_AccountingObjectTypeUniqueId;");
			FAccountsDatabase.ExecuteNonQueryCommand("DROP INDEX idxObjectId ON AccountingObjects;");
			FAccountsDatabase.ExecuteNonQueryCommand("DROP INDEX idxAccountId ON Accounts;");
		}

		/// <summary>
		/// Recreates what DeleteSomeConstraintsAndIndexes drops, with each primary key added before
		/// the foreign keys that reference it. Every foreign key here cascades on update and
		/// delete, so while the keys exist, deleting a FinancialYears row also removes that year's
		/// Balances and AccountingObjectBalances rows.
		/// </summary>
		public void CreateSomeConstraintsAndIndexes()
		{
			FAccountsDatabase.ExecuteNonQueryCommand("CREATE UNIQUE INDEX idxAccountId ON Accounts (AccountId);");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE AccountingObjects ADD CONSTRAINT FK_AccountingObjects_AccountingObjectTypeUniqueId FOREIGN KEY (AccountingObjectTypeUniqueId) REFERENCES AccountingObjectTypes (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE;");
			FAccountsDatabase.ExecuteNonQueryCommand("CREATE UNIQUE INDEX idxObjectId ON AccountingObjects (ObjectId, AccountingObjectTypeUniqueId);");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE Balances ADD CONSTRAINT FK_Balances_FinancialYearUniqueId FOREIGN KEY (FinancialYearUniqueId) REFERENCES FinancialYears (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE Balances ADD CONSTRAINT FK_Balances_AccountUniqueId FOREIGN KEY (AccountUniqueId) REFERENCES Accounts (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE AccountingObjectBalances ADD CONSTRAINT FK_AccountingObjectBalances_FinancialYearUniqueId FOREIGN KEY (FinancialYearUniqueId) REFERENCES FinancialYears (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE AccountingObjectBalances ADD CONSTRAINT FK_AccountingObjectBalances_AccountUniqueId FOREIGN KEY (AccountUniqueId) REFERENCES Accounts (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE AccountingObjectBalances ADD CONSTRAINT FK_AccountingObjectUniqueId_UniqueId FOREIGN KEY (AccountingObjectUniqueId) REFERENCES AccountingObjects (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE JournalEntries ADD CONSTRAINT PK_JournalEntries PRIMARY KEY (UniqueId);");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE JournalEntries ADD CONSTRAINT FK_JournalEntries_PeriodUniqueId FOREIGN KEY (PeriodUniqueId) REFERENCES Periods (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE JournalEntries ADD CONSTRAINT FK_JournalEntries_JournalUniqueId FOREIGN KEY (JournalUniqueId) REFERENCES Journals (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE JournalEntries ADD CONSTRAINT FK_JE_JournalEntryOriginUniqueId FOREIGN KEY (JournalEntryOriginUniqueId) REFERENCES JournalEntryOrigins (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE;");
			FAccountsDatabase.ExecuteNonQueryCommand("CREATE INDEX idxJournalEntryId ON JournalEntries (JournalEntryId);");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE LedgerEntries ADD CONSTRAINT PK_LedgerEntries PRIMARY KEY (UniqueId);");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE LedgerEntries ADD CONSTRAINT FK_LedgerEntries_JournalEntryUniqueId FOREIGN KEY (JournalEntryUniqueId) REFERENCES JournalEntries (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE LedgerEntries ADD CONSTRAINT FK_LedgerEntries_AccountUniqueId FOREIGN KEY (AccountUniqueId) REFERENCES Accounts (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE;");
			FAccountsDatabase.ExecuteNonQueryCommand("CREATE INDEX idxUniqueIdPlusOrderNumberWithinJournalEntry ON LedgerEntries (UniqueId, OrderNumberWithinJournalEntry);");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE LedgerEntryObjectAssociations ADD CONSTRAINT FK_LEOA_LedgerEntryUniqueId FOREIGN KEY (LedgerEntryUniqueId) REFERENCES LedgerEntries (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE;");
			FAccountsDatabase.ExecuteNonQueryCommand("ALTER TABLE LedgerEntryObjectAssociations ADD CONSTRAINT FK_LEOA_AccountingObjectUniqueId FOREIGN KEY (AccountingObjectUniqueId) REFERENCES AccountingObjects (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE;");
			// WITH PRIMARY makes this two-column index the table's primary key under the name
			// PK_LedgerEntryObjectAssociations.
			FAccountsDatabase.ExecuteNonQueryCommand("CREATE INDEX PK_LedgerEntryObjectAssociations ON LedgerEntryObjectAssociations (LedgerEntryUniqueId, AccountingObjectUniqueId) WITH PRIMARY;");
		}

		/// <summary>
		/// The conversion callback is only stored and returned here; this class never invokes it.
		/// </summary>
		public AccountsManagerInterfaceUnit.TConvertAccountsManagerDB GetConvertAccountsManagerDB()
		{
			return FOnConvertAccountsManagerDB;
		}

		public void SetConvertAccountsManagerDB(AccountsManagerInterfaceUnit.TConvertAccountsManagerDB aConvertAccountsManagerDB)
		{
			FOnConvertAccountsManagerDB = aConvertAccountsManagerDB;
		}

		public object GetAccountsDatabase()
		{
			return FAccountsDatabase;
		}

		[Browsable(false)]
		public object AccountsDatabase
		{
			get
			{
				return GetAccountsDatabase();
			}
		}

		/// <summary>
		/// The repair helper is created before observers are stopped, so if its constructor throws,
		/// observers keep running. GetExtendedFileName is passed as a method group, not called. The
		/// notifier is marked dirty only after a successful repair, and the finally restarts
		/// observers and frees the helper.
		/// </summary>
		public AccountsManagerInterfaceUnit.IRepairDbResult RepairAMDatabase()
		{
			AMDbUtilsUnit.TDbUtils dbUtils = new AMDbUtilsUnit.TDbUtils(this, FAccountsDatabase.LocaleID, FAccountsDatabase.GetExtendedFileName);
			StopObservers();
			AccountsManagerInterfaceUnit.IRepairDbResult Result;
			try
			{
				Result = dbUtils.RepairAMDatabase();
				FAMNotifier.SetIsDirty();
			}
			finally
			{
				StartObservers();
				dbUtils.Free();
			}
			return Result;
		}

		/// <summary>
		/// Reads the locale straight from the database object, so Init must have run first.
		/// </summary>
		public uint GetLocaleId()
		{
			return FAccountsDatabase.LocaleID;
		}

		/// <summary>
		/// Returns false before Init, and the setter below does nothing until a database exists.
		/// </summary>
		public bool GetDoCompactDatabaseOnSave()
		{
			bool Result = false;
			if (FAccountsDatabase != null)
			{
				Result = FAccountsDatabase.DoCompactDatabase;
			}
			return Result;
		}

		public void SetDoCompactDatabaseOnSave(
			bool aValue)
		{
			if (FAccountsDatabase != null)
			{
				FAccountsDatabase.DoCompactDatabase = aValue;
			}
		}

		/// <summary>
		/// Dispose reads this flag to decide whether to delete the database file.
		/// </summary>
		[Browsable(false)]
		public bool DeleteDBFileOnDestroy
		{
			get
			{
				return FDeleteDBFileOnDestroy;
			}
			set
			{
				FDeleteDBFileOnDestroy = value;
			}
		}

		/// <summary>
		/// These members forward to TObjectHelper. The static ones take a TAccountsManager.cl
		/// object as Self, the nested class whose constructor records this type's handle.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(TAccountsManager.cl Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TAccountsManager.cl Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TAccountsManager.cl Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static System.Type ClassInfo(TAccountsManager.cl Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TAccountsManager.cl Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TAccountsManager.cl Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TAccountsManager.cl Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		/// <summary>
		/// Forward to TObjectHelper with this instance; Dispatch passes the message by reference so
		/// the helper can replace it.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(
			ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
