// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using AMConstantsUnit;
using AMMiscellaneousRoutinesUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;

namespace ExportLedgerEntriesUnit
{
  public partial class TExportLedgerEntriesQuery
  {
    int[] IExportLedgerEntriesQuery.ArrayOfJournalEntryOriginUniqueId { get { return ((IExportLedgerEntriesQuery)this).GetArrayOfJournalEntryOriginUniqueId(); } set { ((IExportLedgerEntriesQuery)this).SetArrayOfJournalEntryOriginUniqueId(value); } }
    TExtendedBoolean IExportLedgerEntriesQuery.Cancelled { get { return ((IExportLedgerEntriesQuery)this).GetCancelled(); } set { ((IExportLedgerEntriesQuery)this).SetCancelled(value); } }
    TDateTime IExportLedgerEntriesQuery.JournalEntryDateAsFrom { get { return ((IExportLedgerEntriesQuery)this).GetJournalEntryDateAsFrom(); } set { ((IExportLedgerEntriesQuery)this).SetJournalEntryDateAsFrom(value); } }
    TDateTime IExportLedgerEntriesQuery.JournalEntryDateUpTo { get { return ((IExportLedgerEntriesQuery)this).GetJournalEntryDateUpTo(); } set { ((IExportLedgerEntriesQuery)this).SetJournalEntryDateUpTo(value); } }
    string IExportLedgerEntriesQuery.JournalEntryOriginalIdAsFrom { get { return ((IExportLedgerEntriesQuery)this).GetJournalEntryOriginalIdAsFrom(); } set { ((IExportLedgerEntriesQuery)this).SetJournalEntryOriginalIdAsFrom(value); } }
    string IExportLedgerEntriesQuery.JournalEntryOriginalIdUpTo { get { return ((IExportLedgerEntriesQuery)this).GetJournalEntryOriginalIdUpTo(); } set { ((IExportLedgerEntriesQuery)this).SetJournalEntryOriginalIdUpTo(value); } }
    string IExportLedgerEntriesQuery.JournalIdAsFrom { get { return ((IExportLedgerEntriesQuery)this).GetJournalIdAsFrom(); } set { ((IExportLedgerEntriesQuery)this).SetJournalIdAsFrom(value); } }
    string IExportLedgerEntriesQuery.JournalIdUpTo { get { return ((IExportLedgerEntriesQuery)this).GetJournalIdUpTo(); } set { ((IExportLedgerEntriesQuery)this).SetJournalIdUpTo(value); } }
    TSetOfLedgerEntryStatus IExportLedgerEntriesQuery.SetOfLedgerEntryStatus { get { return ((IExportLedgerEntriesQuery)this).GetSetOfLedgerEntryStatus(); } set { ((IExportLedgerEntriesQuery)this).SetSetOfLedgerEntryStatus(value); } }
  }
}
