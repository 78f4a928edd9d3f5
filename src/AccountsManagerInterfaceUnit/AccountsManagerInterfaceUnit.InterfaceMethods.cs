// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the accessor methods their implementers implement).
using AMConstantsUnit;
using Borland.Delphi.Data;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;

namespace AccountsManagerInterfaceUnit
{
  public partial interface IAccountsManager
  {
    bool AllowNonNumericAccountId { get; set; }
    TConvertAccountsManagerDB OnConvertAccountsManagerDB { get; set; }
  }
  public partial interface IAccountList
  {
    AccountsManagerInterfaceUnit.IAccount GetAccount(int AIndex);
    int GetCount();
  }
  public partial interface IAccountQuery
  {
    void SetAccountId(string AAccountId);
    string GetAccountIdAsFrom();
    void SetAccountIdAsFrom(string Value);
    string GetAccountIdUpTo();
    void SetAccountIdUpTo(string Value);
    bool GetIncludeSubAccountsInInterval();
    void SetIncludeSubAccountsInInterval(bool AValue);
    string GetAccountGroupId();
    void SetAccountGroupId(string Value);
    string GetAccountIdIntervals();
    void SetAccountIdIntervals(string Value);
    TExtendedBoolean GetInternal();
    void SetInternal(TExtendedBoolean AValue);
    TAccountTypes GetExcludeAccountTypes();
    void SetExcludeAccountTypes(TAccountTypes Value);
    TAccountSortOrder GetSortOrder();
    void SetSortOrder(TAccountSortOrder Value);
    TSortDirection GetSortDirection();
    void SetSortDirection(TSortDirection Value);
    int GetAccountUniqueId();
    IFinancialYearList GetFinancialYearList();
    void SetAccountUniqueId(int AAccountUniqueId);
    void SetFinancialYearList(IFinancialYearList Value);
    int GetFinancialYearUniqueId();
    void SetFinancialYearUniqueId(int Value);
    IPeriodList GetPeriodList();
    void SetPeriodList(IPeriodList Value);
    int GetPeriodUniqueId();
    void SetPeriodUniqueId(int Value);
    string GetAccountId();
  }
  public partial interface IAccount
  {
    string AccountId { get; set; }
    bool GetInternal();
    void SetInternal(bool Value);
    IBalance? GetFinancialYearBalance(int FinancialYearUniqueId);
    int GetUniqueId();
    string GetAccountName();
    void SetAccountName(string AAccountName);
    TAccountType GetAccountType();
    void SetAccountType(TAccountType AAccountType);
  }
  public partial interface IExtendedTableInfo
  {
    IExtendedFieldInfo GetExtendedField(string FieldName);
  }
  public partial interface IAccountingObjectBalanceList
  {
    int GetCount();
    AccountsManagerInterfaceUnit.IAccountingObjectBalance GetBalance(int Index);
  }
  public partial interface IAccountingObjectBalance
  {
    int GetUniqueId();
    int GetFinancialYearUniqueId();
    int GetAccountUniqueId();
    int GetAccountingObjectUniqueId();
    Borland.Delphi.Currency GetOpening();
    void SetOpening(Borland.Delphi.Currency Value);
  }
  public partial interface IAccountingObjectBalanceQuery
  {
    int GetAccountingObjectUniqueId();
    void SetAccountingObjectUniqueId(int Value);
    IFinancialYearList GetFinancialYears();
    void SetFinancialYears(IFinancialYearList Value);
    int GetFinancialYearUniqueId();
    void SetFinancialYearUniqueId(int Value);
    string GetExtendedFieldsSelectionSQL();
    void SetExtendedFieldsSelectionSQL(string Value);
    int GetAccountUniqueId();
    void SetAccountUniqueId(int Value);
  }
  public partial interface IAccountingObjectTypeQuery
  {
    void SetSortOrder(TAccountingObjectTypeSortOrder Value);
    TSortDirection GetSortDirection();
    void SetSortDirection(TSortDirection Value);
    Int32 GetObjectTypeUniqueId();
    void SetObjectTypeUniqueId(Int32 AObjectTypeUniqueId);
    Int32 GetParentObjectTypeUniqueId();
    void SetParentObjectTypeUniqueId(Int32 AParentObjectTypeUniqueId);
    String GetObjectTypeId();
    void SetObjectTypeId(String AObjectTypeId);
    TAccountingObjectTypeSortOrder GetSortOrder();
  }
  public partial interface IAccountingObjectType
  {
    Int32 GetUniqueId();
    Int32 GetParentObjectTypeUniqueId();
    void SetParentObjectTypeUniqueId(Int32 AParentObjectTypeUniqueId);
    IAccountingObjectType GetParentObjectType();
    String GetObjectTypeId();
    void SetObjectTypeId(String AObjectTypeId);
    String GetObjectTypeName();
    void SetObjectTypeName(String AObjectTypeName);
  }
  public partial interface IAccountingObjectTypeList
  {
    AccountsManagerInterfaceUnit.IAccountingObjectType GetAccountingObjectType(int AIndex);
    int GetCount();
  }
  public partial interface IAccountingObject
  {
    void SetObjectId(string AObjectId);
    Int32 GetAccountingObjectTypeUniqueId();
    void SetAccountingObjectTypeUniqueId(Int32 AAccountingObjectTypeUniqueId);
    string GetObjectName();
    void SetObjectName(string AObjectName);
    IAccountingObjectType GetObjectType();
    IBalance GetFinancialYearBalance(Int32 FinancialYearUniqueId);
    Int32 GetUniqueId();
    string GetObjectId();
  }
  public partial interface IAccountingObjectQuery
  {
    int GetAccountingObjectUniqueId();
    void SetAccountingObjectUniqueId(int AAccountingObjectUniqueId);
    string GetObjectId();
    void SetObjectId(string AObjectId);
    int GetAccountingObjectTypeUniqueId();
    void SetAccountingObjectTypeUniqueId(int AAccountingObjectTypeUniqueId);
    int GetLedgerEntryUniqueId();
    void SetLedgerEntryUniqueId(int ALedgerEntryUniqueId);
    TAccountingObjectSortOrder GetSortOrder();
    void SetSortOrder(TAccountingObjectSortOrder Value);
    TSortDirection GetSortDirection();
    void SetSortDirection(TSortDirection Value);
    bool GetFetchAccountingObjectTypes();
    void SetFetchAccountingObjectTypes(bool Value);
  }
  public partial interface IAccountingObjectList
  {
    IAccountingObject GetAccountingObject(int AIndex);
    int GetCount();
  }
  public partial interface IBalance
  {
    void SetLedgerEntriesDebit(Currency Value);
    Currency GetLedgerEntriesCredit();
    void SetLedgerEntriesCredit(Currency Value);
    Currency GetUnknownLedgerEntries();
    void SetUnknownLedgerEntries(Currency Value);
    Currency GetLedgerEntries();
    Currency GetClosing();
    void SetClosing(Currency Value);
    int GetNumberOfPeriods();
    int GetPeriodCount();
    int GetUniqueId();
    AccountsManagerInterfaceUnit.IBalance GetPeriod(int Index);
    int GetAccountUniqueId();
    Currency GetOpeningQuantity();
    void SetOpeningQuantity(Currency Value);
    Currency GetClosingQuantity();
    int GetFinancialYearUniqueId();
    void SetClosingQuantity(Currency Value);
    int GetPeriodUniqueId();
    int GetOrderInFinancialYear();
    Currency GetOpening();
    void SetOpening(Currency Value);
    Currency GetLedgerEntriesDebit();
  }
  public partial interface IBalanceList
  {
    int GetCount();
    AccountsManagerInterfaceUnit.IBalance GetBalance(int Index);
  }
  public partial interface IBalanceQuery
  {
    void SetPeriodUniqueId(int Value);
    string GetExtendedFieldsSelectionSQL();
    void SetExtendedFieldsSelectionSQL(string Value);
    int GetAccountUniqueId();
    void SetAccountUniqueId(int Value);
    bool GetCalulatePeriodBalances();
    void SetCalulatePeriodBalances(bool Value);
    IFinancialYearList GetFinancialYears();
    void SetFinancialYears(IFinancialYearList Value);
    IPeriodList GetPeriods();
    void SetPeriods(IPeriodList Value);
    int GetFinancialYearUniqueId();
    void SetFinancialYearUniqueId(int Value);
    int GetPeriodUniqueId();
  }
  public partial interface IRepairDbResult
  {
    AMConstantsUnit.TRepairDbStages GetRepairStage();
    int[] GetRecordArrayOldDb();
    int[] GetRecordArrayNewDb();
  }
  public partial interface IJournal
  {
    int GetUniqueId();
    string GetJournalId();
    void SetJournalId(string AJournalId);
  }
  public partial interface IExtendedFieldInfo
  {
    bool GetToBoolean();
    int GetToInteger();
    object GetValue();
    TDateTime GetToDate();
    Currency GetToCurrency();
    double GetToDouble();
    string GetFieldName();
    void SetValue(object Value);
    TTableFieldType GetFieldType();
    string GetToString();
  }
  public partial interface IFinancialYear
  {
    int GetUniqueId();
    TDateTime GetBeginDate();
    void SetBeginDate(TDateTime ABeginDate);
    TDateTime GetEndDate();
    void SetEndDate(TDateTime AEndDate);
    sbyte GetLastPeriodNumber();
  }
  public partial interface IFinancialYearList
  {
    IFinancialYear GetFinancialYear(int AIndex);
    int GetCount();
  }
  public partial interface IFinancialYearQuery
  {
    TDateTime GetBeginDateUpTo( );
    void SetBeginDateUpTo( TDateTime ADate );
    TDateTime GetEndDate( );
    void SetEndDate( TDateTime ADate );
    TDateTime GetEndDateAsFrom( );
    void SetEndDateAsFrom( TDateTime ADate );
    TDateTime GetEndDateUpTo( );
    void SetEndDateUpTo( TDateTime ADate );
    int GetXFinancialYears( );
    void SetXFinancialYears( int Value );
    TDateTime GetXFYLastYearBeginDate( );
    void SetXFYLastYearBeginDate( TDateTime ADate );
    TDateTime GetXFYLastYearEndDate( );
    void SetXFYLastYearEndDate( TDateTime ADate );
    TFinancialYearSortOrder GetSortOrder( );
    void SetSortOrder( TFinancialYearSortOrder Value );
    TSortDirection GetSortDirection( );
    void SetSortDirection( TSortDirection Value );
    int GetFinancialYearUniqueId( );
    void SetFinancialYearUniqueId( int Value );
    TDateTime GetBeginDate( );
    void SetBeginDate( TDateTime ADate );
    TDateTime GetBeginDateAsFrom( );
    void SetBeginDateAsFrom( TDateTime ADate );
  }
  public partial interface IJournalEntryOriginList
  {
    IJournalEntryOrigin GetJournalEntryOrigin(int AIndex);
    int GetCount();
  }
  public partial interface IJournalEntryOrigin
  {
    int GetUniqueId();
    string GetApplicationId();
    string GetDescription();
    void SetDescription(string ADescription);
  }
  public partial interface IJournalEntryOriginQuery
  {
    TSortDirection GetSortDirection();
    void SetSortDirection(TSortDirection value);
    int GetJournalEntryOriginUniqueId();
    void SetJournalEntryOriginUniqueId(int AJournalEntryOriginUniqueId);
    string GetApplicationId();
    void SetApplicationId(string AApplicationId);
    string GetDescription();
    void SetDescription(string ADescription);
    TJournalEntryOriginSortOrder GetSortOrder();
    void SetSortOrder(TJournalEntryOriginSortOrder value);
  }
  public partial interface IJournalEntry
  {
    void SetJournalUniqueId(int AJournalUniqueId);
    int GetJournalEntryOriginUniqueId();
    void SetJournalEntryOriginUniqueId(int AJournalEntryOriginUniqueId);
    string GetJournalEntryId();
    void SetJournalEntryId(string AJournalEntryId);
    string GetJournalEntryOriginalId();
    void SetJournalEntryOriginalId(string AJournalEntryOriginalId);
    string GetJournalEntryText();
    void SetJournalEntryText(string AJournalEntryText);
    TDateTime GetJournalEntryDate();
    void SetJournalEntryDate(TDateTime AJournalEntryDate);
    TDateTime GetJournalEntryRegisteredDate();
    void SetJournalEntryRegisteredDate(TDateTime AJournalEntryRegisteredDate);
    string GetJournalEntrySignature();
    void SetJournalEntrySignature(string AJournalEntrySignature);
    bool GetCancelled();
    int GetUniqueId();
    int GetPeriodUniqueId();
    void SetPeriodUniqueId(int APeriodUniqueId);
    int GetJournalUniqueId();
  }
  public partial interface IJournalEntryList
  {
    IJournalEntry GetJournalEntry(int AIndex);
    int GetCount();
    int GetNonCancelledCount();
  }
  public partial interface IJournalEntryQuery
  {
    int GetFinancialYearUpTo();
    void SetFinancialYearUpTo(int AFinancialYearUniqueId);
    int GetMaxRecords();
    void SetMaxRecords(int Value);
    int GetPeriodAsFrom();
    void SetPeriodAsFrom(int APeriodUniqueId);
    int GetPeriodUpTo();
    void SetPeriodUpTo(int APeriodUniqueId);
    sbyte GetPeriodNumberAsFrom();
    void SetPeriodNumberAsFrom(sbyte APeriodNumber);
    sbyte GetPeriodNumberUpTo();
    void SetPeriodNumberUpTo(sbyte APeriodNumber);
    TDateTime GetJournalEntryDateAsFrom();
    void SetJournalEntryDateAsFrom(TDateTime ADate);
    TDateTime GetJournalEntryDateUpTo();
    void SetJournalEntryDateUpTo(TDateTime ADate);
    TDateTime GetJournalEntryRegisteredDateAsFrom();
    void SetJournalEntryRegisteredDateAsFrom(TDateTime ADate);
    TDateTime GetJournalEntryRegisteredDateUpTo();
    void SetJournalEntryRegisteredDateUpTo(TDateTime ADate);
    int GetJournalEntryUniqueId();
    void SetJournalEntryUniqueId(int AJournalEntryUniqueId);
    int GetJournalUniqueId();
    void SetJournalUniqueId(int AJournalUniqueId);
    string GetJournalIdAsFrom();
    void SetJournalIdAsFrom(string AJournalId);
    string GetJournalIdUpTo();
    void SetJournalIdUpTo(string AJournalId);
    int GetJournalEntryOriginUniqueId();
    void SetJournalEntryOriginUniqueId(int AJournalEntryOriginUniqueId);
    int[] GetArrayOfJournalEntryOriginUniqueId();
    void SetArrayOfJournalEntryOriginUniqueId(int[] AArrayOfJournalEntryOriginUniqueId);
    string GetJournalEntryId();
    int GetFinancialYearUniqueId();
    void SetJournalEntryId(string AJournalEntryId);
    string GetJournalEntryOriginalId();
    void SetJournalEntryOriginalId(string AJournalEntryOriginalId);
    string GetJournalEntryOriginalIdAsFrom();
    void SetJournalEntryOriginalIdAsFrom(string AJournalEntryOriginalId);
    string GetJournalEntryOriginalIdUpTo();
    void SetJournalEntryOriginalIdUpTo(string AJournalEntryOriginalId);
    TExtendedBoolean GetCancelled();
    void SetCancelled(TExtendedBoolean AValue);
    TJournalEntrySortOrder GetSortOrder();
    void SetFinancialYearUniqueId(int AFinancialYearUniqueId);
    void SetSortOrder(TJournalEntrySortOrder Value);
    TSortDirection GetSortDirection();
    void SetSortDirection(TSortDirection Value);
    int GetFinancialYearAsFrom();
    void SetFinancialYearAsFrom(int AFinancialYearUniqueId);
  }
  public partial interface IJournalQuery
  {
    int GetJournalUniqueId();
    void SetJournalUniqueId(int AJournalUniqueId);
    string GetJournalId();
    void SetJournalId(string AJournalId);
    string GetJournalIdAsFrom();
    void SetJournalIdAsFrom(string AJournalId);
    string GetJournalIdUpTo();
    void SetJournalIdUpTo(string AJournalId);
    TJournalSortOrder GetSortOrder();
    void SetSortOrder(TJournalSortOrder Value);
    TSortDirection GetSortDirection();
    void SetSortDirection(TSortDirection Value);
    int GetFinancialYearUniqueId();
    void SetFinancialYearUniqueId(int AFinancialYearUniqueId);
    int GetFinancialYearAsFrom();
    void SetFinancialYearAsFrom(int AFinancialYearUniqueId);
    int GetFinancialYearUpTo();
    void SetFinancialYearUpTo(int AFinancialYearUniqueId);
  }
  public partial interface IJournalList
  {
    IJournal GetJournal(int AIndex);
    int GetCount();
  }
  public partial interface ILedgerEntryList
  {
    ILedgerEntry GetLedgerEntry(int AIndex);
    int GetCount();
  }
  public partial interface ILedgerEntryQuery
  {
    void SetAccountUniqueId(int AAccountUniqueId);
    int GetAccountingObjectUniqueId();
    void SetAccountingObjectUniqueId(int AAccountingObjectUniqueId);
    Borland.Delphi.TDateTime GetLedgerEntryDateAsFrom();
    void SetLedgerEntryDateAsFrom(Borland.Delphi.TDateTime ADate);
    Borland.Delphi.TDateTime GetLedgerEntryDateUpTo();
    void SetLedgerEntryDateUpTo(Borland.Delphi.TDateTime ADate);
    string GetAmounts();
    void SetAmounts(string AAmounts);
    AccountsManagerInterfaceUnit.TSetOfLedgerEntryStatus GetSetOfLedgerEntryStatus();
    void SetSetOfLedgerEntryStatus(AccountsManagerInterfaceUnit.TSetOfLedgerEntryStatus ASetOfLedgerEntryStatus);
    AccountsManagerInterfaceUnit.TLedgerEntrySortOrder GetSortOrder();
    void SetSortOrder(AccountsManagerInterfaceUnit.TLedgerEntrySortOrder Value);
    AccountsManagerInterfaceUnit.TSortDirection GetSortDirection();
    void SetSortDirection(AccountsManagerInterfaceUnit.TSortDirection Value);
    int GetLedgerEntryUniqueId();
    void SetLedgerEntryUniqueId(int ALedgerEntryUniqueId);
    int GetJournalEntryUniqueId();
    void SetJournalEntryUniqueId(int AJournalEntryUniqueId);
    int GetAccountUniqueId();
  }
  public partial interface ILedgerEntry
  {
    int GetOrderNumberWithinJournalEntry();
    void SetOrderNumberWithinJournalEntry(int AOrderNumberWithinJournalEntry);
    int GetAccountUniqueId();
    void SetAccountUniqueId(int AAccountUniqueId);
    string GetLedgerEntryText();
    void SetLedgerEntryText(string ALedgerEntryText);
    TDateTime GetLedgerEntryDate();
    void SetLedgerEntryDate(TDateTime ALedgerEntryDate);
    Currency GetAmount();
    void SetAmount(Currency AAmount);
    string GetLedgerEntrySignature();
    void SetLedgerEntrySignature(string ALedgerEntrySignature);
    TLedgerEntryStatus GetLedgerEntryStatus();
    void SetLedgerEntryStatus(AccountsManagerInterfaceUnit.TLedgerEntryStatus ALedgerEntryStatus);
    bool GetNormal();
    bool GetAdded();
    int GetUniqueId();
    int GetJournalEntryUniqueId();
    void SetJournalEntryUniqueId(int AJournalEntryUniqueId);
  }
  public partial interface IPeriod
  {
    int GetUniqueId();
    int GetFinancialYearUniqueId();
    TDateTime GetBeginDate();
    TDateTime GetEndDate();
    sbyte GetPeriodNumber();
  }
  public partial interface IPeriodList
  {
    IPeriod GetPeriod(int AIndex);
    int GetCount();
  }
  public partial interface IPeriodQuery
  {
    void SetEndDateAsFrom(TDateTime ADate);
    TPeriodSortOrder GetSortOrder();
    void SetSortOrder(TPeriodSortOrder Value);
    TSortDirection GetSortDirection();
    void SetSortDirection(TSortDirection Value);
    int GetPeriodUniqueId();
    void SetPeriodUniqueId(int APeriodUniqueId);
    int GetFinancialYearUniqueId();
    void SetFinancialYearUniqueId(int AFinancialYearUniqueId);
    IFinancialYearList GetFinancialYears();
    void SetFinancialYears(IFinancialYearList Value);
    TDateTime GetBeginDateUpTo();
    void SetBeginDateUpTo(TDateTime ADate);
    TDateTime GetEndDateAsFrom();
  }
  public partial interface IAccountListReportQuery
  {
    int[] GetJournalEntryOriginUniqueIds();
    void SetJournalEntryOriginUniqueIds(int[] Value);
    int GetFinancialYearUniqueId();
    void SetFinancialYearUniqueId(int Value);
    bool GetIncludeEmptyAccounts();
    void SetIncludeEmptyAccounts(bool Value);
    string GetAccountIdAsFrom();
    void SetAccountIdAsFrom(string Value);
    string GetAccountIdUpTo();
    void SetAccountIdUpTo(string Value);
  }
  public partial interface IExportLedgerEntriesQuery
  {
    string GetJournalEntryOriginalIdUpTo();
    void SetJournalEntryOriginalIdUpTo([Borland.Delphi.TStringAttribute(128, true)] string AJournalEntryOriginalId);
    TDateTime GetJournalEntryDateAsFrom();
    void SetJournalEntryDateAsFrom([Borland.Delphi.TDate()] [System.Runtime.InteropServices.In()] TDateTime ADate);
    TDateTime GetJournalEntryDateUpTo();
    void SetJournalEntryDateUpTo([Borland.Delphi.TDate()] [System.Runtime.InteropServices.In()] TDateTime ADate);
    int[] GetArrayOfJournalEntryOriginUniqueId();
    void SetArrayOfJournalEntryOriginUniqueId(int[] AArrayOfJournalEntryOriginUniqueId);
    TExtendedBoolean GetCancelled();
    void SetCancelled([System.Runtime.InteropServices.In()] TExtendedBoolean AValue);
    TSetOfLedgerEntryStatus GetSetOfLedgerEntryStatus();
    void SetSetOfLedgerEntryStatus([System.Runtime.InteropServices.In()] TSetOfLedgerEntryStatus ASetOfLedgerEntryStatus);
    string GetJournalIdAsFrom();
    void SetJournalIdAsFrom([Borland.Delphi.TStringAttribute(128, true)] string AJournalId);
    string GetJournalIdUpTo();
    void SetJournalIdUpTo([Borland.Delphi.TStringAttribute(128, true)] string AJournalId);
    string GetJournalEntryOriginalIdAsFrom();
    void SetJournalEntryOriginalIdAsFrom([Borland.Delphi.TStringAttribute(128, true)] string AJournalEntryOriginalId);
  }
}
