// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using AMConstantsUnit;
using AMMiscellaneousRoutinesUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl.Units;
using System.ComponentModel;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System;

namespace AMJournalUnit
{
  public partial class TJournal
  {
    string IJournal.JournalId { get { return ((IJournal)this).GetJournalId(); } set { ((IJournal)this).SetJournalId(value); } }
    int IJournal.UniqueId { get { return ((IJournal)this).GetUniqueId(); } }
    IExtendedFieldInfo IExtendedTableInfo.this[string FieldName] { get { return ((IExtendedTableInfo)this).GetExtendedField(FieldName); } }
  }
  public partial class TJournalQuery
  {
    int IJournalQuery.FinancialYearAsFrom { get { return ((IJournalQuery)this).GetFinancialYearAsFrom(); } set { ((IJournalQuery)this).SetFinancialYearAsFrom(value); } }
    int IJournalQuery.FinancialYearUniqueId { get { return ((IJournalQuery)this).GetFinancialYearUniqueId(); } set { ((IJournalQuery)this).SetFinancialYearUniqueId(value); } }
    int IJournalQuery.FinancialYearUpTo { get { return ((IJournalQuery)this).GetFinancialYearUpTo(); } set { ((IJournalQuery)this).SetFinancialYearUpTo(value); } }
    string IJournalQuery.JournalId { get { return ((IJournalQuery)this).GetJournalId(); } set { ((IJournalQuery)this).SetJournalId(value); } }
    string IJournalQuery.JournalIdAsFrom { get { return ((IJournalQuery)this).GetJournalIdAsFrom(); } set { ((IJournalQuery)this).SetJournalIdAsFrom(value); } }
    string IJournalQuery.JournalIdUpTo { get { return ((IJournalQuery)this).GetJournalIdUpTo(); } set { ((IJournalQuery)this).SetJournalIdUpTo(value); } }
    int IJournalQuery.JournalUniqueId { get { return ((IJournalQuery)this).GetJournalUniqueId(); } set { ((IJournalQuery)this).SetJournalUniqueId(value); } }
    TSortDirection IJournalQuery.SortDirection { get { return ((IJournalQuery)this).GetSortDirection(); } set { ((IJournalQuery)this).SetSortDirection(value); } }
    TJournalSortOrder IJournalQuery.SortOrder { get { return ((IJournalQuery)this).GetSortOrder(); } set { ((IJournalQuery)this).SetSortOrder(value); } }
  }
  public partial class TJournalList
  {
    int IJournalList.Count { get { return ((IJournalList)this).GetCount(); } }
    IJournal IJournalList.this[int AIndex] { get { return ((IJournalList)this).GetJournal(AIndex); } }
  }
}
