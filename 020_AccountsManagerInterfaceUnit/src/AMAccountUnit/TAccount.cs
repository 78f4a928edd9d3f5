/*
 * Holds one account (id, name, type, internal flag) with its per-financial-year and per-period
 * balance lists, and writes changes either into the in-memory cache or to the database through
 * stored procedures and SQL commands. Each setter calls MakeDBOriginal before changing a field,
 * and ModifyAccount passes FDBOriginal with its modify notification. FDBAccountType holds the type
 * as last loaded or written; when ModifyAccount finds it differs from FAccountType, TBalance
 * updates the balances and the two are then synced again. AddOrModify chooses between insert and
 * update by whether FUniqueId is -1. Static helpers check account ids (3 to 9 characters after
 * trimming, digits only unless non-numeric ids are allowed), delete accounts and compare account
 * types.
 */
namespace AMAccountUnit;

using System;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Borland.Vcl.Units;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using AMBaseClassUnit;
using AMBalanceUnit;
using AMConstantsUnit;

public partial class TAccount : TBaseItemClass, IAccount, IExtendedTableInfo
{
    public enum en : byte { nf = 0 }
    public enum eo : byte { ng = 0 }

    /// <summary>
    /// -1 marks an account that has not been stored yet; AddOrModify then fetches a new id from the
    /// database and inserts.
    /// </summary>
    internal int FUniqueId;
    internal string FAccountId = null!;
    internal string FAccountName = null!;
    internal TAccountType FAccountType;

    /// <summary>
    /// Type as last loaded or persisted, compared with FAccountType in ModifyAccount to detect a
    /// type change that requires a balance update.
    /// </summary>
    internal TAccountType FDBAccountType;

    internal bool FInternal;

    /// <summary>
    /// Stays null until UpdateBalance or AddFinancialYearBalance creates it; while null,
    /// GetFinancialYearBalance returns null.
    /// </summary>
    internal IBalanceList FFinancialYearBalances = null!;

    internal IBalanceList FPeriodBalances = null!;

    /// <summary>
    /// Copied from the accounts manager in the constructors and passed to the character check in
    /// the AccountId setter.
    /// </summary>
    internal bool FAllowNonNumericAccountId;

    internal int GetUniqueId()
    {
        return FUniqueId;
    }

    int IAccount.GetUniqueId()
    {
        return GetUniqueId();
    }

    internal string GetAccountName()
    {
        return FAccountName;
    }

    string IAccount.GetAccountName()
    {
        return GetAccountName();
    }

    internal void SetAccountName(string AAccountName)
    {
        MakeDBOriginal();
        // The trimmed name is cut to at most 100 characters, so "  Rent  " becomes "Rent"; a blank
        // or whitespace-only name falls back to the unknown-name string, also capped at 100.
        if (string.Compare(SysUtils.Trim(AAccountName).Substring(0, System.Math.Min(100, SysUtils.Trim(AAccountName).Length)), SysUtils.EmptyStr) != 0)
        {
            FAccountName = SysUtils.Trim(AAccountName).Substring(0, System.Math.Min(100, SysUtils.Trim(AAccountName).Length));
        }
        else
        {
            FAccountName = AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit.NameToGiveToAccountsWithUnknownName.Substring(0, System.Math.Min(100, AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit.NameToGiveToAccountsWithUnknownName.Length));
        }
    }

    void IAccount.SetAccountName(string AAccountName)
    {
        SetAccountName(AAccountName);
    }

    internal TAccountType GetAccountType()
    {
        return FAccountType;
    }

    TAccountType IAccount.GetAccountType()
    {
        return GetAccountType();
    }

    internal void SetAccountType(TAccountType AAccountType)
    {
        MakeDBOriginal();
        FAccountType = AAccountType;
    }

    void IAccount.SetAccountType(TAccountType AAccountType)
    {
        SetAccountType(AAccountType);
    }

    internal bool GetInternal()
    {
        return FInternal;
    }

    bool IAccount.GetInternal()
    {
        return GetInternal();
    }

    internal void SetInternal(bool Value)
    {
        MakeDBOriginal();
        FInternal = Value;
    }

    void IAccount.SetInternal(bool Value)
    {
        SetInternal(Value);
    }

    internal IBalance? GetFinancialYearBalance(int FinancialYearUniqueId)
    {
        IBalance? Result;
        if (FFinancialYearBalances == null)
        {
            Result = null!;
        }
        else
        {
            // The lookup is keyed by this account's own unique id together with the requested
            // financial year id.
            Result = FFinancialYearBalances.GetFinancialYearBalance(FUniqueId, FinancialYearUniqueId);
        }

        return Result;
    }

    IBalance? IAccount.GetFinancialYearBalance(int FinancialYearUniqueId)
    {
        return GetFinancialYearBalance(FinancialYearUniqueId);
    }

    internal IBalance? GetPeriodBalance(int PeriodUniqueId)
    {
        IBalance? Result;
        if (FPeriodBalances == null)
        {
            Result = null!;
        }
        else
        {
            Result = FPeriodBalances.GetPeriodBalance(FUniqueId, PeriodUniqueId);
        }

        return Result;
    }

    IBalance? IAccount.GetPeriodBalance(int PeriodUniqueId)
    {
        return GetPeriodBalance(PeriodUniqueId);
    }

    internal void AddAccount(TAccountsDatabase DB, bool AddBalances)
    {
        // Validate throws before anything is written; AssignDbFields then records the current type
        // as persisted, so a later ModifyAccount does not see a type change.
        Validate();
        AssignDbFields();
        if (DB.Cache.Active)
        {
            // NewInCache is set on this instance before it is copied, and from then on
            // MakeDBOriginal skips the snapshot for it; the cache list receives a copy, not this
            // object.
            NewInCache = true;
            TAccountList.GetInstance(DB.Cache.Accounts).FList.Add(CreateCopy());
        }
        else
        {
            // Parameters go in the order unique id, account id, name, type as sbyte, internal
            // flag.
            DB.ExecuteStoredProc("InsertIntoAccounts", new[] {FUniqueId, FAccountId, FAccountName, (sbyte)FAccountType, (object)FInternal}, FExtendedTableInfo);
        }

        if (AddBalances)
        {
            {
                if (DB.Cache.Active)
                {
                    // With the cache active, balances are created against the cached financial
                    // years and periods; otherwise both lists come from newly created, unmodified
                    // queries.
                    TBalance.AddBalancesForAccount(DB, this, DB.Cache.FinancialYears, DB.Cache.Periods);
                }
                else
                {
                    IAccountsManager _with1;
                    IFinancialYearList FinancialYears;
                    IPeriodList Periods;
                    _with1 = DB.AccountsManager;
                    FinancialYears = _with1.GetFinancialYearList(_with1.NewFinancialYearQuery());
                    Periods = _with1.GetPeriodList(_with1.NewPeriodQuery());
                    TBalance.AddBalancesForAccount(DB, this, FinancialYears, Periods);
                }
            }
        }

        DB.NotifyChange(this, null!, TAMNotifyEvent.amneInsert, TAMNotifierInterfaceType.amnitAccounts);
    }

    internal void ModifyAccount(TAccountsDatabase DB)
    {
        Validate();
        // Snapshots the state before the changes below are written, so the modify notification can
        // carry it.
        MakeDBOriginal();
        if (DB.Cache.Active)
        {
            ChangedInCache = true;
            TAccount TAccount;
            // The cached account is found by unique id, overwritten from this instance through
            // Assign, and its persisted type is brought in line with its current type.
            IAccount Account = TAccountList.GetInstance(DB.Cache.Accounts).GetAccountByUniqueId(FUniqueId);
            GetInstance(Account).Assign(this);
            TAccount = GetInstance(Account);
            TAccount.FDBAccountType = TAccount.FAccountType;
        }
        else
        {
            DB.ExecuteStoredProc("UpdateAccounts", new[] {FUniqueId, FAccountId, FAccountName, (sbyte)FAccountType, (object)FInternal}, FExtendedTableInfo);
        }

        if (FAccountType != FDBAccountType)
        {
            // The old persisted type and the new type are both passed; for example, a stored type
            // of atIncome changed to another type triggers the update with atIncome as the old
            // value.
            TBalance.ChangedAccountTypeUpdateBalances(DB, FUniqueId, FDBAccountType, FAccountType);
        }

        TAccount TAccount1;
        TAccount1 = this;
        // Resyncing after the update means a second ModifyAccount call without a further type
        // change does not update the balances again.
        TAccount1.FDBAccountType = TAccount1.FAccountType;
        DB.NotifyChange(this, FDBOriginal, TAMNotifyEvent.amneModify, TAMNotifierInterfaceType.amnitAccounts);
    }

    internal void AddOrModify(TAccountsDatabase DB)
    {
        if (FUniqueId == -1)
        {
            // Validating before fetching the id keeps an invalid account from using up a new
            // unique id.
            Validate();
            FUniqueId = DB.GetNewUniqueId(HighestUsedUniqueIdsUnit.TUniqueIdName.uinAccount);
            // New accounts are always inserted with balances, unlike the static AddAccount.
            AddAccount(DB, true);
        }
        else
        {
            ModifyAccount(DB);
        }
    }

    internal IExtendedFieldInfo GetExtendedField(string FieldName)
    {
        return FExtendedTableInfo.GetField(FieldName);
    }

    IExtendedFieldInfo IExtendedTableInfo.GetExtendedField(string FieldName)
    {
        return GetExtendedField(FieldName);
    }

    internal void AssignDbFields()
    {
        FDBAccountType = FAccountType;
    }

    internal void Validate()
    {
        // Only blankness is checked here; the length and character rules are applied by the
        // AccountId setter, which the string-id constructor does not go through.
        if (string.Compare(SysUtils.Trim(FAccountId), SysUtils.EmptyStr) == 0)
        {
            throw new Exception("Invalid account id. It must not be empty.");
        }

        if (string.Compare(SysUtils.Trim(FAccountName), SysUtils.EmptyStr) == 0)
        {
            throw new Exception("Invalid account name. It must not be empty.");
        }
    }

    /// <summary>
    /// Stores the id as given, without trimming or the setter's checks, and passes a null manager
    /// and an empty table name to the base.
    /// </summary>
    internal TAccount(string AAccountId, en Unknown = en.nf) : base(null!, "")
    {
        FAccountId = AAccountId;
    }

    protected internal override void MakeDBOriginal()
    {
        // Unsaved accounts (id -1) and accounts added to the cache are not snapshotted.
        if (FUniqueId != -1 && !NewInCache)
        {
            base.MakeDBOriginal();
        }
    }

    public string AccountId
    {
        get
        {
            return FAccountId;
        }

        set
        {
            MakeDBOriginal();
            // The value is trimmed first, then its length is checked and then its characters; for
            // example, with non-numeric ids disallowed, "  12AB " trims to "12AB", passes the
            // length check and fails on 'A'.
            string AAccountId = SysUtils.Trim(value);
            if (AccountIdHasValidLength(AAccountId))
            {
                if (!AccountIdContainsValidCharacters(AAccountId, FAllowNonNumericAccountId))
                {
                    throw new Exception($"Invalid account id: \"{AAccountId}\". It contains not allowed characters.");
                }

                FAccountId = AAccountId;
            }
            else
            {
                // An empty trimmed id gets the empty-id message; any other bad length, such as
                // "12", reports that length and the 3 to 9 range.
                int leng = AAccountId == null ? 0 : AAccountId.Length;
                if (leng == 0)
                {
                    throw new Exception("Invalid account id. It must not be empty.");
                }

                throw new Exception($"Invalid account id length: {SysUtils.IntToStr(leng)}. " + "(Can only be between " + SysUtils.IntToStr(3) + " and " + SysUtils.IntToStr(9) + ".)");
            }
        }
    }

    public TAccount(TAccountsDatabase DB, TBalanceKind AKind, TBalance.TFieldHelper FieldHelper, OleDbDataReader? Reader = null) : base(DB, "Accounts")
    {
        // With a reader, the fields come from the current row through FieldHelper, and the row's
        // balance is added if it has one.
        if (Reader != null)
        {
            FUniqueId = FieldHelper.AccountUniqueId;
            FAccountId = FieldHelper.AccountId;
            FAccountName = FieldHelper.AccountName;
            FAccountType = FieldHelper.AccountType;
            FInternal = FieldHelper.Internal;
            FExtendedTableInfo.InitializeExtendedFields(Reader);
            UpdateBalance(DB, AKind, FieldHelper, Reader);
        }
        else
        {
            // Without a reader the account is new: its id is -1, which routes AddOrModify to
            // insert, and its type is atIncome.
            FUniqueId = -1;
            FAccountType = TAccountType.atIncome;
            FExtendedTableInfo.InitializeExtendedFields(null);
        }

        TAccount TAccount = this;
        // Syncing the persisted type means a freshly loaded or created account starts with no
        // pending type change.
        TAccount.FDBAccountType = TAccount.FAccountType;
        FAllowNonNumericAccountId = DB.AccountsManager.AllowNonNumericAccountId;
    }

    public TAccount(object aAccountsManager, string TableName) : base(aAccountsManager, TableName)
    {
        TAccount TAccount = this;
        TAccount.FDBAccountType = TAccount.FAccountType;
        // A manager that is not an IAccountsManager leaves the flag at its default of false.
        if (aAccountsManager != null)
        {
            object obj = aAccountsManager;
            if (obj is IAccountsManager)
            {
                FAllowNonNumericAccountId = ((IAccountsManager)aAccountsManager).AllowNonNumericAccountId;
            }
        }
        else
        {
            FAllowNonNumericAccountId = false;
        }
    }

    public TAccount(int aUniqueId, eo Unknown = eo.ng) : base(null!, "")
    {
        FUniqueId = aUniqueId;
    }

    public override void Dispose()
    {
        // The Disposed_ guard makes repeat calls do nothing; the references to the balance lists
        // and extended info are dropped before the base dispose.
        if (!Disposed_)
        {
            {
                FFinancialYearBalances = null!;
                FPeriodBalances = null!;
                FExtendedTableInfo = null!;
                base.Dispose();
                Disposed_ = true;
            }
        }
    }

    public override object CreateCopy()
    {
        // The copy is built with the same manager and the "Accounts" table; Assign copies the
        // scalar fields but not the balance lists or the non-numeric flag.
        object Result = new TAccount(FAccountsManager, "Accounts");
        GetInstance((IAccount)Result).Assign(this);
        return Result;
    }

    public override void Assign(TBaseItemClass Source)
    {
        base.Assign(Source);
        // The cast throws when Source is not a TAccount; FDBAccountType is copied too, so a cache
        // copy keeps the persisted type.
        TAccount _from1 = (TAccount)Source;
        FUniqueId = _from1.FUniqueId;
        FAccountId = _from1.FAccountId;
        FAccountName = _from1.FAccountName;
        FAccountType = _from1.FAccountType;
        FDBAccountType = _from1.FDBAccountType;
        FInternal = _from1.FInternal;
    }

    public void UpdateBalance(TAccountsDatabase DB, TBalanceKind AKind, TBalance.TFieldHelper aFieldHelper, OleDbDataReader Reader)
    {
        // Runs once per reader row. A row without a financial-year id column changes nothing, and
        // a column that holds no value creates the list for the kind without adding to it.
        if (aFieldHelper.HasFinancialYearUniqueId())
        {
            switch (AKind)
            {
                case TBalanceKind.bkYear:
                    if (FFinancialYearBalances == null)
                    {
                        FFinancialYearBalances = new TBalanceList(TBalanceKind.bkYear);
                    }

                    if (aFieldHelper.FinancialYearUniqueIdHasValue())
                    {
                        TBalanceList.GetInstance(FFinancialYearBalances).Add(new TBalance(DB, TBalanceKind.bkYear, aFieldHelper, Reader));
                    }

                    break;
                case TBalanceKind.bkPeriod:
                    if (FPeriodBalances == null)
                    {
                        FPeriodBalances = new TBalanceList(TBalanceKind.bkPeriod);
                    }

                    if (aFieldHelper.FinancialYearUniqueIdHasValue())
                    {
                        TBalanceList.GetInstance(FPeriodBalances).Add(new TBalance(DB, TBalanceKind.bkPeriod, aFieldHelper, Reader));
                    }

                    break;
            }
        }
    }

    public void AddFinancialYearBalance(IBalance Balance)
    {
        if (FFinancialYearBalances == null)
        {
            FFinancialYearBalances = new TBalanceList(TBalanceKind.bkYear);
        }

        TBalanceList.GetInstance(FFinancialYearBalances).Add(Balance);
    }

    public void AddPeriodBalance(IBalance Balance)
    {
        if (FPeriodBalances == null)
        {
            FPeriodBalances = new TBalanceList(TBalanceKind.bkPeriod);
        }

        TBalanceList.GetInstance(FPeriodBalances).Add(Balance);
    }

    public static TAccount GetInstance(IAccount Account)
    {
        // Unwraps the interface through IGetInstance; the cast fails if the underlying object is
        // not a TAccount.
        return (TAccount)((IGetInstance)Account).GetInstance();
    }

    public static void AddOrModify(IAccount AAccount, TAccountsDatabase DB)
    {
        GetInstance(AAccount).AddOrModify(DB);
    }

    public static void AddAccount(IAccount AAccount, TAccountsDatabase DB)
    {
        if (DB.Cache.Active)
        {
            // This overload inserts without balances and only writes directly to the database, so
            // it refuses to run while the cache is active.
            throw new Exception($"{nameof(TAccount)}.{nameof(AddAccount)}: This method is not allowed when the cache is active.");
        }

        GetInstance(AAccount).AddAccount(DB, false);
    }

    public static void Delete(IAccount AAccount, TAccountsDatabase DB)
    {
        if (DB.Cache.Active)
        {
            // In cache mode the account is only flagged deleted and its cached balances removed;
            // the delete notification is sent whether or not the account was found.
            IAccount Account = TAccountList.GetInstance(DB.Cache.Accounts).GetAccountByUniqueId(AAccount.UniqueId);
            if (Account != null)
            {
                GetInstance(Account).DeletedInCache = true;
                TBalance.DeleteBalancesForAccountInCache(DB, AAccount.UniqueId);
            }
        }
        else
        {
            DB.ExecuteNonQueryCommand("DELETE FROM Accounts WHERE UniqueId = ?;", new[] {(object)AAccount.UniqueId});
        }

        DB.NotifyChange(AAccount, null!, TAMNotifyEvent.amneDelete, TAMNotifierInterfaceType.amnitAccounts);
    }

    public static void Delete(string AAccountId, TAccountsDatabase DB)
    {
        IAccount Account;
        if (DB.Cache.Active)
        {
            Account = TAccountList.GetInstance(DB.Cache.Accounts).GetAccountById(AAccountId);
            if (Account != null)
            {
                GetInstance(Account).DeletedInCache = true;
                TBalance.DeleteBalancesForAccountInCache(DB, Account.UniqueId);
            }
        }
        else
        {
            // The account is looked up only when the database is observing, and before the delete,
            // so it still exists; the notification is sent only when it was resolved.
            if (DB.IsObserving())
            {
                Account = DB.AccountsManager.GetAccount(AAccountId);
            }
            else
            {
                Account = null!;
            }

            DB.ExecuteNonQueryCommand("DELETE FROM Accounts WHERE AccountId = ?;", new[] {(object)AAccountId});
        }

        if (Account != null)
        {
            DB.NotifyChange(Account, null!, TAMNotifyEvent.amneDelete, TAMNotifierInterfaceType.amnitAccounts);
        }
    }

    public static bool AccountIdContainsValidCharacters(string AAccountId, bool AAllowNonNumericAccountId = false)
    {
        bool Result;
        int Index, Last;
        bool InRange;
        string AllowedChars;
        string S;

        if (AAllowNonNumericAccountId)
        {
            // Characters are matched by AnsiPos, which returns 0 for a character outside this set.
            AllowedChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyzÅÄÖÆØåäöæø";
        }
        else
        {
            AllowedChars = "0123456789";
        }

        S = SysUtils.Trim(AAccountId);
        InRange = true;
        Last = S == null ? 0 : S.Length;
        // Walks the trimmed id one character at a time (1-based) and stops at the first disallowed
        // one, so "12-4" fails at the third character; an empty id returns true and is rejected by
        // the length check instead.
        Index = 1;
        if (Index <= Last)
        {
            do
            {
                if (SysUtils.AnsiPos(S[Index - 1].ToString(), AllowedChars) == 0)
                {
                    InRange = false;
                    break;
                }

                Index++;
            } while (Index != Last + 1);
        }

        Result = InRange;
        return Result;
    }

    public static bool AccountIdHasValidLength(string AAccountId)
    {
        bool Result;
        int L;

        string S = SysUtils.Trim(AAccountId);
        L = S == null ? 0 : S.Length;
        int _temp1;
        // Length is measured after trimming, so " 123 " (3) is valid and "1234567890" (10) is not.
        if (L < 3 || L > 9)
        {
            _temp1 = 0;
        }
        else
        {
            _temp1 = 1;
        }

        Result = _temp1 != 0;
        return Result;
    }

    public static bool AccountIdIsValid(string AAccountId, bool AAllowNonNumericAccountId = false)
    {
        int _temp1;
        // The length check runs first and short-circuits the character check.
        if (!AccountIdHasValidLength(AAccountId) || !AccountIdContainsValidCharacters(AAccountId, AAllowNonNumericAccountId))
        {
            _temp1 = 0;
        }
        else
        {
            _temp1 = 1;
        }

        return _temp1 != 0;
    }

    public static bool CompareAccountType(int AAccountUniqueId, TAccountType AccountType, TAccountsDatabase DB)
    {
        bool Result;
        IAccount Account;
        if (DB.Cache.Active)
        {
            Account = DB.Cache.Accounts.GetAccountByUniqueId(AAccountUniqueId);
        }
        else
        {
            IAccountsManager AccountsManager;
            IAccountQuery AccountQuery;
            IAccountList AccountList;
            AccountsManager = DB.AccountsManager;
            AccountQuery = AccountsManager.NewAccountQuery();
            AccountQuery.AccountUniqueId = AAccountUniqueId;
            AccountList = AccountsManager.GetAccountList(AccountQuery);
            // Exactly one match is required; no match, or more than one, results in false.
            if (AccountList.Count == 1)
            {
                Account = AccountList[0];
            }
            else
            {
                Account = null!;
            }
        }

        int _temp1;
        if (Account == null || Account.AccountType != AccountType)
        {
            _temp1 = 0;
        }
        else
        {
            _temp1 = 1;
        }

        Result = _temp1 != 0;
        return Result;
    }
    static TAccount()
    {
        // Forces the static initializer of AMAccountUnit.Units.AMAccountUnit to run before
        // TAccount is first used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMAccountUnit.Units.AMAccountUnit).TypeHandle);
    }

    public TAccount(TAccountsDatabase DB, string TableName) : base(DB, TableName)
    {
    }
    /// <summary>
    /// With a null manager the non-numeric flag keeps its default of false.
    /// </summary>
    public TAccount() : base(null, "Accounts")
    {
    }
}
