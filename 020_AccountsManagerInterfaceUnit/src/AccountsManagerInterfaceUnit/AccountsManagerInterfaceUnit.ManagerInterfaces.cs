/*
 * Declares the COM-visible contract of an accounts manager and the interfaces for the records it
 * hands out: financial years, periods, journals, journal entries, ledger entries, accounts,
 * accounting objects and balances. IAccountsManager is the entry point, and for most record kinds
 * it pairs a New…Query factory with a Get…List method that takes that query, and New… factories
 * with AddOrModify… and Delete… methods that take the record back. IBalance, IFinancialYear,
 * IJournal and IJournalEntry extend IExtendedTableInfo, so each exposes extra named fields through
 * a string indexer returning IExtendedFieldInfo. Changes reach observers through the separate
 * …Notify callback interfaces, which are registered on the manager.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace AccountsManagerInterfaceUnit
{
    [Guid("ADCA9122-7425-41E0-8400-0C6BBB6DB38F")]
    public partial interface IAccountsManager : IDisposable
    {
        /// <summary>
        /// Optional parameter defaults, here the empty description file name and ResetDbInProgress
        /// false, are compiled into each calling assembly, so changing a default here only affects
        /// callers that are rebuilt.
        /// </summary>
        void Init(string AFileName, bool ACreateDb, uint ALocaleId, string AExtendedDbDescriptionFile = "", bool ResetDbInProgress = false);
        void OpenDB();
        void CloseDB();
        bool IsDBOpen();
        void ReadFromStream(TStream Stream);
        void WriteToStream(TStream Stream);
        /// <summary>
        /// The list passed in has the type returned by GetFinancialYearList and the GetLastX…/GetX…
        /// helpers below, so any of them can supply the years to cache.
        /// </summary>
        void OpenCache(IFinancialYearList FinancialYears);
        void CloseCache();
        string GetDatabaseFilename();
        bool ContainsOtherAccountsInfoThanYearsAndPeriods();
        /// <summary>
        /// These two checks identify the financial year by its begin and end dates instead of by
        /// its unique id.
        /// </summary>
        bool FinancialYearContainsAccountsInfo(TDateTime ABeginDate, TDateTime AEndDate);
        bool FinancialYearContainsMoreThanAutocreatedAccountsInfo(TDateTime ABeginDate, TDateTime AEndDate);

        /// <summary>
        /// Each lookup turns a textual id, or a date for periods, into the int unique id that other
        /// members take; AGetException defaults to true here, but to false on GetAccountingObject
        /// and GetAccountingObjectTypeByObjectTypeId, so omitting it means different things across
        /// the interface.
        /// </summary>
        int GetUniqueIdByAccountId(string AAccountId, bool AGetException = true);
        int GetUniqueIdByJournalId(string AJournalId, bool AGetException = true);
        /// <summary>
        /// An accounting object id is always paired with its object type id in this interface, as
        /// in the lookup, delete and get members below.
        /// </summary>
        int GetUniqueIdByAccountingObjectIdAndType(string AAccountingObjectId, string AAccountingObjectTypeId, bool AGetException = true);
        int GetUniqueIdByAccountingObjectTypeId(string AAccountingObjectTypeId, bool AGetException = true);
        int GetUniqueIdByApplicationId(string AApplicationId, bool AGetException = true);
        int GetPeriodUniqueIdByDate(TDateTime ADate, bool AGetException = true);

        IFinancialYear NewFinancialYear(TDateTime ABeginDate, TDateTime AEndDate);
        IFinancialYearQuery NewFinancialYearQuery();
        void AddOrModifyFinancialYear(IFinancialYear AFinancialYear);
        void DeleteFinancialYear(IFinancialYear AFinancialYear);
        void ClearAndNewFinancialYear(IFinancialYear AFinancialYear, TDateTime ABeginDate, TDateTime AEndDate);
        IFinancialYearList GetFinancialYearList(IFinancialYearQuery AFinancialYearQuery);
        int LastFinancialYearUniqueId();
        int LastFinancialYearUniqueIdBeforeYear(int AYear);
        IFinancialYearList GetLastXFinancialYearList(int NumberOfYears);
        /// <summary>
        /// The two variants anchor the count of years on either the last year's begin date or its
        /// end date; IFinancialYearQuery carries the same choice in XFYLastYearBeginDate and
        /// XFYLastYearEndDate.
        /// </summary>
        IFinancialYearList GetXFinancialYearListByLastYearBeginDate(int ANumberOfYears, TDateTime ALastYearBeginDate);
        IFinancialYearList GetXFinancialYearListByLastYearEndDate(int ANumberOfYears, TDateTime ALastYearEndDate);
        int GetFinancialYearUniqueIdFromPeriodUniqueId(int APeriodUniqueId);

        void ModifyPeriod(IPeriod APeriod);
        IPeriodQuery NewPeriodQuery();
        IPeriodList GetPeriodList(IPeriodQuery APeriodQuery);

        IJournal NewJournal(string AJournalId);
        void AddOrModifyJournal(IJournal AJournal);
        /// <summary>
        /// Returns the journal's int unique id whether or not it had to be added, so callers can
        /// feed it straight into IJournalEntry.JournalUniqueId.
        /// </summary>
        int AddJournalIfNotExistsGetUniqueId(string AJournalId);
        void DeleteJournal(IJournal AJournal);
        /// <summary>
        /// Overload that names the journal by its id string instead of by an IJournal instance.
        /// </summary>
        void DeleteJournal(string AJournalId);
        bool JournalExists(string AJournalId);
        IJournalQuery NewJournalQuery();
        IJournalList GetJournalList(IJournalQuery AJournalQuery);

        IJournalEntry NewJournalEntry();
        IJournalEntryQuery NewJournalEntryQuery();
        void AddOrModifyJournalEntry(IJournalEntry AJournalEntry);
        void DeleteJournalEntry(IJournalEntry AJournalEntry);
        /// <summary>
        /// Here a journal entry is addressed by three values together, journal id, entry id and
        /// financial year unique id, the same triple used by the cancel, exists and get overloads.
        /// </summary>
        void DeleteJournalEntry(string AJournalId, string AJournalEntryId, int AFinancialYearUniqueId);
        void CancelJournalEntry(IJournalEntry AJournalEntry);
        void CancelJournalEntry(string AJournalId, string AJournalEntryId, int AFinancialYearUniqueId);
        void CancelJournalEntryButDeleteIfLast(IJournalEntry AJournalEntry);
        /// <summary>
        /// Takes the same argument as CancelJournalEntryButDeleteIfLast and returns a bool, so a
        /// caller can ask before calling the method that changes data.
        /// </summary>
        bool CancelJournalEntryButDeleteIfLast_WillDelete(IJournalEntry AJournalEntry);
        bool JournalEntryExists(string AJournalId, string AJournalEntryId, int AFinancialYearUniqueId);
        IJournalEntry GetJournalEntry(string AJournalId, string AJournalEntryId, int AFinancialYearUniqueId);
        IJournalEntryList GetJournalEntryList(IJournalEntryQuery AJournalEntryQuery);
        void MakeJournalEntryIdsUniqueWithinJournalsWithinYears(int AFinancialYearUniqueId = -1);
        /// <summary>
        /// Two single-entry overloads: one by original id plus journal and period unique ids, one
        /// by the entry's own unique id.
        /// </summary>
        void ForOneMakeJournalEntryIdsUniqueWithinJournalWithinYear(string AJournalEntryOriginalId, int AJournalUniqueId, int APeriodUniqueId);
        void ForOneMakeJournalEntryIdsUniqueWithinJournalWithinYear(int AJournalEntryUniqueId);
        bool AnyJournalEntriesExist();
        bool AnyJournalEntriesExist(int AFinancialYearUniqueId);
        /// <summary>
        /// Each journal id bound has its own bool telling whether it is set, so the set state
        /// travels apart from the string value; both counts come back through out parameters.
        /// </summary>
        void GetJournalEntryCountAndLedgerEntryCount(TDateTime AJournalEntryDateAsFrom, TDateTime AJournalEntryDateUpTo, string AJournalIdAsFrom, string AJournalIdUpTo, bool AJournalIdAsFromIsSet, bool AJournalIdUpToIsSet, string AJournalEntryOriginalIdAsFrom, string AJournalEntryOriginalIdUpTo, int[] AArrayOfJournalEntryOriginUniqueId, out int AJournalEntryCount, out int ALedgerEntryCount);

        IJournalEntryOriginQuery NewJournalEntryOriginQuery();
        int AddJournalEntryOriginIfNotExistsGetUniqueId(string AApplicationId, string ADescription = "");
        IJournalEntryOriginList GetJournalEntryOriginList(IJournalEntryOriginQuery AJournalEntryOriginQuery);
        bool AnyJournalEntryOriginsExist();

        /// <summary>
        /// A ledger entry is created from its parent journal entry, which is passed in.
        /// </summary>
        ILedgerEntry NewLedgerEntry(IJournalEntry AJournalEntry);
        void AddOrModifyLedgerEntry(ILedgerEntry ALedgerEntry, int PeriodUniqueId = -1);
        void DeleteLedgerEntry(ILedgerEntry ALedgerEntry);
        ILedgerEntryQuery NewLedgerEntryQuery();
        ILedgerEntryList GetLedgerEntryList(ILedgerEntryQuery ALedgerEntryQuery);
        ILedgerEntryList GetLedgerEntryListForJournal(IJournal AJournal, int AFinancialYearUniqueId);
        /// <summary>
        /// The result is typed object, so callers must cast it; the single int is read as a period
        /// or financial year unique id according to IsPeriodUniqueId.
        /// </summary>
        object GetLedgerEntryInfoArray(int AFinancialYearOrPeriodUniqueId, bool IsPeriodUniqueId, int AccountUniqueId = -1);
        ILedgerEntryList GetLedgerEntryListForAccountIds(string aAccountInterval, TDateTime aDateAsFrom, TDateTime aDateUpTo, TObjectList JournalMetaModels);

        IAccount NewAccount();
        IAccountQuery NewAccountQuery();
        void AddOrModifyAccount(IAccount AAccount);
        void DeleteAccount(IAccount AAccount);
        void DeleteAccount(string AAccountId);
        IAccount GetAccount(string AAccountId);
        IAccountList GetAccountList(IAccountQuery AAccountQuery);
        bool AccountExists(string AAccountId);
        bool AnyAccountsExist();
        bool AccountIdContainsValidCharacters(string AAccountId);
        bool AccountIdHasValidLength(string AAccountId);
        bool AccountIdIsValid(string AAccountId);

        IAccountingObject NewAccountingObject();
        IAccountingObjectQuery NewAccountingObjectQuery();
        void AddOrModifyAccountingObject(IAccountingObject AAccountingObject);
        void DeleteAccountingObject(IAccountingObject AAccountingObject);
        void DeleteAccountingObject(string AObjectId, string AObjectTypeId);
        IAccountingObject GetAccountingObject(string AObjectId, string AObjectTypeId, bool AGetException = false);
        IAccountingObjectList GetAccountingObjectList(IAccountingObjectQuery AAccountingObjectQuery);
        bool AnyAccountingObjectsExist();

        IAccountingObjectType NewAccountingObjectType();
        IAccountingObjectTypeQuery NewAccountingObjectTypeQuery();
        void AddOrModifyAccountingObjectType(IAccountingObjectType AAccountingObjectType);
        void DeleteAccountingObjectType(IAccountingObjectType AAccountingObjectType);
        void DeleteAccountingObjectType(string AObjectTypeId);
        bool AccountingObjectTypeExists(string AAccountingObjectTypeId);
        IAccountingObjectTypeList GetAccountingObjectTypeList(IAccountingObjectTypeQuery AAccountingObjectTypeQuery);
        IAccountingObjectType GetAccountingObjectTypeByObjectTypeId(string AObjectTypeId, bool AGetException = false);
        bool AnyAccountingObjectTypesExist();

        void AddFinancialYearAccountInfo(int AFinancialYearUniqueId, int AAccountUniqueId, int ASRUCode1, int ASRUCode2, int ASRUCode3);
        void AddLedgerEntryObjectAssociation(int ALedgerEntryUniqueId, int AAccountingObjectUniqueId);

        IAccountingObjectBalance NewAccountingObjectBalance(int FinancialYearUniqueId, int AccountUniqueId, int AccountingObjectUniqueId);
        IBalanceQuery NewBalanceQuery();
        IAccountingObjectBalanceQuery NewAccountingObjectBalanceQuery();
        void AddOrModifyBalance(IBalance Balance);
        void AddOrModifyAccountingObjectBalance(IAccountingObjectBalance Balance);
        IBalanceList GetBalanceList(IBalanceQuery Query);
        IAccountingObjectBalanceList GetAccountingObjectBalanceList(IAccountingObjectBalanceQuery Query);
        /// <summary>
        /// IncludeOpeningBalance defaults to true in both overloads, so callers that omit it count
        /// opening balances too.
        /// </summary>
        bool AnyBalancesExist(bool IncludeOpeningBalance = true);
        bool AnyBalancesExist(int AFinancialYearUniqueId, bool IncludeOpeningBalance = true);
        bool AnyNonZeroFinancialYearClosingBalancesExist(int AFinancialYearUniqueId);
        bool AnyNonZeroFinancialYearClosingBalancesExist(TDateTime ABeginDate, TDateTime AEndDate);
        bool AnyUnknownLedgerEntriesBalancesExist(int AFinancialYearUniqueId);
        IBalance GetFinancialYearBalance(int AAccountUniqueId, int AFinancialYearUniqueId);
        /// <summary>
        /// Account name and the opening and closing amounts come back through out parameters, and
        /// the bool return reports the outcome alongside them.
        /// </summary>
        bool GetBalanceOpeningClosing(int aThisFinancialYearUniqueId, int aPrevFinancialYearUniqueId, string aAccountId, out string AccountName, out Currency Opening, out Currency Closing);

        IExportLedgerEntriesQuery NewExportLedgerEntriesQuery();
        /// <summary>
        /// The returned reader is IDisposable, so callers should dispose it, for example with a
        /// using block, after reading.
        /// </summary>
        IExportLedgerEntries GetExportLedgerEntries(IExportLedgerEntriesQuery Query);

        IPeriodBalanceQuery NewPeriodBalanceQuery();
        IPeriodBalanceList GetPeriodBalanceList(IPeriodBalanceQuery Query);

        IAccountListReport GetAccountListReport(IAccountListReportQuery Query);
        IAccountListReportQuery NewAccountListReportQuery();

        string GetDatabaseVersion();
        string GetChartOfAccountsType();
        void SetChartOfAccountsType(string AChartOfAccountsType);
        IXMLMiscDataType GetMetaData();

        /// <summary>
        /// The observer is typed object, so nothing at compile time checks that it implements one
        /// of the …Notify interfaces.
        /// </summary>
        void RegisterObserver(object AObserver);
        void UnregisterObserver(object AObserver);
        void StopObservers();
        void StartObservers();
        void AddObservingInterfaceSet(object aInterface, TAMNotifierInterfaceTypeSet aAMNotifierInterfaceTypeSet);
        void RemoveObservingInterfaceSet(object aInterface, TAMNotifierInterfaceTypeSet aAMNotifierInterfaceTypeSet);

        /// <summary>
        /// Transaction and batch-update members are separate calls; nothing in this interface ties
        /// a Begin to its Commit or Rollback, or BatchUpdateModeOn to its Off.
        /// </summary>
        void BeginTrans();
        void CommitTrans();
        void RollbackTrans();
        void BatchUpdateModeOn();
        void BatchUpdateModeOff();
        void UpdateBatch();
        void CancelBatch();

        void Test();
        void Test2();
        void DeleteSomeConstraintsAndIndexes();
        void CreateSomeConstraintsAndIndexes();
        IRepairDbResult RepairAMDatabase();
    }

    /// <summary>
    /// The Guid attribute fixes the COM interface id; COM clients bind by that value, so changing
    /// it breaks existing callers even if the members stay the same.
    /// </summary>
    [Guid("270E38E8-E76B-48E8-BF9B-9B099A55EB6E")]
    public interface IAccountsManagerNotify
    {
        /// <summary>
        /// Global notifications use TAMGlobalNotify, while the per-record callbacks use
        /// TAMNotifyEvent.
        /// </summary>
        void AccountsManagerNotify(TAMGlobalNotify Command, IAccountsManager aAccountsManager);
    }

    [Guid("73D05668-EB02-4B6F-A4CC-05AD8B776201")]
    public partial interface IBalance : IExtendedTableInfo
    {
        int UniqueId { get; }
        int FinancialYearUniqueId { get; }
        int PeriodUniqueId { get; }
        int OrderInFinancialYear { get; }
        /// <summary>
        /// Amounts use the Delphi Currency type, a fixed-point value with four decimal places,
        /// rather than a floating-point type.
        /// </summary>
        Currency Opening { get; set; }
        Currency LedgerEntriesDebit { get; set; }
        Currency LedgerEntriesCredit { get; set; }
        Currency UnknownLedgerEntries { get; set; }
        /// <summary>
        /// LedgerEntries has no setter, unlike LedgerEntriesDebit and LedgerEntriesCredit, so it
        /// can only be read.
        /// </summary>
        Currency LedgerEntries { get; }
        Currency Closing { get; set; }
        int NumberOfPeriods { get; }
        int PeriodCount { get; }

        /// <summary>
        /// IndexerName sets the CLR name of this indexer to Periods instead of the default Item,
        /// which is the name reflection and other .NET languages see.
        /// </summary>
        [IndexerName("Periods")]
        IBalance this[int Index] { get; }

        void UpdateLocalSumVariables();

        Currency OpeningQuantity { get; set; }
        Currency ClosingQuantity { get; set; }
        int AccountUniqueId { get; }
    }

    [Guid("6BB84622-2D61-4474-9F5B-B4C7DDD156A2")]
    public partial interface IBalanceList
    {
        int Count { get; }

        [IndexerName("Balance")]
        IBalance this[int Index] { get; }

        /// <summary>
        /// Looks a balance up by account plus either financial year or period unique id.
        /// </summary>
        IBalance GetFinancialYearBalance(int AccountUniqueId, int FinancialYearUniqueId);
        IBalance GetPeriodBalance(int AccountUniqueId, int PeriodUniqueId);
    }

    [Guid("2E566DC7-4AA6-4C27-838F-3B66E7562519")]
    public interface IBalanceNotify
    {
        /// <summary>
        /// Both the new and the previous balance are passed, so a handler can compare them.
        /// </summary>
        void BalanceNotify(TAMNotifyEvent Command, IBalance aBalance, IBalance aOldBalance);
    }

    [Guid("45816469-AC82-4151-9013-7F1C9A078567")]
    public partial interface IBalanceQuery
    {
        IFinancialYearList FinancialYearList { get; set; }
        IPeriodList PeriodList { get; set; }
        int FinancialYearUniqueId { get; set; }
        int PeriodUniqueId { get; set; }
        /// <summary>
        /// This property carries raw SQL text as a string.
        /// </summary>
        string ExtendedFieldsSelectionSQL { get; set; }
        int AccountUniqueId { get; set; }
        bool CalculatePeriodBalances { get; set; }
    }

    [Guid("4EC01844-D1C2-4BB2-9992-F62EE4D4EAD2")]
    public interface IExportLedgerEntries : IDisposable
    {
        /// <summary>
        /// A pull-style reader with one GetNext method per level: journal, journal entry and ledger
        /// entry.
        /// </summary>
        IJournal GetNextJournal();
        IJournalEntry GetNextJournalEntry();
        ILedgerEntry GetNextLedgerEntry();
    }

    [Guid("65BE77BF-7025-43F1-B737-1455635A8873")]
    public partial interface IExportLedgerEntriesQuery
    {
        string JournalIdAsFrom { get; set; }
        string JournalIdUpTo { get; set; }
        /// <summary>
        /// The id array is passed by ref, so the implementation can replace the caller's array
        /// variable rather than only fill it.
        /// </summary>
        void GetJournalIdArray(ref string[] Value);
        void SetJournalIdArray(string[] Value);
        string JournalEntryOriginalIdAsFrom { get; set; }
        string JournalEntryOriginalIdUpTo { get; set; }
        TDateTime JournalEntryDateAsFrom { get; set; }
        TDateTime JournalEntryDateUpTo { get; set; }
        int[] ArrayOfJournalEntryOriginUniqueId { get; set; }
        TExtendedBoolean Cancelled { get; set; }
        TSetOfLedgerEntryStatus SetOfLedgerEntryStatus { get; set; }
    }

    [Guid("2F645B8B-60F3-425E-B6FE-040453834F62")]
    public partial interface IExtendedFieldInfo
    {
        string ToString { get; }
        bool ToBoolean { get; }
        int ToInteger { get; }
        /// <summary>
        /// Value is the only settable member; the To… properties are read-only typed views, and
        /// FieldType gives the field's declared type.
        /// </summary>
        object Value { get; set; }
        TDateTime ToDate { get; }
        Currency ToCurrency { get; }
        double ToDouble { get; }
        string FieldName { get; }
        AMConstantsUnit.TTableFieldType FieldType { get; }
    }

    [Guid("9A597A76-D1E3-4754-AB7E-4D7D9314EA03")]
    public partial interface IExtendedTableInfo
    {
        /// <summary>
        /// Extra fields are found by field name, returning an IExtendedFieldInfo.
        /// </summary>
        [IndexerName("ExtendedField")]
        IExtendedFieldInfo this[string FieldName] { get; }
    }

    [Guid("1B474C48-9F50-4801-80AE-3FA183AAAE9A")]
    public partial interface IFinancialYear : IExtendedTableInfo
    {
        int UniqueId { get; }
        TDateTime BeginDate { get; set; }
        TDateTime EndDate { get; set; }
        /// <summary>
        /// Typed as sbyte, so the largest value it can hold is 127.
        /// </summary>
        sbyte LastPeriodNumber { get; }
        IPeriodList GetPeriodList();
    }

    [Guid("113ED365-0F32-4FE2-896E-53A1E338BE35")]
    public partial interface IFinancialYearList
    {
        [IndexerName("FinancialYear")]
        IFinancialYear this[int AIndex] { get; }

        int Count { get; }

        /// <summary>
        /// Finds a year in the list by unique id, beside the positional indexer.
        /// </summary>
        IFinancialYear GetFinancialYearByUniqueId(int AUniqueId);
    }

    /// <summary>
    /// Fixed COM interface id for the financial year callback, bound by value in the same way as
    /// the others.
    /// </summary>
    [Guid("0B1668C1-F752-43CC-A6BC-D7357B85839E")]
    public interface IFinancialYearNotify
    {
        void FinancialYearNotify(TAMNotifyEvent Command, IFinancialYear aFinancialYear);
    }

    [Guid("9CC07318-7AFA-476F-8B0A-CB72A92CD7C3")]
    public partial interface IFinancialYearQuery
    {
        int FinancialYearUniqueId { get; set; }
        TDateTime BeginDate { get; set; }
        TDateTime BeginDateAsFrom { get; set; }
        TDateTime BeginDateUpTo { get; set; }
        TDateTime EndDate { get; set; }
        TDateTime EndDateAsFrom { get; set; }
        TDateTime EndDateUpTo { get; set; }
        /// <summary>
        /// Number of years to return, used together with XFYLastYearBeginDate or
        /// XFYLastYearEndDate.
        /// </summary>
        int XFinancialYears { get; set; }
        TDateTime XFYLastYearBeginDate { get; set; }
        TDateTime XFYLastYearEndDate { get; set; }
        TFinancialYearSortOrder SortOrder { get; set; }
        TSortDirection SortDirection { get; set; }
    }

    [Guid("9CB13BCF-12F7-42A7-BA2F-9A68B8FE26A9")]
    public partial interface IJournal : IExtendedTableInfo
    {
        int UniqueId { get; }
        string JournalId { get; set; }
        /// <summary>
        /// The bool chooses whether child objects of each entry are fetched along with the list.
        /// </summary>
        IJournalEntryList GetJournalEntryList(bool AFetchChildObjects);
    }

    [Guid("CF8C6517-96C4-4615-9446-A41DA3A3EA34")]
    public partial interface IJournalEntry : IExtendedTableInfo
    {
        int UniqueId { get; }
        /// <summary>
        /// These settable ints link the entry to its period, journal and origin by unique id, the
        /// kind of value GetPeriodUniqueIdByDate, GetUniqueIdByJournalId and
        /// AddJournalEntryOriginIfNotExistsGetUniqueId return.
        /// </summary>
        int PeriodUniqueId { get; set; }
        int JournalUniqueId { get; set; }
        int JournalEntryOriginUniqueId { get; set; }
        string JournalEntryId { get; set; }
        string JournalEntryOriginalId { get; set; }
        string JournalEntryText { get; set; }
        TDateTime JournalEntryDate { get; set; }
        TDateTime JournalEntryRegisteredDate { get; set; }
        string JournalEntrySignature { get; set; }
        /// <summary>
        /// Cancelled has no setter here; the manager declares the CancelJournalEntry overloads.
        /// </summary>
        bool Cancelled { get; }
        ILedgerEntryList GetLedgerEntryList(bool FetchChildObjects);
    }
}
