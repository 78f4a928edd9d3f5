/*
 * Holds accounts, each a numeric unique id plus an account id and a name, in a list kept sorted by
 * unique id and filled from the Accounts table of the database reached through the app's accounts
 * manager. FillFromDB appends one account per row through Add. FindAccount finds an account by
 * unique id with a search of the sorted list, and FindAccountById finds one by account id with a
 * linear scan. Dispose frees the list once, guarded by a flag.
 */
namespace JournalEntryTestUnit {
	using System;
	using System.Runtime.InteropServices;
	[Borland.Delphi.TUnitName("JournalEntryTestUnit")]
	public partial class TTaAccount {
		internal int FUniqueId;
		internal string FAccountId;
		internal string FAccountName;
		public TTaAccount(int UniqueId, [In] string AccountId, [In] string AccountName) : base() {
			FUniqueId = UniqueId;
			FAccountId = AccountId;
			FAccountName = AccountName;
			return;
		}
		
		[System.ComponentModel.Browsable(false)]
		public int UniqueId {
			get {
				return this.FUniqueId;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string AccountId {
			get {
				return this.FAccountId;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string AccountName {
			get {
				return this.FAccountName;
			}
		}
		
		public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		public object FieldAddress([In] string AName) {
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
	[Borland.Delphi.TUnitName("JournalEntryTestUnit")]
	public partial class TTaAccountList : System.IDisposable {
		/// <summary>
		/// Created in the constructor, sorted by CmpUniqueId and freed by Dispose.
		/// </summary>
		internal SortedObjectListUnit.TSortedObjectList FList;
		protected internal bool Disposed_;
		internal int GetCount() {
			return this.FList.Count;
		}
		
		internal TTaAccount GetAccount(int I) {
			return this.FList[I] as TTaAccount;
		}
		
		/// <summary>
		/// Orders by UniqueId alone, so ids 3 and 7 give -1; two accounts with equal UniqueId
		/// compare equal whatever their account ids or names.
		/// </summary>
		internal int CmpUniqueId(object Obj1, object Obj2) {
			int result;
			if (((TTaAccount)Obj1).UniqueId < ((TTaAccount)Obj2).UniqueId) {
				result = -1;
			}
			else if (((TTaAccount)Obj1).UniqueId > ((TTaAccount)Obj2).UniqueId) {
				result = 1;
			}
			else {
				result = 0;
			}
			return result;
		}
		
		public TTaAccountList() : base() {
			this.FList = new SortedObjectListUnit.TSortedObjectList();
			// Set before any Add or Search, so sorting and searching both go by UniqueId.
			this.FList.CompareEvent = new SortedObjectListUnit.TCompareEvent(this.CmpUniqueId);
			return;
		}
		
		public virtual void Dispose() {
			if (!this.Disposed_) {
				this.FList.Free();
				this.Disposed_ = true;
			}
			return;
		}
		
		public void FillFromDB(TaStatementUnit.ITaNotifyApp AppData) {
			System.Data.OleDb.OleDbDataReader Q;
			int UniqueIdIdx;
			int AccountIdIdx;
			int AccountNameIdx;
			// Both casts throw InvalidCastException if the manager or database is of another type.
			AccountsDbUnit.TAccountsDatabase Db = (AccountsDbUnit.TAccountsDatabase)((AMTaDbQueryUnit.ITaDbQuery)AppData.GetAccountsManager()).GetAccountsDatabase();
			Q = Db.InitDataReader("SELECT * FROM Accounts;");
			try {
				// Ordinals are fetched once, outside the row loop; a missing column throws here,
				// and the finally block still closes the reader.
				UniqueIdIdx = Q.GetOrdinal("UniqueId");
				AccountIdIdx = Q.GetOrdinal("AccountId");
				AccountNameIdx = Q.GetOrdinal("AccountName");
				while (Q.Read()) {
					// The UniqueId value is unboxed as int, so another column type throws; a
					// DBNull id or name becomes null through 'as string'.
					this.Add((int)Q[UniqueIdIdx], Q[AccountIdIdx] as string, Q[AccountNameIdx] as string);
				}
			}
			finally {
				Q.Close();
				Q.Dispose();
				Q = null;
			}
			return;
		}
		
		public TTaAccount FindAccount(int UniqueId) {
			// The comparison reads only UniqueId, so a key with empty strings is enough; it is
			// freed in finally whether or not a match is found.
			TTaAccount Key = new TTaAccount(UniqueId, "", "");
			TTaAccount result;
			int Index = 0;
			try {
				if (this.FList.Search(Key, ref Index)) {
					result = this[Index];
				}
				else {
					result = null;
				}
			}
			finally {
				Key.Free();
			}
			return result;
		}
		
		public TTaAccount FindAccountById(string AccountId) {
			int count;
			int i;
			TTaAccount result = null;
			// A linear scan is used because the list is sorted by UniqueId, not AccountId; the
			// first case-sensitive ordinal match wins, and null means none.
			count = this.FList.Count - 1;
			for (i = 0; i <= count; i++) {
				if (string.CompareOrdinal(this[i].AccountId, AccountId) == 0) {
					result = this[i];
					break;
				}
			}
			return result;
		}
		
		public void Add(int UniqueId, [In] string AccountId, [In] string AccountName) {
			this.FList.Add(new TTaAccount(UniqueId, AccountId, AccountName));
		}
		
		[System.Runtime.CompilerServices.IndexerName("Accounts")]
		[System.ComponentModel.Browsable(false)]
		public TTaAccount this[int I] {
			get {
				return this.GetAccount(I);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int Count {
			get {
				return this.GetCount();
			}
		}
		
		public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		public object FieldAddress([In] string AName) {
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
