// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using AMConstantsUnit;
using AMJournalEntryOriginUnit;
using AMMiscellaneousRoutinesUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;

namespace AMJournalEntryOriginUnit
{
  public partial class TJournalEntryOriginList
  {
    int IJournalEntryOriginList.Count { get { return ((IJournalEntryOriginList)this).GetCount(); } }
    IJournalEntryOrigin IJournalEntryOriginList.this[int AIndex] { get { return ((IJournalEntryOriginList)this).GetJournalEntryOrigin(AIndex); } }
  }
  public partial class TJournalEntryOrigin
  {
    string IJournalEntryOrigin.ApplicationId { get { return ((IJournalEntryOrigin)this).GetApplicationId(); } }
    string IJournalEntryOrigin.Description { get { return ((IJournalEntryOrigin)this).GetDescription(); } set { ((IJournalEntryOrigin)this).SetDescription(value); } }
    int IJournalEntryOrigin.UniqueId { get { return ((IJournalEntryOrigin)this).GetUniqueId(); } }
  }
  public partial class TJournalEntryOriginQuery
  {
    string IJournalEntryOriginQuery.ApplicationId { get { return ((IJournalEntryOriginQuery)this).GetApplicationId(); } set { ((IJournalEntryOriginQuery)this).SetApplicationId(value); } }
    string IJournalEntryOriginQuery.Description { get { return ((IJournalEntryOriginQuery)this).GetDescription(); } set { ((IJournalEntryOriginQuery)this).SetDescription(value); } }
    int IJournalEntryOriginQuery.JournalEntryOriginUniqueId { get { return ((IJournalEntryOriginQuery)this).GetJournalEntryOriginUniqueId(); } set { ((IJournalEntryOriginQuery)this).SetJournalEntryOriginUniqueId(value); } }
    TSortDirection IJournalEntryOriginQuery.SortDirection { get { return ((IJournalEntryOriginQuery)this).GetSortDirection(); } set { ((IJournalEntryOriginQuery)this).SetSortDirection(value); } }
    TJournalEntryOriginSortOrder IJournalEntryOriginQuery.SortOrder { get { return ((IJournalEntryOriginQuery)this).GetSortOrder(); } set { ((IJournalEntryOriginQuery)this).SetSortOrder(value); } }
  }
}
