/*
 * Holds balances of one kind, year or period, and finds them by account plus financial year, by
 * account plus period, or by unique id. Every balance goes into FList. The two secondary indexes
 * are built on demand by the SetSorted methods, and Add then keeps them current. Lookups call
 * Search on an index once it is built and otherwise scan FList in insertion order. Each SetSorted
 * method builds its index only the first time it is called. The static GetInstance recovers the
 * concrete list from its interface.
 */
namespace AMBalanceUnit {
    using System;
    using System.ComponentModel;
    using System.Data.OleDb;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    public partial class TBalanceList : AMConstantsUnit.IGetInstance, AccountsManagerInterfaceUnit.IBalanceList, System.IDisposable {
        
        /// <summary>
        /// Secondary index ordered by CompareFinancialYearAndAccount. It stays null until
        /// SetSortedByFinancialYearAndAccount runs, and building it switches year lookups from a
        /// linear scan to Search.
        /// </summary>
        internal SortedInterfaceListUnit.ISortedInterfaceList FSortedByFinancialYearAndAccount;
        
        /// <summary>
        /// Secondary index ordered by ComparePeriodAndAccount. It stays null until
        /// SetSortedByPeriodAndAccount runs.
        /// </summary>
        internal SortedInterfaceListUnit.ISortedInterfaceList FSortedByPeriodAndAccount;
        
        /// <summary>
        /// Fixed at construction. GetFinancialYearBalance answers only for bkYear and
        /// GetPeriodBalance only for bkPeriod; AddBalance passes it to each new TBalance.
        /// </summary>
        internal TBalanceKind FKind;
        
        /// <summary>
        /// Holds every balance, in insertion order until SetSortedByUniqueId orders it by unique
        /// id.
        /// </summary>
        internal SortedInterfaceListUnit.ISortedInterfaceList FList;
        
        /// <summary>
        /// Set by SetSortedByUniqueId; it tells GetBalanceByUniqueId that FList can be searched
        /// rather than scanned.
        /// </summary>
        internal bool FSortedByUniqueId;

        protected internal bool Disposed_;
        
        /// <summary>
        /// Orders by AccountUniqueId first, then by FinancialYearUniqueId, returning the
        /// difference. For example, current account 7 year 3 against key account 7 year 5 gives 0,
        /// then 3 - 5 = -2, so the current item sorts before the key.
        /// </summary>
        internal int CompareFinancialYearAndAccount([IInterface] object CurrentItem, [IInterface] object SearchKey) {
            int Result = 0;
            AccountsManagerInterfaceUnit.IBalance C = ((AccountsManagerInterfaceUnit.IBalance)(CurrentItem));

            AccountsManagerInterfaceUnit.IBalance K = ((AccountsManagerInterfaceUnit.IBalance)(SearchKey));

            Result = (C.AccountUniqueId - K.AccountUniqueId);
            if ((Result == 0)) {
                Result = (C.FinancialYearUniqueId - K.FinancialYearUniqueId);
            }
            return Result;
        }
        
        /// <summary>
        /// Same scheme as CompareFinancialYearAndAccount, but on equal accounts the tie-break is
        /// PeriodUniqueId.
        /// </summary>
        internal int ComparePeriodAndAccount([IInterface] object CurrentItem, [IInterface] object SearchKey) {
            int Result = 0;
            AccountsManagerInterfaceUnit.IBalance C = ((AccountsManagerInterfaceUnit.IBalance)(CurrentItem));

            AccountsManagerInterfaceUnit.IBalance K = ((AccountsManagerInterfaceUnit.IBalance)(SearchKey));

            Result = (C.AccountUniqueId - K.AccountUniqueId);
            if ((Result == 0)) {
                Result = (C.PeriodUniqueId - K.PeriodUniqueId);
            }
            return Result;
        }
        
        internal int GetCount() {
            return FList.GetCount();
        }
        
        int AccountsManagerInterfaceUnit.IBalanceList.GetCount() {
            return this.GetCount();
        }
        
        internal AccountsManagerInterfaceUnit.IBalance GetBalance(int Index) {
            return ((AccountsManagerInterfaceUnit.IBalance)(FList.Get(Index)));
        }
        
        AccountsManagerInterfaceUnit.IBalance AccountsManagerInterfaceUnit.IBalanceList.GetBalance(int Index) {
            return this.GetBalance(Index);
        }
        
        /// <summary>
        /// Returns null unless the list is bkYear. With the index built, a miss from Search returns
        /// null without any scan. Without the index, the first match in insertion order wins.
        /// </summary>
        internal AccountsManagerInterfaceUnit.IBalance GetFinancialYearBalance(int AccountUniqueId, int FinancialYearUniqueId) {
            int I = 0;
            AccountsManagerInterfaceUnit.IBalance SearchKey;
            AccountsManagerInterfaceUnit.IBalance Result;
            if ((Kind == TBalanceKind.bkYear)) {
                if ((FSortedByFinancialYearAndAccount != null)) {
                    // A search-only TBalance that carries just the two ids the comparer reads.
                    SearchKey = new TBalance(Kind, AccountUniqueId, FinancialYearUniqueId, TBalance.TCreateSearchKeyMarker.Default);
                    if (FSortedByFinancialYearAndAccount.Search(SearchKey, ref I)) {
                        Result = ((AccountsManagerInterfaceUnit.IBalance)(FSortedByFinancialYearAndAccount.Get(I)));
                        return Result;
                    }
                } else {
                    int last = (this.GetCount() - 1);
                    for (I = 0; (I <= last); I = (I + 1)) {
                        Result = this.GetBalance(I);
                        if (((Result.AccountUniqueId == AccountUniqueId) 
                                    && (Result.FinancialYearUniqueId == FinancialYearUniqueId))) {
                            return Result;
                        }
                    }
                }
            }
            return null;
        }
        
        AccountsManagerInterfaceUnit.IBalance AccountsManagerInterfaceUnit.IBalanceList.GetFinancialYearBalance(int AccountUniqueId, int FinancialYearUniqueId) {
            return this.GetFinancialYearBalance(AccountUniqueId, FinancialYearUniqueId);
        }
        
        /// <summary>
        /// Counterpart of GetFinancialYearBalance for bkPeriod lists, keyed on account and period,
        /// with the same null and miss behaviour.
        /// </summary>
        internal AccountsManagerInterfaceUnit.IBalance GetPeriodBalance(int AccountUniqueId, int PeriodUniqueId) {
            int I = 0;
            AccountsManagerInterfaceUnit.IBalance SearchKey;
            AccountsManagerInterfaceUnit.IBalance Result;
            if ((Kind == TBalanceKind.bkPeriod)) {
                if ((FSortedByPeriodAndAccount != null)) {
                    SearchKey = new TBalance(Kind, AccountUniqueId, PeriodUniqueId, TBalance.TCreateSearchKeyMarker.Default);
                    if (FSortedByPeriodAndAccount.Search(SearchKey, ref I)) {
                        Result = ((AccountsManagerInterfaceUnit.IBalance)(FSortedByPeriodAndAccount.Get(I)));
                        return Result;
                    }
                } else {
                    int last = (this.GetCount() - 1);
                    for (I = 0; (I <= last); I = (I + 1)) {
                        Result = this.GetBalance(I);
                        if (((Result.AccountUniqueId == AccountUniqueId) 
                                    && (Result.PeriodUniqueId == PeriodUniqueId))) {
                            return Result;
                        }
                    }
                }
            }
            return null;
        }
        
        AccountsManagerInterfaceUnit.IBalance AccountsManagerInterfaceUnit.IBalanceList.GetPeriodBalance(int AccountUniqueId, int PeriodUniqueId) {
            return this.GetPeriodBalance(AccountUniqueId, PeriodUniqueId);
        }
        
        internal object GetInstance() {
            return this;
        }
        
        object AMConstantsUnit.IGetInstance.GetInstance() {
            return this.GetInstance();
        }
        
        /// <summary>
        /// Orders by UniqueId difference. For example, 12 against 9 gives 3, so 12 sorts after 9.
        /// </summary>
        internal int CompareByUniqueId([IInterface] object CurrentItem, [IInterface] object SearchKey) {
            return (((AccountsManagerInterfaceUnit.IBalance)(CurrentItem)).UniqueId - ((AccountsManagerInterfaceUnit.IBalance)(SearchKey)).UniqueId);
        }
        
        /// <summary>
        /// Builds a balance of this list's kind from the reader's current row and goes through Add
        /// so that any built indexes stay in step.
        /// </summary>
        internal void AddBalance(AccountsDbUnit.TAccountsDatabase DB, TBalance.TFieldHelper FieldHelper, System.Data.OleDb.OleDbDataReader Reader) {
            this.Add(new TBalance(DB, this.Kind, FieldHelper, Reader));
        }
        
        /// <summary>
        /// Keeps every built index in step with FList. An index created later picks this balance up
        /// in its initial fill instead.
        /// </summary>
        public void Add(AccountsManagerInterfaceUnit.IBalance Balance) {
            FList.Add(Balance);
            if ((FSortedByFinancialYearAndAccount != null)) {
                FSortedByFinancialYearAndAccount.Add(Balance);
            }
            if ((FSortedByPeriodAndAccount != null)) {
                FSortedByPeriodAndAccount.Add(Balance);
            }
        }
        
        /// <summary>
        /// Does nothing if the index already exists. It fills the new list with Sorted off and
        /// turns Sorted on only after all current balances are in.
        /// </summary>
        public void SetSortedByFinancialYearAndAccount() {
            int I;
            if ((FSortedByFinancialYearAndAccount == null)) {
                FSortedByFinancialYearAndAccount = new SortedInterfaceListUnit.TSortedInterfaceList();
                FSortedByFinancialYearAndAccount.Compare = new SortedInterfaceListUnit.TInterfaceListSortCompare(CompareFinancialYearAndAccount);
                FSortedByFinancialYearAndAccount.Sorted = false;
                int last = (this.GetCount() - 1);
                for (I = 0; (I <= last); I = (I + 1)) {
                    FSortedByFinancialYearAndAccount.Add(this.GetBalance(I));
                }
                FSortedByFinancialYearAndAccount.Sorted = true;
            }
        }
        
        /// <summary>
        /// Same build-once pattern as SetSortedByFinancialYearAndAccount, using the
        /// account-then-period ordering.
        /// </summary>
        public void SetSortedByPeriodAndAccount() {
            int I;
            if ((FSortedByPeriodAndAccount == null)) {
                FSortedByPeriodAndAccount = new SortedInterfaceListUnit.TSortedInterfaceList();
                FSortedByPeriodAndAccount.Compare = new SortedInterfaceListUnit.TInterfaceListSortCompare(ComparePeriodAndAccount);
                FSortedByPeriodAndAccount.Sorted = false;
                int last = (this.GetCount() - 1);
                for (I = 0; (I <= last); I = (I + 1)) {
                    FSortedByPeriodAndAccount.Add(this.GetBalance(I));
                }
                FSortedByPeriodAndAccount.Sorted = true;
            }
        }
        
        /// <summary>
        /// Casts the interface to IGetInstance and the returned object to TBalanceList. Either cast
        /// throws InvalidCastException if BalanceList is some other implementation.
        /// </summary>
        public static TBalanceList GetInstance(AccountsManagerInterfaceUnit.IBalanceList BalanceList) {
            return ((TBalanceList)(((AMConstantsUnit.IGetInstance)(BalanceList)).GetInstance()));
        }

        /// <summary>
        /// FList starts unordered, so balances stay in insertion order until SetSortedByUniqueId is
        /// called.
        /// </summary>
        public TBalanceList(TBalanceKind AKind) {
            this.FList = new SortedInterfaceListUnit.TSortedInterfaceList();
            this.FList.Sorted = false;
            this.FKind = AKind;
        }
        
        /// <summary>
        /// Drops only the reference to FList. Disposed_ makes repeated calls do nothing.
        /// </summary>
        public virtual void Dispose() {
            if ( !Disposed_ ) {
                FList = null;
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Reorders FList itself, so after this call GetBalance(Index) walks unique id order
        /// instead of insertion order.
        /// </summary>
        public void SetSortedByUniqueId() {
            FList.Compare = new SortedInterfaceListUnit.TInterfaceListSortCompare(CompareByUniqueId);
            FList.Sorted = true;
            FSortedByUniqueId = true;
        }
        
        public AccountsManagerInterfaceUnit.IBalance GetBalanceByUniqueId(int UniqueId) {
            int I = 0;
            AccountsManagerInterfaceUnit.IBalance Result = null;
            if (FSortedByUniqueId) {
                // The search item carries only UniqueId, the one field CompareByUniqueId reads.
                if (FList.Search(new TBalance(UniqueId, TBalance.TCreateSearchItemByUniqueIdMarker.Default), ref I)) {
                    Result = ((AccountsManagerInterfaceUnit.IBalance)(FList.Get(I)));
                }
            } else {
                // Linear scan in which the first balance with the id wins. Null comes back if none
                // matches or FList is empty.
                int last = (FList.GetCount() - 1);
                for (I = 0; (I <= last); I = (I + 1)) {
                    if ((((AccountsManagerInterfaceUnit.IBalance)(FList.Get(I))).UniqueId == UniqueId)) {
                        Result = ((AccountsManagerInterfaceUnit.IBalance)(FList.Get(I)));
                        break;
                    }
                }
            }
            return Result;
        }

        [Browsable(false)]
        public TBalanceKind Kind {
            get {
                return FKind;
            }
        }
    }
}
