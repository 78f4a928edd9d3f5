/*
 * Defines the flag set of journal entries address kinds and a struct keeping the previous loop
 * iterator stack.
 */
using System.Runtime.InteropServices;
using LoopIteratorStackUnit;
using Borland.Vcl.Units;
using MvModelUnit;
using AccountsManagerInterfaceUnit;
using JournalEntriesAddressLoopIteratorUnit;
using JournalEntriesAddressUnit;

namespace JournalEntriesAddressLoopIteratorUnit
{
    /// <summary>
    /// Seventeen members are distinct powers of two from 1 to 65536; 65536 exceeds a ushort's
    /// 65535, so the set needs uint, and flags combine by bitwise or, e.g. kLoopJournal |
    /// kJournalId = 9.
    /// </summary>
    [System.Serializable]
    [Borland.Delphi.TSetElementTypeAttribute(typeof(JournalEntriesAddressUnit.TJournalEntriesAddress.TKind))]
    [System.Flags]
	internal enum TJournalEntriesKindSet : uint
	{
		kLoopJournal = 1,
		kLoopJournalEntry = 2,
		kLoopLedgerEntry = 4,
        kJournalId = 8,
        kJournalEntryId = 16,
        kJournalIdAndJournalEntryId = 32,
        kJournalEntryDate = 64,
        kJournalEntryText = 128,
        kLedgerEntryDebitSum = 256,
        kLedgerEntryCreditSum = 512,
        kLedgerEntryAccountId = 1024,
        kLedgerEntryText = 2048,
        kLedgerEntryAmount = 4096,
        kLedgerEntryDebit = 8192,
        kLedgerEntryCredit = 16384,
        kLedgerEntryAccountingObjectId = 32768,
        kLedgerEntryAccountingObjectName = 65536
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct LoopIteratorLocals
    {
        public TLoopIteratorStack PrevLoopIterators;
    }
}
