/*
 * Holds an account query as eighteen criterion objects and turns it into a report of the accounts
 * that match. Execute first checks that a current financial year is loaded, that the file is
 * imported and that the statement suits the chart of accounts in use. CreateHitsList then walks
 * that year's accounts in account-id order, runs the criteria as a short-circuit chain and keeps a
 * TAccountReportData row for each account that passes. The rows, the text of each criterion and
 * two flags from the date criterion go into a TAccountPrnPage, which is returned as the report.
 * Read and Write move the criteria to and from XML, and Dispose frees them, so both constructors
 * fill every field before anything else uses it.
 */
namespace AccountStatementUnit {
  using System = global::System; // the System unit class that Borland.Delphi.Units brings in would hide the namespace
  using System.ComponentModel;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Delphi.Units;
  using Borland.Delphi.System;
  using Borland.Delphi.Classes;
  using TestUnit;
  using ReportTypesUnit;
  using XmlUnit;
  using SortedObjectListUnit;
  using TaStatementUnit;
  using TaExpressionUnit;
  using AccountsManagerInterfaceUnit;
  using AccountIdExpressionUnit;
  using AmountExpressionUnit;
  using CountExpressionUnit;
  using DateExpressionUnit;
  using TransactionAnalysisTypes;
  /// <summary>
  /// Each field is one criterion; an account is a hit only when every criterion reached in
  /// CreateHitsList's evaluation chain accepts it.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("AccountStatementUnit")]
  public class TAccountStatement : TaStatementUnit.TTaStatement {
    /// <summary>
    /// The account-id criterion is the first test in CreateHitsList. It alone decides which
    /// chart-of-accounts types the statement suits, and it is the only criterion the special
    /// create-and-edit setup changes.
    /// </summary>
    internal AccountIdExpressionUnit.TAccountIdExpression FAccountIdExpression;
    internal CountExpressionUnit.TAccountLedgerEntryCountExpression FAccountLedgerEntryCountExpression;
    internal AmountExpressionUnit.TAccountBalanceChangeExpression FAccountBalanceChangeExpression;
    internal AmountExpressionUnit.TAccountOpeningBalanceExpression FAccountOpeningBalanceExpression;
    internal AmountExpressionUnit.TAccountClosingBalanceExpression FAccountClosingBalanceExpression;
    internal AmountExpressionUnit.TAccountOccurringBalanceExpression FAccountOccurringBalanceExpression;
    /// <summary>
    /// This object is not evaluated on its own: CreateHitsList passes it to
    /// FAccountOccurringBalanceExpression, and StatementContainsSomething does not consult it.
    /// </summary>
    internal CountExpressionUnit.TAccountBalanceOccurrenceCountExpression FAccountBalanceOccurrenceCountExpression;
    internal AmountExpressionUnit.TAccountOccurringLedgerEntryExpression FAccountOccurringLedgerEntryExpression;
    /// <summary>
    /// Like the balance occurrence count, this object is only passed along, here to
    /// FAccountOccurringLedgerEntryExpression.
    /// </summary>
    internal CountExpressionUnit.TAccountLedgerEntryOccurrenceCountExpression FAccountLedgerEntryOccurrenceCountExpression;
    /// <summary>
    /// Besides its own test, the date criterion is passed into the opening, closing and occurring
    /// period criteria, and Execute reads two flags from it for the print page.
    /// </summary>
    internal DateExpressionUnit.TAccountJournalEntryDateExpression FAccountJournalEntryDateExpression;
    internal CountExpressionUnit.TAccountPeriodLedgerEntryCountExpression FAccountPeriodLedgerEntryCountExpression;
    internal AmountExpressionUnit.TAccountPeriodBalanceChangeExpression FAccountPeriodBalanceChangeExpression;
    internal AmountExpressionUnit.TAccountOpeningPeriodBalanceExpression FAccountOpeningPeriodBalanceExpression;
    internal AmountExpressionUnit.TAccountClosingPeriodBalanceExpression FAccountClosingPeriodBalanceExpression;
    internal AmountExpressionUnit.TAccountOccurringPeriodBalanceExpression FAccountOccurringPeriodBalanceExpression;
    /// <summary>
    /// Only passed along, to FAccountOccurringPeriodBalanceExpression; StatementContainsSomething
    /// ignores it.
    /// </summary>
    internal CountExpressionUnit.TAccountPeriodBalanceOccurrenceCountExpression FAccountPeriodBalanceOccurrenceCountExpression;
    internal AmountExpressionUnit.TAccountOccurringPeriodLedgerEntryExpression FAccountOccurringPeriodLedgerEntryExpression;
    /// <summary>
    /// Only passed along, to FAccountOccurringPeriodLedgerEntryExpression;
    /// StatementContainsSomething ignores it.
    /// </summary>
    internal CountExpressionUnit.TAccountPeriodLedgerEntryOccurrenceCountExpression FAccountPeriodLedgerEntryOccurrenceCountExpression;
    /// <summary>
    /// Gives every criterion a fresh instance, so an unconfigured statement still has objects to
    /// evaluate, write and free. Read and Dispose call Free on all eighteen fields, so each one
    /// must be set.
    /// </summary>
    public TAccountStatement() {
      this.FAccountIdExpression = new AccountIdExpressionUnit.TAccountIdExpression();
      this.FAccountLedgerEntryCountExpression = new CountExpressionUnit.TAccountLedgerEntryCountExpression();
      this.FAccountBalanceChangeExpression = new AmountExpressionUnit.TAccountBalanceChangeExpression();
      this.FAccountOpeningBalanceExpression = new AmountExpressionUnit.TAccountOpeningBalanceExpression();
      this.FAccountClosingBalanceExpression = new AmountExpressionUnit.TAccountClosingBalanceExpression();
      this.FAccountOccurringBalanceExpression = new AmountExpressionUnit.TAccountOccurringBalanceExpression();
      this.FAccountBalanceOccurrenceCountExpression = new CountExpressionUnit.TAccountBalanceOccurrenceCountExpression();
      this.FAccountOccurringLedgerEntryExpression = new AmountExpressionUnit.TAccountOccurringLedgerEntryExpression();
      this.FAccountLedgerEntryOccurrenceCountExpression = new CountExpressionUnit.TAccountLedgerEntryOccurrenceCountExpression();
      this.FAccountJournalEntryDateExpression = new DateExpressionUnit.TAccountJournalEntryDateExpression();
      this.FAccountPeriodLedgerEntryCountExpression = new CountExpressionUnit.TAccountPeriodLedgerEntryCountExpression();
      this.FAccountPeriodBalanceChangeExpression = new AmountExpressionUnit.TAccountPeriodBalanceChangeExpression();
      this.FAccountOpeningPeriodBalanceExpression = new AmountExpressionUnit.TAccountOpeningPeriodBalanceExpression();
      this.FAccountClosingPeriodBalanceExpression = new AmountExpressionUnit.TAccountClosingPeriodBalanceExpression();
      this.FAccountOccurringPeriodBalanceExpression = new AmountExpressionUnit.TAccountOccurringPeriodBalanceExpression();
      this.FAccountPeriodBalanceOccurrenceCountExpression = new CountExpressionUnit.TAccountPeriodBalanceOccurrenceCountExpression();
      this.FAccountOccurringPeriodLedgerEntryExpression = new AmountExpressionUnit.TAccountOccurringPeriodLedgerEntryExpression();
      this.FAccountPeriodLedgerEntryOccurrenceCountExpression = new CountExpressionUnit.TAccountPeriodLedgerEntryOccurrenceCountExpression();
    }
    /// <summary>
    /// Creates the same default objects first, because Read starts by freeing every field before
    /// replacing it with the expression read from AStatementNode. VersionNumber is passed through
    /// to the base Read and to each expression read.
    /// </summary>
    public TAccountStatement(Borland.Vcl.IXMLNode AStatementNode, int VersionNumber) {
      this.FAccountIdExpression = new AccountIdExpressionUnit.TAccountIdExpression();
      this.FAccountLedgerEntryCountExpression = new CountExpressionUnit.TAccountLedgerEntryCountExpression();
      this.FAccountBalanceChangeExpression = new AmountExpressionUnit.TAccountBalanceChangeExpression();
      this.FAccountOpeningBalanceExpression = new AmountExpressionUnit.TAccountOpeningBalanceExpression();
      this.FAccountClosingBalanceExpression = new AmountExpressionUnit.TAccountClosingBalanceExpression();
      this.FAccountOccurringBalanceExpression = new AmountExpressionUnit.TAccountOccurringBalanceExpression();
      this.FAccountBalanceOccurrenceCountExpression = new CountExpressionUnit.TAccountBalanceOccurrenceCountExpression();
      this.FAccountOccurringLedgerEntryExpression = new AmountExpressionUnit.TAccountOccurringLedgerEntryExpression();
      this.FAccountLedgerEntryOccurrenceCountExpression = new CountExpressionUnit.TAccountLedgerEntryOccurrenceCountExpression();
      this.FAccountJournalEntryDateExpression = new DateExpressionUnit.TAccountJournalEntryDateExpression();
      this.FAccountPeriodLedgerEntryCountExpression = new CountExpressionUnit.TAccountPeriodLedgerEntryCountExpression();
      this.FAccountPeriodBalanceChangeExpression = new AmountExpressionUnit.TAccountPeriodBalanceChangeExpression();
      this.FAccountOpeningPeriodBalanceExpression = new AmountExpressionUnit.TAccountOpeningPeriodBalanceExpression();
      this.FAccountClosingPeriodBalanceExpression = new AmountExpressionUnit.TAccountClosingPeriodBalanceExpression();
      this.FAccountOccurringPeriodBalanceExpression = new AmountExpressionUnit.TAccountOccurringPeriodBalanceExpression();
      this.FAccountPeriodBalanceOccurrenceCountExpression = new CountExpressionUnit.TAccountPeriodBalanceOccurrenceCountExpression();
      this.FAccountOccurringPeriodLedgerEntryExpression = new AmountExpressionUnit.TAccountOccurringPeriodLedgerEntryExpression();
      this.FAccountPeriodLedgerEntryOccurrenceCountExpression = new CountExpressionUnit.TAccountPeriodLedgerEntryOccurrenceCountExpression();
      this.Read(AStatementNode, VersionNumber);
    }
    /// <summary>
    /// The Disposed_ flag makes a second call do nothing, so each criterion is freed once; the flag
    /// is set only after base.Dispose returns.
    /// </summary>
    public override void Dispose() {
      if (!this.Disposed_) {
        this.FAccountIdExpression.Free();
        this.FAccountLedgerEntryCountExpression.Free();
        this.FAccountBalanceChangeExpression.Free();
        this.FAccountOpeningBalanceExpression.Free();
        this.FAccountClosingBalanceExpression.Free();
        this.FAccountOccurringBalanceExpression.Free();
        this.FAccountBalanceOccurrenceCountExpression.Free();
        this.FAccountOccurringLedgerEntryExpression.Free();
        this.FAccountLedgerEntryOccurrenceCountExpression.Free();
        this.FAccountJournalEntryDateExpression.Free();
        this.FAccountPeriodLedgerEntryCountExpression.Free();
        this.FAccountPeriodBalanceChangeExpression.Free();
        this.FAccountOpeningPeriodBalanceExpression.Free();
        this.FAccountClosingPeriodBalanceExpression.Free();
        this.FAccountOccurringPeriodBalanceExpression.Free();
        this.FAccountPeriodBalanceOccurrenceCountExpression.Free();
        this.FAccountOccurringPeriodLedgerEntryExpression.Free();
        this.FAccountPeriodLedgerEntryOccurrenceCountExpression.Free();
        base.Dispose();
        this.Disposed_ = true;
      }
    }
    /// <summary>
    /// Builds an unsorted list of TAccountReportData rows, one for each account of the current
    /// financial year that passes the criteria, in the order the query returns them. Rows for
    /// accounts that fail are freed here, and the caller receives the returned list. When
    /// ADateExpressionDetermineSelection is true, the date criterion's result can drop an account;
    /// when it is false, the date criterion is still evaluated but its result does not filter.
    /// </summary>
    public SortedObjectListUnit.TSortedObjectList CreateHitsList(TaStatementUnit.ITaNotifyApp AppData, bool ADateExpressionDetermineSelection) {
      SortedObjectListUnit.TSortedObjectList result = new SortedObjectListUnit.TSortedObjectList();
      AccountsManagerInterfaceUnit.IAccount Account = null;
      AccountsManagerInterfaceUnit.IAccountList AccountList = null;
      TestUnit.TAccountList AllAccountData = null;
      TestUnit.TAccountDateAndAmountList AccountDateAndAmountList = null;
      AccountsManagerInterfaceUnit.IAccountQuery Query = null;
      TAccountReportData AccountReportData = null;
      int CurrentFinancialYearUniqueId = 0;
      bool LocalAccountDateAndAmountList = false;
      bool Hit = false;
      // With sorting off, Add appends, so the rows stay in the order the accounts are visited.
      result.Sorted = false;
      // The unique id selects the year for the account query and is also passed to the opening,
      // closing and occurring balance criteria.
      CurrentFinancialYearUniqueId = AppData.GetCurrentFinancialYearUniqueId();
      Query = AppData.GetAccountsManager().NewAccountQuery();
      Query.SetSortOrder(AccountsManagerInterfaceUnit.TAccountSortOrder.asoAccountId);
      Query.SetFinancialYearUniqueId(CurrentFinancialYearUniqueId);
      AccountList = AppData.GetAccountsManager().GetAccountList(Query);
      // The bound is Count - 1, so an empty account list produces no rows and an empty result.
      for (int i = 0; i <= AccountList.GetCount() - 1; i++) {
        Account = AccountList.GetAccount(i);
        // A row is created for every account, including those that fail, and it is filled as the
        // criteria run. At the bottom of the loop it is either added to the result or freed.
        AccountReportData = new TAccountReportData();
        AccountReportData.AccountId = Account.AccountId;
        AccountReportData.AccountName = Account.GetAccountName();
        // Only accounts of type atBalance are flagged as asset or liability accounts; every other
        // type gives false.
        AccountReportData.IsAssetOrLiabilityAccount = Account.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.atBalance;
        // The account-id test comes first. An account that fails it skips all transaction-data
        // work and leaves Hit false.
        Hit = FAccountIdExpression.Evaluate(AppData, AccountReportData.AccountId);
        if (Hit) {
          // Transaction data for every account in the list, between the year's begin and end
          // dates, is loaded once, when the first account passes the id test. It is then reused
          // for all later accounts.
          if (AllAccountData == null) {
            AllAccountData = TestUnit.Units.TestUnit.GetAllAccountData(((AMTaDbQueryUnit.ITaDbQuery)(AppData.GetAccountsManager())).GetAccountsDatabase(), AccountList, AppData.GetCurrentFinancialYear().GetBeginDate(), AppData.GetCurrentFinancialYear().GetEndDate());
          }
          LocalAccountDateAndAmountList = false;
          // The lookup is by the account's unique id; an account with no entries gets null here.
          AccountDateAndAmountList = AllAccountData.GetDateAndAmountList(Account.GetUniqueId());
          // Such an account gets an empty list of its own, so the criteria still run on it (for
          // example, a ledger entry count of zero). The flag records that this list, unlike one
          // taken from AllAccountData, must be freed here.
          if (AccountDateAndAmountList == null) {
            AccountDateAndAmountList = new TestUnit.TAccountDateAndAmountList();
            LocalAccountDateAndAmountList = true;
          }
          // The && chain stops at the first criterion that rejects, so the row's out fields after
          // that point are not written by this call. The two occurrence count objects are not
          // tested separately; each is passed to its matching occurring criterion.
          Hit = FAccountLedgerEntryCountExpression.Evaluate(AppData, AccountDateAndAmountList, out AccountReportData.LedgerEntryCount) && FAccountBalanceChangeExpression.Evaluate(AppData, AccountDateAndAmountList, out AccountReportData.BalanceChangeDebit, out AccountReportData.BalanceChangeCredit) && FAccountOpeningBalanceExpression.Evaluate(AppData, CurrentFinancialYearUniqueId, Account, out AccountReportData.OpeningBalance) && FAccountClosingBalanceExpression.Evaluate(AppData, CurrentFinancialYearUniqueId, Account, out AccountReportData.ClosingBalance) && FAccountOccurringBalanceExpression.Evaluate(AppData, CurrentFinancialYearUniqueId, Account, AccountDateAndAmountList, FAccountBalanceOccurrenceCountExpression) && FAccountOccurringLedgerEntryExpression.Evaluate(AppData, CurrentFinancialYearUniqueId, Account, AccountDateAndAmountList, FAccountLedgerEntryOccurrenceCountExpression);
          if (Hit) {
            // The date criterion runs before the period criteria, and each of those receives this
            // same date expression object.
            bool ExpressionContainsSomething = FAccountJournalEntryDateExpression.Evaluate(AppData, AccountDateAndAmountList);
            // Example: with ADateExpressionDetermineSelection false, the first term is true
            // whatever the date result, so only the six period criteria decide. With it true and a
            // date result of false, the chain stops at once and the account is dropped.
            Hit = (!ADateExpressionDetermineSelection || ExpressionContainsSomething) && FAccountPeriodLedgerEntryCountExpression.Evaluate(AccountDateAndAmountList, out AccountReportData.PeriodLedgerEntryCount) && FAccountPeriodBalanceChangeExpression.Evaluate(AppData, AccountDateAndAmountList, out AccountReportData.PeriodBalanceChangeDebit, out AccountReportData.PeriodBalanceChangeCredit) && FAccountOpeningPeriodBalanceExpression.Evaluate(AppData, CurrentFinancialYearUniqueId, Account, AccountDateAndAmountList, FAccountJournalEntryDateExpression, out AccountReportData.OpeningPeriodBalance) && FAccountClosingPeriodBalanceExpression.Evaluate(AppData, CurrentFinancialYearUniqueId, Account, AccountDateAndAmountList, FAccountJournalEntryDateExpression, out AccountReportData.ClosingPeriodBalance) && FAccountOccurringPeriodBalanceExpression.Evaluate(AppData, Account, AccountDateAndAmountList, FAccountJournalEntryDateExpression, FAccountPeriodBalanceOccurrenceCountExpression) && FAccountOccurringPeriodLedgerEntryExpression.Evaluate(AppData, Account, AccountDateAndAmountList, FAccountJournalEntryDateExpression, FAccountPeriodLedgerEntryOccurrenceCountExpression);
          }
          // Only the empty list made above is freed; lists taken from AllAccountData stay with
          // that collection.
          if (LocalAccountDateAndAmountList) {
            AccountDateAndAmountList.Free();
          }
        }
        // A hit hands the row to the result list. Otherwise the row is freed, which also covers
        // accounts that failed the id test.
        if (Hit) {
          result.Add(AccountReportData);
        }
        else {
          AccountReportData.Free();
        }
      }
      // The shared transaction data is freed only after the loop, because each account's list was
      // taken from it.
      AllAccountData.Free();
      return result;
    }
    /// <summary>
    /// Produces the report page for this statement and returns true only when a current financial
    /// year exists, the file is imported and the statement is valid for the chart-of-accounts type
    /// in use. On any other path Report is null and ErrMsg holds the message, set either here or by
    /// the validity check.
    /// </summary>
    public override bool Execute(TaStatementUnit.ITaNotifyApp AppData, [System.Runtime.InteropServices.In]string AQueryID, [System.Runtime.InteropServices.In]string QueryName, [System.Runtime.InteropServices.In]TaStatementUnit.TTaStatementExecuteOptions ExecuteOptions, out ReportTypesUnit.IRendableReportData Report, out string ErrMsg) {
      TAccountPrnPage AccountPrnPage = null;
      SortedObjectListUnit.TSortedObjectList HitsList = null;
      AccountsManagerInterfaceUnit.IFinancialYear FinancialYear = null;
      AccountsManagerInterfaceUnit.IAccountsManager AccountsManager = null;
      bool result = false;
      // Starts empty; on the validity path, the check below overwrites it through its out
      // parameter.
      ErrMsg = "";
      AccountsManager = AppData.GetAccountsManager();
      // A missing current financial year, or one whose file was not imported, is refused with a
      // message and no report, because the code below reads that year's dates.
      if (AppData.GetCurrentFinancialYear() == null || !AppData.FileIsImported()) {
        ErrMsg = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStrExecutingAndNoSieFileHasBeenRead");
      }
      else {
        // Any answer other than sivfccoataTrue leaves result false and builds no page, and the
        // check's own message stays in ErrMsg.
        if (StatementIsValidForCurrentChartOfAccountsType(AccountsManager, out ErrMsg) == TStatementIsValidForCurrentCOATAnswer.sivfccoataTrue) {
          // Passed as false, so the date criterion is evaluated but cannot drop accounts on its
          // own; the page receives the date flags instead.
          bool ADateExpressionDetermineSelection = false;
          HitsList = CreateHitsList(AppData, ADateExpressionDetermineSelection);
          FinancialYear = AppData.GetCurrentFinancialYear();
          // The page receives the hits and whether the date criterion is set. It also gets the
          // date criterion's answer on allowing opening and closing period balance criteria, plus
          // the stored query data for AQueryID over the year's begin and end dates.
          AccountPrnPage = new TAccountPrnPage(AppData, ExecuteOptions, HitsList, DateExpressionContainsSomething(), DateExpressionAllowsOpeningPeriodAndClosingBalanceExpressions(), QueryName, AppData.GetQueryData()[AQueryID, FinancialYear.GetBeginDate(), FinancialYear.GetEndDate()]);
          AccountPrnPage.Headline = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStr212");
          AccountPrnPage.QueryName = QueryName;
          AccountPrnPage.NumberOfWhat = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStrNumberOfAccounts");
          // The hit count is the number of rows that passed CreateHitsList.
          AccountPrnPage.NumberOfHits = HitsList.Count;
          // A non-empty statement lists the text of all eighteen criteria, including the four
          // occurrence counts that StatementContainsSomething ignores. An empty statement gets the
          // single all-accounts text instead.
          if (StatementContainsSomething()) {
            // Only the account-id criterion's text call takes the extra fourth flag.
            AccountPrnPage.AddToExpressionList(FAccountIdExpression.ExpressionAsText(true, AppData, true, true));
            AccountPrnPage.AddToExpressionList(FAccountLedgerEntryCountExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountBalanceChangeExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountOpeningBalanceExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountClosingBalanceExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountOccurringBalanceExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountBalanceOccurrenceCountExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountOccurringLedgerEntryExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountLedgerEntryOccurrenceCountExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountJournalEntryDateExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountPeriodLedgerEntryCountExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountPeriodBalanceChangeExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountOpeningPeriodBalanceExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountClosingPeriodBalanceExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountOccurringPeriodBalanceExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountPeriodBalanceOccurrenceCountExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountOccurringPeriodLedgerEntryExpression.ExpressionAsText(true, AppData, true));
            AccountPrnPage.AddToExpressionList(FAccountPeriodLedgerEntryOccurrenceCountExpression.ExpressionAsText(true, AppData, true));
          }
          else {
            AccountPrnPage.AddToExpressionList(StatementAsTextIfEmpty());
          }
          result = true;
        }
      }
      // AccountPrnPage is assigned only on the success path, so Report is null whenever result is
      // false.
      Report = AccountPrnPage;
      return result;
    }
    /// <summary>
    /// Replaces every criterion with the one read from AStatementNode. The base state is read
    /// first; then each old object is freed and ReadExpression is called once per expression type,
    /// with its result cast to the field's class. Every field must hold an object on entry, which
    /// both constructors ensure.
    /// </summary>
    public override void Read(Borland.Vcl.IXMLNode AStatementNode, int VersionNumber) {
      base.Read(AStatementNode, VersionNumber);
      this.FAccountIdExpression.Free();
      this.FAccountLedgerEntryCountExpression.Free();
      this.FAccountBalanceChangeExpression.Free();
      this.FAccountOpeningBalanceExpression.Free();
      this.FAccountClosingBalanceExpression.Free();
      this.FAccountOccurringBalanceExpression.Free();
      this.FAccountBalanceOccurrenceCountExpression.Free();
      this.FAccountOccurringLedgerEntryExpression.Free();
      this.FAccountLedgerEntryOccurrenceCountExpression.Free();
      this.FAccountJournalEntryDateExpression.Free();
      this.FAccountPeriodLedgerEntryCountExpression.Free();
      this.FAccountPeriodBalanceChangeExpression.Free();
      this.FAccountOpeningPeriodBalanceExpression.Free();
      this.FAccountClosingPeriodBalanceExpression.Free();
      this.FAccountOccurringPeriodBalanceExpression.Free();
      this.FAccountPeriodBalanceOccurrenceCountExpression.Free();
      this.FAccountOccurringPeriodLedgerEntryExpression.Free();
      this.FAccountPeriodLedgerEntryOccurrenceCountExpression.Free();
      // Each cast assumes ReadExpression returns the class that matches the expression type passed
      // to it.
      this.FAccountIdExpression = ((AccountIdExpressionUnit.TAccountIdExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountId, AStatementNode, VersionNumber)));
      this.FAccountLedgerEntryCountExpression = ((CountExpressionUnit.TAccountLedgerEntryCountExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountLedgerEntryCount, AStatementNode, VersionNumber)));
      this.FAccountBalanceChangeExpression = ((AmountExpressionUnit.TAccountBalanceChangeExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountBalanceChange, AStatementNode, VersionNumber)));
      this.FAccountOpeningBalanceExpression = ((AmountExpressionUnit.TAccountOpeningBalanceExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountOpeningBalance, AStatementNode, VersionNumber)));
      this.FAccountClosingBalanceExpression = ((AmountExpressionUnit.TAccountClosingBalanceExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountClosingBalance, AStatementNode, VersionNumber)));
      this.FAccountOccurringBalanceExpression = ((AmountExpressionUnit.TAccountOccurringBalanceExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountOccurringBalance, AStatementNode, VersionNumber)));
      this.FAccountBalanceOccurrenceCountExpression = ((CountExpressionUnit.TAccountBalanceOccurrenceCountExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountBalanceOccurrenceCount, AStatementNode, VersionNumber)));
      this.FAccountOccurringLedgerEntryExpression = ((AmountExpressionUnit.TAccountOccurringLedgerEntryExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountOccurringLedgerEntry, AStatementNode, VersionNumber)));
      this.FAccountLedgerEntryOccurrenceCountExpression = ((CountExpressionUnit.TAccountLedgerEntryOccurrenceCountExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountLedgerEntryOccurrenceCount, AStatementNode, VersionNumber)));
      this.FAccountJournalEntryDateExpression = ((DateExpressionUnit.TAccountJournalEntryDateExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountJournalEntryDate, AStatementNode, VersionNumber)));
      this.FAccountPeriodLedgerEntryCountExpression = ((CountExpressionUnit.TAccountPeriodLedgerEntryCountExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountPeriodLedgerEntryCount, AStatementNode, VersionNumber)));
      this.FAccountPeriodBalanceChangeExpression = ((AmountExpressionUnit.TAccountPeriodBalanceChangeExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountPeriodBalanceChange, AStatementNode, VersionNumber)));
      this.FAccountOpeningPeriodBalanceExpression = ((AmountExpressionUnit.TAccountOpeningPeriodBalanceExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountOpeningPeriodBalance, AStatementNode, VersionNumber)));
      this.FAccountClosingPeriodBalanceExpression = ((AmountExpressionUnit.TAccountClosingPeriodBalanceExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountClosingPeriodBalance, AStatementNode, VersionNumber)));
      this.FAccountOccurringPeriodBalanceExpression = ((AmountExpressionUnit.TAccountOccurringPeriodBalanceExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountOccurringPeriodBalance, AStatementNode, VersionNumber)));
      this.FAccountPeriodBalanceOccurrenceCountExpression = ((CountExpressionUnit.TAccountPeriodBalanceOccurrenceCountExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountPeriodBalanceOccurrenceCount, AStatementNode, VersionNumber)));
      this.FAccountOccurringPeriodLedgerEntryExpression = ((AmountExpressionUnit.TAccountOccurringPeriodLedgerEntryExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountOccurringPeriodLedgerEntry, AStatementNode, VersionNumber)));
      this.FAccountPeriodLedgerEntryOccurrenceCountExpression = ((CountExpressionUnit.TAccountPeriodLedgerEntryOccurrenceCountExpression)(this.ReadExpression(TaExpressionUnit.TExpressionType.etAccountPeriodLedgerEntryOccurrenceCount, AStatementNode, VersionNumber)));
    }
    /// <summary>
    /// Writes the base statement, marks the node with StatementType Account, then adds one
    /// Expression child for each non-empty criterion, in field order. Empty criteria leave no
    /// element, so a statement with no criteria writes only the base data and the type attribute.
    /// </summary>
    public override void Write(Borland.Vcl.IXMLNode AStatementNode) {
      base.Write(AStatementNode);
      TXml.AddStringAttr(TXml.k.fy, AStatementNode, "StatementType", "Account");
      // The same guard is applied to all eighteen criteria, including the occurrence counts, so
      // they are saved whenever they hold something.
      if (FAccountIdExpression.ContainsSomething()) {
        FAccountIdExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountLedgerEntryCountExpression.ContainsSomething()) {
        FAccountLedgerEntryCountExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountBalanceChangeExpression.ContainsSomething()) {
        FAccountBalanceChangeExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountOpeningBalanceExpression.ContainsSomething()) {
        FAccountOpeningBalanceExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountClosingBalanceExpression.ContainsSomething()) {
        FAccountClosingBalanceExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountOccurringBalanceExpression.ContainsSomething()) {
        FAccountOccurringBalanceExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountBalanceOccurrenceCountExpression.ContainsSomething()) {
        FAccountBalanceOccurrenceCountExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountOccurringLedgerEntryExpression.ContainsSomething()) {
        FAccountOccurringLedgerEntryExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountLedgerEntryOccurrenceCountExpression.ContainsSomething()) {
        FAccountLedgerEntryOccurrenceCountExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountJournalEntryDateExpression.ContainsSomething()) {
        FAccountJournalEntryDateExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountPeriodLedgerEntryCountExpression.ContainsSomething()) {
        FAccountPeriodLedgerEntryCountExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountPeriodBalanceChangeExpression.ContainsSomething()) {
        FAccountPeriodBalanceChangeExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountOpeningPeriodBalanceExpression.ContainsSomething()) {
        FAccountOpeningPeriodBalanceExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountClosingPeriodBalanceExpression.ContainsSomething()) {
        FAccountClosingPeriodBalanceExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountOccurringPeriodBalanceExpression.ContainsSomething()) {
        FAccountOccurringPeriodBalanceExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountPeriodBalanceOccurrenceCountExpression.ContainsSomething()) {
        FAccountPeriodBalanceOccurrenceCountExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountOccurringPeriodLedgerEntryExpression.ContainsSomething()) {
        FAccountOccurringPeriodLedgerEntryExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
      if (FAccountPeriodLedgerEntryOccurrenceCountExpression.ContainsSomething()) {
        FAccountPeriodLedgerEntryOccurrenceCountExpression.Write(AStatementNode.AddChild("Expression", -1));
      }
    }
    /// <summary>
    /// True when any of fourteen criteria holds something. The four occurrence count criteria are
    /// not consulted, so a statement whose only content is an occurrence count is treated as empty
    /// here, and Execute then prints the all-accounts text.
    /// </summary>
    public override bool StatementContainsSomething() {
      return FAccountIdExpression.ContainsSomething() ||  FAccountLedgerEntryCountExpression.ContainsSomething() ||  FAccountBalanceChangeExpression.ContainsSomething() ||  FAccountOpeningBalanceExpression.ContainsSomething() ||  FAccountClosingBalanceExpression.ContainsSomething() ||  FAccountOccurringBalanceExpression.ContainsSomething() ||  FAccountOccurringLedgerEntryExpression.ContainsSomething() ||  FAccountJournalEntryDateExpression.ContainsSomething() ||  FAccountPeriodLedgerEntryCountExpression.ContainsSomething() ||  FAccountPeriodBalanceChangeExpression.ContainsSomething() ||  FAccountOpeningPeriodBalanceExpression.ContainsSomething() ||  FAccountClosingPeriodBalanceExpression.ContainsSomething() ||  FAccountOccurringPeriodBalanceExpression.ContainsSomething() ||  FAccountOccurringPeriodLedgerEntryExpression.ContainsSomething();
    }
    /// <summary>
    /// Returns the all-accounts text for an empty statement, which Execute uses as the only
    /// expression line, and the empty string otherwise.
    /// </summary>
    public override string StatementAsTextIfEmpty() {
      string result = "";
      if (!this.StatementContainsSomething()) {
        result = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStrAllAccounts");
      }
      else {
        result = Borland.Vcl.Units.SysUtils.EmptyStr;
      }
      return result;
    }
    /// <summary>
    /// Sets the statement up for a special create-and-edit query; only the account-id query type is
    /// handled, by passing both id lists to the account-id criterion. Null lists are replaced by
    /// empty ones made here and freed in the finally block, while lists the caller passes in are
    /// left to the caller.
    /// </summary>
    public void SetStatementToSpecialCreateAndEditQueryStatement(TransactionAnalysisTypes.TSpecialCreateAndEditQuery ASpecialCreateAndEditQuery, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(null)]AccountIdExpressionUnit.TAccountIdList ANewRMCOATAccountIds, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(null)]AccountIdExpressionUnit.TAccountIdList AOldRMCOATAccountIds) {
      AccountIdExpressionUnit.TAccountIdList LocalNewRMCOATAccountIds = null;
      AccountIdExpressionUnit.TAccountIdList LocalOldRMCOATAccountIds = null;
      if (ANewRMCOATAccountIds != null) {
        LocalNewRMCOATAccountIds = ANewRMCOATAccountIds;
      }
      else {
        LocalNewRMCOATAccountIds = new AccountIdExpressionUnit.TAccountIdList();
      }
      if (AOldRMCOATAccountIds != null) {
        LocalOldRMCOATAccountIds = AOldRMCOATAccountIds;
      }
      else {
        LocalOldRMCOATAccountIds = new AccountIdExpressionUnit.TAccountIdList();
      }
      try {
        // The call goes through the AccountIdExpression property, so it acts on whatever object
        // the field holds now.
        if (ASpecialCreateAndEditQuery == TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqAccountIdExpressionQuery) {
          AccountIdExpression.SetExpressionToSpecialCreateAndEditQueryExpression(ASpecialCreateAndEditQuery, LocalNewRMCOATAccountIds, LocalOldRMCOATAccountIds);
        }
        else {
          // Any other query type goes to a reporting routine with a message naming this method;
          // the finally block still frees the local lists.
          Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Error in TAccountStatement.SetStatementToSpecialCreateAndEditQueryStatement. Code for this special create and edit query type is missing.", "B:\\OP\\Finance\\TransactionAnalysis\\AccountStatementUnit.pas", 940);
        }
      }
      finally {
        // These checks test the parameters, not the locals, so only lists created in this method
        // are freed.
        if (ANewRMCOATAccountIds == null) {
          LocalNewRMCOATAccountIds.Free();
        }
        if (AOldRMCOATAccountIds == null) {
          LocalOldRMCOATAccountIds.Free();
        }
      }
    }
    /// <summary>
    /// The statement's chart-of-accounts suitability comes from the account-id criterion alone and
    /// is mapped one to one. Any value outside Old, New and Both leaves the result as
    /// coatscbuwNone.
    /// </summary>
    public override TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith ChartOfAccountsTypesStatementCanBeUsedWith() {
      TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith result = TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwNone;
      TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith ExpressionCanBeUsedWith = FAccountIdExpression.ChartOfAccountsTypesExpressionCanBeUsedWith();
      switch(ExpressionCanBeUsedWith) {
        case TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld:
          result = TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwOld;
          break;
        case TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew:
          result = TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwNew;
          break;
        case TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth:
          result = TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwBoth;
          break;
      }
      return result;
    }
    /// <summary>
    /// Execute passes this to the print page to say whether a date criterion is set.
    /// </summary>
    public bool DateExpressionContainsSomething() {
      return FAccountJournalEntryDateExpression.ContainsSomething();
    }
    /// <summary>
    /// Execute passes this to the print page; the answer comes entirely from the date criterion.
    /// </summary>
    public bool DateExpressionAllowsOpeningPeriodAndClosingBalanceExpressions() {
      return FAccountJournalEntryDateExpression.AllowsOpeningPeriodBalanceAndClosingPeriodBalanceExpressions();
    }
    /// <summary>
    /// Browsable(false) keeps the property out of design-time property grids. The setter only swaps
    /// the reference, and Dispose and Read later free whatever object the field holds, so an object
    /// assigned here ends up freed by this statement.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public AccountIdExpressionUnit.TAccountIdExpression AccountIdExpression {
      get {
        return FAccountIdExpression;
      }
      set {
        this.FAccountIdExpression = value;
      }
    }
    [System.ComponentModel.Browsable(false)]
    public CountExpressionUnit.TAccountLedgerEntryCountExpression AccountLedgerEntryCountExpression {
      get {
        return FAccountLedgerEntryCountExpression;
      }
      set {
        this.FAccountLedgerEntryCountExpression = value;
      }
    }
    [System.ComponentModel.Browsable(false)]
    public AmountExpressionUnit.TAccountBalanceChangeExpression AccountBalanceChangeExpression {
      get {
        return FAccountBalanceChangeExpression;
      }
      set {
        this.FAccountBalanceChangeExpression = value;
      }
    }
    [System.ComponentModel.Browsable(false)]
    public AmountExpressionUnit.TAccountOpeningBalanceExpression AccountOpeningBalanceExpression {
      get {
        return FAccountOpeningBalanceExpression;
      }
      set {
        this.FAccountOpeningBalanceExpression = value;
      }
    }
    [System.ComponentModel.Browsable(false)]
    public AmountExpressionUnit.TAccountClosingBalanceExpression AccountClosingBalanceExpression {
      get {
        return FAccountClosingBalanceExpression;
      }
      set {
        this.FAccountClosingBalanceExpression = value;
      }
    }
    [System.ComponentModel.Browsable(false)]
    public AmountExpressionUnit.TAccountOccurringBalanceExpression AccountOccurringBalanceExpression {
      get {
        return FAccountOccurringBalanceExpression;
      }
      set {
        this.FAccountOccurringBalanceExpression = value;
      }
    }
    /// <summary>
    /// The object set here is evaluated only through FAccountOccurringBalanceExpression in
    /// CreateHitsList.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public CountExpressionUnit.TAccountBalanceOccurrenceCountExpression AccountBalanceOccurrenceCountExpression {
      get {
        return FAccountBalanceOccurrenceCountExpression;
      }
      set {
        this.FAccountBalanceOccurrenceCountExpression = value;
      }
    }
    [System.ComponentModel.Browsable(false)]
    public AmountExpressionUnit.TAccountOccurringLedgerEntryExpression AccountOccurringLedgerEntryExpression {
      get {
        return FAccountOccurringLedgerEntryExpression;
      }
      set {
        this.FAccountOccurringLedgerEntryExpression = value;
      }
    }
    [System.ComponentModel.Browsable(false)]
    public CountExpressionUnit.TAccountLedgerEntryOccurrenceCountExpression AccountLedgerEntryOccurrenceCountExpression {
      get {
        return FAccountLedgerEntryOccurrenceCountExpression;
      }
      set {
        this.FAccountLedgerEntryOccurrenceCountExpression = value;
      }
    }
    /// <summary>
    /// Assigning a different date criterion also changes what the period criteria receive in
    /// CreateHitsList, because they are handed this field.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public DateExpressionUnit.TAccountJournalEntryDateExpression AccountJournalEntryDateExpression {
      get {
        return FAccountJournalEntryDateExpression;
      }
      set {
        this.FAccountJournalEntryDateExpression = value;
      }
    }
    [System.ComponentModel.Browsable(false)]
    public CountExpressionUnit.TAccountPeriodLedgerEntryCountExpression AccountPeriodLedgerEntryCountExpression {
      get {
        return FAccountPeriodLedgerEntryCountExpression;
      }
      set {
        this.FAccountPeriodLedgerEntryCountExpression = value;
      }
    }
    [System.ComponentModel.Browsable(false)]
    public AmountExpressionUnit.TAccountPeriodBalanceChangeExpression AccountPeriodBalanceChangeExpression {
      get {
        return FAccountPeriodBalanceChangeExpression;
      }
      set {
        this.FAccountPeriodBalanceChangeExpression = value;
      }
    }
    [System.ComponentModel.Browsable(false)]
    public AmountExpressionUnit.TAccountOpeningPeriodBalanceExpression AccountOpeningPeriodBalanceExpression {
      get {
        return FAccountOpeningPeriodBalanceExpression;
      }
      set {
        this.FAccountOpeningPeriodBalanceExpression = value;
      }
    }
    [System.ComponentModel.Browsable(false)]
    public AmountExpressionUnit.TAccountClosingPeriodBalanceExpression AccountClosingPeriodBalanceExpression {
      get {
        return FAccountClosingPeriodBalanceExpression;
      }
      set {
        this.FAccountClosingPeriodBalanceExpression = value;
      }
    }
    [System.ComponentModel.Browsable(false)]
    public AmountExpressionUnit.TAccountOccurringPeriodBalanceExpression AccountOccurringPeriodBalanceExpression {
      get {
        return FAccountOccurringPeriodBalanceExpression;
      }
      set {
        this.FAccountOccurringPeriodBalanceExpression = value;
      }
    }
    [System.ComponentModel.Browsable(false)]
    public CountExpressionUnit.TAccountPeriodBalanceOccurrenceCountExpression AccountPeriodBalanceOccurrenceCountExpression {
      get {
        return FAccountPeriodBalanceOccurrenceCountExpression;
      }
      set {
        this.FAccountPeriodBalanceOccurrenceCountExpression = value;
      }
    }
    [System.ComponentModel.Browsable(false)]
    public AmountExpressionUnit.TAccountOccurringPeriodLedgerEntryExpression AccountOccurringPeriodLedgerEntryExpression {
      get {
        return FAccountOccurringPeriodLedgerEntryExpression;
      }
      set {
        this.FAccountOccurringPeriodLedgerEntryExpression = value;
      }
    }
    /// <summary>
    /// As with the other occurrence counts, the object set here is evaluated only through its
    /// occurring criterion, FAccountOccurringPeriodLedgerEntryExpression.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public CountExpressionUnit.TAccountPeriodLedgerEntryOccurrenceCountExpression AccountPeriodLedgerEntryOccurrenceCountExpression {
      get {
        return FAccountPeriodLedgerEntryOccurrenceCountExpression;
      }
      set {
        this.FAccountPeriodLedgerEntryOccurrenceCountExpression = value;
      }
    }
  }
  
}
