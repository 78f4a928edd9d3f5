/*
 * Holds one financial year's unique id and date range and writes it to the accounts database. The
 * static AddOrModify resolves the interface to its instance and picks an action: an id of -1 means
 * the year has never been stored, so it is inserted; any other id means it is updated. Either
 * action runs only if the begin date is nonzero and not after the end date. Inserting allocates an
 * id, runs a stored procedure and validates the year's periods, then adds balances for every
 * account across the new periods and refreshes opening balances. Both paths end by notifying
 * listeners.
 */
namespace AMFinancialYearUnit {
  using System;
  using System.Data.OleDb;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using AccountsDbUnit;
  using AccountsManagerInterfaceUnit;
  using AMConstantsUnit;
  using AMMiscellaneousRoutinesUnit;
  using AMPeriodUnit;
  using AMBalanceUnit;
  using AMBaseClassUnit;
  using HighestUsedUniqueIdsUnit;
  [TUnitName("AMFinancialYearUnit")]
  public partial class TFinancialYear : TBaseItemClass, IFinancialYear, IExtendedTableInfo {
    /// <summary>
    /// -1 means the year has not been stored yet; the reader constructor loads it from the row, and
    /// AddFinancialYear replaces it with a newly allocated id.
    /// </summary>
    internal int FUniqueId;
    internal TDateTime FBeginDate;
    internal TDateTime FEndDate;
    internal int GetUniqueId() {
      return FUniqueId;
    }
    int IFinancialYear.GetUniqueId() {
      return this.GetUniqueId();
    }
    [return: TDate()]
    internal TDateTime GetBeginDate() {
      return FBeginDate;
    }
    TDateTime IFinancialYear.GetBeginDate() {
      return this.GetBeginDate();
    }
    internal void SetBeginDate([TDate()] TDateTime ABeginDate) {
      FBeginDate = ABeginDate;
    }
    void IFinancialYear.SetBeginDate(TDateTime ABeginDate) {
      this.SetBeginDate(ABeginDate);
    }
    [return: TDate()]
    internal TDateTime GetEndDate() {
      return FEndDate;
    }
    TDateTime IFinancialYear.GetEndDate() {
      return this.GetEndDate();
    }
    internal void SetEndDate([TDate()] TDateTime AEndDate) {
      FEndDate = AEndDate;
    }
    void IFinancialYear.SetEndDate(TDateTime AEndDate) {
      this.SetEndDate(AEndDate);
    }
    internal sbyte GetLastPeriodNumber() {
      return 0;
    }
    sbyte IFinancialYear.GetLastPeriodNumber() {
      return this.GetLastPeriodNumber();
    }
    /// <summary>
    /// Only the year id is set on the query; the other criteria keep their unset values, so the
    /// query selects exactly this year's periods.
    /// </summary>
    internal IPeriodList GetPeriodList() {
      IPeriodList result;
      IPeriodQuery PeriodQuery;
      PeriodQuery = new TPeriodQuery();
      PeriodQuery.FinancialYearUniqueId = FUniqueId;
      result = ((IAccountsManager)FAccountsManager).GetPeriodList(PeriodQuery);
      return result;
    }
    IPeriodList IFinancialYear.GetPeriodList() {
      return this.GetPeriodList();
    }
    internal void AddFinancialYear(TAccountsDatabase DB) {
      int AccountIndex;
      IAccountsManager AccountsManager;
      IAccountList AccountList;
      IAccountQuery AccountQuery;
      IPeriodQuery NewPeriodQuery;
      IPeriodList PeriodList;
      // The length is counted in calendar months from year*12+month, so days are ignored. For
      // example, begin January 2020 (24241) and end June 2021 (24258) differ by 17 and pass, while
      // an end in July 2021 gives 18 and throws.
      if ((DateUtils.YearOf(FEndDate) * 12 + DateUtils.MonthOf(FEndDate) - (DateUtils.YearOf(FBeginDate) * 12 + DateUtils.MonthOf(FBeginDate))) >= 18) {
        throw new Exception(SysUtils.Format("Adding financial year longer than 18 month: (%s - %s)", new object[] { SysUtils.DateToStr(FBeginDate), SysUtils.DateToStr(FEndDate) }));
      }
      AccountsManager = DB.AccountsManager;
      // The id is allocated before the insert so that the stored procedure and every following
      // query use it. From here on FUniqueId is no longer -1, so a later AddOrModify on this
      // object takes the modify path.
      FUniqueId = DB.GetNewUniqueId(TUniqueIdName.uinFinancialYear);
      DB.ExecuteStoredProc("InsertIntoFinancialYears", new object[] { VariantHelper.op_Implicit(FUniqueId), VariantHelper.op_Implicit(FBeginDate), VariantHelper.op_Implicit(FEndDate) }, FExtendedTableInfo);
      AccountQuery = AccountsManager.NewAccountQuery();
      AccountQuery.FinancialYearUniqueId = FUniqueId;
      AccountList = AccountsManager.GetAccountList(AccountQuery);
      // Periods are validated after the row exists, using the accounts selected by this year's id.
      TPeriod.ValidateFinancialYearPeriods(FBeginDate, FEndDate, FUniqueId, DB, AccountList);
      NewPeriodQuery = AccountsManager.NewPeriodQuery();
      NewPeriodQuery.FinancialYearUniqueId = FUniqueId;
      PeriodList = AccountsManager.GetPeriodList(NewPeriodQuery);
      // This second account query has no filter, so balances are created for all accounts, each
      // sized by the number of periods just generated for this year.
      AccountList = AccountsManager.GetAccountList(AccountsManager.NewAccountQuery());
      {
        // The guard skips the loop when there are no accounts; otherwise the index runs from 0 to
        // Count-1.
        int _stop_ = (AccountList.Count - 1);
        if (_stop_ >= 0) {
          AccountIndex = 0;
          do {
            TBalance.AddBalancesForAccount(DB, AccountList[AccountIndex], FUniqueId, PeriodList.Count);
            AccountIndex = AccountIndex + 1;
          } while (!(AccountIndex == _stop_ + 1));
        }
      }
      // Opening balances are recalculated only after every account has its balance rows for this
      // year.
      TBalance.UpdateOpeningBalances(DB, FUniqueId);
      DB.NotifyChange(this, TAMNotifyEvent.amneInsert, TAMNotifierInterfaceType.amnitFinancialYears);
    }
    internal void ModifyFinancialYear(TAccountsDatabase DB) {
      IAccountsManager AccountsManager;
      IAccountList AccountList;
      // A year held in an active cache cannot be changed; the check runs before anything is
      // written.
      if (DB.Cache.Active && DB.Cache.FinancialYearCached(FUniqueId)) {
        throw new Exception("TFinancialYear.ModifyFinancialYear: Not allowed to change a cached financial year.");
      }
      DB.ExecuteStoredProc("UpdateFinancialYears", new object[] { VariantHelper.op_Implicit(FUniqueId), VariantHelper.op_Implicit(FBeginDate), VariantHelper.op_Implicit(FEndDate) }, FExtendedTableInfo);
      AccountsManager = DB.AccountsManager;
      AccountList = AccountsManager.GetAccountList(AccountsManager.NewAccountQuery());
      // After the dates change, the periods are revalidated against the full, unfiltered account
      // list.
      TPeriod.ValidateFinancialYearPeriods(FBeginDate, FEndDate, FUniqueId, DB, AccountList);
      DB.NotifyChange(this, TAMNotifyEvent.amneModify, TAMNotifierInterfaceType.amnitFinancialYears);
    }
    internal void AddOrModify(TAccountsDatabase DB) {
      // A zero begin date or an end date earlier than the begin date makes the call do nothing,
      // with no error raised.
      if ((FBeginDate <= FEndDate) && (FBeginDate != ((TDateTime)0))) {
        if (FUniqueId == -1) {
          AddFinancialYear(DB);
        } else {
          ModifyFinancialYear(DB);
        }
      }
    }
    internal IExtendedFieldInfo GetExtendedField(/* [In] */ string FieldName) {
      return FExtendedTableInfo.GetField(FieldName);
    }
    IExtendedFieldInfo IExtendedTableInfo.GetExtendedField(string FieldName) {
      return this.GetExtendedField(FieldName);
    }
    /// <summary>
    /// With a reader, the fields come from the UniqueId, BeginDate and EndDate columns of the
    /// current row. Without one, the object is a new, unsaved year with id -1 and zero dates.
    /// </summary>
    public TFinancialYear(TAccountsDatabase DB, OleDbDataReader Reader = null) : base(DB, "FinancialYears") {
      if (Reader != null) {
        FUniqueId = (int)Reader["UniqueId"];
        FBeginDate = (TDateTime)((DateTime)Reader["BeginDate"]);
        FEndDate = (TDateTime)((DateTime)Reader["EndDate"]);
        FExtendedTableInfo.InitializeExtendedFields(Reader);
      } else {
        FUniqueId = -1;
        FBeginDate = (TDateTime)0;
        FEndDate = (TDateTime)0;
        FExtendedTableInfo.InitializeExtendedFields(null);
      }
    }
    /// <summary>
    /// This constructor resets the id and dates but does not initialise the extended fields;
    /// CreateCopy relies on it and then overwrites the values through Assign.
    /// </summary>
    public TFinancialYear(/* IInterface */ object aAccountsManager, /* [In] */ string TableName) : base(aAccountsManager, TableName) {
      FUniqueId = -1;
      FBeginDate = (TDateTime)0;
      FEndDate = (TDateTime)0;
    }
    public override object CreateCopy() {
      object result;
      result = new TFinancialYear(FAccountsManager, "FinancialYears");
      TFinancialYear.GetInstance((IFinancialYear)result).Assign(this);
      return result;
    }
    /// <summary>
    /// Source is cast directly to TFinancialYear, so passing any other TBaseItemClass descendant
    /// throws an invalid cast.
    /// </summary>
    public override void Assign(TBaseItemClass Source) {
      base.Assign(Source);
      {
        TFinancialYear FinancialYear;
        FinancialYear = ((TFinancialYear)(Source));
        FUniqueId = FinancialYear.FUniqueId;
        FBeginDate = FinancialYear.FBeginDate;
        FEndDate = FinancialYear.FEndDate;
      }
    }
    /// <summary>
    /// The interface object must also implement IGetInstance, otherwise the cast throws.
    /// </summary>
    public static TFinancialYear GetInstance(IFinancialYear FinancialYear) {
      return (TFinancialYear)(((IGetInstance)(object)(FinancialYear)).GetInstance());
    }
    public static void AddOrModify(IFinancialYear AFinancialYear, TAccountsDatabase DB) {
      TFinancialYear.GetInstance(AFinancialYear).AddOrModify(DB);
    }
    /// <summary>
    /// Fields are left at their defaults here, so FUniqueId is 0 rather than -1, and AddOrModify
    /// would treat the year as already stored.
    /// </summary>
    public TFinancialYear(TAccountsDatabase DB, /* [In] */ string TableName) : base(DB, TableName) {
      
    }
    public TFinancialYear() : base(null, "FinancialYears") {
      
    }
  }
}
