// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using AMConstantsUnit;
using AMExtendedTableInfoUnit;
using AMLedgerEntryUnit;
using AMMiscellaneousRoutinesUnit;
using AMPeriodUnit;
using AMUtilitiesUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using HighestUsedUniqueIdsUnit;
using System.Data.OleDb;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;

namespace AMJournalEntryUnit
{
  public partial class TJournalEntry
  {
    bool IJournalEntry.Cancelled { get { return ((IJournalEntry)this).GetCancelled(); } }
    TDateTime IJournalEntry.JournalEntryDate { get { return ((IJournalEntry)this).GetJournalEntryDate(); } set { ((IJournalEntry)this).SetJournalEntryDate(value); } }
    string IJournalEntry.JournalEntryId { get { return ((IJournalEntry)this).GetJournalEntryId(); } set { ((IJournalEntry)this).SetJournalEntryId(value); } }
    int IJournalEntry.JournalEntryOriginUniqueId { get { return ((IJournalEntry)this).GetJournalEntryOriginUniqueId(); } set { ((IJournalEntry)this).SetJournalEntryOriginUniqueId(value); } }
    string IJournalEntry.JournalEntryOriginalId { get { return ((IJournalEntry)this).GetJournalEntryOriginalId(); } set { ((IJournalEntry)this).SetJournalEntryOriginalId(value); } }
    TDateTime IJournalEntry.JournalEntryRegisteredDate { get { return ((IJournalEntry)this).GetJournalEntryRegisteredDate(); } set { ((IJournalEntry)this).SetJournalEntryRegisteredDate(value); } }
    string IJournalEntry.JournalEntrySignature { get { return ((IJournalEntry)this).GetJournalEntrySignature(); } set { ((IJournalEntry)this).SetJournalEntrySignature(value); } }
    string IJournalEntry.JournalEntryText { get { return ((IJournalEntry)this).GetJournalEntryText(); } set { ((IJournalEntry)this).SetJournalEntryText(value); } }
    int IJournalEntry.JournalUniqueId { get { return ((IJournalEntry)this).GetJournalUniqueId(); } set { ((IJournalEntry)this).SetJournalUniqueId(value); } }
    int IJournalEntry.PeriodUniqueId { get { return ((IJournalEntry)this).GetPeriodUniqueId(); } set { ((IJournalEntry)this).SetPeriodUniqueId(value); } }
    int IJournalEntry.UniqueId { get { return ((IJournalEntry)this).GetUniqueId(); } }
    IExtendedFieldInfo IExtendedTableInfo.this[string FieldName] { get { return ((IExtendedTableInfo)this).GetExtendedField(FieldName); } }
  }
  public partial class TJournalEntryList
  {
    int IJournalEntryList.Count { get { return ((IJournalEntryList)this).GetCount(); } }
    int IJournalEntryList.NonCancelledCount { get { return ((IJournalEntryList)this).GetNonCancelledCount(); } }
    IJournalEntry IJournalEntryList.this[int AIndex] { get { return ((IJournalEntryList)this).GetJournalEntry(AIndex); } }
  }
  public partial class TJournalEntryQuery
  {
    int[] IJournalEntryQuery.ArrayOfJournalEntryOriginUniqueId { get { return ((IJournalEntryQuery)this).GetArrayOfJournalEntryOriginUniqueId(); } set { ((IJournalEntryQuery)this).SetArrayOfJournalEntryOriginUniqueId(value); } }
    TExtendedBoolean IJournalEntryQuery.Cancelled { get { return ((IJournalEntryQuery)this).GetCancelled(); } set { ((IJournalEntryQuery)this).SetCancelled(value); } }
    int IJournalEntryQuery.FinancialYearAsFrom { get { return ((IJournalEntryQuery)this).GetFinancialYearAsFrom(); } set { ((IJournalEntryQuery)this).SetFinancialYearAsFrom(value); } }
    int IJournalEntryQuery.FinancialYearUniqueId { get { return ((IJournalEntryQuery)this).GetFinancialYearUniqueId(); } set { ((IJournalEntryQuery)this).SetFinancialYearUniqueId(value); } }
    int IJournalEntryQuery.FinancialYearUpTo { get { return ((IJournalEntryQuery)this).GetFinancialYearUpTo(); } set { ((IJournalEntryQuery)this).SetFinancialYearUpTo(value); } }
    TDateTime IJournalEntryQuery.JournalEntryDateAsFrom { get { return ((IJournalEntryQuery)this).GetJournalEntryDateAsFrom(); } set { ((IJournalEntryQuery)this).SetJournalEntryDateAsFrom(value); } }
    TDateTime IJournalEntryQuery.JournalEntryDateUpTo { get { return ((IJournalEntryQuery)this).GetJournalEntryDateUpTo(); } set { ((IJournalEntryQuery)this).SetJournalEntryDateUpTo(value); } }
    string IJournalEntryQuery.JournalEntryId { get { return ((IJournalEntryQuery)this).GetJournalEntryId(); } set { ((IJournalEntryQuery)this).SetJournalEntryId(value); } }
    int IJournalEntryQuery.JournalEntryOriginUniqueId { get { return ((IJournalEntryQuery)this).GetJournalEntryOriginUniqueId(); } set { ((IJournalEntryQuery)this).SetJournalEntryOriginUniqueId(value); } }
    string IJournalEntryQuery.JournalEntryOriginalId { get { return ((IJournalEntryQuery)this).GetJournalEntryOriginalId(); } set { ((IJournalEntryQuery)this).SetJournalEntryOriginalId(value); } }
    string IJournalEntryQuery.JournalEntryOriginalIdAsFrom { get { return ((IJournalEntryQuery)this).GetJournalEntryOriginalIdAsFrom(); } set { ((IJournalEntryQuery)this).SetJournalEntryOriginalIdAsFrom(value); } }
    string IJournalEntryQuery.JournalEntryOriginalIdUpTo { get { return ((IJournalEntryQuery)this).GetJournalEntryOriginalIdUpTo(); } set { ((IJournalEntryQuery)this).SetJournalEntryOriginalIdUpTo(value); } }
    TDateTime IJournalEntryQuery.JournalEntryRegisteredDateAsFrom { get { return ((IJournalEntryQuery)this).GetJournalEntryRegisteredDateAsFrom(); } set { ((IJournalEntryQuery)this).SetJournalEntryRegisteredDateAsFrom(value); } }
    TDateTime IJournalEntryQuery.JournalEntryRegisteredDateUpTo { get { return ((IJournalEntryQuery)this).GetJournalEntryRegisteredDateUpTo(); } set { ((IJournalEntryQuery)this).SetJournalEntryRegisteredDateUpTo(value); } }
    int IJournalEntryQuery.JournalEntryUniqueId { get { return ((IJournalEntryQuery)this).GetJournalEntryUniqueId(); } set { ((IJournalEntryQuery)this).SetJournalEntryUniqueId(value); } }
    string IJournalEntryQuery.JournalIdAsFrom { get { return ((IJournalEntryQuery)this).GetJournalIdAsFrom(); } set { ((IJournalEntryQuery)this).SetJournalIdAsFrom(value); } }
    string IJournalEntryQuery.JournalIdUpTo { get { return ((IJournalEntryQuery)this).GetJournalIdUpTo(); } set { ((IJournalEntryQuery)this).SetJournalIdUpTo(value); } }
    int IJournalEntryQuery.JournalUniqueId { get { return ((IJournalEntryQuery)this).GetJournalUniqueId(); } set { ((IJournalEntryQuery)this).SetJournalUniqueId(value); } }
    int IJournalEntryQuery.MaxRecords { get { return ((IJournalEntryQuery)this).GetMaxRecords(); } set { ((IJournalEntryQuery)this).SetMaxRecords(value); } }
    int IJournalEntryQuery.PeriodAsFrom { get { return ((IJournalEntryQuery)this).GetPeriodAsFrom(); } set { ((IJournalEntryQuery)this).SetPeriodAsFrom(value); } }
    sbyte IJournalEntryQuery.PeriodNumberAsFrom { get { return ((IJournalEntryQuery)this).GetPeriodNumberAsFrom(); } set { ((IJournalEntryQuery)this).SetPeriodNumberAsFrom(value); } }
    sbyte IJournalEntryQuery.PeriodNumberUpTo { get { return ((IJournalEntryQuery)this).GetPeriodNumberUpTo(); } set { ((IJournalEntryQuery)this).SetPeriodNumberUpTo(value); } }
    int IJournalEntryQuery.PeriodUpTo { get { return ((IJournalEntryQuery)this).GetPeriodUpTo(); } set { ((IJournalEntryQuery)this).SetPeriodUpTo(value); } }
    TSortDirection IJournalEntryQuery.SortDirection { get { return ((IJournalEntryQuery)this).GetSortDirection(); } set { ((IJournalEntryQuery)this).SetSortDirection(value); } }
    TJournalEntrySortOrder IJournalEntryQuery.SortOrder { get { return ((IJournalEntryQuery)this).GetSortOrder(); } set { ((IJournalEntryQuery)this).SetSortOrder(value); } }
  }
}
