// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using AMAccountUnit;
using AMAccountingObjectUnit;
using AMBalanceUnit;
using AMConstantsUnit;
using AMExtendedTableInfoUnit;
using AMMiscellaneousRoutinesUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi.Units;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using HighestUsedUniqueIdsUnit;
using Path = System.IO.Path;
using System.Data.OleDb;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using System;

namespace AMLedgerEntryUnit
{
  public partial class TLedgerEntryList
  {
    int ILedgerEntryList.Count { get { return ((ILedgerEntryList)this).GetCount(); } }
    ILedgerEntry ILedgerEntryList.this[int AIndex] { get { return ((ILedgerEntryList)this).GetLedgerEntry(AIndex); } }
  }
  public partial class TLedgerEntryQuery
  {
    int ILedgerEntryQuery.AccountUniqueId { get { return ((ILedgerEntryQuery)this).GetAccountUniqueId(); } set { ((ILedgerEntryQuery)this).SetAccountUniqueId(value); } }
    int ILedgerEntryQuery.AccountingObjectUniqueId { get { return ((ILedgerEntryQuery)this).GetAccountingObjectUniqueId(); } set { ((ILedgerEntryQuery)this).SetAccountingObjectUniqueId(value); } }
    string ILedgerEntryQuery.Amounts { get { return ((ILedgerEntryQuery)this).GetAmounts(); } set { ((ILedgerEntryQuery)this).SetAmounts(value); } }
    int ILedgerEntryQuery.JournalEntryUniqueId { get { return ((ILedgerEntryQuery)this).GetJournalEntryUniqueId(); } set { ((ILedgerEntryQuery)this).SetJournalEntryUniqueId(value); } }
    TDateTime ILedgerEntryQuery.LedgerEntryDateAsFrom { get { return ((ILedgerEntryQuery)this).GetLedgerEntryDateAsFrom(); } set { ((ILedgerEntryQuery)this).SetLedgerEntryDateAsFrom(value); } }
    TDateTime ILedgerEntryQuery.LedgerEntryDateUpTo { get { return ((ILedgerEntryQuery)this).GetLedgerEntryDateUpTo(); } set { ((ILedgerEntryQuery)this).SetLedgerEntryDateUpTo(value); } }
    int ILedgerEntryQuery.LedgerEntryUniqueId { get { return ((ILedgerEntryQuery)this).GetLedgerEntryUniqueId(); } set { ((ILedgerEntryQuery)this).SetLedgerEntryUniqueId(value); } }
    TSetOfLedgerEntryStatus ILedgerEntryQuery.SetOfLedgerEntryStatus { get { return ((ILedgerEntryQuery)this).GetSetOfLedgerEntryStatus(); } set { ((ILedgerEntryQuery)this).SetSetOfLedgerEntryStatus(value); } }
    TSortDirection ILedgerEntryQuery.SortDirection { get { return ((ILedgerEntryQuery)this).GetSortDirection(); } set { ((ILedgerEntryQuery)this).SetSortDirection(value); } }
    TLedgerEntrySortOrder ILedgerEntryQuery.SortOrder { get { return ((ILedgerEntryQuery)this).GetSortOrder(); } set { ((ILedgerEntryQuery)this).SetSortOrder(value); } }
  }
  public partial class TLedgerEntry
  {
    int ILedgerEntry.AccountUniqueId { get { return ((ILedgerEntry)this).GetAccountUniqueId(); } set { ((ILedgerEntry)this).SetAccountUniqueId(value); } }
    bool ILedgerEntry.Added { get { return ((ILedgerEntry)this).GetAdded(); } }
    Currency ILedgerEntry.Amount { get { return ((ILedgerEntry)this).GetAmount(); } set { ((ILedgerEntry)this).SetAmount(value); } }
    int ILedgerEntry.JournalEntryUniqueId { get { return ((ILedgerEntry)this).GetJournalEntryUniqueId(); } set { ((ILedgerEntry)this).SetJournalEntryUniqueId(value); } }
    TDateTime ILedgerEntry.LedgerEntryDate { get { return ((ILedgerEntry)this).GetLedgerEntryDate(); } set { ((ILedgerEntry)this).SetLedgerEntryDate(value); } }
    string ILedgerEntry.LedgerEntrySignature { get { return ((ILedgerEntry)this).GetLedgerEntrySignature(); } set { ((ILedgerEntry)this).SetLedgerEntrySignature(value); } }
    TLedgerEntryStatus ILedgerEntry.LedgerEntryStatus { get { return ((ILedgerEntry)this).GetLedgerEntryStatus(); } set { ((ILedgerEntry)this).SetLedgerEntryStatus(value); } }
    string ILedgerEntry.LedgerEntryText { get { return ((ILedgerEntry)this).GetLedgerEntryText(); } set { ((ILedgerEntry)this).SetLedgerEntryText(value); } }
    bool ILedgerEntry.Normal { get { return ((ILedgerEntry)this).GetNormal(); } }
    int ILedgerEntry.OrderNumberWithinJournalEntry { get { return ((ILedgerEntry)this).GetOrderNumberWithinJournalEntry(); } set { ((ILedgerEntry)this).SetOrderNumberWithinJournalEntry(value); } }
    int ILedgerEntry.UniqueId { get { return ((ILedgerEntry)this).GetUniqueId(); } }
    IExtendedFieldInfo IExtendedTableInfo.this[string FieldName] { get { return ((IExtendedTableInfo)this).GetExtendedField(FieldName); } }
  }
}
