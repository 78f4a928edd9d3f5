/*
 * Declares the ledger entry change callback, whose only argument is the ledger entry frame.
 */
using Borland.Vcl;
using AccountLedgerEntryFrameUnit;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace AccountLedgerEntryFrameUnit
{
    [Borland.Delphi.TUnitNameAttribute("AccountLedgerEntryFrameUnit")]
    public delegate void TLedgerEntryChange(TAccountLedgerEntryFrame AccountLedgerEntryFrame);
}
