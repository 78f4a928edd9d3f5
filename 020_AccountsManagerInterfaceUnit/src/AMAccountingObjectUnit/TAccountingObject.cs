/*
 * Holds one accounting object, made of an object id of up to 30 characters, a name of up to 50 and
 * the unique id of its type, and writes it either to the database's in-memory cache or straight to
 * the database. The static helpers unwrap an IAccountingObject through GetInstance and pass it to
 * the instance methods for inserting, updating or deleting. Each write branches on
 * DB.Cache.Active. With the cache on, it flags a cache entry as new, changed or deleted; otherwise
 * it runs a stored procedure or an SQL command. Every write then raises DB.NotifyChange with the
 * matching event, and cache lookups hand back a copy rather than the cached instance.
 */
using System;
using System.Data.OleDb;
using System.Diagnostics.CodeAnalysis;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using AccountsManagerStringsUnit.Units;
using AMAccountingObjectTypeUnit;
using AMAccountingObjectUnit.Units;
using AMBaseClassUnit;
using AMConstantsUnit;
using AMPeriodUnit;
using AMPeriodUnit.Units;
using DBClassLibraryUnit;
using DBClassLibraryUnit.Units;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace AMAccountingObjectUnit 
{
    public partial class TAccountingObject : TBaseItemClass, IAccountingObject, IExtendedTableInfo 
    {
        /// <summary>
        /// -1 marks an object not yet stored; AddOrModify reads this value to choose between insert
        /// and update.
        /// </summary>
        internal Int32 FUniqueId;
        internal Int32 FAccountingObjectTypeUniqueId;
        internal string FObjectId;
        internal string FObjectName;
        /// <summary>
        /// Balance lists that the two balance getters index into; Dispose sets both to null, and
        /// the getters throw while they are null.
        /// </summary>
        internal IBalanceList FFinancialYearBalances;
        internal IBalanceList FPeriodBalances;
        /// <summary>
        /// Type object kept from the last successful lookup in GetObjectType, which reuses it only
        /// while its UniqueId matches FAccountingObjectTypeUniqueId.
        /// </summary>
        internal IAccountingObjectType FAccountingObjectType;
        /// <summary>
        /// Treats null as an empty string, so callers can trim values that were read from nullable
        /// columns.
        /// </summary>
        private static string SafeTrim(string AValue)
        {
            return (AValue ?? SysUtils.EmptyStr).Trim();
        }
        /// <summary>
        /// Keeps at most ACount leading characters and turns null into an empty string; for
        /// example, a 35-character id with ACount 30 keeps its first 30 characters.
        /// </summary>
        private static string LeftStr(string AValue, Int32 ACount)
        {
            string Result = AValue ?? SysUtils.EmptyStr;
            if (Result.Length > ACount)
            {
                Result = Result.Substring(0, ACount);
            }
            return Result;
        }
        internal Int32 GetUniqueId() 
        {
            return FUniqueId;
        }
        Int32 IAccountingObject.GetUniqueId() 
        {
            return this.GetUniqueId();
        }
        internal string GetObjectId() 
        {
            return FObjectId;
        }
        string IAccountingObject.GetObjectId() 
        {
            return this.GetObjectId();
        }
        internal void SetObjectId(string AObjectId) 
        {
            // The id is trimmed and then cut to 30 characters, and a null or all-blank id throws
            // instead of being stored; for example, "  A1  " is stored as "A1".
            if (LeftStr(SafeTrim(AObjectId), 30).Trim() != SysUtils.EmptyStr) 
            {
                FObjectId = LeftStr(SafeTrim(AObjectId), 30);
            }
            else
            {
                throw new Exception("Invalid object id. It must not be empty.");
            }
        }
        void IAccountingObject.SetObjectId(string AObjectId) 
        {
            this.SetObjectId(AObjectId);
        }
        internal Int32 GetAccountingObjectTypeUniqueId() 
        {
            return FAccountingObjectTypeUniqueId;
        }
        Int32 IAccountingObject.GetAccountingObjectTypeUniqueId() 
        {
            return this.GetAccountingObjectTypeUniqueId();
        }
        internal void SetAccountingObjectTypeUniqueId(Int32 AAccountingObjectTypeUniqueId) 
        {
            FAccountingObjectTypeUniqueId = AAccountingObjectTypeUniqueId;
        }
        void IAccountingObject.SetAccountingObjectTypeUniqueId(Int32 AAccountingObjectTypeUniqueId) 
        {
            this.SetAccountingObjectTypeUniqueId(AAccountingObjectTypeUniqueId);
        }
        internal string GetObjectName() 
        {
            return FObjectName;
        }
        string IAccountingObject.GetObjectName() 
        {
            return this.GetObjectName();
        }
        internal void SetObjectName(string AObjectName) 
        {
            // A blank or null name does not throw here; it falls back to the shared unknown-name
            // string, which is also cut to 50 characters.
            if (LeftStr(SafeTrim(AObjectName), 50).Trim() != SysUtils.EmptyStr) 
            {
                FObjectName = LeftStr(SafeTrim(AObjectName), 50);
            }
            else
            {
                FObjectName = LeftStr(AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit.NameToGiveToObjectsWithUnknownName, 50);
            }
        }
        void IAccountingObject.SetObjectName(string AObjectName) 
        {
            this.SetObjectName(AObjectName);
        }
        internal IAccountingObjectType GetObjectType() 
        {
            IAccountingObjectType Result = null;
            // The kept type object is reused only while it still matches the current type id, so
            // changing the id with SetAccountingObjectTypeUniqueId makes the next call reload it.
            if (FAccountingObjectType != null && FAccountingObjectTypeUniqueId == FAccountingObjectType.UniqueId) 
            {
                Result = FAccountingObjectType;
            }
            else
            {
                // Asks the accounts manager for the types with this unique id. Only exactly one
                // match is returned and kept; zero or several matches give null and leave the kept
                // type unchanged.
                IAccountingObjectTypeQuery Query = new TAccountingObjectTypeQuery();
                Query.ObjectTypeUniqueId = FAccountingObjectTypeUniqueId;
                IAccountingObjectTypeList AccountingObjectTypes = (FAccountsManager as IAccountsManager).GetAccountingObjectTypeList(Query);
                if (AccountingObjectTypes != null && AccountingObjectTypes.Count == 1) 
                {
                    Result = AccountingObjectTypes[0];
                    FAccountingObjectType = Result;
                }
            }
            return Result;
        }
        IAccountingObjectType IAccountingObject.GetObjectType() 
        {
            return this.GetObjectType();
        }
        /// <summary>
        /// Throws when the list is null; otherwise returns whatever the list's indexer gives for
        /// the id passed in.
        /// </summary>
        internal IBalance GetFinancialYearBalance(Int32 FinancialYearUniqueId) 
        {
            if (FFinancialYearBalances == null) 
            {
                throw new Exception("TAccountingObject.GetFinancialYearBalance: FFinancialYearBalances not initialized.");
            }
            return FFinancialYearBalances[FinancialYearUniqueId];
        }
        IBalance IAccountingObject.GetFinancialYearBalance(Int32 FinancialYearUniqueId) 
        {
            return this.GetFinancialYearBalance(FinancialYearUniqueId);
        }
        /// <summary>
        /// Works the same way as GetFinancialYearBalance, but over the period balance list.
        /// </summary>
        internal IBalance GetPeriodBalance(Int32 PeriodUniqueId) 
        {
            if (FPeriodBalances == null) 
            {
                throw new Exception("TAccountingObject.GetPeriodBalance: FPeriodBalances not initialized.");
            }
            return FPeriodBalances[PeriodUniqueId];
        }
        IBalance IAccountingObject.GetPeriodBalance(Int32 PeriodUniqueId) 
        {
            return this.GetPeriodBalance(PeriodUniqueId);
        }
        /// <summary>
        /// Inserts this object. With the cache active, it sets NewInCache on this instance and adds
        /// a separate copy to the cache list. Otherwise it calls the insert procedure with the
        /// unique id, type id, object id and name in that order, plus the extended table info.
        /// </summary>
        internal void AddAccountingObject(TAccountsDatabase DB) 
        {
            Validate();
            if (DB.Cache.Active) 
            {
                NewInCache = true;
                TAccountingObjectList.GetInstance(DB.Cache.AccountingObjects).Add((IAccountingObject)this.CreateCopy());
            }
            else
            {
                DB.ExecuteStoredProc("InsertIntoAccountingObjects", new object[] {FUniqueId, FAccountingObjectTypeUniqueId, FObjectId, FObjectName}, FExtendedTableInfo);
            }
            // The change notification is raised whether the cache branch or the database branch
            // ran.
            DB.NotifyChange(this, TAMNotifyEvent.amneInsert, TAMNotifierInterfaceType.amnitAccountingObjects);
        }
        /// <summary>
        /// Updates the stored object. With the cache active, it finds the cache entry by FUniqueId
        /// and copies this object's values onto it; otherwise it calls the update procedure with
        /// the same parameter order as the insert.
        /// </summary>
        internal void ModifyAccountingObject(TAccountsDatabase DB) 
        {
            Validate();
            if (DB.Cache.Active) 
            {
                ChangedInCache = true;
                IAccountingObject CachedObject = TAccountingObjectList.GetInstance(DB.Cache.AccountingObjects).GetAccountingObjectByUniqueId(FUniqueId);
                GetInstance(CachedObject).Assign(this);
            }
            else
            {
                DB.ExecuteStoredProc("UpdateAccountingObjects", new object[] {FUniqueId, FAccountingObjectTypeUniqueId, FObjectId, FObjectName}, FExtendedTableInfo);
            }
            DB.NotifyChange(this, TAMNotifyEvent.amneModify, TAMNotifierInterfaceType.amnitAccountingObjects);
        }
        internal void AddOrModify(TAccountsDatabase DB) 
        {
            // Validating before GetNewUniqueId makes an invalid object throw before a new unique
            // id is taken. AddAccountingObject then validates again.
            if (FUniqueId == -1) 
            {
                Validate();
                FUniqueId = DB.GetNewUniqueId(HighestUsedUniqueIdsUnit.TUniqueIdName.uinAccountingObject);
                AddAccountingObject(DB);
            }
            else
            {
                ModifyAccountingObject(DB);
            }
        }
        internal IExtendedFieldInfo GetExtendedField(string FieldName) 
        {
            return FExtendedTableInfo.GetField(FieldName);
        }
        IExtendedFieldInfo IExtendedTableInfo.GetExtendedField(string FieldName) 
        {
            return this.GetExtendedField(FieldName);
        }
        /// <summary>
        /// Checks the stored fields after trimming. A new object built without a reader holds empty
        /// strings, so it fails here until both the id and the name are set.
        /// </summary>
        internal void Validate() 
        {
            if (SafeTrim(FObjectId) == SysUtils.EmptyStr) 
            {
                throw new Exception("Invalid object id. It must not be empty.");
            }
            if (SafeTrim(FObjectName) == SysUtils.EmptyStr) 
            {
                throw new Exception("Invalid object name. It must not be empty.");
            }
        }
        /// <summary>
        /// Sets only the unique id. The base is given no accounts manager and an empty table name.
        /// </summary>
        internal TAccountingObject(Int32 aUniqueId, TUniqueIdSearch Search = TUniqueIdSearch.Default) : base(null, "")
        {
            FUniqueId = aUniqueId;
        }
        /// <summary>
        /// Sets only the object id and type id. The Search argument is not read.
        /// </summary>
        internal TAccountingObject(string aObjectId, Int32 aObjectTypeUniqueId, TObjectIdSearch Search = TObjectIdSearch.Default) : base(null, "")
        {
            FObjectId = aObjectId;
            FAccountingObjectTypeUniqueId = aObjectTypeUniqueId;
        }
        /// <summary>
        /// Loads the fields from the reader's current row when a reader is given; without one, it
        /// makes a new, unsaved object whose unique id and type id are -1.
        /// </summary>
        public TAccountingObject(TAccountsDatabase DB, OleDbDataReader Reader = null) : base(DB, "AccountingObjects")
        {
            if (Reader != null) 
            {
                // The plain "UniqueId" column is tried first. When the query has qualified the
                // name, as in a join, the value is read through "AccountingObjects.UniqueId"
                // instead.
                Int32 TmpColIx = TDataRecordExtensions.ColumnIndex(Reader, "UniqueId");
                if (TmpColIx >= 0) 
                {
                    FUniqueId = (Int32)Reader[TmpColIx];
                }
                else
                {
                    FUniqueId = (Int32)Reader["AccountingObjects.UniqueId"];
                }
                // The "as string" casts turn a DBNull value into null instead of throwing;
                // SafeTrim in Validate treats that null as empty.
                FObjectId = Reader["ObjectId"] as string;
                FAccountingObjectTypeUniqueId = (Int32)Reader["AccountingObjectTypeUniqueId"];
                FObjectName = Reader["ObjectName"] as string;
                FExtendedTableInfo.InitializeExtendedFields(Reader);
            }
            else
            {
                FUniqueId = -1;
                FObjectId = SysUtils.EmptyStr;
                FAccountingObjectTypeUniqueId = -1;
                FObjectName = SysUtils.EmptyStr;
                FExtendedTableInfo.InitializeExtendedFields(null);
            }
        }
        public TAccountingObject(Object AccountsManager, string TableName) : base(AccountsManager, TableName)
        {
        }
        public TAccountingObject(TAccountsDatabase DB, string TableName) : base(DB, TableName)
        {
        }
        public TAccountingObject() : base(null, "AccountingObjects")
        {
        }
        /// <summary>
        /// <para>
        /// Frees the object's memory.
        /// </para>
        /// </summary>
        public override void Dispose()
        {
            // The Disposed_ flag makes repeated calls do nothing. References are dropped before
            // base.Dispose runs.
            if (!Disposed_) 
            {
                FFinancialYearBalances = null;
                FPeriodBalances = null;
                FExtendedTableInfo = null;
                base.Dispose();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// <para>
        /// Creates a copy of the object.
        /// </para>
        /// </summary>
        public override Object CreateCopy()
        {
            // The copy shares the same accounts manager and takes its values through Assign, so it
            // holds no balance lists and no kept type object.
            Object Result = new TAccountingObject(FAccountsManager, "AccountingObjects");
            GetInstance((IAccountingObject)Result).Assign(this);
            return Result;
        }
        /// <summary>
        /// Source must be a TAccountingObject, or the cast throws InvalidCastException. Only the
        /// unique id, type id, object id and name are copied after the base fields.
        /// </summary>
        public override void Assign(TBaseItemClass Source)
        {
            base.Assign(Source);
            TAccountingObject TmpAccountingObject = (TAccountingObject)Source;
            FUniqueId = TmpAccountingObject.FUniqueId;
            FAccountingObjectTypeUniqueId = TmpAccountingObject.FAccountingObjectTypeUniqueId;
            FObjectId = TmpAccountingObject.FObjectId;
            FObjectName = TmpAccountingObject.FObjectName;
        }
        /// <summary>
        /// Relies on the interface object also implementing IGetInstance, which yields the concrete
        /// instance behind it.
        /// </summary>
        public static TAccountingObject GetInstance(IAccountingObject AccountingObject) 
        {
            return (TAccountingObject)((IGetInstance)AccountingObject).GetInstance();
        }
        public static void AddOrModify(IAccountingObject AAccountingObject, TAccountsDatabase DB) 
        {
            GetInstance(AAccountingObject).AddOrModify(DB);
        }
        /// <summary>
        /// This public insert refuses an active cache, although the instance method it calls also
        /// has a cache branch.
        /// </summary>
        public static void AddAccountingObject(IAccountingObject AAccountingObject, TAccountsDatabase DB) 
        {
            if (DB.Cache.Active) 
            {
                throw new Exception("TAccountingObject.AddAccountingObject: This method is not allowed when the cache is active.");
            }
            GetInstance(AAccountingObject).AddAccountingObject(DB);
        }
        /// <summary>
        /// With the cache active, the entry is only flagged DeletedInCache and stays in the list;
        /// if no entry has that unique id, nothing is flagged. The delete notification is raised in
        /// every case.
        /// </summary>
        public static void Delete(IAccountingObject AAccountingObject, TAccountsDatabase DB) 
        {
            if (DB.Cache.Active) 
            {
                IAccountingObject CachedObject = TAccountingObjectList.GetInstance(DB.Cache.AccountingObjects).GetAccountingObjectByUniqueId(AAccountingObject.UniqueId);
                if (CachedObject != null) 
                {
                    GetInstance(CachedObject).DeletedInCache = true;
                }
            }
            else
            {
                DB.ExecuteNonQueryCommand("DELETE FROM AccountingObjects WHERE UniqueId = ?;", new object[] {AAccountingObject.UniqueId});
            }
            DB.NotifyChange(AAccountingObject, TAMNotifyEvent.amneDelete, TAMNotifierInterfaceType.amnitAccountingObjects);
        }
        /// <summary>
        /// Finds an object by object id and type id, returning null when there is no match.
        /// </summary>
        public static IAccountingObject GetAccountingObjectByObjectIdAndObjectTypeUniqueId(Object AAccountsManager, string AObjectId, Int32 AObjectTypeUniqueId, TAccountsDatabase DB) 
        {
            OleDbDataReader Reader = null;
            IAccountingObject Result = null;
            if (DB.Cache.Active) 
            {
                // The cached instance is never returned directly; a copy made with CreateCopy is
                // handed back instead.
                Result = TAccountingObjectList.GetInstance(DB.Cache.AccountingObjects).GetAccountingObjectByObjectIdAndObjectTypeUniqueId(AObjectId, AObjectTypeUniqueId);
                if (Result != null) 
                {
                    Result = (IAccountingObject)GetInstance(Result).CreateCopy();
                }
            }
            else
            {
                // The join with AccountingObjectTypes restricts rows to the given type, and only
                // the first row read is used.
                Reader = DB.InitDataReader("SELECT AccountingObjects.* FROM AccountingObjectTypes INNER JOIN AccountingObjects ON AccountingObjectTypes.UniqueId = AccountingObjects.AccountingObjectTypeUniqueId WHERE AccountingObjects.ObjectId = ? AND AccountingObjectTypes.UniqueId = ?;", new object[] {AObjectId, AObjectTypeUniqueId});
                try 
                {
                    if (Reader.Read()) 
                    {
                        Result = new TAccountingObject(DB, Reader);
                    }
                }
                finally 
                {
                    // Runs even when Read or the constructor throws, so the reader is always
                    // closed and disposed.
                    Reader.Close();
                    Reader.Dispose();
                    Reader = null;
                }
            }
            return Result;
        }
        public enum TUniqueIdSearch : byte
        {
            Default = 0,
        }
        public enum TObjectIdSearch : byte
        {
            Default = 0,
        }
    }
}
