/*
 * Defines the flag set of account list report address kinds and a struct keeping the previous loop
 * iterator stack. The attribute names TKind as the element type these flags stand for.
 */
using System.Runtime.InteropServices;
using AccountListReportAddressUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi.Types;
using Borland.Delphi.Units;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;
using Borland.Delphi.ReportsUnit;
using Borland.Vcl.TypesUnit;
using LoopIteratorStackUnit;

namespace AccountListReportLoopIteratorUnit
{
    /// <summary>
    /// Each member is a distinct power of two from 1 to 32768, so all sixteen fill the ushort
    /// exactly and combine by bitwise or, e.g. kLoopAccount | kAccountId = 5.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementTypeAttribute(typeof(AccountListReportAddressUnit.TAccountListReportAddress.TKind))]
    internal enum TAccountListReportKindSet : ushort
	{
		kLoopAccount = 1,
		kLoopLedgerEntry = 2,
        kAccountId = 4,
        kAccountName = 8,
        kJournalId = 16,
        kJournalEntryId = 32,
        kJournalIdAndJournalEntryId = 64,
        kLedgerEntryDate = 128,
        kLedgerEntryText = 256,
        kLedgerEntryDebit = 512,
        kLedgerEntryCredit = 1024,
        kLedgerEntryDebitSum = 2048,
        kLedgerEntryCreditSum = 4096,
        kClosingBalanceDebit = 8192,
        kClosingBalanceCredit = 16384,
        kLedgerEntryRowBalance = 32768
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct LoopIteratorLocals
    {
        public TLoopIteratorStack PrevLoopIterators;
    }
}
