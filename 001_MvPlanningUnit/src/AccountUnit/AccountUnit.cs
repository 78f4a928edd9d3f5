/*
 * Gathers accounts and their yearly closing balances from an audit storage unit's income-statement
 * and balance-sheet row trees, grouped per post, and exposes them through account-list and
 * account-years objects. GetAccountList walks both visual row managers through
 * AddAccountsFromRowManager. There, GetAccounts recursively collects account proxies under the
 * rows tagged with the post. AccountProxysToAccountYears then adjusts each proxy's values and
 * copies the financial-year window into a new TAccountYears, skipping accounts that are zero
 * throughout. Other entry points look up one account in the main account list, classify a post as
 * income or balance, or join account numbers into a comma-separated string.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace AccountUnit
{
    [TUnitNameAttribute("AccountUnit")]
    public partial class TAccountManager
    {
        /// <summary>
        /// Carries GetAccounts' post id and output list into the recursive CollectAccounts; it is
        /// passed by ref, so every level of the recursion appends to the same list.
        /// </summary>
        private struct TGetAccountsFrame
        {
            public Borland.Vcl.TObjectList aAccountProxys;
            public string aPostId;
        }

        /// <summary>
        /// Holds the year window and storage unit that GetAccountList hands to
        /// AddAccountsFromRowManager for both row managers.
        /// </summary>
        private struct TAccountListFrame
        {
            public int NoOfYears;
            public int StartYear;
            public BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit;
        }

        /// <summary>
        /// Shared between AccountProxysToAccountYears and HasNonZeroValue: the inclusive index
        /// window from AuditsFirstYearIndex to AuditsLastHoldIndex into ARMValues, which holds the
        /// current proxy's adjusted values.
        /// </summary>
        private struct TYearValuesFrame
        {
            public int AuditsFirstYearIndex;
            public int AuditsLastHoldIndex;
            public AccountRowManagerTypes.TARMValues ARMValues;
        }

        /// <summary>
        /// Holds the data-row id that CollectRowAccounts compares each visual row against.
        /// </summary>
        private struct TRowAccountsFrame
        {
            public string RowId;
        }

        /// <summary>
        /// Appends to aAccountProxys the accounts of data rows that fall under aPostId, starting at
        /// the root. With an empty or null post id, the recursion starts with collection on, and
        /// every row contributes.
        /// </summary>
        internal static void GetAccounts(TAccountManagerClass Self, string aPostId, CustomDataRows.TCustomDataRowManager aRowManager, Borland.Vcl.TObjectList aAccountProxys) {
            TGetAccountsFrame Frame;
            Frame.aAccountProxys = aAccountProxys;
            Frame.aPostId = aPostId;
            CollectAccounts(ref Frame, (AccountRows.TDataRow)aRowManager.Root, string.IsNullOrEmpty(Frame.aPostId));
        }

        /// <summary>
        /// Adds one account list per post id listed by the row manager's work-page attribute
        /// metadata; if that metadata is absent, nothing is added. Every list is built by
        /// GetAccountList over the same year window.
        /// </summary>
        internal static void GetAllAccounts(TAccountManagerClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, IPostAccountList aPostAccountList, CustomDataRows.TCustomDataRowManager RowManager, int StartYear, int NoOfYears) {
            Borland.Vcl.TStrings PostIds;
            WorkPageRowAttributeUnit.TWorkPageRowAttributeMetaData WorkPageMetaData;
            RowAttributeUnit.IRowAttributeMetaData MetaData = RowManager.RowAttributesMetaData["{2E18B8B9-020A-41D6-9B21-E5068E55B934}"];
            if (MetaData != null) {
                WorkPageMetaData = (WorkPageRowAttributeUnit.TWorkPageRowAttributeMetaData)MetaData.GetInstance();
                PostIds = WorkPageMetaData.GetPostIdList();
                try {
                    for (int I = 0; I < PostIds.Count; I++) {
                        aPostAccountList.AddAccountList(GetAccountList(Self, AppStorageUnit, StartYear, NoOfYears, PostIds.get_Strings(I)));
                    }
                } finally {
                    // Frees the post id list even if building an account list throws.
                    PostIds.Free();
                }
            }
        }

        /// <summary>
        /// Always returns a list tagged with OnPost; with no storage unit the list stays empty.
        /// Income-statement accounts are added before balance-sheet accounts, which sets their
        /// order in the list.
        /// </summary>
        public static IAccountList GetAccountList(TAccountManagerClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int StartYear, int NoOfYears, [DefaultParameterValue("")] string OnPost) {
            TAccountListFrame Frame;
            Frame.NoOfYears = NoOfYears;
            Frame.StartYear = StartYear;
            Frame.AppStorageUnit = AppStorageUnit;
            IAccountList AccountList = new TAccountList(OnPost);
            if (Frame.AppStorageUnit != null) {
                AddAccountsFromRowManager(ref Frame, Self, AccountList, OnPost, (Frame.AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).IncomeStatementVisualRowManager);
                AddAccountsFromRowManager(ref Frame, Self, AccountList, OnPost, (Frame.AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).BalanceSheetVisualRowManager);
            }
            return AccountList;
        }

        /// <summary>
        /// True when the main account list returns at least one account for Account used as both
        /// arguments of GetAccounts; false when the storage unit or the model is null. The returned
        /// list is freed after counting.
        /// </summary>
        public static bool AccountExists(TAccountManagerClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Account) {
            ReRowManagerDocumentUnit.TReRowManagerModel Model;
            Borland.Vcl.TList Accounts;
            bool Exists = false;
            if (AppStorageUnit != null) {
              Model = (ReRowManagerDocumentUnit.TReRowManagerModel)((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.InsertReRowManagerModel();
              if (Model != null) {
                Accounts = Model.MainAccountList.GetAccounts(Account, Account);
                Exists = Accounts.Count>0;
                Accounts.Free();
              }
            }
            return Exists;
        }

        /// <summary>
        /// Builds an account-years object from the first account the main account list returns for
        /// Account. Value index Year goes into year Year + 1, so index 0 becomes year 1. Returns
        /// null when the storage unit or the model is null, or when no account matches.
        /// </summary>
        public static IAccountYears GetAccount(TAccountManagerClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Account) {
            RowAccountUnit.TRowAccount RowAccount;
            Borland.Vcl.TList Accounts;
            IAccountYears AccountYears = null;
            if (AppStorageUnit != null) {
                ReRowManagerDocumentUnit.TReRowManagerModel Model = (ReRowManagerDocumentUnit.TReRowManagerModel)((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.InsertReRowManagerModel();
                if (Model != null) {
                    Accounts = Model.MainAccountList.GetAccounts(Account, Account);
                    try {
                        if (Accounts.Count > 0) {
                            RowAccount = (RowAccountUnit.TRowAccount)Accounts.get_Items(0);
                            AccountYears = new TAccountYears(RowAccount.AccountId, RowAccount.AccountName);
                            for (int Year = 0; Year < RowAccount.Values.MaxYears; Year++) {
                                AccountYears.SetUB(Year + 1, (double)RowAccount.Values[Year]);
                            }
                        }
                    } finally {
                        Accounts.Free();
                    }
                }
            }
            return AccountYears;
        }

        /// <summary>
        /// Defaults to balance. A post counts as income only when the income-statement data row
        /// manager lists it, so an unknown post or a null storage unit yields balance.
        /// </summary>
        public static ReTypes.TPostAccountType GetPostAccountType(TAccountManagerClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string Post) {
            ReTypes.TPostAccountType PostAccountType = ReTypes.TPostAccountType.pacBalance;
            if (AppStorageUnit != null && RowManagerHasPost((AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).IncomeStatementVisualRowManager.DataRowManager, Post)) PostAccountType = ReTypes.TPostAccountType.pacIncome;
            return PostAccountType;
        }

        /// <summary>
        /// Writes each proxy's adjusted closing balances for the financial-year window into
        /// AccountList. Nothing happens without a storage unit, or when its first
        /// start-financial-year string is empty.
        /// </summary>
        public static void AccountProxysToAccountYears(TAccountManagerClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int StartYear, int NoOfYears, Borland.Vcl.TObjectList AccountProxys, CustomVisualRows.TCustomVisualRowManager RowManager, IAccountList AccountList) {
            TYearValuesFrame Frame = default(TYearValuesFrame);
            if (AppStorageUnit != null && !string.IsNullOrEmpty(CompDataUnit.TCompData.GetStartFinancialYear(AppStorageUnit, 1))) {
                RowAccountUnit.TAccountProxy AccountProxy;
                TDateTime StartDate = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(AppStorageUnit, 1);
                TDateTime EndDate = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(AppStorageUnit, 1);
                // Index of this financial year in the main account list; it is the first value
                // index read for every proxy.
                Frame.AuditsFirstYearIndex = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).MainAccountList.GetFinancialYearIndex(StartDate, EndDate);
                Frame.ARMValues = new AccountRowManagerTypes.TARMValues();
                try {
                    IAccountYears AccountYears;
                    for (int I = 0; I < AccountProxys.Count; I++) {
                        AccountProxy = (RowAccountUnit.TAccountProxy)AccountProxys.get_Items(I);
                        // Values are first assigned into the shared ARMValues and then adjusted
                        // there with the row manager. The adjusted values, not RowAccount.Values,
                        // are what get tested and written below.
                        Frame.ARMValues.Assign(AccountProxy.RowAccount.Values, -1);
                        AccountProxy.RowAccountList.AdjustValues(AccountProxy.RowAccount, Frame.ARMValues, RowManager);
                        // Clamps the window to the account's value array. Example: first index 2,
                        // NoOfYears 3 and MaxYears 6 give min(4, 5) = 4, so indices 2 to 4 are
                        // read.
                        Frame.AuditsLastHoldIndex = System.Math.Min(Frame.AuditsFirstYearIndex + NoOfYears - 1, AccountProxy.RowAccount.MaxYears - 1);
                        // An account whose values are all zero within the window gets no entry in
                        // the list.
                        if (HasNonZeroValue(ref Frame)) {
                            AccountYears = AccountList.AddAccount(AccountProxy.RowAccount.AccountId, AccountProxy.RowAccount.AccountName);
                            for (int Index = Frame.AuditsFirstYearIndex; Index <= Frame.AuditsLastHoldIndex; Index++) {
                                // Maps the window onto years starting at StartYear. With StartYear
                                // 1 and first index 2, index 2 goes to year 1 and index 4 to year
                                // 3; TAccountYears stores year 1 in FYears[0].
                                AccountYears.SetUB(StartYear + Index - Frame.AuditsFirstYearIndex, (double)Frame.ARMValues[Index]);
                            }
                        }
                    }
                } finally {
                    // Freed once after all proxies, because one TARMValues is reused for every
                    // proxy.
                    Frame.ARMValues.Free();
                }
            }
        }

        /// <summary>
        /// Joins the account numbers in the storage unit's PostAccountList entry for Post,
        /// separated by ", "; an empty list gives an empty string.
        /// </summary>
        public static string GetTaAccountListFromPost(TAccountManagerClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string Post) {
            string Accounts = "";
            IAccountList AccountList = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).PostAccountList.GetAccountList(Post);
            for (int I = 0; I < AccountList.GetAccountCount(); I++) {
                if (!string.IsNullOrEmpty(Accounts)) Accounts += ", ";
                Accounts += AccountList.GetAccount(I).GetAccountNo();
            }
            return Accounts;
        }

        /// <summary>
        /// Searches the income-statement tree and then the balance-sheet tree for the visual row
        /// whose data-row id equals RowId. It joins the ids of all account rows at or below that
        /// row, income-statement accounts first. Each search starts unmatched, and both append to
        /// the same string.
        /// </summary>
        public static string GetTaAccountListFromAccountRowManager(TAccountManagerClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string RowId) {
            TRowAccountsFrame Frame;
            Frame.RowId = RowId;
            AccountVisualRows.TVisualRowManager RowManager;
            bool Found;
            string Accounts = "";
            Found = false;
            RowManager = (AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).IncomeStatementVisualRowManager;
            CollectRowAccounts(ref Frame, RowManager, (CustomVisualRows.TCustomVisualRow)RowManager.Root, Found, ref Accounts);
            Found = false;
            RowManager = (AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).BalanceSheetVisualRowManager;
            CollectRowAccounts(ref Frame, RowManager, (CustomVisualRows.TCustomVisualRow)RowManager.Root, Found, ref Accounts);
            return Accounts;
        }

        /// <summary>
        /// This and the following members forward to TObjectHelper for the Delphi TObject-style
        /// free and class-information calls.
        /// </summary>
        public void Free()
            => TObjectHelper.Free(this);

        [return:TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
            => TObjectHelper.ClassType(this);

        public static string ClassName(TAccountManagerClass Self)
            => TObjectHelper.ClassName(Self);

        public static bool ClassNameIs(TAccountManagerClass Self, 
            [In] string Name)
            => TObjectHelper.ClassNameIs(Self, Name);

        [return:TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TAccountManagerClass Self)
            => TObjectHelper.ClassParent(Self);

        public static System.Type ClassInfo(TAccountManagerClass Self)
            => TObjectHelper.ClassInfo(Self);

        public static bool InheritsFrom(TAccountManagerClass Self, 
            __na21253d601aa31a4612b438b AClass)
            => TObjectHelper.InheritsFrom(Self, AClass);

        public static MemberInfo MethodAddress(TAccountManagerClass Self, 
            [In] string AName)
            => TObjectHelper.MethodAddress(Self, AName);

        public static string MethodName(TAccountManagerClass Self, 
            MemberInfo ACode)
            => TObjectHelper.MethodName(Self, ACode);

        public object FieldAddress([In] string AName)
            => TObjectHelper.FieldAddress(this, AName);

        public void Dispatch(ref object Message)
            => TObjectHelper.Dispatch(this, ref Message);

        /// <summary>
        /// Ordinal, case-sensitive comparison that treats null as empty, so null and "" count as
        /// equal.
        /// </summary>
        private static bool SameStr(string Left, string Right) {
            return string.CompareOrdinal(Left ?? "", Right ?? "") == 0;
        }

        /// <summary>
        /// Stops at the first non-zero value in the window. Returns false if the window is empty,
        /// for example with first index 3 and last index 2.
        /// </summary>
        private static bool HasNonZeroValue(ref TYearValuesFrame Frame) {
            bool HasValue = false;
            for (int Index = Frame.AuditsFirstYearIndex; Index <= Frame.AuditsLastHoldIndex; Index++) {
                HasValue = Frame.ARMValues[Index] != (Currency)0;
                if (HasValue) {
                    break;
                }
            }
            return HasValue;
        }

        /// <summary>
        /// Collects the post's proxies from the visual manager's data rows and converts them into
        /// account years in AccountList. The proxy list is freed even if either step throws.
        /// </summary>
        private static void AddAccountsFromRowManager(ref TAccountListFrame Frame, TAccountManagerClass Self, IAccountList AccountList, string PostId, CustomVisualRows.TCustomVisualRowManager RowManager) {
            Borland.Vcl.TObjectList AccountProxys = new Borland.Vcl.TObjectList();
            try {
                GetAccounts(Self, PostId, RowManager.DataRowManager, AccountProxys);
                AccountProxysToAccountYears(Self, Frame.AppStorageUnit, Frame.StartYear, Frame.NoOfYears, AccountProxys, RowManager, AccountList);
            } finally {
                AccountProxys.Free();
            }
        }

        /// <summary>
        /// GetAcc is passed by value, so a row's decision reaches only its own subtree. When a post
        /// id is given, a row whose work-page PostId equals it turns collection on, and a row with
        /// a different non-empty PostId turns it off. Rows without the attribute, or with an empty
        /// PostId, inherit their parent's state.
        /// </summary>
        private static void CollectAccounts(ref TGetAccountsFrame Frame, AccountRows.TDataRow Row, bool GetAcc) {
            if (!string.IsNullOrEmpty(Frame.aPostId)) {
                RowAttributeUnit.IRowAttribute Attribute = Row.RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
                if (Attribute != null) {
                    if (SameStr(((WorkPageRowAttributeUnit.TWorkPageRowAttribute)Attribute.GetInstance()).PostId, Frame.aPostId)) {
                        GetAcc = true;
                    } else if (!string.IsNullOrEmpty(((WorkPageRowAttributeUnit.TWorkPageRowAttribute)Attribute.GetInstance()).PostId)) {
                        GetAcc = false;
                    }
                }
            }
            if (GetAcc) Row.GetAccounts(Frame.aAccountProxys);
            for (int I = 0; I < Row.ChildCount; I++) {
                CollectAccounts(ref Frame, (AccountRows.TDataRow)Row.get_Children(I), GetAcc);
            }
        }

        /// <summary>
        /// True when the row manager's work-page metadata lists Post among its post ids; false when
        /// that metadata is missing. The id list is freed after the lookup.
        /// </summary>
        private static bool RowManagerHasPost(CustomDataRows.TCustomDataRowManager RowManager, [In] string Post) {
            Borland.Vcl.TStrings PostIds;
            bool HasPost = false;
            WorkPageRowAttributeUnit.TWorkPageRowAttributeMetaData WorkPageMetaData;
            RowAttributeUnit.IRowAttributeMetaData MetaData = RowManager.RowAttributesMetaData["{2E18B8B9-020A-41D6-9B21-E5068E55B934}"];
            if (MetaData != null) {
                WorkPageMetaData = (WorkPageRowAttributeUnit.TWorkPageRowAttributeMetaData)MetaData.GetInstance();
                PostIds = WorkPageMetaData.GetPostIdList();
                HasPost = PostIds.IndexOf(Post) != -1;
                PostIds.Free();
            }
            return HasPost;
        }

        /// <summary>
        /// Once a row matches RowId, InRow stays true for its whole subtree, so every account row
        /// below it contributes its AccountId; rows outside a matched subtree add nothing. Example:
        /// Accounts "1910" plus an account row with id 1930 gives "1910, 1930".
        /// </summary>
        private static void CollectRowAccounts(ref TRowAccountsFrame Frame, AccountVisualRows.TVisualRowManager ARM, CustomVisualRows.TCustomVisualRow Row, bool Found, ref string Accounts) {
            bool InRow = Found || SameStr(Row.DataRowId, Frame.RowId);
            if (InRow && Row is AccountVisualRows.TVisualAccountRow) {
                if (!string.IsNullOrEmpty(Accounts)) Accounts = string.Concat(Accounts, ", ");
                Accounts = string.Concat(Accounts, (Row as AccountVisualRows.TVisualAccountRow).RowAccount.AccountId);
            }
            for (int I = 0; I < Row.ChildCount; I++) {
                CollectRowAccounts(ref Frame, ARM, (CustomVisualRows.TCustomVisualRow)Row.get_Children(I), InRow, ref Accounts);
            }
        }
    }
    
    [TUnitNameAttribute("AccountUnit")]
    public partial class TAccountList : IAccountList, System.IDisposable
    {
        /// <summary>
        /// Holds the account-years entries in insertion order; it is freed by Dispose.
        /// </summary>
        internal Borland.Vcl.TInterfaceList FList;
        internal string FPost;
        /// <summary>
        /// Makes Dispose idempotent, so a second call does not free FList again.
        /// </summary>
        protected internal bool Disposed_;
        
        public TAccountList([In] string Post) {
            FList = new Borland.Vcl.TInterfaceList();
            FPost = Post;
        }
        
        public virtual void Dispose() {
            if (!Disposed_) {
                FList.Free();
                Disposed_ = true;
            }
        }
        
        public IAccountYears GetAccount(int I) {
            return (FList.get_Items(I)) as IAccountYears;
        }
        
        public bool AnyAccountExist() {
            return FList.Count > 0;
        }
        
        public int GetAccountCount() {
            return FList.Count;
        }
        
        public string GetPost() {
            return FPost;
        }
        
        /// <summary>
        /// Always appends a new entry, even when AccountNo is already in the list, and returns it
        /// so the caller can fill in the year values.
        /// </summary>
        public IAccountYears AddAccount(string AccountNo, string AccountName) {
            IAccountYears Result;
            IAccountYears AccountYears;
            AccountYears = new TAccountYears(AccountNo, AccountName);
            FList.Add(AccountYears);
            Result = AccountYears;
            return Result;
        }
        public void Free()
            => TObjectHelper.Free(this);
        
        [return:TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
            => TObjectHelper.ClassType(this);
        
        public static string ClassName(TAccountListClass Self)
            => TObjectHelper.ClassName(Self);
        
        public static bool ClassNameIs(TAccountListClass Self, 
            [In] string Name)
            => TObjectHelper.ClassNameIs(Self, Name);
        
        [return:TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TAccountListClass Self)
            => TObjectHelper.ClassParent(Self);
        
        public static System.Type ClassInfo(TAccountListClass Self)
            => TObjectHelper.ClassInfo(Self);
        
        public static bool InheritsFrom(TAccountListClass Self, 
            __na21253d601aa31a4612b438b AClass)
            => TObjectHelper.InheritsFrom(Self, AClass);
        
        public static MemberInfo MethodAddress(TAccountListClass Self, 
            [In] string AName)
            => TObjectHelper.MethodAddress(Self, AName);
        
        public static string MethodName(TAccountListClass Self, 
            MemberInfo ACode)
            => TObjectHelper.MethodName(Self, ACode);
        
        public object FieldAddress([In] string AName)
            => TObjectHelper.FieldAddress(this, AName);
        
        public void Dispatch(ref object Message)
            => TObjectHelper.Dispatch(this, ref Message);
    }
    
    [TUnitNameAttribute("AccountUnit")]
    public partial class TAccountYears : IAccountYears
    {
        internal string FAccountNo;
        internal string FAccountName;
        /// <summary>
        /// Per-year records. Every accessor below takes a 1-based Year, so year 1 is FYears[0].
        /// </summary>
        internal TAccountYear[] FYears;
        
        public int GetSru1(int Year) {
            return FYears[Year-1].FSru1;
        }
        
        public void SetSru1(int Year, int SruValue) {
            FYears[Year-1].FSru1 = SruValue;
        }
        
        public int GetSru2(int Year) {
            return FYears[Year-1].FSru2;
        }
        
        public void SetSru2(int Year, int SruValue) {
            FYears[Year-1].FSru2 = SruValue;
        }
        
        public double GetIB(int Year) {
            return FYears[Year-1].FIb;
        }
        public void SetIB(int Year, double IB)
        {
            FYears[Year-1].FIb = IB;
        }

        public double GetUB(int Year) {
            return FYears[Year-1].FUb;
        }
        
        public void SetUB(int Year, double UB) {
            FYears[Year-1].FUb = UB;
        }
        
        public string GetAccountNo() {
            return FAccountNo;
        }
        
        public void SetAccountNo([In] string Value) {
            FAccountNo = Value;
        }
        
        public string GetAccountName() {
            return FAccountName;
        }
        
        /// <summary>
        /// Assigns only when the ordinal comparison finds a difference. Because null counts as
        /// empty, a null name is not replaced by "", nor "" by null.
        /// </summary>
        public void SetAccountName([In] string Value)
        {
            if (string.CompareOrdinal(FAccountName ?? "", Value ?? "") != 0)
                FAccountName = Value;
        }

        /// <summary>
        /// Returns a fixed count that does not depend on FYears.
        /// </summary>
        public int GetMaxSavedYears() {
            int Result;
            Result = 6;
            return Result;
        }
        public void Free()
            => TObjectHelper.Free(this);
        
        [return:TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
            => TObjectHelper.ClassType(this);
        
        public static string ClassName(TAccountYearsClass Self)
            => TObjectHelper.ClassName(Self);
        
        public static bool ClassNameIs(TAccountYearsClass Self, 
            [In] string Name)
            => TObjectHelper.ClassNameIs(Self, Name);
        
        [return:TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TAccountYearsClass Self)
            => TObjectHelper.ClassParent(Self);
        
        public static System.Type ClassInfo(TAccountYearsClass Self)
            => TObjectHelper.ClassInfo(Self);
        
        public static bool InheritsFrom(TAccountYearsClass Self, 
            __na21253d601aa31a4612b438b AClass)
            => TObjectHelper.InheritsFrom(Self, AClass);
        
        public static MemberInfo MethodAddress(TAccountYearsClass Self, 
            [In] string AName)
            => TObjectHelper.MethodAddress(Self, AName);
        
        public static string MethodName(TAccountYearsClass Self, 
            MemberInfo ACode)
            => TObjectHelper.MethodName(Self, ACode);
        
        public object FieldAddress([In] string AName)
            => TObjectHelper.FieldAddress(this, AName);
        
        public void Dispatch(ref object Message)
            => TObjectHelper.Dispatch(this, ref Message);
    }
    
    /// <summary>
    /// One year's values for an account. Because it is a struct stored in FYears, the setters
    /// modify the array element in place through FYears[Year-1].
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    [TUnitNameAttribute("AccountUnit")]
    public struct TAccountYear
    {
        public int FSru1;
        public int FSru2;
        public double FIb;
        public double FUb;
        public string FRef;
    }
}
