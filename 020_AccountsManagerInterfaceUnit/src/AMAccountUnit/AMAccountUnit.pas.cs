/*
 * Holds the criteria for selecting accounts and their balances, and turns them either into SQL
 * text or into in-memory checks on IAccount objects. GetCommandText builds the Accounts query and
 * takes its ORDER BY from GetOrderByCommandText. GetBalancesCommandText calls Validate and then
 * builds the Balances query for the chosen financial years or periods. Filter and SortCompare
 * apply the same criteria to accounts that are already loaded, and AddCachedBalances copies
 * matching cached balances onto an account. The setters validate account id strings and keep the
 * derived FShallBeSameLength flag and the parsed-interval cache FFilter_Intervals in step with the
 * fields they depend on.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using AMConstantsUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using AMMiscellaneousRoutinesUnit;
using AMBalanceUnit;
using AMFinancialYearUnit;
using AMPeriodUnit;
using AccountIntervalUnit;

namespace AMAccountUnit
{
    [TUnitName("AMAccountUnit")]
    public partial class TAccountQuery : IAccountQuery, IGetInstance, IDisposable
    {
        /// <summary>
        /// -1 means no unique-id criterion; every method tests against -1 rather than zero.
        /// </summary>
        internal int FAccountUniqueId;
        internal string FAccountId;
        /// <summary>
        /// Lower bound of the account-id range; null or empty means no lower bound, because
        /// StrCompare treats null as empty.
        /// </summary>
        internal string FAccountIdAsFrom;
        internal string FAccountIdUpTo;
        /// <summary>
        /// When true, the upper bound also admits ids that start with it, so an UpTo of "1999" lets
        /// "19995" through in both Filter and the SQL.
        /// </summary>
        internal bool FIncludeSubAccountsInInterval;
        /// <summary>
        /// Derived value that only UpdateShallBeSameLength should set; it must be recomputed
        /// whenever either bound or FIncludeSubAccountsInInterval changes.
        /// </summary>
        internal bool FShallBeSameLength;
        /// <summary>
        /// Prefix match: an account matches when its id begins with this string.
        /// </summary>
        internal string FAccountGroupId;
        /// <summary>
        /// Raw interval text that Filter parses lazily into FFilter_Intervals and that
        /// AddIntervalsToSqlStr parses again each time SQL is built.
        /// </summary>
        internal string FAccountIdIntervals;
        /// <summary>
        /// ebBoth disables the Internal criterion; any other value is compared with
        /// Account.Internal.
        /// </summary>
        internal TExtendedBoolean FInternal;
        internal TAccountSortOrder FSortOrder;
        internal TSortDirection FSortDirection;
        internal IFinancialYearList FFinancialYearList;
        /// <summary>
        /// -1 means unset; Validate rejects a value here while FFinancialYearList is also assigned.
        /// </summary>
        internal int FFinancialYearUniqueId;
        internal IPeriodList FPeriodList;
        /// <summary>
        /// -1 means unset; Validate rejects a value here while FPeriodList is also assigned.
        /// </summary>
        internal int FPeriodUniqueId;
        /// <summary>
        /// Set of types to leave out; Filter tests it bitwise, while the SQL handles only a set
        /// that holds exactly one of atBalance or atIncome.
        /// </summary>
        internal TAccountTypes FExcludeAccountTypes;
        /// <summary>
        /// Parse cache for FAccountIdIntervals used only by Filter; null means not parsed yet, and
        /// it is freed when the interval text changes or the query is disposed.
        /// </summary>
        internal TIntervalInfoList FFilter_Intervals;
        /// <summary>
        /// Starts with every criterion unset and sub-accounts included.
        /// </summary>
        public TAccountQuery() : base()
        {
                    this.FAccountUniqueId = -1;
                    this.FIncludeSubAccountsInInterval = true;
                    // Called after FIncludeSubAccountsInInterval is set to true, so the flag comes
                    // out false.
                    this.UpdateShallBeSameLength();
                    this.FInternal = TExtendedBoolean.ebBoth;
                    this.FFinancialYearUniqueId = -1;
                    this.FPeriodUniqueId = -1;
        }

        /// <summary>
        /// Guards Dispose so the interval cache is freed only once.
        /// </summary>
        protected internal bool Disposed_;
        internal int GetAccountUniqueId()
        {
            return this.FAccountUniqueId;
        }

        int IAccountQuery.GetAccountUniqueId()
        {
            return this.GetAccountUniqueId();
        }

        internal void SetAccountUniqueId(int AAccountUniqueId)
        {
                this.FAccountUniqueId = AAccountUniqueId;
        }

        void IAccountQuery.SetAccountUniqueId(int AAccountUniqueId)
        {
                this.SetAccountUniqueId(AAccountUniqueId);
        }

        internal string GetAccountId()
        {
            return this.FAccountId;
        }

        string IAccountQuery.GetAccountId()
        {
            return this.GetAccountId();
        }

        /// <summary>
        /// An empty value clears the criterion; any other value must pass
        /// TAccount.AccountIdIsValid, otherwise an exception is raised and the field keeps its old
        /// value.
        /// </summary>
        internal void SetAccountId([In]string AAccountId)
        {
                if (StrCompare(AAccountId, SysUtils.EmptyStr) != 0 && !TAccount.AccountIdIsValid(AAccountId, false/*FALSE*/))
                    throw new Exception(SysUtils.Format("TAccountQuery.SetAccountId: Invalid AccountId %s.", new object[]{AAccountId}));
                this.FAccountId = AAccountId;
        }

        void IAccountQuery.SetAccountId(string AAccountId)
        {
                this.SetAccountId(AAccountId);
        }

        internal string GetAccountIdAsFrom()
        {
            return this.FAccountIdAsFrom;
        }

        string IAccountQuery.GetAccountIdAsFrom()
        {
            return this.GetAccountIdAsFrom();
        }

        /// <summary>
        /// Checked the same way as SetAccountId. The same-length flag is then recomputed because it
        /// depends on the lengths of both bounds.
        /// </summary>
        internal void SetAccountIdAsFrom([In]string Value)
        {
                if (StrCompare(Value, SysUtils.EmptyStr) != 0 && !TAccount.AccountIdIsValid(Value, false/*FALSE*/))
                    throw new Exception(SysUtils.Format("TAccountQuery.SetAccountIdAsFrom: Invalid AccountId %s.", new object[]{Value}));
                this.FAccountIdAsFrom = Value;
                this.UpdateShallBeSameLength();
        }

        void IAccountQuery.SetAccountIdAsFrom(string Value)
        {
                this.SetAccountIdAsFrom(Value);
        }

        internal string GetAccountIdUpTo()
        {
            return this.FAccountIdUpTo;
        }

        string IAccountQuery.GetAccountIdUpTo()
        {
            return this.GetAccountIdUpTo();
        }

        /// <summary>
        /// Mirrors SetAccountIdAsFrom for the upper bound, including the recomputation of the
        /// same-length flag.
        /// </summary>
        internal void SetAccountIdUpTo([In]string Value)
        {
                if (StrCompare(Value, SysUtils.EmptyStr) != 0 && !TAccount.AccountIdIsValid(Value, false/*FALSE*/))
                    throw new Exception(SysUtils.Format("TAccountQuery.SetAccountIdUpTo: Invalid AccountId %s.", new object[]{Value}));
                this.FAccountIdUpTo = Value;
                this.UpdateShallBeSameLength();
        }

        void IAccountQuery.SetAccountIdUpTo(string Value)
        {
                this.SetAccountIdUpTo(Value);
        }

        internal bool GetIncludeSubAccountsInInterval()
        {
            return this.FIncludeSubAccountsInInterval;
        }

        bool IAccountQuery.GetIncludeSubAccountsInInterval()
        {
            return this.GetIncludeSubAccountsInInterval();
        }

        /// <summary>
        /// FShallBeSameLength depends on this flag, so it is recomputed here as well.
        /// </summary>
        internal void SetIncludeSubAccountsInInterval(bool AValue)
        {
                this.FIncludeSubAccountsInInterval = AValue;
                this.UpdateShallBeSameLength();
        }

        void IAccountQuery.SetIncludeSubAccountsInInterval(bool AValue)
        {
                this.SetIncludeSubAccountsInInterval(AValue);
        }

        internal string GetAccountGroupId()
        {
            return this.FAccountGroupId;
        }

        string IAccountQuery.GetAccountGroupId()
        {
            return this.GetAccountGroupId();
        }

        /// <summary>
        /// Uses the character check, not AccountIdIsValid, so any string made of valid characters
        /// is accepted as a prefix.
        /// </summary>
        internal void SetAccountGroupId([In]string Value)
        {
                if (StrCompare(Value, SysUtils.EmptyStr) != 0 && !TAccount.AccountIdContainsValidCharacters(Value, false/*FALSE*/))
                    throw new Exception(SysUtils.Format("TAccountQuery.SetAccountGroupId: Invalid AccountGroupId %s.", new object[]{Value}));
                this.FAccountGroupId = Value;
        }

        void IAccountQuery.SetAccountGroupId(string Value)
        {
                this.SetAccountGroupId(Value);
        }

        internal string GetAccountIdIntervals()
        {
            return this.FAccountIdIntervals;
        }

        string IAccountQuery.GetAccountIdIntervals()
        {
            return this.GetAccountIdIntervals();
        }

        /// <summary>
        /// Stores the text without parsing or validating it. The cached parse is freed first so
        /// Filter reparses on its next call; without this, Filter would keep matching against the
        /// previous intervals.
        /// </summary>
        internal void SetAccountIdIntervals(string Value)
        {
                {
                    object obj_ = this.FFilter_Intervals; SysUtils.FreeAndNil(ref obj_); this.FFilter_Intervals = obj_ as TIntervalInfoList;
                }
                this.FAccountIdIntervals = Value;
        }

        void IAccountQuery.SetAccountIdIntervals(string Value)
        {
                this.SetAccountIdIntervals(Value);
        }

        internal TExtendedBoolean GetInternal()
        {
            return this.FInternal;
        }

        TExtendedBoolean IAccountQuery.GetInternal()
        {
            return this.GetInternal();
        }

        internal void SetInternal(TExtendedBoolean AValue)
        {
                this.FInternal = AValue;
        }

        void IAccountQuery.SetInternal(TExtendedBoolean AValue)
        {
                this.SetInternal(AValue);
        }

        internal TAccountTypes GetExcludeAccountTypes()
        {
            return this.FExcludeAccountTypes;
        }

        TAccountTypes IAccountQuery.GetExcludeAccountTypes()
        {
            return this.GetExcludeAccountTypes();
        }

        internal void SetExcludeAccountTypes(TAccountTypes Value)
        {
                this.FExcludeAccountTypes = Value;
        }

        void IAccountQuery.SetExcludeAccountTypes(TAccountTypes Value)
        {
                this.SetExcludeAccountTypes(Value);
        }

        internal TAccountSortOrder GetSortOrder()
        {
            return this.FSortOrder;
        }

        TAccountSortOrder IAccountQuery.GetSortOrder()
        {
            return this.GetSortOrder();
        }

        internal void SetSortOrder(TAccountSortOrder Value)
        {
                this.FSortOrder = Value;
        }

        void IAccountQuery.SetSortOrder(TAccountSortOrder Value)
        {
                this.SetSortOrder(Value);
        }

        internal TSortDirection GetSortDirection()
        {
            return this.FSortDirection;
        }

        TSortDirection IAccountQuery.GetSortDirection()
        {
            return this.GetSortDirection();
        }

        internal void SetSortDirection(TSortDirection Value)
        {
                this.FSortDirection = Value;
        }

        void IAccountQuery.SetSortDirection(TSortDirection Value)
        {
                this.SetSortDirection(Value);
        }

        /// <summary>
        /// Returns the object itself, which lets the static GetInstance recover the concrete class
        /// from an IAccountQuery.
        /// </summary>
        internal object GetInstance()
        {
            return this;
        }

        object IGetInstance.GetInstance()
        {
            return this.GetInstance();
        }

        /// <summary>
        /// Rejects contradictory settings before balance SQL is built: empty lists, a list together
        /// with a single id of the same kind, more than one kind of account-id selection, and
        /// excluding both account types. A year list combined with a period id is not rejected
        /// here.
        /// </summary>
        internal void Validate()
        {
                if (this.FFinancialYearList != null && this.FFinancialYearList.Count == 0)
                    throw new Exception("TAccountQuery.Validate: FinancialYearList is assigned but empty.");
                if (this.FPeriodList != null && this.FPeriodList.Count == 0)
                    throw new Exception("TAccountQuery.Validate: PeriodList is assigned but empty.");
                if (this.FFinancialYearList != null && this.FFinancialYearUniqueId != -1)
                    throw new Exception("TAccountQuery.Validate: Both FinancialYearList and FinancialYearUniqueId are assigned.");
                if (this.FPeriodList != null && this.FPeriodUniqueId != -1)
                    throw new Exception("TAccountQuery.Validate: Both PeriodList and PeriodUniqueId are assigned.");
                // Counts the selection kinds in use, with the From/UpTo pair counting as one. For
                // example, AccountId "1910" with AccountGroupId "19" gives 1 + 0 + 1 + 0 = 2 and
                // raises the exception. FAccountUniqueId is not part of this count.
                if ((Convert.ToSByte(StrCompare(this.FAccountId, "") != 0) + ((StrCompare(this.FAccountIdAsFrom, "") == 0 && StrCompare(this.FAccountIdUpTo, "") == 0) ? 0 : 1) + Convert.ToSByte(StrCompare(this.FAccountGroupId, "") != 0) + Convert.ToSByte(StrCompare(this.FAccountIdIntervals, "") != 0)) > 1)
                    throw new Exception("TAccountQuery.Validate: AccountId, AccountIdAsFrom/AccountIdUpTo, AccountGroupId and AccountIdIntervals can only be assigned separately.");
                // Only the exact set {atBalance, atIncome} is rejected.
                if (this.FExcludeAccountTypes == (TAccountTypes.atBalance | TAccountTypes.atIncome))
                    throw new Exception("TAccountQuery.Validate: ExcludeAccountTypes contains both atBalance and atIncome");
        }

        /// <summary>
        /// Builds "SELECT * FROM Accounts" plus a WHERE clause for each criterion that is set.
        /// TMiscRoutines.AddToSqlString joins the clauses and uses FirstString to track whether one
        /// has been added yet. This method does not call Validate, so conflicting criteria are all
        /// written into the SQL.
        /// </summary>
        internal string GetCommandText()
        {
            string SqlStr;
                string PS;
                bool FirstString;
                string Temp;
                SqlStr = "SELECT * FROM Accounts";
                FirstString = true;
                PS = "";
                if (this.FAccountUniqueId != -1)
                {
                    PS = TMiscRoutines.AddToSqlString(PS, SysUtils.Format("UniqueId = %d", new object[]{this.FAccountUniqueId}), ref FirstString);
                }
                if (StrCompare(this.FAccountId, SysUtils.EmptyStr) != 0)
                {
                    AddAIdToSqlStr(this.FAccountId, ref PS, ref FirstString);
                }
                if (StrCompare(this.FAccountIdAsFrom, SysUtils.EmptyStr) != 0)
                {
                    AddAIdAsFromToSqlStr(this.FAccountIdAsFrom, ref PS, ref FirstString);
                }
                if (StrCompare(this.FAccountIdUpTo, SysUtils.EmptyStr) != 0)
                {
                    // Passes the same-length flag so that the sub-account LIKE alternative is left
                    // out when exact lengths are required.
                    AddAIdUpToToSqlStr(this, this.FAccountIdUpTo, ref PS, ref FirstString, this.FShallBeSameLength);
                }
                // The outer test is needed because, with sub-accounts excluded and both bounds
                // empty, both lengths are 0 and the flag is true. The inner test keeps that case
                // from emitting "Len(AccountId) = 0".
                if (this.FShallBeSameLength)
                {
                    if (StrCompare(this.FAccountIdAsFrom, SysUtils.EmptyStr) != 0 || StrCompare(this.FAccountIdUpTo, SysUtils.EmptyStr) != 0)
                    {
                        // Uses the length of the From bound. The flag is true only when both
                        // bounds have equal length, so From "1910" and UpTo "1999" give
                        // "Len(AccountId) = 4"; if From is empty, that length is 0.
                        AddSameLengthToSqlStr(this.FAccountIdAsFrom, ref PS, ref FirstString);
                    }
                }
                if (StrCompare(this.FAccountGroupId, SysUtils.EmptyStr) != 0)
                {
                    // Appends % to the quoted group id so LIKE matches every id with that prefix.
                    PS = TMiscRoutines.AddToSqlString(PS, SysUtils.Format("AccountId LIKE %s", new object[]{SysUtils.QuotedStr(this.FAccountGroupId + "%")}), ref FirstString);
                }
                if (StrCompare(this.FAccountIdIntervals, SysUtils.EmptyStr) != 0)
                {
                    AddIntervalsToSqlStr(this, this.FAccountIdIntervals, ref PS, ref FirstString);
                }
                if (this.FInternal != TExtendedBoolean.ebBoth)
                {
                    PS = TMiscRoutines.AddToSqlString(PS, SysUtils.Format("Internal = %s", new object[]{TAccountsDatabase.ExtendedBooleanToSqlStr(this.FInternal)}), ref FirstString);
                }
                // Writes the numeric TAccountType value only when the excluded set is exactly one
                // type; any other set, including the empty one, adds no condition.
                if (this.FExcludeAccountTypes == TAccountTypes.atBalance)
                    Temp = SysUtils.IntToStr(Convert.ToInt32(TAccountType.atBalance));
                else
                    if (this.FExcludeAccountTypes == TAccountTypes.atIncome)
                        Temp = SysUtils.IntToStr(Convert.ToInt32(TAccountType.atIncome));
                    else
                        Temp = "";
                if (StrCompare(Temp, "") != 0)
                {
                    PS = TMiscRoutines.AddToSqlString(PS, "AccountType <> " + Temp, ref FirstString);
                }
                if (StrCompare(PS, SysUtils.EmptyStr) != 0)
                {
                    SqlStr = SqlStr + " WHERE " + PS;
                }
                // A unique id or exact account id gets no ORDER BY; every other query takes its
                // ordering from GetOrderByCommandText.
                if (this.FAccountUniqueId != -1 || StrCompare(this.FAccountId, SysUtils.EmptyStr) != 0)
                {
                    SqlStr = SqlStr + ";";
                }
                else
                {
                    SqlStr = SqlStr + this.GetOrderByCommandText() + ";";
                }
            return SqlStr;
        }

        /// <summary>
        /// Calls Validate, then picks the balance source in this order: year list, period list,
        /// single year id, single period id. AKind reports whether year or period balances are
        /// returned. If none of the four is set, an exception is raised before AKind is assigned.
        /// </summary>
        internal string GetBalancesCommandText(out TBalanceKind AKind)
        {
            string Result;
                string SqlStr;
                string PS;
                SqlStr = "";
                Validate();
                if (this.FFinancialYearList != null)
                {
                    SqlStr = "SELECT * FROM Balances ";
                    AKind = TBalanceKind.bkYear;
                    PS = TFinancialYearList.GetInstance(this.FFinancialYearList).GetSqlSelection();
                }
                else
                    if (this.FPeriodList != null)
                    {
                        // Period balances come from joining Periods to Balances on the financial
                        // year id. The selection then narrows Periods.UniqueId to the wanted
                        // periods.
                        SqlStr = "SELECT Balances.*, Periods.UniqueId, Periods.OrderNumberWithinFinancialYear FROM Periods INNER JOIN Balances ON Periods.FinancialYearUniqueId = " + "Balances.FinancialYearUniqueId ";
                        AKind = TBalanceKind.bkPeriod;
                        PS = TPeriodList.GetInstance(this.FPeriodList).GetSqlSelection("Periods.UniqueId");
                    }
                    else
                        if (this.FFinancialYearUniqueId != -1)
                        {
                            SqlStr = "SELECT * FROM Balances ";
                            AKind = TBalanceKind.bkYear;
                            PS = "FinancialYearUniqueId = " + SysUtils.IntToStr(this.FFinancialYearUniqueId);
                        }
                        else
                            if (this.FPeriodUniqueId != -1)
                            {
                                SqlStr = "SELECT Balances.*, Periods.UniqueId, Periods.OrderNumberWithinFinancialYear FROM Periods INNER JOIN Balances ON Periods.FinancialYearUniqueId = " + "Balances.FinancialYearUniqueId ";
                                AKind = TBalanceKind.bkPeriod;
                                PS = "Periods.UniqueId = " + SysUtils.IntToStr(this.FPeriodUniqueId);
                            }
                            else
                                throw new Exception("TAccountQuery.GetBalancesCommandText: Called with insufficient parameters.");
                // PS is always non-empty at this point, because every branch above either assigns
                // it or throws.
                SqlStr = SqlStr + " WHERE " + PS;
                if (this.FAccountUniqueId != -1)
                {
                    SqlStr = SqlStr + " AND AccountUniqueId = " + SysUtils.IntToStr(this.FAccountUniqueId);
                }
                // Rows are always ordered by AccountUniqueId, the same key GetOrderByCommandText
                // forces when balances are requested.
                SqlStr = SqlStr + " ORDER BY AccountUniqueId";
                Result = SqlStr;
            return Result;
        }

        /// <summary>
        /// Whenever any balance selector is set, the order is forced to Accounts.UniqueId and
        /// FSortOrder is ignored. Otherwise the order comes from FSortOrder; asoUnspecified,
        /// asoSRUCode and unknown values all produce no ORDER BY.
        /// </summary>
        internal string GetOrderByCommandText()
        {
            string Result;
                if (this.GetBalances())
                {
                    Result = " ORDER BY Accounts.UniqueId";
                }
                else if (this.FSortOrder != TAccountSortOrder.asoUnspecified)
                {
                    switch (this.FSortOrder)
                    {
                        case TAccountSortOrder.asoUniqueId:
                            // %s receives the direction, and %0:s reuses that same first argument
                            // for the AccountId tie-breaker. For example, asoAccountName
                            // descending becomes " ORDER BY AccountName DESC, AccountId DESC".
                            Result = " ORDER BY Accounts.UniqueId %s";
                            break;
                        case TAccountSortOrder.asoAccountId:
                            Result = " ORDER BY AccountId %s";
                            break;
                        case TAccountSortOrder.asoAccountName:
                            Result = " ORDER BY AccountName %s, AccountId %0:s";
                            break;
                        case TAccountSortOrder.asoAccountType:
                            Result = " ORDER BY AccountType %s, AccountId %0:s";
                            break;
                        case TAccountSortOrder.asoInternal:
                            Result = " ORDER BY Internal %s, AccountId %0:s";
                            break;
                        case TAccountSortOrder.asoSRUCode:
                            Result = "";
                            break;
                        default:
                            Result = "";
                            break;
                    }
                    if (this.FSortDirection == TSortDirection.sdDescending)
                    {
                        Result = SysUtils.Format(Result, new object[]{"DESC"});
                    }
                    else
                    {
                        // Ascending passes an empty string, which leaves a trailing space after
                        // each column name.
                        Result = SysUtils.Format(Result, new object[]{""});
                    }
                }
                else
                {
                    Result = "";
                }
            return Result;
        }

        /// <summary>
        /// Applies the query's criteria to one loaded account and returns false as soon as any
        /// criterion fails. It also rejects accounts whose TAccount instance is marked
        /// DeletedInCache. String comparisons here are ordinal, through StrCompare.
        /// </summary>
        internal bool Filter([In]IAccount Account)
        {
            bool Result;
                int i;
                TIntervalInfo AnInterval;
                string S;
                bool Found;
                int AType;
                Result = false;
                if (this.FAccountUniqueId != -1 && Account.UniqueId != this.FAccountUniqueId)
                    return Result;
                if (StrCompare(this.FAccountId, SysUtils.EmptyStr) != 0 && StrCompare(Account.AccountId, this.FAccountId) != 0)
                    return Result;
                AType = Convert.ToInt32(Account.AccountType);
                // The account type is used as a bit index into the excluded set; type 1 tests mask
                // 2, and types 8 and above are never excluded by this test.
                if ((AType < 8 && (Convert.ToInt32(this.FExcludeAccountTypes) & (1 << AType)) != 0) || TAccount.GetInstance(Account).DeletedInCache)
                    return Result;
                // In same-length mode each bound must both compare correctly and match the account
                // id in length. With From "1910", "1920" passes, while "19100" fails on length
                // even though it sorts after the bound.
                if (this.FShallBeSameLength)
                {
                    if (StrCompare(this.FAccountIdAsFrom, SysUtils.EmptyStr) != 0 && !(StrCompare(Account.AccountId, this.FAccountIdAsFrom) >= 0 && (Account.AccountId != null ? Account.AccountId.Length : 0) == (this.FAccountIdAsFrom != null ? this.FAccountIdAsFrom.Length : 0)))
                        return Result;
                    if (StrCompare(this.FAccountIdUpTo, SysUtils.EmptyStr) != 0 && !(StrCompare(Account.AccountId, this.FAccountIdUpTo) <= 0 && (Account.AccountId != null ? Account.AccountId.Length : 0) == (this.FAccountIdUpTo != null ? this.FAccountIdUpTo.Length : 0)))
                        return Result;
                }
                else
                {
                    if (StrCompare(this.FAccountIdAsFrom, SysUtils.EmptyStr) != 0 && StrCompare(Account.AccountId, this.FAccountIdAsFrom) < 0)
                        return Result;
                    // An id above the upper bound is still kept if sub-accounts are included and
                    // its first UpTo.Length characters equal the bound. For example, with UpTo
                    // "1999", "19995" passes because its prefix is "1999". This mirrors the LIKE
                    // clause from AddAIdUpToToSqlStr.
                    if (StrCompare(this.FAccountIdUpTo, SysUtils.EmptyStr) != 0 && StrCompare(Account.AccountId, this.FAccountIdUpTo) > 0 && !(this.FIncludeSubAccountsInInterval && StrCompare(CopyStr(Account.AccountId, this.FAccountIdUpTo != null ? this.FAccountIdUpTo.Length : 0), this.FAccountIdUpTo) == 0))
                        return Result;
                }
                if (StrCompare(this.FAccountGroupId, SysUtils.EmptyStr) != 0 && StrCompare(CopyStr(Account.AccountId, this.FAccountGroupId != null ? this.FAccountGroupId.Length : 0), this.FAccountGroupId) != 0)
                    return Result;
                if (StrCompare(this.FAccountIdIntervals, SysUtils.EmptyStr) != 0)
                {
                    // Parses the interval text once and reuses the result until
                    // SetAccountIdIntervals or Dispose frees it.
                    if (this.FFilter_Intervals == null)
                    {
                        this.FFilter_Intervals = new TIntervalInfoList(true);
                        this.FFilter_Intervals.Parse(this.FAccountIdIntervals, true);
                    }
                    if (!this.FIncludeSubAccountsInInterval)
                    {
                        if (!this.FFilter_Intervals.ContainsAccount(Account.AccountId, true))
                            return Result;
                    }
                    else
                    {
                        // Each interval is tested on the account id cut to the interval's
                        // IdLength. For example, with start "1900", stop "1999" and IdLength 4,
                        // the id "19501" is cut to "1950" and is found. Items that are not
                        // TIntervalInfo are skipped.
                        Found = false;
                        for (i = 0; i <= this.FFilter_Intervals.Count - 1; i++)
                        {
                            if (this.FFilter_Intervals[i] is TIntervalInfo)
                            {
                                AnInterval = (TIntervalInfo)this.FFilter_Intervals[i];
                                S = CopyStr(Account.AccountId, AnInterval.IdLength);
                                Found = !(StrCompare(S, AnInterval.StartId) < 0 || StrCompare(S, AnInterval.StopId) > 0);
                                if (Found)
                                    break;
                            }
                        }
                        if (!Found)
                            return Result;
                    }
                }
                // The Internal criterion is checked last and is the only path that returns true.
                if (this.FInternal == TExtendedBoolean.ebBoth || Account.Internal == TMiscRoutines.ExtendedBooleanToBoolean(this.FInternal))
                    Result = true;
            return Result;
        }

        /// <summary>
        /// Comparator for sorting loaded accounts in FSortOrder. It returns a negative, zero or
        /// positive value, and the whole result is negated for descending order. Name, type and
        /// Internal ties fall back to AccountId, while asoSRUCode and unspecified orders treat
        /// every pair as equal. Strings are compared with AnsiCompareStr here, not the ordinal
        /// StrCompare.
        /// </summary>
        internal int SortCompare(object CurrentItem, object SearchKey)
        {
            int Result;
                int ASigned32;
                switch (this.FSortOrder)
                {
                    case TAccountSortOrder.asoUniqueId:
                        // Subtracts the unique ids to get the sign of the comparison.
                        ASigned32 = Convert.ToInt32(((IAccount)CurrentItem).UniqueId - ((IAccount)SearchKey).UniqueId);
                        break;
                    case TAccountSortOrder.asoAccountId:
                        ASigned32 = Convert.ToInt32((SysUtils.AnsiCompareStr(((IAccount)CurrentItem).AccountId, ((IAccount)SearchKey).AccountId)));
                        break;
                    case TAccountSortOrder.asoAccountName:
                        ASigned32 = Convert.ToInt32(SysUtils.AnsiCompareStr((((IAccount)CurrentItem).AccountName), ((IAccount)SearchKey).AccountName));
                        if (ASigned32 == 0)
                            ASigned32 = Convert.ToInt32(SysUtils.AnsiCompareStr((((IAccount)CurrentItem).AccountId), ((IAccount)SearchKey).AccountId));
                        break;
                    case TAccountSortOrder.asoAccountType:
                        ASigned32 = Convert.ToInt32(Convert.ToInt32(((IAccount)CurrentItem).AccountType) - Convert.ToInt32(((IAccount)SearchKey).AccountType));
                        if (ASigned32 == 0)
                            ASigned32 = Convert.ToInt32(SysUtils.AnsiCompareStr((((IAccount)CurrentItem).AccountId), ((IAccount)SearchKey).AccountId));
                        break;
                    case TAccountSortOrder.asoInternal:
                        ASigned32 = TMiscRoutines.CompareBooleans(((IAccount)CurrentItem).Internal, ((IAccount)SearchKey).Internal);
                        if (ASigned32 == 0)
                            ASigned32 = Convert.ToInt32(SysUtils.AnsiCompareStr((((IAccount)CurrentItem).AccountId), ((IAccount)SearchKey).AccountId));
                        break;
                    case TAccountSortOrder.asoSRUCode:
                        ASigned32 = 0;
                        break;
                    default:
                        ASigned32 = 0;
                        break;
                }
                if (this.FSortDirection == TSortDirection.sdDescending)
                {
                    ASigned32 = -ASigned32;
                }
                Result = ASigned32;
            return Result;
        }

        /// <summary>
        /// Uses the same precedence as GetBalancesCommandText: year list, then a year id only when
        /// no period list is set, then period list, then period id. It adds nothing when no balance
        /// selector is set.
        /// </summary>
        internal void AddCachedBalances([In]IAccount Account, TAccountsDatabase DB)
        {
                int i;
                if (this.FFinancialYearList != null)
                {
                    for (i = 0; i <= this.FFinancialYearList.Count - 1; i++)
                    {
                        AddFYBalance(Account, this.FFinancialYearList[i].UniqueId, DB);
                    }
                }
                else
                    if (this.FFinancialYearUniqueId != -1 && this.FPeriodList == null)
                    {
                        AddFYBalance(Account, this.FFinancialYearUniqueId, DB);
                    }
                    else
                        if (this.FPeriodList != null)
                        {
                            for (i = 0; i <= this.FPeriodList.Count - 1; i++)
                            {
                                AddPBalance(Account, this.FPeriodList[i].UniqueId, DB);
                            }
                        }
                        else
                            if (this.FPeriodUniqueId != -1)
                            {
                                AddPBalance(Account, this.FPeriodUniqueId, DB);
                            }
        }

        /// <summary>
        /// True only when sub-accounts are excluded and both bounds have the same length, with null
        /// or empty counting as 0. From "1910" and UpTo "1999" give true; From "19" and UpTo "1999"
        /// give false.
        /// </summary>
        internal void UpdateShallBeSameLength()
        {
                this.FShallBeSameLength = !this.FIncludeSubAccountsInInterval && (this.FAccountIdAsFrom != null ? this.FAccountIdAsFrom.Length : 0) == (this.FAccountIdUpTo != null ? this.FAccountIdUpTo.Length : 0);
        }

        internal IFinancialYearList GetFinancialYearList()
        {
            return this.FFinancialYearList;
        }

        IFinancialYearList IAccountQuery.GetFinancialYearList()
        {
            return this.GetFinancialYearList();
        }

        internal void SetFinancialYearList(IFinancialYearList Value)
        {
                this.FFinancialYearList = Value;
        }

        void IAccountQuery.SetFinancialYearList(IFinancialYearList Value)
        {
                this.SetFinancialYearList(Value);
        }

        internal int GetFinancialYearUniqueId()
        {
            return this.FFinancialYearUniqueId;
        }

        int IAccountQuery.GetFinancialYearUniqueId()
        {
            return this.GetFinancialYearUniqueId();
        }

        internal void SetFinancialYearUniqueId(int Value)
        {
                this.FFinancialYearUniqueId = Value;
        }

        void IAccountQuery.SetFinancialYearUniqueId(int Value)
        {
                this.SetFinancialYearUniqueId(Value);
        }

        internal IPeriodList GetPeriodList()
        {
            return this.FPeriodList;
        }

        IPeriodList IAccountQuery.GetPeriodList()
        {
            return this.GetPeriodList();
        }

        internal void SetPeriodList(IPeriodList Value)
        {
                this.FPeriodList = Value;
        }

        void IAccountQuery.SetPeriodList(IPeriodList Value)
        {
                this.SetPeriodList(Value);
        }

        internal int GetPeriodUniqueId()
        {
            return this.FPeriodUniqueId;
        }

        int IAccountQuery.GetPeriodUniqueId()
        {
            return this.GetPeriodUniqueId();
        }

        internal void SetPeriodUniqueId(int Value)
        {
                this.FPeriodUniqueId = Value;
        }

        void IAccountQuery.SetPeriodUniqueId(int Value)
        {
                this.SetPeriodUniqueId(Value);
        }


        /// <summary>
        /// Frees the parsed interval cache; calling Dispose a second time does nothing.
        /// </summary>
        public virtual void Dispose()
        {
                if (!this.Disposed_)
                {
                    object obj_ = this.FFilter_Intervals; SysUtils.FreeAndNil(ref obj_); this.FFilter_Intervals = obj_ as TIntervalInfoList;
                    Disposed_ = true;
                }
        }

        /// <summary>
        /// True when any of the four balance selectors is set. This is what makes
        /// GetOrderByCommandText force ordering by unique id.
        /// </summary>
        public bool GetBalances()
        {
            bool Result;
                Result = this.FFinancialYearList != null || this.FPeriodList != null || this.FFinancialYearUniqueId != -1 || this.FPeriodUniqueId != -1;
            return Result;
        }

        /// <summary>
        /// Works only for objects that also implement IGetInstance and return a TAccountQuery;
        /// anything else fails the cast with an exception.
        /// </summary>
        public static TAccountQuery GetInstance(IAccountQuery AccountQuery)
        {
            TAccountQuery Result;
                Result = (TAccountQuery)((IGetInstance)AccountQuery).GetInstance();
            return Result;
        }

        /// <summary>
        /// Ordinal comparison in which null is treated as an empty string, so null and "" both mean
        /// "not set" throughout the class.
        /// </summary>
        static int StrCompare(string S1, string S2)
        {
            return string.CompareOrdinal(S1 ?? "", S2 ?? "");
        }

        /// <summary>
        /// Returns the first Count characters, or the whole string if it is shorter. It returns ""
        /// for null or for a Count of zero or less.
        /// </summary>
        static string CopyStr(string S, int Count)
        {
            if (S == null || Count <= 0)
                return "";
            if (Count >= S.Length)
                return S;
            return S.Substring(0, Count);
        }

        /// <summary>
        /// Looks the balance up in the database cache and attaches the result of CreateCopy to the
        /// account. If the cache has no balance for that year, nothing is added.
        /// </summary>
        static void AddFYBalance([In]IAccount Account, int YearUniqueId, TAccountsDatabase DB)
        {
                IBalance ABalance;
                ABalance = DB.Cache.Balances.GetFinancialYearBalance(Account.UniqueId, YearUniqueId);
                if (ABalance != null)
                {
                    TAccount.GetInstance(Account).AddFinancialYearBalance((IBalance)TBalance.GetInstance(ABalance).CreateCopy());
                }
        }

        /// <summary>
        /// Same as AddFYBalance for a single period; the deleted-balance output of GetPeriodBalance
        /// is not used here.
        /// </summary>
        static void AddPBalance([In]IAccount Account, int PeriodUniqueId, TAccountsDatabase DB)
        {
                IBalance ABalance, ADeleted;
                ABalance = DB.Cache.GetPeriodBalance(PeriodUniqueId, Account.UniqueId, out ADeleted);
                if (ABalance != null)
                {
                    TAccount.GetInstance(Account).AddPeriodBalance((IBalance)TBalance.GetInstance(ABalance).CreateCopy());
                }
        }

        /// <summary>
        /// QuotedStr wraps the id as a quoted SQL literal before it is compared for equality.
        /// </summary>
        static void AddAIdToSqlStr(string aId, ref string SqlStr, ref bool FirstString)
        {
                SqlStr = TMiscRoutines.AddToSqlString(SqlStr, SysUtils.Format("AccountId = %s", new object[]{SysUtils.QuotedStr(aId)}), ref FirstString);
        }

        static void AddAIdAsFromToSqlStr(string aId, ref string SqlStr, ref bool FirstString)
        {
                SqlStr = TMiscRoutines.AddToSqlString(SqlStr, SysUtils.Format("AccountId >= %s", new object[]{SysUtils.QuotedStr(aId)}), ref FirstString);
        }

        /// <summary>
        /// With sub-accounts included and no same-length requirement, the condition becomes a
        /// prefix alternative: "1999" yields "(AccountId &lt;= '1999' OR AccountId LIKE '1999%')".
        /// The id is passed through PrepareStringForLikeOperator before % is appended.
        /// </summary>
        static void AddAIdUpToToSqlStr([In]TAccountQuery Self, string aId, ref string SqlStr, ref bool FirstString, bool SameLength)
        {
                string SStr;
                SStr = SysUtils.Format("AccountId <= %s", new object[]{SysUtils.QuotedStr(aId)});
                if (Self.FIncludeSubAccountsInInterval && !SameLength)
                {
                    SStr = "(" + SStr + SysUtils.Format(" OR AccountId LIKE %s", new object[]{SysUtils.QuotedStr(TMiscRoutines.PrepareStringForLikeOperator(aId) + "%")}) + ")";
                }
                SqlStr = TMiscRoutines.AddToSqlString(SqlStr, SStr, ref FirstString);
        }

        static void AddSameLengthToSqlStr(string aId, ref string SqlStr, ref bool FirstString)
        {
                SqlStr = TMiscRoutines.AddToSqlString(SqlStr, SysUtils.Format("Len(AccountId) = %d", new object[]{aId != null ? aId.Length : 0}), ref FirstString);
        }

        /// <summary>
        /// Parses the interval text into a fresh list and turns each interval into one
        /// parenthesised group, combining the groups as "(A) OR (B)" inside an outer pair of
        /// parentheses. If Parse returns false, or no group is produced, no condition is added at
        /// all.
        /// </summary>
        static void AddIntervalsToSqlStr([In]TAccountQuery Self, string aInterval, ref string SqlStr, ref bool FirstString)
        {
                TIntervalInfoList AIntervals;
                int i;
                TIntervalInfo AnInterval;
                string AddStr;
                bool SubFirstString;
                AIntervals = new TIntervalInfoList(true);
                if (AIntervals.Parse(aInterval, false))
                {
                    string AStr = "";
                    for (i = 0; i <= AIntervals.Count - 1; i++)
                    {
                        AddStr = "";
                        SubFirstString = true;
                        if (AIntervals[i] is TIntervalInfo)
                        {
                            AnInterval = (TIntervalInfo)AIntervals[i];
                            // An interval whose start and stop are equal becomes a plain equality
                            // test.
                            if (StrCompare(AnInterval.StartId, AnInterval.StopId) == 0)
                            {
                                AddAIdToSqlStr(AnInterval.StartId, ref AddStr, ref SubFirstString);
                            }
                            else
                            {
                                AddAIdAsFromToSqlStr(AnInterval.StartId, ref AddStr, ref SubFirstString);
                                // When sub-accounts are excluded, the LIKE alternative is dropped
                                // and the length clause below is added, which mirrors Filter's
                                // handling of intervals.
                                AddAIdUpToToSqlStr(Self, AnInterval.StopId, ref AddStr, ref SubFirstString, !Self.FIncludeSubAccountsInInterval);
                                if (!Self.FIncludeSubAccountsInInterval)
                                {
                                    // The required length is taken from the interval's start id.
                                    AddSameLengthToSqlStr(AnInterval.StartId, ref AddStr, ref SubFirstString);
                                }
                            }
                        }
                        if (StrCompare(AddStr, "") != 0)
                        {
                            if (StrCompare(AStr, "") != 0)
                            {
                                AStr = SysUtils.Format("%s OR (%s)", new object[]{AStr, AddStr});
                            }
                            else
                            {
                                AStr = SysUtils.Format("(%s)", new object[]{AddStr});
                            }
                        }
                    }
                    if (StrCompare(AStr, "") != 0)
                    {
                        SqlStr = TMiscRoutines.AddToSqlString(SqlStr, "(" + AStr + ")", ref FirstString);
                    }
                }
        }
    }
}
