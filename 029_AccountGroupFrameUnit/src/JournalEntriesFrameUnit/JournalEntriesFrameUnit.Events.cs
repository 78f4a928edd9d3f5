/*
 * Declares the notification for a change of active ledger entry in a journal entries frame;
 * handlers get only the frame as Sender, so any detail must be read from it.
 */
using Borland.Vcl;
using AccountsManagerInterfaceUnit;
using JournalEntriesFrameUnit;
using AMConstantsUnit;
using StructuredInfoUnit;
using Borland.Delphi;
using Borland.Delphi.ReportsUnit;
using Borland.Delphi.Types;
using Borland.Delphi.Units;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.TypesUnit;
using Borland.Vcl.Units;
using JournalEntriesDataProviderItemUnit;

namespace JournalEntriesFrameUnit
{
    [Borland.Delphi.TUnitNameAttribute("JournalEntriesFrameUnit")]
    public delegate void TActiveLedgerEntryChange(TJournalEntriesFrame Sender);
}
