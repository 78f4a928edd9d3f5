/*
 * The code counts rows in a fixed list of 14 tables before and after a database repair, compares
 * the two counts and records the repair stage. It also supplies a factory that returns accounts
 * managers, and a journal class that is loaded from a data reader or created blank, then inserted,
 * updated or deleted through stored procedures and SQL, with a change notification after those
 * writes. Interface members are implemented explicitly and forward to internal methods of the same
 * name. For the count comparison to mean anything, GetBeforeCountArray and GetAfterCountArray must
 * both run before SameRecordCount.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace AMDbUtilsUnit
{
    [TUnitName("AMDbUtilsUnit")]
    public partial class TRepairDbResult : AccountsManagerInterfaceUnit.IRepairDbResult 
    {
        /// <summary>
        /// Both arrays hold one row count per entry of TableArray, at the same index, so their size
        /// must match the 14 steps of the count loops below.
        /// </summary>
        internal int[] FNrOfRecordsBefore = new int[14];
        internal int[] FNrOfRecordsAfter = new int[14];
        internal uint FLocaleId;
        internal AMConstantsUnit.TRepairDbStages FRepaireStage;
        /// <summary>
        /// The stage starts at rsBegin, and the locale id is kept so that GetCountForQuery can
        /// build its connection strings.
        /// </summary>
        public TRepairDbResult(uint aLocaleId)
            : base()
        {
            FRepaireStage = AMConstantsUnit.TRepairDbStages.rsBegin;
            FLocaleId = aLocaleId;
        }

        /// <summary>
        /// Returns a new array filled by Array.Copy, so a caller that changes the result does not
        /// change the stored counts.
        /// </summary>
        internal int[] GetRecordArrayOldDb()
        {
			int[] result = new int[14];
			Array.Copy(FNrOfRecordsBefore, result, 14);
			return result;
        }

        int[] AccountsManagerInterfaceUnit.IRepairDbResult.GetRecordArrayOldDb()
        {
            return this.GetRecordArrayOldDb();
        }


        internal int[] GetRecordArrayNewDb()
        {
			int[] result = new int[14];
			Array.Copy(FNrOfRecordsAfter, result, 14);
			return result;
        }

        int[] AccountsManagerInterfaceUnit.IRepairDbResult.GetRecordArrayNewDb()
        {
            return this.GetRecordArrayNewDb();
        }


        /// <summary>
        /// The do-while visits indexes 0 through 13, runs one count query per table and stores the
        /// result at the same index. This is the first half of the comparison that SameRecordCount
        /// makes.
        /// </summary>
        internal void GetBeforeCountArray([In] string dbName,[In] string dbPwd)
        {
			int index = 0;
			do {
				string s = "Select count(*) from " + AMConstantsUnit.Units.AMConstantsUnit.TableArray[index];
				FNrOfRecordsBefore[index] = this.GetCountForQuery(s, dbName, dbPwd);
				index++;
			} while (index != 14);
		}


		internal void GetAfterCountArray([In] string dbName,[In] string dbPwd)
        {
			int index = 0;
			do {
				string s = "Select count(*) from " + AMConstantsUnit.Units.AMConstantsUnit.TableArray[index];
				FNrOfRecordsAfter[index] = this.GetCountForQuery(s, dbName, dbPwd);
				index++;
			} while (index != 14);
		}


		/// <summary>
		/// A new ADO dataset is made for each query. The inner finally closes it even though the
		/// value is returned from inside the try block, and the outer finally frees it even if Open
		/// throws. The result is the first column of the first row, read as an integer.
		/// </summary>
		internal int GetCountForQuery([In] string sql,[In] string dbName,[In] string dbPwd)
        {
			TADODataSet Query = new TADODataSet(null);
			try {
				Query.ConnectionString = AMDbUtilsUnit.Units.AMDbUtilsUnit.GetConnectionString(dbName, dbPwd, false, FLocaleId);
				Query.LockType = TADOLockType.ltOptimistic;
				Query.CursorType = TCursorType.ctKeyset;
				Query.CommandType = TCommandType.cmdText;
				Query.CommandText = sql;
				Query.Open();
				try {
					return Query.Fields[0].AsInteger;
				}
				finally {
					Query.Close();
				}
			}
			finally {
				Query.Free();
			}
		}


		/// <summary>
		/// Stops at the first table whose counts differ. For example, before {5, 3, ...} and after
		/// {5, 2, ...} gives false at index 1. If neither count method has run, both arrays are all
		/// zero and the result is true.
		/// </summary>
		internal bool SameRecordCount()
        {
			bool result = true;
			int index = 0;
			do {
				if (FNrOfRecordsBefore[index] != FNrOfRecordsAfter[index]) {
					result = false;
					break;
				}
				index++;
			} while (index != 14);
			return result;
		}

        bool AccountsManagerInterfaceUnit.IRepairDbResult.SameRecordCount()
        {
            return this.SameRecordCount();
        }


        internal void SetRepairStage(AMConstantsUnit.TRepairDbStages aRepaireStage)
        {
            FRepaireStage = aRepaireStage;
        }


        internal AMConstantsUnit.TRepairDbStages GetRepairStage()
        {
            return FRepaireStage;
        }

        AMConstantsUnit.TRepairDbStages AccountsManagerInterfaceUnit.IRepairDbResult.GetRepairStage()
        {
            return this.GetRepairStage();
        }
    }
}

namespace AccountsManagerUnit
{
    /// <summary>
    /// Every call builds a new TAccountsManager, so callers never share an instance through this
    /// factory.
    /// </summary>
    internal class TAMModelManagerCreator : NorteTo.IMEPModelManagerCreator 
    {
        public DataModelTypes.IMEPModelManager CreateModelManager()
        {
            return new TAccountsManager();
        }
    }
}

namespace AMJournalUnit
{
    [TUnitName("AMJournalUnit")]
    public partial class TJournal : AccountsManagerInterfaceUnit.IJournal, AMConstantsUnit.IGetInstance, AccountsManagerInterfaceUnit.IExtendedTableInfo, IDisposable 
    {
        internal AccountsManagerInterfaceUnit.IAccountsManager FAccountsManager;
        internal AMExtendedTableInfoUnit.IAMExtendedTableInfo FExtendedTableInfo;
        internal int FUniqueId;
        internal string FJournalId;
        internal AccountsManagerInterfaceUnit.IJournalEntryList FJournalEntryList;
        protected internal bool Disposed_ = new bool();
        /// <summary>
        /// When a reader is given, UniqueId is looked up by its plain column name. If ColumnIndex
        /// returns a negative index, the table-qualified name "Journals.UniqueId" is used instead.
        /// When no reader is given, UniqueId is set to -1, which AddOrModify takes to mean the
        /// journal has not been saved.
        /// </summary>
        public TJournal(AccountsDbUnit.TAccountsDatabase DB, [DefaultParameterValue(null)] System.Data.OleDb.OleDbDataReader Reader)
            : base()
        {
            FAccountsManager = DB.AccountsManager;
            FExtendedTableInfo = DB.ExtendedTableList.CloneTableInfo("Journals", null);
			if (Reader != null) {
				int index = AccountsDbUnit.TDataRecordExtensions.ColumnIndex(Reader, "UniqueId");
				if (index >= 0) {
					FUniqueId = (int)Reader[index];
				}
				else {
					FUniqueId = (int)Reader["Journals.UniqueId"];
				}
				// The cast with as gives null rather than throwing when the column holds DBNull.
				FJournalId = Reader["JournalId"] as string;
				FExtendedTableInfo.InitializeExtendedFields(Reader);
			}
			else {
				FUniqueId = -1;
				FJournalId = Borland.Vcl.Units.SysUtils.EmptyStr;
				FExtendedTableInfo.InitializeExtendedFields(null);
			}
        }

        internal int GetUniqueId()
        {
            return FUniqueId;
        }

        int AccountsManagerInterfaceUnit.IJournal.GetUniqueId()
        {
            return this.GetUniqueId();
        }


        internal string GetJournalId()
        {
            return FJournalId;
        }

        string AccountsManagerInterfaceUnit.IJournal.GetJournalId()
        {
            return this.GetJournalId();
        }


        /// <summary>
        /// Trims the value and keeps at most its first 30 characters, because Copy is 1-based with
        /// a length of 30. For example, "  ABC  " becomes "ABC".
        /// </summary>
        internal void SetJournalId([In] string AJournalId)
        {
            FJournalId = Borland.Delphi.Units.System.Copy(Borland.Vcl.Units.SysUtils.Trim(AJournalId), 1, 30);
        }

        void AccountsManagerInterfaceUnit.IJournal.SetJournalId(string AJournalId)
        {
            this.SetJournalId(AJournalId);
        }

        /// <summary>
        /// The entry list is fetched on the first call only and cached, so later calls return the
        /// same list even if entries have changed in the database since.
        /// </summary>
        internal AccountsManagerInterfaceUnit.IJournalEntryList GetJournalEntryList(bool AFetchChildObjects)
        {
            AMJournalEntryUnit.TJournalEntryQuery Query;
			if (FJournalEntryList == null) {
				Query = new AMJournalEntryUnit.TJournalEntryQuery();
				((AccountsManagerInterfaceUnit.IJournalEntryQuery)Query).JournalUniqueId = FUniqueId;
				FJournalEntryList = FAccountsManager.GetJournalEntryList(Query);
			}
			return FJournalEntryList;
        }

        AccountsManagerInterfaceUnit.IJournalEntryList AccountsManagerInterfaceUnit.IJournal.GetJournalEntryList(bool AFetchChildObjects)
        {
            return this.GetJournalEntryList(AFetchChildObjects);
        }


        /// <summary>
        /// Returns the object itself so that the static helpers can turn an IJournal back into a
        /// TJournal.
        /// </summary>
        internal object GetInstance()
        {
            return this;
        }

        object AMConstantsUnit.IGetInstance.GetInstance()
        {
            return this.GetInstance();
        }


        /// <summary>
        /// A new unique id is taken from the database before the insert, and it replaces -1, so a
        /// later AddOrModify call becomes an update.
        /// </summary>
        internal void AddJournal(AccountsDbUnit.TAccountsDatabase DB)
        {
            FUniqueId = DB.GetNewUniqueId(HighestUsedUniqueIdsUnit.TUniqueIdName.uinJournal);
			AccountsDbUnit.TAccountsDatabase @ref = DB;
			string spName = "InsertIntoJournals";
			object[] paramArray = new object[2];
            paramArray[0] = FUniqueId;
            paramArray[1] = FJournalId;
			@ref.ExecuteStoredProc(spName, paramArray, FExtendedTableInfo);
			DB.NotifyChange(this, AccountsManagerInterfaceUnit.TAMNotifyEvent.amneInsert, AccountsManagerInterfaceUnit.TAMNotifierInterfaceType.amnitJournals);
        }


        /// <summary>
        /// Updates the row keyed by the current FUniqueId with the journal id and the extended
        /// fields, then sends a modify notification.
        /// </summary>
        internal void ModifyJournal(AccountsDbUnit.TAccountsDatabase DB)
        {
			AccountsDbUnit.TAccountsDatabase @ref = DB;
			string spName = "UpdateJournals";
			object[] paramArray = new object[2];
            paramArray[0] = FUniqueId;
            paramArray[1] = FJournalId;
			@ref.ExecuteStoredProc(spName, paramArray, FExtendedTableInfo);
			DB.NotifyChange(this, AccountsManagerInterfaceUnit.TAMNotifyEvent.amneModify, AccountsManagerInterfaceUnit.TAMNotifierInterfaceType.amnitJournals);
        }


        internal void AddOrModify(AccountsDbUnit.TAccountsDatabase DB)
        {
			if (FUniqueId == -1) {
				this.AddJournal(DB);
			}
			else {
				this.ModifyJournal(DB);
			}
		}


		internal AccountsManagerInterfaceUnit.IExtendedFieldInfo GetExtendedField([In] string FieldName)
        {
			return FExtendedTableInfo.GetField(FieldName);
		}

        AccountsManagerInterfaceUnit.IExtendedFieldInfo AccountsManagerInterfaceUnit.IExtendedTableInfo.GetExtendedField(string FieldName)
        {
            return this.GetExtendedField(FieldName);
        }

        /// <summary>
        /// Only drops the reference to the extended table info. Disposed_ makes a second call do
        /// nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_) {
                FExtendedTableInfo = null;
                Disposed_ = true;
            }
        }

		/// <summary>
		/// The cast throws if the journal does not implement IGetInstance or if its instance is not
		/// a TJournal.
		/// </summary>
		public static TJournal GetInstance(AccountsManagerInterfaceUnit.IJournal Journal)
        {
			return (TJournal)((AMConstantsUnit.IGetInstance)(Journal)).GetInstance();
		}


		/// <summary>
		/// Normalises the id exactly as SetJournalId does, so the lookup and the insert agree. It
		/// returns the existing unique id, or inserts a new row and returns its new id. Unlike
		/// AddJournal, it sends no change notification.
		/// </summary>
		public static int AddJournalIfNotExistsGetUniqueId([In] string AJournalId,AccountsDbUnit.TAccountsDatabase DB)
        {
			int result;
			AMExtendedTableInfoUnit.IAMExtendedTableInfo ExtendedField;
            string Id = Borland.Delphi.Units.System.Copy(Borland.Vcl.Units.SysUtils.Trim(AJournalId), 1, 30);
            result = DB.AccountsManager.GetUniqueIdByJournalId(Id, false);
            if (result == -1) {
				ExtendedField = DB.ExtendedTableList.CloneTableInfo("Journals", null);
				result = DB.GetNewUniqueId(HighestUsedUniqueIdsUnit.TUniqueIdName.uinJournal);
				AccountsDbUnit.TAccountsDatabase @ref = DB;
				string spName = "InsertIntoJournals";
				object[] paramArray = new object[2];
                paramArray[0] = result;
                paramArray[1] = Id;
				@ref.ExecuteStoredProc(spName, paramArray, ExtendedField);
			}
			return result;
		}


		public static void AddOrModify(AccountsManagerInterfaceUnit.IJournal AJournal,AccountsDbUnit.TAccountsDatabase DB)
        {
			TJournal.GetInstance(AJournal).AddOrModify(DB);
		}


		/// <summary>
		/// Journal entries are deleted before the journal row itself, and the delete notification
		/// is sent only after the row is gone.
		/// </summary>
		public static void Delete(AccountsManagerInterfaceUnit.IJournal AJournal,AccountsDbUnit.TAccountsDatabase DB)
        {
			AccountsManagerInterfaceUnit.IJournalEntryQuery Query = DB.AccountsManager.NewJournalEntryQuery();
			Query.JournalUniqueId = AJournal.UniqueId;
			AccountsManagerInterfaceUnit.IJournalEntryList JournalEntryList = DB.AccountsManager.GetJournalEntryList(Query);
			int Count = JournalEntryList.Count;
			for (int I = 0; I < Count; I++) {
				AMJournalEntryUnit.TJournalEntry.Delete(JournalEntryList[I], DB);
			}
			AccountsDbUnit.TAccountsDatabase @ref = DB;
			string SqlText = "DELETE FROM Journals WHERE UniqueId = ?;";
			object[] paramArray = new object[1];
            paramArray[0] = AJournal.UniqueId;
			@ref.ExecuteNonQueryCommand(SqlText, paramArray);
			DB.NotifyChange(AJournal, AccountsManagerInterfaceUnit.TAMNotifyEvent.amneDelete, AccountsManagerInterfaceUnit.TAMNotifierInterfaceType.amnitJournals);
		}


		/// <summary>
		/// Deletes only when exactly one journal matches the id. Zero matches, or more than one,
		/// leave the database unchanged.
		/// </summary>
		public static void Delete([In] string AJournalId,AccountsDbUnit.TAccountsDatabase DB)
        {
			AccountsManagerInterfaceUnit.IJournalQuery Query = DB.AccountsManager.NewJournalQuery();
			Query.JournalId = AJournalId;
			AccountsManagerInterfaceUnit.IJournalList JournalList = DB.AccountsManager.GetJournalList(Query);
			if (JournalList.Count == 1) {
				TJournal.Delete(JournalList[0], DB);
			}
		}
    }
}

namespace PreserveAppJournalEntryInfoUnit
{
    /// <summary>
    /// Holds a single unique id, which is set in the constructor and exposed read-only.
    /// </summary>
    [TUnitName("PreserveAppJournalEntryInfoUnit")]
    public class TLEO_Item 
    {
        internal int FAO_UniqueId;
        public TLEO_Item(int AO_UniqueId)
            : base()
        {
            FAO_UniqueId = AO_UniqueId;
        }

		/// <summary>
		/// Browsable(false) hides the property from designer property grids.
		/// </summary>
		[Browsable(false)]
		public int AO_UniqueId
		{
			get {
				return FAO_UniqueId;
			}
		}
    }
}
