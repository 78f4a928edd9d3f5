// 029: the fields of TJournalEntriesAddressLoopIterator and its TLedgerSum, which the first commit's methods use and no
// file declares (the loop's kind, position in the exported ledger, end flag, address and the running sums).
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using IxreVo;
using JournalEntriesAddressUnit;

namespace JournalEntriesAddressLoopIteratorUnit
{
	public partial class TJournalEntriesAddressLoopIterator
	{
		internal IExportLedgerEntries FLedgerEntries;
		internal ICyveviaAddress FLoopAddress;
		internal TJournalEntriesAddress.TKind FLoopKind;
		internal TLedgerSum FLedgerSum;
		internal bool FEOL;
		internal IJournal FJournal;
		internal IJournalEntry FJournalEntry;
		internal ILedgerEntry FLedgerEntry;

		public partial class TLedgerSum { public Currency DebitSum, CreditSum; public int LedgerCount; }
	}
}
namespace JournalEntriesAddressLoopIteratorUnit
{
	public partial class TJournalEntriesAddressLoopIterator
	{
		ICyveviaAddress LoopIteratorInterfaceUnit.ILoopIterator.LoopAddress => LoopAddress;
		string LoopIteratorInterfaceUnit.ILoopIterator.ProviderId => ProviderId;
	}
}
namespace JournalEntriesDataProviderItemUnit
{
	public partial class TJournalEntriesDataProviderItem { internal JournalEntriesAddressLoopIteratorUnit.TJournalEntriesAddressLoopIterator.TLedgerSum FLedgerSum; }
}
