/*
 * Declares the contracts for journals, journal entries and their origins, ledger entries and
 * periods, and the enumerations that these contracts and their callers share. Most entity families
 * follow one pattern. Each has a read-only list with a Count and an integer indexer, and a query
 * interface whose settable properties hold filter criteria, often as AsFrom/UpTo pairs, together
 * with a sort order and a TSortDirection. A notify interface's single method receives a
 * TAMNotifyEvent and the affected item. Every interface carries a fixed Guid, and every property
 * is marked Browsable(false), so none of them show in design-time property grids. Several
 * enumerations give extra names to existing values; an alias shares its value, so code sees both
 * names as the same case.
 */
namespace AccountsManagerInterfaceUnit {

using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using AMConstantsUnit;

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("355C961A-B268-4477-B157-E210909E4756")]
public partial interface IJournalEntryList  {
    /// <summary>
    /// IndexerName exposes this indexer to other .NET languages as a property named JournalEntry
    /// instead of Item; AIndex is a position in the list.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("JournalEntry")]
    [System.ComponentModel.Browsable(false)]
    IJournalEntry this[int AIndex] {
        get;
    }
    [System.ComponentModel.Browsable(false)]
    int Count {
        get;
    }
    [System.ComponentModel.Browsable(false)]
    int NonCancelledCount {
        get;
    }
    /// <summary>
    /// Takes a UniqueId, not the list position that the indexer takes; the two are separate
    /// numbers.
    /// </summary>
    IJournalEntry GetJournalEntryByUniqueId(int UniqueId);
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("3A1CA269-5737-4285-9565-C91900290235")]
public interface IJournalEntryNotify  {
    /// <summary>
    /// Receives the kind of change (insert, modify or delete) and the entry concerned;
    /// IJournalEntryOriginNotify, IJournalNotify and ILedgerEntryNotify repeat this shape for their
    /// own item types.
    /// </summary>
    void JournalEntryNotify(TAMNotifyEvent Command, IJournalEntry aJournalEntry);
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("D845A7DA-3AB0-4DEA-A33E-82FB44957296")]
public partial interface IJournalEntryOrigin  {
    /// <summary>
    /// Only Description has a setter, so an origin's UniqueId and ApplicationId cannot be changed
    /// through this interface.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    int UniqueId {
        get;
    }
    [System.ComponentModel.Browsable(false)]
    string ApplicationId {
        get;
    }
    [System.ComponentModel.Browsable(false)]
    string Description {
        get;
        // Applies InAttribute to the setter's implicit value parameter, marking it as passed into
        // the call only; the other string setters in this file carry the same marking.
        [param: In]
        set;
    }
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("BEFC2DB3-A0A0-4FFF-A2EE-ECB24B836826")]
public partial interface IJournalEntryOriginList  {
    [System.Runtime.CompilerServices.IndexerName("JournalEntryOrigin")]
    [System.ComponentModel.Browsable(false)]
    IJournalEntryOrigin this[int AIndex] {
        get;
    }
    [System.ComponentModel.Browsable(false)]
    int Count {
        get;
    }
    IJournalEntryOrigin GetJournalEntryOriginByUniqueId(int UniqueId);
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("1B0D4F3D-0BC8-40C2-8557-BCCE3C6D8A48")]
public interface IJournalEntryOriginNotify  {
    void JournalEntryOriginNotify(TAMNotifyEvent Command, IJournalEntryOrigin AJournalEntryOrigin);
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("AD24AE74-E36D-4369-AE9A-5FC69FC0E5EA")]
public partial interface IJournalEntryOriginQuery  {
    [System.ComponentModel.Browsable(false)]
    int JournalEntryOriginUniqueId {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    string ApplicationId {
        get;
        [param: In]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    string Description {
        get;
        [param: In]
        set;
    }
    /// <summary>
    /// SortOrder picks the key and SortDirection picks ascending or descending; jeosoUnspecified
    /// (0) is what an unset field of this enum type holds.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    TJournalEntryOriginSortOrder SortOrder {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    TSortDirection SortDirection {
        get;
        set;
    }
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("13DE874E-B513-4058-A7CC-9EF7061A1AAC")]
public partial interface IJournalEntryQuery  {
    /// <summary>
    /// FinancialYearUniqueId names one year by identifier, while FinancialYearAsFrom and
    /// FinancialYearUpTo give a range. The same pairing of a single key with an AsFrom/UpTo range
    /// repeats below for periods, dates, journal ids and original ids.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    int FinancialYearUniqueId {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int FinancialYearAsFrom {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int FinancialYearUpTo {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int PeriodAsFrom {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int PeriodUpTo {
        get;
        set;
    }
    /// <summary>
    /// Period numbers are sbyte, so they can only range from -128 to 127, the same type as
    /// IPeriod.PeriodNumber.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    sbyte PeriodNumberAsFrom {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    sbyte PeriodNumberUpTo {
        get;
        set;
    }
    /// <summary>
    /// [TDate] marks this TDateTime as a date three times: on the property, on the getter's return
    /// and on the setter's value. Every settable date property in this file repeats that triple.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [TDate]
    TDateTime JournalEntryDateAsFrom {
        [return: TDate]
        get;
        [param: TDate]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    [TDate]
    TDateTime JournalEntryDateUpTo {
        [return: TDate]
        get;
        [param: TDate]
        set;
    }
    /// <summary>
    /// A second date range, on the registered date, set apart from the JournalEntryDate range
    /// above.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [TDate]
    TDateTime JournalEntryRegisteredDateAsFrom {
        [return: TDate]
        get;
        [param: TDate]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    [TDate]
    TDateTime JournalEntryRegisteredDateUpTo {
        [return: TDate]
        get;
        [param: TDate]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int JournalEntryUniqueId {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int JournalUniqueId {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    string JournalIdAsFrom {
        get;
        [param: In]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    string JournalIdUpTo {
        get;
        [param: In]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int JournalEntryOriginUniqueId {
        get;
        set;
    }
    /// <summary>
    /// Lets one query name several origins, where JournalEntryOriginUniqueId names only one.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    int[] ArrayOfJournalEntryOriginUniqueId {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    string JournalEntryId {
        get;
        [param: In]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    string JournalEntryOriginalId {
        get;
        [param: In]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    string JournalEntryOriginalIdAsFrom {
        get;
        [param: In]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    string JournalEntryOriginalIdUpTo {
        get;
        [param: In]
        set;
    }
    /// <summary>
    /// TExtendedBoolean gives this filter a third value, ebBoth, beside true and false, which a
    /// bool could not express.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    TExtendedBoolean Cancelled {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    TJournalEntrySortOrder SortOrder {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    TSortDirection SortDirection {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int MaxRecords {
        get;
        set;
    }
}

/// <summary>
/// Two bool switches plus a SortOrder of the same enum type that IJournalEntryQuery uses, held
/// apart from the query's own criteria.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("8072AB24-0732-4FBD-90CA-86A39D2F83D1")]
public interface IJournalEntryQueryResultOptions  {
    [System.ComponentModel.Browsable(false)]
    bool Journal {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    bool LedgerEntries {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    TJournalEntrySortOrder SortOrder {
        get;
        set;
    }
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("FD390DE7-1283-4E6F-BAA0-40698E06CEE8")]
public partial interface IJournalList  {
    /// <summary>
    /// This is the only list in this file that can remove items. Index is a position, as in the
    /// indexer, not a UniqueId.
    /// </summary>
    void Delete(int Index);
    [System.Runtime.CompilerServices.IndexerName("Journal")]
    [System.ComponentModel.Browsable(false)]
    IJournal this[int AIndex] {
        get;
    }
    [System.ComponentModel.Browsable(false)]
    int Count {
        get;
    }
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("DE47F880-DBB9-400A-91EA-56EF47013F28")]
public interface IJournalNotify  {
    void JournalNotify(TAMNotifyEvent Command, IJournal aJournal);
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("639692B7-46B3-47CC-A680-7B713AC7C5D2")]
public partial interface IJournalQuery  {
    /// <summary>
    /// JournalId matches one journal by its text id, while JournalIdAsFrom and JournalIdUpTo bound
    /// a range of text ids.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    int FinancialYearUniqueId {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int FinancialYearAsFrom {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int FinancialYearUpTo {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int JournalUniqueId {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    string JournalId {
        get;
        [param: In]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    string JournalIdAsFrom {
        get;
        [param: In]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    string JournalIdUpTo {
        get;
        [param: In]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    TJournalSortOrder SortOrder {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    TSortDirection SortDirection {
        get;
        set;
    }
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("71F6A4E1-C76D-424C-9571-1A75ACFDBBF9")]
public partial interface ILedgerEntry : IExtendedTableInfo {
    /// <summary>
    /// UniqueId is read-only, while OrderNumberWithinJournalEntry and the links to the journal
    /// entry and the account are settable, so those can be reassigned through this interface.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    int UniqueId {
        get;
    }
    [System.ComponentModel.Browsable(false)]
    int JournalEntryUniqueId {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int OrderNumberWithinJournalEntry {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int AccountUniqueId {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    string LedgerEntryText {
        get;
        [param: In]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    [TDate]
    TDateTime LedgerEntryDate {
        [return: TDate]
        get;
        [param: TDate]
        set;
    }
    /// <summary>
    /// Uses Delphi's Currency type, not a floating-point number.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    Currency Amount {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    string LedgerEntrySignature {
        get;
        [param: In]
        set;
    }
    /// <summary>
    /// A settable status with two values, lesNormal and lesAdded; Normal and Added below are
    /// read-only bools with matching names.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    TLedgerEntryStatus LedgerEntryStatus {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    bool Normal {
        get;
    }
    [System.ComponentModel.Browsable(false)]
    bool Added {
        get;
    }
    IAccountingObjectList GetAccountingObjectList();
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("1EB3426C-74A4-4432-AB92-FCE178AFA3DF")]
public partial interface ILedgerEntryList  {
    [System.Runtime.CompilerServices.IndexerName("LedgerEntry")]
    [System.ComponentModel.Browsable(false)]
    ILedgerEntry this[int AIndex] {
        get;
    }
    [System.ComponentModel.Browsable(false)]
    int Count {
        get;
    }
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("330968E9-5C5B-47E6-9A48-9195EFE95A60")]
public interface ILedgerEntryNotify  {
    void LedgerEntryNotify(TAMNotifyEvent Command, ILedgerEntry aLedgerEntry);
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("F26007EB-085A-4002-B715-D9170F927A2C")]
public partial interface ILedgerEntryQuery  {
    /// <summary>
    /// Ledger entries can be filtered by their own id, by journal entry, by account or by
    /// accounting object, together with a date range.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    int LedgerEntryUniqueId {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int JournalEntryUniqueId {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int AccountUniqueId {
        get;
        [param: In]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int AccountingObjectUniqueId {
        get;
        [param: In]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    [TDate]
    TDateTime LedgerEntryDateAsFrom {
        [return: TDate]
        get;
        [param: TDate]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    [TDate]
    TDateTime LedgerEntryDateUpTo {
        [return: TDate]
        get;
        [param: TDate]
        set;
    }
    /// <summary>
    /// A string, unlike the Currency of ILedgerEntry.Amount; this interface does not define its
    /// text format.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    string Amounts {
        get;
        [param: In]
        set;
    }
    /// <summary>
    /// A flags set, so one query can ask for several statuses: both statuses together are lesNormal
    /// | lesAdded = 1 + 2 = 3.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    TSetOfLedgerEntryStatus SetOfLedgerEntryStatus {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    TLedgerEntrySortOrder SortOrder {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    TSortDirection SortDirection {
        get;
        set;
    }
}

/// <summary>
/// Holds only a sort order, unlike IJournalEntryQueryResultOptions, which also has two bool
/// switches.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("3B52D360-00AD-497B-9967-B688C58E0176")]
public interface ILedgerEntryQueryResultOptions  {
    [System.ComponentModel.Browsable(false)]
    TLedgerEntrySortOrder SortOrder {
        get;
        set;
    }
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("89E0B43A-B643-420E-8EF9-C567A48D2D92")]
public partial interface IPeriod : IExtendedTableInfo {
    /// <summary>
    /// Every property is read-only, so a period cannot be changed through this interface. BeginDate
    /// and EndDate have [TDate] on the return only because they have no setter.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    int UniqueId {
        get;
    }
    [System.ComponentModel.Browsable(false)]
    int FinancialYearUniqueId {
        get;
    }
    [System.ComponentModel.Browsable(false)]
    [TDate]
    TDateTime BeginDate {
        [return: TDate]
        get;
    }
    [System.ComponentModel.Browsable(false)]
    [TDate]
    TDateTime EndDate {
        [return: TDate]
        get;
    }
    [System.ComponentModel.Browsable(false)]
    sbyte PeriodNumber {
        get;
    }
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("69A199F2-18F0-4981-82D7-246250A04655")]
public interface IPeriodBalanceList  {
    /// <summary>
    /// Looks up by account UniqueId; this list has no Count or indexer, so it cannot be walked by
    /// position.
    /// </summary>
    IPeriodBalances GetPeriodBalances(int aAccountUniqueId);
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("46993880-C73C-4F47-9A23-F5D9F9EBA829")]
public partial interface IPeriodList  {
    [System.Runtime.CompilerServices.IndexerName("Period")]
    [System.ComponentModel.Browsable(false)]
    IPeriod this[int AIndex] {
        get;
    }
    [System.ComponentModel.Browsable(false)]
    int Count {
        get;
    }
    /// <summary>
    /// A period can be found by date, by UniqueId, or by financial year plus number. The number
    /// here is an int, while IPeriod.PeriodNumber is an sbyte.
    /// </summary>
    IPeriod GetPeriodByDate([TDate] TDateTime Date);
    IPeriod GetPeriodByUniqueId(int UniqueId);
    IPeriod GetPeriodByNumber(int FinancialYearUniqueId, int PeriodNumber);
    int GetNumberOfPeriodsInFinancialYear(int FinancialYearUniqueId);
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("D137ED71-404A-45B4-8DA7-E6E38929B353")]
public partial interface IPeriodQuery  {
    [System.ComponentModel.Browsable(false)]
    int PeriodUniqueId {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    int FinancialYearUniqueId {
        get;
        set;
    }
    /// <summary>
    /// Unlike the other query fields in this file, this one holds a whole list interface, next to
    /// the single FinancialYearUniqueId.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    IFinancialYearList FinancialYears {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    [TDate]
    TDateTime BeginDateUpTo {
        [return: TDate]
        get;
        [param: TDate]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    [TDate]
    TDateTime EndDateAsFrom {
        [return: TDate]
        get;
        [param: TDate]
        set;
    }
    [System.ComponentModel.Browsable(false)]
    TPeriodSortOrder SortOrder {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    TSortDirection SortDirection {
        get;
        set;
    }
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("44A8BF32-C72B-4A0B-A0E3-ABB360241DCD")]
public partial interface IRepairDbResult  {
    /// <summary>
    /// All members are read-only, so a result is only read once it has been produced.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    int[] RecordArrayOldDb {
        get;
    }
    [System.ComponentModel.Browsable(false)]
    int[] RecordArrayNewDb {
        get;
    }
    [System.ComponentModel.Browsable(false)]
    TRepairDbStages DbRepairResult {
        get;
    }
    bool SameRecordCount();
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("43D2FCD2-CE8E-408B-B00B-726E4AD9504F")]
public interface ISQLNotify  {
    /// <summary>
    /// Unlike the other notify interfaces, this one gets no item but a set of flags, so one call
    /// can name several kinds of data: amnitJournalEntries | amnitLedgerEntries = 128 + 1024 =
    /// 1152.
    /// </summary>
    void SQLNotify(TAMNotifierInterfaceTypeSet InterfaceTypeSet, TAMNotifyEvent Command);
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Runtime.InteropServices.Guid("77699892-61B6-4935-A01A-52C6A461FFBC")]
public interface IXMLMiscDataType : IXMLNode {
    [System.ComponentModel.Browsable(false)]
    string ChartOfAccountsType {
        get;
        set;
    }
    [System.ComponentModel.Browsable(false)]
    string UsedCurrency {
        get;
        set;
    }
}

/// <summary>
/// There are three distinct values, 0 to 2, and every other name is an alias. A switch can
/// therefore carry only one name per value as a case label, and a handler cannot tell amGmUndo from
/// amgnStartObserving.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TAMGlobalNotify : byte {
    amgnStartObserving = 0,
    amgnStopObserving = 1,
    amgnDestroying = 2,
    amGmUndo = amgnStartObserving, // 069's account list: observers started again after changes they were not told of
    agn_DatabaseOpened = amgnStartObserving, agn_DatabaseClosed = amgnStopObserving, // 029's account list names them so
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TAMNotifierInterfaceType : byte {
    amnitUnknown = 0,
    amnitAccountingObjectBalances = 1,
    amnitAccountingObjects = 2,
    amnitAccountingObjectTypes = 3,
    amnitAccounts = 4,
    amnitBalances = 5,
    amnitFinancialYears = 6,
    amnitJournalEntries = 7,
    amnitJournalEntryOrigins = 8,
    amnitJournals = 9,
    amnitLedgerEntries = 10,
    amnitSQL = 11,
}

/// <summary>
/// This is the flags form of TAMNotifierInterfaceType: each member is 1 shifted left by that
/// element's ordinal. For example, amnitJournals is 9 there and 1 &lt;&lt; 9 = 512 here. Twelve
/// bits are used, more than a byte holds, hence ushort; four bits remain, and every new element
/// type needs its bit here as well.
/// </summary>
[System.Serializable]
[TSetElementTypeAttribute(typeof(TAMNotifierInterfaceType))]
[System.Flags]
[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TAMNotifierInterfaceTypeSet : ushort {
    amnitUnknown = 1,
    amnitAccountingObjectBalances = 2,
    amnitAccountingObjects = 4,
    amnitAccountingObjectTypes = 8,
    amnitAccounts = 16,
    amnitBalances = 32,
    amnitFinancialYears = 64,
    amnitJournalEntries = 128,
    amnitJournalEntryOrigins = 256,
    amnitJournals = 512,
    amnitLedgerEntries = 1024,
    amnitSQL = 2048,
}

/// <summary>
/// These are the three actions passed to each notify method in this file, numbered 0 to 2.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TAMNotifyEvent : byte {
    amneInsert = 0,
    amneModify = 1,
    amneDelete = 2,
    an_Insert = amneInsert, an_Edit = amneModify, an_Delete = amneDelete, // 029's names
}

/// <summary>
/// asoAccountId (2) has five other names here. Since they share one value, only one of them can be
/// a case label in a switch, and ToString on that value may return any of them.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TAccountSortOrder : byte {
    asoUnspecified = 0,
    asoUniqueId = 1,
    asoAccountId = 2,
    asoAccountName = 3,
    asoAccountType = 4,
    asoInternal = 5,
    asoSRUCode = 6,
    aso_SortOrderId = asoAccountId, aso_SortOrderName = asoAccountName, aso_SortOrderType = asoAccountType, aoAccountNumber = asoAccountId, // 029's names
    Number = asoAccountId, // 001's name
    asAccId = asoAccountId, // 073's name
    SORT_BY_ACCNO = asoAccountId, // 073's name
}

/// <summary>
/// There are two values but many names. atIncome alone has six aliases, so code should compare
/// values rather than the strings that ToString returns.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TAccountType : byte {
    atBalance = 0,
    atIncome = 1,
    at_Balance = atBalance, at_Income = atIncome, atBalanceSheet = atBalance, atProfitAndLoss = atIncome, // 029's names
    ltResultAccount = atIncome, // 029 (JournalEntryFormMainFrameUnit)
    atResult = atIncome, atPL = atIncome, // 001 (CountrySpecific*: result / profit-and-loss accounts)
    B_SHEET = atBalance, INCOME_STATEMENT = atIncome, // 073's names
}

/// <summary>
/// This is the set form of TAccountType: atBalance (0) becomes bit 1 and atIncome (1) becomes bit
/// 2, so both types together are 3 and 0 is the empty set.
/// </summary>
[System.Serializable]
[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[TSetElementTypeAttribute(typeof(TAccountType))]
[System.Flags]
public enum TAccountTypes : byte {
    atBalance = 1,
    atIncome = 2,
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TAccountingObjectSortOrder : byte {
    aosoUnspecified = 0,
    aosoUniqueId = 1,
    aosoObjectId = 2,
    aosoObjectName = 3,
    aosoObjectTypeIdObjectId = 4,
    aosoObjectTypeNameObjectId = 5,
    aosoObjectTypeNameObjectName = 6,
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TAccountingObjectTypeSortOrder : byte {
    aotsoUnspecified = 0,
    aotsoUniqueId = 1,
    aotsoObjectTypeId = 2,
    aotsoObjectTypeName = 3,
}

/// <summary>
/// A callback that takes the manager and two strings naming old versions and returns a bool.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public delegate bool TConvertAccountsManagerDB(IAccountsManager aAccountsManager, string oldExtendedFileVersion, string oldVersionOfDatabase);

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TExtendedBoolean : byte {
    ebFalse = 0,
    ebTrue = 1,
    ebBoth = 2,
    ebEither = ebBoth, // 001's name (PreserveBKJournalInfoUnit)
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TFinancialYearSortOrder : byte {
    fysoUnspecified = 0,
    fysoUniqueId = 1,
    fysoBeginDate = 2,
    fysoEndDate = 3,
    fyoEndDate = fysoEndDate, // the conversion units (001)
    fyso_SortOrderEndDate = fysoEndDate, foBeginDate = fysoBeginDate, // 029's names
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TJournalEntryOriginSortOrder : byte {
    jeosoUnspecified = 0,
    jeosoUniqueId = 1,
    jeosoApplicationId = 2,
    jeosoDescription = 3,
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TJournalEntrySortOrder : byte {
    jesoUnspecified = 0,
    jesoUniqueId = 1,
    jesoJournalEntryId = 2,
    jesoJournalEntryOriginalId = 3,
    jesoJournalEntryIdJournalEntryDateEtc = 4,
    jesoJournalIdJournalEntryIdJournalEntryDateEtc = 5,
    jesoJournalEntryDateJournalEntryId = 6,
    jesoJournalEntryDateJournalIdJournalEntryId = 7,
    jesoJournalEntryText = 8,
    jesoJournalEntryDate = 9,
    jesoJournalEntryRegisteredDate = 10,
    jesoJournalEntrySignature = 11,
    jesoInvoiceNumberDown = 12, // 029 (JournalEntryFormMainFrameUnit)
    SORT_BY_JOURNAL_AND_ORIGINAL_ID = jesoJournalIdJournalEntryIdJournalEntryDateEtc, // 073's name
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TJournalSortOrder : byte {
    jsoUnspecified = 0,
    jsoUniqueId = 1,
    jsoJournalId = 2,
    SORT_BY_NO = jsoJournalId, // 073's name
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TLedgerEntrySortOrder : byte {
    lesoUnspecified = 0,
    lesoUniqueId = 1,
    lesoOrderNumberWithinJournalEntry = 2,
    lesoLedgerEntryText = 3,
    lesoLedgerEntryDate = 4,
    lesoAmount = 5,
    lesoLedgerEntrySignature = 6,
    lesoComment = 7,
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TLedgerEntryStatus : byte {
    lesNormal = 0,
    lesAdded = 1,
}

[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TPeriodSortOrder : byte {
    psoUnspecified = 0,
    psoUniqueId = 1,
    psoOrderNumberWithinFinancialYear = 2,
    psoBeginDate = 3,
    psoEndDate = 4,
    psoByCode = psoOrderNumberWithinFinancialYear, psDate = psoBeginDate, pso_SortOrderBeginDate = psoBeginDate, // 029's names
}

/// <summary>
/// This is the set form of TLedgerEntryStatus: lesNormal (0) maps to bit 1 and lesAdded (1) to bit
/// 2, so 0 means neither flag is set.
/// </summary>
[System.Serializable]
[TSetElementTypeAttribute(typeof(TLedgerEntryStatus))]
[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
[System.Flags]
public enum TSetOfLedgerEntryStatus : byte {
    lesNormal = 1,
    lesAdded = 2,
}

/// <summary>
/// Every query interface here uses this alongside its SortOrder. default(TSortDirection) is
/// sdAscending.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("AccountsManagerInterfaceUnit")]
public enum TSortDirection : byte {
    sdAscending = 0,
    sdDescending = 1,
    aso_Ascending = sdAscending, aso_Descending = sdDescending, // 029's names
}
}
