/*
 * Converts a chart of accounts by mapping each existing account to new ids or a new name, letting
 * the user edit the mapping, and writing the result back through the accounts manager. Execute
 * sets the order: GetAccounts fills FAccounts and FRemoveAccounts, the list is initialized, the
 * form is shown, an optional report is printed, and UpdateAccounts applies the changes. Ids come
 * from a per-account conversion table; names come from a group table matched by id prefix.
 * Accounts sharing a new id are merged, with ledger entries and period balances moved to the first
 * one, before deletions and renames. Two single-handler events let callers add accounts and run
 * work before the update.
 */
namespace ConvertAccountManagerUnit {
  using Borland.Delphi;
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Borland.Vcl;
  using AccountsManagerInterfaceUnit;
  using StructuredInfoUnit;
  using ConvertAccountListUnit;
  using Borland.Vcl.Units;
  using DataProviderInterfaceUnit;
  using DataProviderUnit;
  using AlreVia;
  using ConvertAccountsFormUnit;
  using ScreenCursorStackUnit;
  using ReportGeneratorManagerUnit;
  using ReportTypesUnit;
  using CYVEVIAMessagesUnit;
  using AccountsManagerUIInterfaceUnit;
  
  public partial class TConvertAccountManager : System.IDisposable {
    
    internal IAccountsManager FAM;
    
    /// <summary>
    /// Rows keyed by original account id whose column 1 holds a comma-separated list of new ids;
    /// loaded in the constructor and closed in Dispose.
    /// </summary>
    internal TStructuredInfo FConvertTable;
    
    /// <summary>
    /// Rows whose column 0 is an account id prefix and column 1 a new account name; AddAccount uses
    /// it only when the per-account table gives no ids.
    /// </summary>
    internal TStructuredInfo FConvertGroupTable;
    
    internal TConvertAccountList FAccounts;
    
    /// <summary>
    /// Original accounts to delete in UpdateAccounts, filled by the empty-account pass in
    /// GetAccounts and by merging in UpdateMultipleAccounts; the report prints them as removed.
    /// </summary>
    internal IInterfaceList FRemoveAccounts;
    
    internal TNotifyEvent FOnGetAdditionalAccounts;
    
    internal TNotifyEvent FOnUpdateAccounts;
    
    /// <summary>
    /// Used only as the data provider handed to the report's base constructor.
    /// </summary>
    internal IDataProvider FDummyDataProvider;
    
    /// <summary>
    /// Makes Dispose run its cleanup only once.
    /// </summary>
    protected internal bool Disposed_;
    
    /// <summary>
    /// Builds one conversion entry per account returned by a query sorted by id across all
    /// financial years, then lets the handler add extra accounts, and, when RemoveEmpty is set,
    /// moves entries without value into FRemoveAccounts.
    /// </summary>
    internal void GetAccounts(bool RemoveEmpty) {
      int I;
      TConvertAccount TempConvertAccount;
      int _;
      IAccountList AccountList;
      IAccountQuery Query = FAM.NewAccountQuery();
      Query.SetSortOrder(TAccountSortOrder.asoAccountId);
      Query.SetFinancialYearList(FAM.GetFinancialYearList(FAM.NewFinancialYearQuery()));
      AccountList = FAM.GetAccountList(Query);
      // Upper bound of the loop; with no accounts it is -1 and the loop body never runs.
      _ = (AccountList.GetCount() - 1);
      for (I = 0; (I <= _); I++) {
        TempConvertAccount = AddAccount(AccountList.GetAccount(I));
        TempConvertAccount.HasValue = AHasAtLeastOneBalanceNotNull(AccountList.GetAccount(I), Query.GetFinancialYearList());
        // The ledger-entry lookup runs only when removal is requested and no balance was found, so
        // accounts with a balance never trigger it.
        if ((RemoveEmpty && !TempConvertAccount.HasValue)) {
          TempConvertAccount.HasValue = AHasAcctingTrans(this, AccountList.GetAccount(I));
        }
      }
      // The handler runs after the list is built, so accounts it adds via AddAdditionalAccount get
      // HasValue set to true and survive the removal pass below.
      if ((get_OnGetAdditionalAccounts() != null)) {
        get_OnGetAdditionalAccounts()(this);
      }
      if (RemoveEmpty) {
        // Walks backwards so Delete does not shift entries that have not been visited yet.
        for (I = (FAccounts.Count - 1); (I >= 0); I--) {
          if (!FAccounts[I].HasValue) {
            FRemoveAccounts.Add(FAccounts[I].Original);
            FAccounts.Delete(I);
          }
        }
      }
    }
    
    /// <summary>
    /// Creates a conversion entry for an account and appends it to FAccounts. An exact row with a
    /// non-empty column 1 supplies new ids and leaves the name empty; otherwise a group-table row
    /// whose id is a prefix of the account id supplies the new name, and with neither the entry
    /// gets no ids and an empty name.
    /// </summary>
    internal TConvertAccount AddAccount(IAccount OriginalAccount) {
      TStructuredInfoRow AItemRow;
      TStringList NewIds = new TStringList();
      TConvertAccount Result;
      int Index = default(int);
      try {
        // Index is filled here but only the group-table lookup below uses its own Index.
        AItemRow = FConvertTable.FindRow(OriginalAccount.AccountId, out Index);
        string NewName = "";
        if (((AItemRow != null) 
              && (AItemRow.GetValue(1).ToString(null, "") != ""))) {
          NewIds.CommaText = AItemRow.GetValue(1).ToString(null, "");
        }
        else {
          // Without an exact group row, the row at Index - 1 is taken, or row 0 when Index is 0
          // and the table has rows.
          AItemRow = FConvertGroupTable.FindRow(OriginalAccount.AccountId, out Index);
          if ((AItemRow == null)) {
            if ((Index == 0)) {
              if ((FConvertGroupTable.RowCount > 0)) {
                AItemRow = FConvertGroupTable[Index];
              }
            }
            else {
              AItemRow = FConvertGroupTable[(Index - 1)];
            }
          }
          // Pos equal to 1 means the row's id starts the account id; for a row "40" named "Sales"
          // and account "4010", Pos("40", "4010") is 1 and NewName becomes "Sales".
          if (((AItemRow != null) 
                && (Borland.Delphi.Units.System.Pos(AItemRow.GetValue(0).ToString(null, ""), OriginalAccount.AccountId) == 1))) {
            NewName = AItemRow.GetValue(1).ToString(null, "");
          }
          else {
            // When the candidate row is not a prefix and Index is the last row, that last row is
            // tried as well.
            if ((Index == (FConvertGroupTable.RowCount - 1))) {
              AItemRow = FConvertGroupTable[Index];
              if ((Borland.Delphi.Units.System.Pos(AItemRow.GetValue(0).ToString(null, ""), OriginalAccount.AccountId) == 1)) {
                NewName = AItemRow.GetValue(1).ToString(null, "");
              }
            }
          }
        }
        Result = new TConvertAccount(OriginalAccount, NewIds, NewName);
        FAccounts.Add(Result);
      }
      finally {
        // NewIds is freed once the entry is built, and also when a lookup throws before that.
        NewIds.Free();
      }
      return Result;
    }
    
    /// <summary>
    /// Applies the edited conversion: handler, merging, deletions, then id and name rewrites.
    /// Observers and the hourglass cursor are restored in the outer finally, even on failure.
    /// </summary>
    internal void UpdateAccounts(bool KeepOldAccountNames) {
      TConvertAccount Account;
      int I;
      FAM.StopObservers();
      TScreenCursorStack.PushScreenCursor(TCursor.crHourGlass);
      try {
        if ((get_OnUpdateAccounts() != null)) {
          get_OnUpdateAccounts()(this);
        }
        // Merging runs before the deletion loop because it adds the merged-away accounts to
        // FRemoveAccounts.
        UpdateMultipleAccounts();
        int _ = (FRemoveAccounts.GetCount() - 1);
        for (I = 0; (I <= _); I++) {
          // A failing delete is ignored and the loop continues with the next account.
          try {
            FAM.DeleteAccount(((IAccount)(FRemoveAccounts.Get(I))));
          }
          catch (Exception) {
          }
        }
        // Constraints and indexes are dropped while ids are rewritten and recreated in the
        // finally, even when a write throws.
        FAM.DeleteSomeConstraintsAndIndexes();
        try {
          int __1 = (FAccounts.Count - 1);
          for (I = 0; (I <= __1); I++) {
            Account = FAccounts[I];
            // An empty NewId keeps the account's original id.
            if (System.String.CompareOrdinal(Account.NewId, "") != 0) {
              Account.Original.AccountId = Account.NewId;
            }
            if (!KeepOldAccountNames) {
              Account.Original.SetAccountName(Account.NewName);
            }
            FAM.AddOrModifyAccount(Account.Original);
          }
        }
        finally {
          FAM.CreateSomeConstraintsAndIndexes();
        }
      }
      finally {
        TScreenCursorStack.PopScreenCursor();
        FAM.StartObservers();
      }
    }
    
    /// <summary>
    /// Sorts by new id so accounts sharing one are adjacent, then folds each run into its first
    /// entry. For new ids A=1000, B=1000, C=1000, D=2000, A survives, B and C have ledgers and
    /// balances moved to A and leave FAccounts, and D starts the next run.
    /// </summary>
    internal void UpdateMultipleAccounts() {
      FAccounts.SortByNewId();
      int _;
      TConvertAccount OldAccount;
      bool CacheUsed;
      IPeriodQuery Query = FAM.NewPeriodQuery();
      Query.SetSortOrder(TPeriodSortOrder.psoBeginDate);
      Query.SetSortDirection(TSortDirection.sdAscending);
      IPeriodList Periods = FAM.GetPeriodList(Query);
      CacheUsed = false;
      try {
        _ = 0;
        while ((_ < FAccounts.Count)) {
          OldAccount = FAccounts[_];
          _++;
          // An entry with an empty NewId never matches, so accounts without a new id are never
          // merged.
          while (((_ < FAccounts.Count) 
                && ((System.String.CompareOrdinal(FAccounts[_].NewId, "") != 0) 
                && (System.String.CompareOrdinal(OldAccount.NewId, FAccounts[_].NewId) == 0)))) {
            // Only an entry whose unique id is not -1 has data moved and is queued for deletion;
            // one with -1 is only dropped from the list.
            if ((FAccounts[_].Original.GetUniqueId() != -1)) {
              // The cache is opened lazily, at most once, and closed in the finally only if it was
              // opened.
              if (!CacheUsed) {
                FAM.OpenCache(FAM.GetFinancialYearList(FAM.NewFinancialYearQuery()));
                CacheUsed = true;
              }
              // A surviving account with unique id -1 is saved first, before its unique id is used
              // as the target.
              if ((OldAccount.Original.GetUniqueId() == -1)) {
                FAM.AddOrModifyAccount(OldAccount.Original);
              }
              ChangeAccountIdOnLedgers(FAccounts[_].Original.GetUniqueId(), OldAccount.Original.GetUniqueId());
              MovePeriodBalances(FAccounts[_].Original.GetUniqueId(), OldAccount.Original.GetUniqueId(), Periods);
              FRemoveAccounts.Add(FAccounts[_].Original);
            }
            FAccounts.Delete(_);
          }
        }
      }
      finally {
        if (CacheUsed) {
          FAM.CloseCache();
        }
      }
    }
    
    /// <summary>
    /// Reassigns every ledger entry of account FromId to ToId and saves each one.
    /// </summary>
    internal void ChangeAccountIdOnLedgers(int FromId, int ToId) {
      int _;
      int I;
      ILedgerEntryQuery Query = FAM.NewLedgerEntryQuery();
      Query.SetAccountUniqueId(FromId);
      ILedgerEntryList LedgerEntries = FAM.GetLedgerEntryList(Query);
      _ = (LedgerEntries.GetCount() - 1);
      for (I = 0; (I <= _); I++) {
        LedgerEntries.GetLedgerEntry(I).SetAccountUniqueId(ToId);
        FAM.AddOrModifyLedgerEntry(LedgerEntries.GetLedgerEntry(I), -1);
      }
    }
    
    /// <summary>
    /// Adds FromId's balances into ToId's. Periods are sorted by ascending begin date, so only the
    /// earliest period's opening is added; with openings 100 and 50 the target's becomes 150.
    /// </summary>
    internal void MovePeriodBalances(int FromId, int ToId, [In()] 
            IPeriodList Periods) {
      int _;
      int I;
      IBalance UpdatedBalance;
      IBalance TempOldBalance;
      IBalanceQuery FromQuery = FAM.NewBalanceQuery();
      FromQuery.SetAccountUniqueId(FromId);
      FromQuery.SetPeriods(Periods);
      IBalanceList FromBalances = FAM.GetBalanceList(FromQuery);
      IBalanceQuery ToQuery = FAM.NewBalanceQuery();
      ToQuery.SetAccountUniqueId(ToId);
      ToQuery.SetPeriods(Periods);
      IBalanceList NewBalances = FAM.GetBalanceList(ToQuery);
      if ((Periods.GetCount() > 0)) {
        TempOldBalance = FromBalances.GetPeriodBalance(FromId, Periods.GetPeriod(0).GetUniqueId());
        UpdatedBalance = NewBalances.GetPeriodBalance(ToId, Periods.GetPeriod(0).GetUniqueId());
        UpdatedBalance.SetOpening((UpdatedBalance.GetOpening() + TempOldBalance.GetOpening()));
      }
      // Unknown ledger entries are summed for each target balance, matched to the source balance
      // of the same period.
      _ = (NewBalances.GetCount() - 1);
      for (I = 0; (I <= _); I++) {
        UpdatedBalance = NewBalances.GetBalance(I);
        TempOldBalance = FromBalances.GetPeriodBalance(FromId, UpdatedBalance.GetPeriodUniqueId());
        UpdatedBalance.SetUnknownLedgerEntries((UpdatedBalance.GetUnknownLedgerEntries() + TempOldBalance.GetUnknownLedgerEntries()));
      }
      // Saves the target balance of every period, from the last period back to the first.
      for (I = (Periods.GetCount() - 1); (I >= 0); I--) {
        FAM.AddOrModifyBalance(NewBalances.GetPeriodBalance(ToId, Periods.GetPeriod(I).GetUniqueId()));
      }
    }
    
    /// <summary>
    /// Orders the list by original id for printing; UpdateMultipleAccounts sorts by new id again,
    /// so this order does not affect merging.
    /// </summary>
    internal void PrintReport(IRendableReportData Report) {
      FAccounts.SortByOriginalId();
      TReportGeneratorManager.GetInstance().Print(Report, null);
    }
    
    public TConvertAccountManager(IAccountsManager aAccountsManager, [In()] 
            string aConvertTableFileName, [In()] 
            string aConvertGroupTableName) : 
            base() {
      FAccounts = new TConvertAccountList(true);
      FAM = aAccountsManager;
      FConvertTable = TStructuredInfoManager.GetInstance().GetModel(aConvertTableFileName, null, true);
      FConvertGroupTable = TStructuredInfoManager.GetInstance().GetModel(aConvertGroupTableName, null, true);
      FRemoveAccounts = new TInterfaceList();
      FDummyDataProvider = new TDataProvider();
    }
    
    /// <summary>
    /// Closes both table models and frees the list; a second call does nothing.
    /// </summary>
    public virtual void Dispose() {
      if (!Disposed_) {
        if ((FConvertTable != null)) {
          TStructuredInfoManager.GetInstance().CloseModel(FConvertTable, false);
        }
        if ((FConvertGroupTable != null)) {
          TStructuredInfoManager.GetInstance().CloseModel(FConvertGroupTable, false);
        }
        FRemoveAccounts = null;
        FAccounts.Free();
        FDummyDataProvider = null;
        Disposed_ = true;
      }
    }
    
    /// <summary>
    /// Returns the form's result; nothing is written unless it is true. The report is printed
    /// before UpdateAccounts because that method overwrites the originals' ids and names, which the
    /// report shows as the old values.
    /// </summary>
    public bool Execute(bool KeepOldAccountNames, bool RemoveAccountWithNoBalance, [In()] 
            [Optional()] [DefaultParameterValue(null)] 
            IChartOfAccounts COA, [Optional()] [DefaultParameterValue(true)] 
            bool AskForPrintOut) {
      bool Result;
      IRendableReportData ReportData;
      GetAccounts(RemoveAccountWithNoBalance);
      FAccounts.InitializeItems(KeepOldAccountNames, COA);
      Result = TConvertAccountsForm.Execute(FAccounts, FAM, COA, AskForPrintOut);
      if (Result) {
        // The question defaults to No, so the report prints only on an explicit Yes.
        if ((AskForPrintOut && (TMEPMessages.AskMsg(2538, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AskToPrintConversionReport, TAskMsgBtn.abNO) == TAskMsgResult.AskYesResult))) {
          ReportData = new TReport(this);
          PrintReport(ReportData);
        }
        UpdateAccounts(KeepOldAccountNames);
      }
      return Result;
    }
    
    /// <summary>
    /// Intended for the OnGetAdditionalAccounts handler: reuses an entry already found by that id,
    /// else creates a new account and maps it through AddAccount. HasValue is set in both cases so
    /// GetAccounts' removal pass keeps it.
    /// </summary>
    public void AddAdditionalAccount([In()] 
            string AccountId, [In()] 
            string AccountName, TAccountType AccountType, bool Internal) {
      TConvertAccount TmpConvertAccount = FAccounts.Find(AccountId);
      if ((TmpConvertAccount == null)) {
        IAccount Temp = FAM.NewAccount();
        Temp.AccountId = AccountId;
        Temp.SetAccountName(AccountName);
        Temp.SetAccountType(AccountType);
        Temp.SetInternal(Internal);
        TmpConvertAccount = AddAccount(Temp);
      }
      TmpConvertAccount.HasValue = true;
    }
    
    public TConvertAccount GetConvertAccount([In()] 
            string OriginalAccountId) {
      return FAccounts.Find(OriginalAccountId);
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnGetAdditionalAccounts() {
      return FOnGetAdditionalAccounts;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnGetAdditionalAccounts(TNotifyEvent Value) {
      FOnGetAdditionalAccounts = Value;
    }
    
    /// <summary>
    /// Holds a single handler: adding replaces any previous one, and removing clears it only when
    /// the same handler is passed.
    /// </summary>
    [Browsable(false)]
    public event TNotifyEvent OnGetAdditionalAccounts {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        set_OnGetAdditionalAccounts(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
        if ((FOnGetAdditionalAccounts == value)) {
          set_OnGetAdditionalAccounts(null);
        }
      }
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnUpdateAccounts() {
      return FOnUpdateAccounts;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnUpdateAccounts(TNotifyEvent Value) {
      FOnUpdateAccounts = Value;
    }
    
    /// <summary>
    /// Same single-handler behaviour as OnGetAdditionalAccounts.
    /// </summary>
    [Browsable(false)]
    public event TNotifyEvent OnUpdateAccounts {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        set_OnUpdateAccounts(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
        if ((FOnUpdateAccounts == value)) {
          set_OnUpdateAccounts(null);
        }
      }
    }
    
    [Browsable(false)]
    public IAccountsManager AccountsManager {
      get {
        return FAM;
      }
    }
    
    [Browsable(false)]
    public TStructuredInfo ConvertTable {
      get {
        return FConvertTable;
      }
    }
    
    [Browsable(false)]
    public TStructuredInfo ConvertGroupTable {
      get {
        return FConvertGroupTable;
      }
    }
    
    [Browsable(false)]
    public TConvertAccountList Accounts {
      get {
        return FAccounts;
      }
    }
    
    
    /// <summary>
    /// This and the following members forward object-model helpers to TObjectHelper with this
    /// instance or Self.
    /// </summary>
    public void Free() {
      TObjectHelper.Free(this);
    }
    
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(4u)]
    public static string ClassName(MetaBt Self) {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(MetaBt Self, [In()] string Name) {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(4u)]
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaBt Self) {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(4u)]
    public static Type ClassInfo(MetaBt Self) {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(MetaBt Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(MetaBt Self, [In()] string AName) {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(MetaBt Self, System.Reflection.MemberInfo ACode) {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In()] string AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    static TConvertAccountManager() {
      RuntimeHelpers.RunClassConstructor(typeof(ConvertAccountManagerUnit.Units.ConvertAccountManagerUnit).TypeHandle);
    }
    
    /// <summary>
    /// True as soon as a financial year balance has a non-zero opening, ledger entries or unknown
    /// ledger entries; an empty year list gives false.
    /// </summary>
    private static bool AHasAtLeastOneBalanceNotNull([In()] 
            IAccount Account, [In()] 
            IFinancialYearList Years) {
      int I;
      int _;
      bool Result = true;
      _ = (Years.GetCount() - 1);
      for (I = 0; (I <= _); I++) {
        IBalance local = Account.GetFinancialYearBalance(Years.GetFinancialYear(I).GetUniqueId());
        if (((local.GetOpening() 
                  != ((Currency)(0))) 
                  || ((local.GetLedgerEntries() 
                  != ((Currency)(0))) 
                  || (local.GetUnknownLedgerEntries() 
                  != ((Currency)(0)))))) {
          return Result;
        }
      }
      Result = false;
      return Result;
    }
    
    /// <summary>
    /// True when the ledger-entry query for the account's unique id returns at least one entry.
    /// </summary>
    private static bool AHasAcctingTrans([In()] 
            TConvertAccountManager Self, [In()] 
            IAccount Account) {
      bool Result;
      ILedgerEntryQuery Query = Self.FAM.NewLedgerEntryQuery();
      Query.SetAccountUniqueId(Account.GetUniqueId());
      Result = (Self.FAM.GetLedgerEntryList(Query).GetCount() > 0);
      return Result;
    }
    
    /// <summary>
    /// Two-section report: each conversion as old id, old name, new id and new name, then the
    /// removed accounts. It reads the manager's lists directly, so it must run before
    /// UpdateAccounts changes them.
    /// </summary>
    internal class TReport : TCyveviaReport {
      /// <summary>
      /// Column offsets matching the literal positions 0, 20, 80 and 100 passed to TextPrint below.
      /// </summary>
      internal const byte ColPos1 = 0;
      internal const byte ColPos2 = 20;
      internal const byte ColPos3 = 80;
      internal const byte ColPos4 = 100;
      internal TConvertAccountManager FManager;
      /// <summary>
      /// Set once Body reaches the removed section, so pages started after that show the
      /// removed-accounts title in Header.
      /// </summary>
      internal bool FPrintingRemoved;
      
      public TReport(TConvertAccountManager aManager) : 
              base(aManager.FDummyDataProvider, "") {
        FManager = aManager;
      }
      
      /// <summary>
      /// Prints the title of whichever section is being printed when a page starts.
      /// </summary>
      public override void Header(int aPage) {
        if (FPrintingRemoved) {
          TextPrint(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.rptRemovedAccounts, 0, "BM", TTabAlignment.taLeftJustify, GlueToRightMargin());
          NewRow();
        }
        else {
          TextPrint(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.rptConvertFromAccount, 0, "BM", TTabAlignment.taLeftJustify);
          TextPrint(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.rptConvertToAccount, 80, "BM", TTabAlignment.taLeftJustify);
          NewRow();
        }
      }
      
      /// <summary>
      /// Prints one row per conversion entry in FAccounts, then sets FPrintingRemoved, prints the
      /// removed-accounts title, and lists each account in FRemoveAccounts by id and name.
      /// </summary>
      public override void Body() {
        int I;
        int _;
        TConvertAccount TempConvertAccount;
        _ = (FManager.FAccounts.Count - 1);
        for (I = 0; (I <= _); I++) {
          TempConvertAccount = FManager.FAccounts[I];
          TextPrint(TempConvertAccount.Original.AccountId, 0, "NM", TTabAlignment.taLeftJustify);
          TextPrint(TempConvertAccount.Original.GetAccountName(), 20, "NM", TTabAlignment.taLeftJustify, 75);
          TextPrint(TempConvertAccount.NewId, 80, "NM", TTabAlignment.taLeftJustify);
          TextPrint(TempConvertAccount.NewName, 100, "NM", TTabAlignment.taLeftJustify, GlueToRightMargin());
          NewRow();
        }
        FPrintingRemoved = true;
        TextPrint(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.rptRemovedAccounts, 0, "BM", TTabAlignment.taLeftJustify, GlueToRightMargin());
        NewRow();
        int __1 = (FManager.FRemoveAccounts.GetCount() - 1);
        for (I = 0; (I <= __1); I++) {
          IAccount TempAccount = ((IAccount)(FManager.FRemoveAccounts.Get(I)));
          TextPrint(TempAccount.AccountId, 0, "NM", TTabAlignment.taLeftJustify);
          TextPrint(TempAccount.GetAccountName(), 20, "NM", TTabAlignment.taLeftJustify);
          NewRow();
        }
      }
      
      static TReport() {
        RuntimeHelpers.RunClassConstructor(typeof(ConvertAccountManagerUnit.Units.ConvertAccountManagerUnit).TypeHandle);
      }
    }
  }
}
