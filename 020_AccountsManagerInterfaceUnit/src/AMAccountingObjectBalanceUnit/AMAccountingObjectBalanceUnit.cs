/*
 * Each balance object holds one opening balance for an account and an accounting object within one
 * financial year. A balance is either read from a data-reader row or built blank with ids of -1.
 * AddOrModify uses that -1 to choose the write: it gets a new id from the database and inserts, or
 * it updates the existing row. Each write runs a stored procedure and then reports the change to
 * the database's notifier. TAccountingObjectBalanceList builds its contents by reading every row a
 * balance query returns, one balance per row, and finds a balance by a linear search on three ids.
 * Interface members only forward to internal methods, and the static GetInstance methods turn an
 * interface back into its concrete class through IGetInstance.
 */
namespace AMAccountingObjectBalanceUnit {
    using AccountsDbUnit;
    using AccountsManagerInterfaceUnit;
    using AMBaseClassUnit;
    using AMConstantsUnit;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Data.OleDb;
    using System.Runtime.InteropServices;
    
    
    public partial class TAccountingObjectBalance : TBaseItemClass, IAccountingObjectBalance, IExtendedTableInfo {
        
        /// <summary>
        /// An id of -1 marks a balance that has never been stored, and AddOrModify relies on it to
        /// choose between insert and update.
        /// </summary>
        internal int FUniqueId;
        
        internal int FFinancialYearUniqueId;
        
        internal int FAccountUniqueId;
        
        internal int FAccountingObjectUniqueId;
        
        /// <summary>
        /// Opening balance for this account and accounting object in the financial year; along with
        /// the id, it is the only value Modify writes.
        /// </summary>
        internal Currency FOpening;

        internal int GetUniqueId() {
            return this.FUniqueId;
        }
        int AccountsManagerInterfaceUnit.IAccountingObjectBalance.GetUniqueId() {
            return this.GetUniqueId();
        }
        
        internal int GetFinancialYearUniqueId() {
            return this.FFinancialYearUniqueId;
        }
        int AccountsManagerInterfaceUnit.IAccountingObjectBalance.GetFinancialYearUniqueId() {
            return this.GetFinancialYearUniqueId();
        }

        internal int GetAccountUniqueId() {
            return this.FAccountUniqueId;
        }
        int AccountsManagerInterfaceUnit.IAccountingObjectBalance.GetAccountUniqueId() {
            return this.GetAccountUniqueId();
        }

        internal int GetAccountingObjectUniqueId() {
            return this.FAccountingObjectUniqueId;
        }
        int AccountsManagerInterfaceUnit.IAccountingObjectBalance.GetAccountingObjectUniqueId() {
            return this.GetAccountingObjectUniqueId();
        }

        internal Borland.Delphi.Currency GetOpening() {
            return this.FOpening;
        }
        Borland.Delphi.Currency AccountsManagerInterfaceUnit.IAccountingObjectBalance.GetOpening() {
            return this.GetOpening();
        }

        internal void SetOpening(Borland.Delphi.Currency Value) {
            this.FOpening = Value;
        }
        void AccountsManagerInterfaceUnit.IAccountingObjectBalance.SetOpening(Borland.Delphi.Currency Value) {
            this.SetOpening(Value);
        }

        /// <summary>
        /// Passes the values in the order the insert procedure expects: id, year, account,
        /// accounting object, opening. FUniqueId must already hold a real id; AddOrModify assigns
        /// one before calling this, but the static AddBalance sends whatever id the balance holds.
        /// </summary>
        internal void Add(AccountsDbUnit.TAccountsDatabase DB) {
            DB.ExecuteStoredProc("InsertAccountingObjectBalances", new object[] {
                this.FUniqueId,
                this.FFinancialYearUniqueId,
                this.FAccountUniqueId,
                this.FAccountingObjectUniqueId,
                this.FOpening}, this.FExtendedTableInfo);
            // The notification comes after the stored procedure, so it is not raised if the
            // procedure throws.
            DB.NotifyChange(this, TAMNotifyEvent.amneInsert, TAMNotifierInterfaceType.amnitAccountingObjectBalances);
        }

        /// <summary>
        /// Sends only the id and the opening value, so changes to the year, account or accounting
        /// object ids are never written by an update.
        /// </summary>
        internal void Modify(AccountsDbUnit.TAccountsDatabase DB) {
            DB.ExecuteStoredProc("UpdateAccountingObjectBalances", new object[] {
                this.FUniqueId,
                this.FOpening}, this.FExtendedTableInfo);
            DB.NotifyChange(this, TAMNotifyEvent.amneModify, TAMNotifierInterfaceType.amnitAccountingObjectBalances);
        }

        /// <summary>
        /// For example, a balance from the four-id constructor has an id of -1, so the first call
        /// takes a new id and inserts; a second call then sees that stored id and updates instead.
        /// </summary>
        internal void AddOrModify(AccountsDbUnit.TAccountsDatabase DB) {
            if ((this.FUniqueId == -1)) {
                this.FUniqueId = DB.GetNewUniqueId(HighestUsedUniqueIdsUnit.TUniqueIdName.uinAccountingObjectBalance);
                this.Add(DB);
            }
            else {
                this.Modify(DB);
            }
        }

        internal AccountsManagerInterfaceUnit.IExtendedFieldInfo GetExtendedField([In] string FieldName) {
            return this.FExtendedTableInfo.GetField(FieldName);
        }
        AccountsManagerInterfaceUnit.IExtendedFieldInfo AccountsManagerInterfaceUnit.IExtendedTableInfo.GetExtendedField(string FieldName) {
            return this.GetExtendedField(FieldName);
        }

        /// <summary>
        /// With a reader, the fields are filled by column name from the current row, so the caller
        /// must already have called Read. A null reader, the default, gives a blank balance with
        /// every id -1 and a zero opening value.
        /// </summary>
        public TAccountingObjectBalance(AccountsDbUnit.TAccountsDatabase DB, [System.Runtime.InteropServices.DefaultParameterValueAttribute(null)] System.Data.OleDb.OleDbDataReader Reader) : 
                base(DB, "AccountingObjectBalances") {
            if ((Reader != null)) {
                // Unboxing with (int) needs an Int32 value in the column; DBNull or any other
                // numeric type throws InvalidCastException.
                this.FUniqueId = ((int)(Reader["UniqueId"]));
                this.FAccountUniqueId = ((int)(Reader["AccountUniqueId"]));
                this.FAccountingObjectUniqueId = ((int)(Reader["AccountingObjectUniqueId"]));
                // OpeningBalance is fetched as a decimal by ordinal and then converted to
                // Currency.
                this.FOpening = ((Borland.Delphi.Currency)(Reader.GetDecimal(Reader.GetOrdinal("OpeningBalance"))));
                this.FFinancialYearUniqueId = ((int)(Reader["FinancialYearUniqueId"]));
            }
            else {
                this.FUniqueId = -1;
                this.FAccountUniqueId = -1;
                this.FAccountingObjectUniqueId = -1;
                this.FFinancialYearUniqueId = -1;
                this.FOpening = ((Borland.Delphi.Currency)(0));
            }
        }

        /// <summary>
        /// The id is set to -1 so that the first AddOrModify inserts; FOpening keeps its default
        /// value.
        /// </summary>
        public TAccountingObjectBalance(AccountsDbUnit.TAccountsDatabase DB, int AFinancialYearUniqueId, int AAccountUniqueId, int AAccountingObjectUniqueId) : 
                base(DB, "AccountingObjectBalances") {
            this.FUniqueId = -1;
            this.FAccountUniqueId = AAccountUniqueId;
            this.FAccountingObjectUniqueId = AAccountingObjectUniqueId;
            this.FFinancialYearUniqueId = AFinancialYearUniqueId;
        }

        /// <summary>
        /// Needs FAccountsManager to hold an IAccountsManager. The base constructor sets it only
        /// when given a non-null database. The manager builds a balance from the three ids, and
        /// Assign then copies the remaining state.
        /// </summary>
        public override object CreateCopy() {
            object Result = ((IAccountsManager)(this.FAccountsManager)).NewAccountingObjectBalance(this.FFinancialYearUniqueId, this.FAccountUniqueId, this.FAccountingObjectUniqueId);
            TAccountingObjectBalance.GetInstance(((IAccountingObjectBalance)(Result))).Assign(this);
            return Result;
        }

        /// <summary>
        /// FUniqueId and FFinancialYearUniqueId are not copied here. A copy from
        /// CreateCopy keeps the year it was made with and an id of -1.
        /// </summary>
        public override void Assign(AMBaseClassUnit.TBaseItemClass Source) {
            base.Assign(Source);
            this.FAccountUniqueId = ((TAccountingObjectBalance)(Source)).FAccountUniqueId;
            this.FAccountingObjectUniqueId = ((TAccountingObjectBalance)(Source)).FAccountingObjectUniqueId;
            this.FOpening = ((TAccountingObjectBalance)(Source)).FOpening;
        }

        /// <summary>
        /// Inserts without first assigning a new id.
        /// </summary>
        public static void AddBalance(AccountsManagerInterfaceUnit.IAccountingObjectBalance Balance, AccountsDbUnit.TAccountsDatabase DB) {
            TAccountingObjectBalance.GetInstance(Balance).Add(DB);
        }

        public static void AddOrModify(AccountsManagerInterfaceUnit.IAccountingObjectBalance Balance, AccountsDbUnit.TAccountsDatabase DB) {
            TAccountingObjectBalance.GetInstance(Balance).AddOrModify(DB);
        }

        public static void Delete(AccountsManagerInterfaceUnit.IAccountingObjectBalance Balance, AccountsDbUnit.TAccountsDatabase DB) {
        }

        /// <summary>
        /// The cast works only if the object's IGetInstance returns a TAccountingObjectBalance;
        /// anything else throws InvalidCastException.
        /// </summary>
        public static TAccountingObjectBalance GetInstance(AccountsManagerInterfaceUnit.IAccountingObjectBalance AccountingObjectBalance) {
            return ((TAccountingObjectBalance)(((IGetInstance)(AccountingObjectBalance)).GetInstance()));
        }
    }
    
    
    public partial class TAccountingObjectBalanceList : IGetInstance, IAccountingObjectBalanceList, System.IDisposable {
        
        /// <summary>
        /// Holds the balances as interfaces; sorting is switched off in the constructor.
        /// </summary>
        internal global::SortedInterfaceListUnit.ISortedInterfaceList FList;
        
        protected internal bool Disposed_;

        internal int GetCount() {
            return FList.GetCount();
        }
        int AccountsManagerInterfaceUnit.IAccountingObjectBalanceList.GetCount() {
            return this.GetCount();
        }
        
        internal AccountsManagerInterfaceUnit.IAccountingObjectBalance GetBalance(int Index) {
            return ((AccountsManagerInterfaceUnit.IAccountingObjectBalance)(FList.Get(Index)));
        }
        AccountsManagerInterfaceUnit.IAccountingObjectBalance AccountsManagerInterfaceUnit.IAccountingObjectBalanceList.GetBalance(int Index) {
            return this.GetBalance(Index);
        }

        /// <summary>
        /// Compares against every item in index order and returns the first balance that matches
        /// all three ids, so a duplicate later in the list is never found; returns null if nothing
        /// matches.
        /// </summary>
        internal AccountsManagerInterfaceUnit.IAccountingObjectBalance GetFinancialYearBalance(int AccountUniqueId, int AccountingObjectUniqueId, int FinancialYearUniqueId) {
            int Count = this.GetCount();
            for (int Index = 0; Index < Count; Index++) {
                AccountsManagerInterfaceUnit.IAccountingObjectBalance Result = this.GetBalance(Index);
                if ((((Result.AccountUniqueId == AccountUniqueId) 
                            && (Result.AccountingObjectUniqueId == AccountingObjectUniqueId)) 
                            && (Result.FinancialYearUniqueId == FinancialYearUniqueId))) {
                    return Result;
                }
            }
            return null;
        }
        AccountsManagerInterfaceUnit.IAccountingObjectBalance AccountsManagerInterfaceUnit.IAccountingObjectBalanceList.GetFinancialYearBalance(int AccountUniqueId, int AccountingObjectUniqueId, int FinancialYearUniqueId) {
            return this.GetFinancialYearBalance(AccountUniqueId, AccountingObjectUniqueId, FinancialYearUniqueId);
        }

        internal object GetInstance() {
            return this;
        }
        object AMConstantsUnit.IGetInstance.GetInstance() {
            return this.GetInstance();
        }

        /// <summary>
        /// Turns the reader's current row into a new balance and appends it to the list.
        /// </summary>
        protected internal void AddBalance(AccountsDbUnit.TAccountsDatabase DB, System.Data.OleDb.OleDbDataReader Reader) {
            FList.Add(new TAccountingObjectBalance(DB, Reader));
        }

        public TAccountingObjectBalanceList() {
            this.FList = new global::SortedInterfaceListUnit.TSortedInterfaceList();
            this.FList.Sorted = false;
        }

        /// <summary>
        /// The query is validated before its command text is read. Non-empty command text is run
        /// directly as SQL; otherwise the query's own stored procedure supplies the reader. Both
        /// paths add one balance per row, and the finally blocks close and dispose the reader even
        /// if reading a row throws.
        /// </summary>
        public TAccountingObjectBalanceList(AccountsManagerInterfaceUnit.IAccountingObjectBalanceQuery Query, AccountsDbUnit.TAccountsDatabase DB) : 
                this() {
            System.Data.OleDb.OleDbDataReader AReader;
            TAccountingObjectBalanceQuery BalanceQuery = TAccountingObjectBalanceQuery.GetInstance(Query);
            BalanceQuery.Validate();
            string CommandText = BalanceQuery.GetCommandText();
            // A null or empty string chooses the stored-procedure path.
            if (!string.IsNullOrEmpty(CommandText)) {
                AReader = DB.InitDataReader(CommandText);
                try {
                    while (AReader.Read()) {
                        this.AddBalance(DB, AReader);
                    }
                }
                finally {
                    AReader.Close();
                    AReader.Dispose();
                }
            }
            else {
                AReader = BalanceQuery.InitStoredProc(DB);
                try {
                    while (AReader.Read()) {
                        this.AddBalance(DB, AReader);
                    }
                }
                finally {
                    AReader.Close();
                    AReader.Dispose();
                }
            }
        }

        public static TAccountingObjectBalanceList GetInstance(AccountsManagerInterfaceUnit.IAccountingObjectBalanceList AccountingObjectBalanceList) {
            return ((TAccountingObjectBalanceList)(((IGetInstance)(AccountingObjectBalanceList)).GetInstance()));
        }

        /// <summary>
        /// Only drops the reference to the list and does not dispose the balances in it; after
        /// this, GetCount throws NullReferenceException. Disposed_ turns later calls into no-ops.
        /// </summary>
        public virtual void Dispose() {
            if (!this.Disposed_) {
                this.FList = null;
                this.Disposed_ = true;
            }
        }

        public void Free() {
            TObjectHelper.Free(this);
        }

        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
