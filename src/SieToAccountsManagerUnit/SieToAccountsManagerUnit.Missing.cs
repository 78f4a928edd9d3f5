// SieToAccountsManagerUnit / STAMWaitFormUnit: what the first commit calls and no file declares: the class references'
// singletons and TSieToAccountsManager.BeginningOfTransfer, whose orders ResetSortOrders puts back (written from it).
using SieModelJournalEntryUnit;
using SieModelLedgerEntryUnit;
using SieModelPart2Unit;
namespace SieToAccountsManagerUnit
{
  partial class TSieToAccountsManager
  {
    partial class SieToAccountsManagerClass { internal static SieToAccountsManagerClass StaticInstance; }

    /// <summary>Before the transfer: vouchers in the file's numbering (original id, then date), rows in file order,
    /// accounts and the opening and closing balances by account id; the orders they had are kept in the state for ResetSortOrders.</summary>
    static void BeginningOfTransfer(ref ImportState state)
    {
      state.ASieModel.SetSortOrderForJournalEntry((a, b) => TCompareJournalEntry.SortCompareJournalEntryOrderByJournalEntryOriginalIdJournalEntryDateEtc(null, a, b), Borland.Vcl.TDuplicates.dupAccept,
        ref state.OldListSortCompareJournalEntryFunction, ref state.OldJournalEntryDuplicatesChoice, true);
      state.ASieModel.SetSortOrderForLedgerEntry((a, b) => TCompareLedgerEntry.SortCompareLedgerEntryOrderByUniqueId(null, a, b), Borland.Vcl.TDuplicates.dupAccept,
        ref state.OldListSortCompareLedgerEntryFunction, ref state.OldLedgerEntryDuplicatesChoice, true);
      state.ASieModel.SetSortOrderForAccount((a, b) => TSortSIEFunctions.SortCompareAccountOrderByAccountId(null, a, b), Borland.Vcl.TDuplicates.dupAccept,
        ref state.OldListSortCompareAccountFunction, ref state.OldAccountDuplicatesChoice, true);
      state.ASieModel.SetSortOrderForOpeningBalance((a, b) => TSortSIEFunctions.SortCompareOpeningBalance(null, a, b), Borland.Vcl.TDuplicates.dupAccept,
        ref state.OldListSortCompareOpeningBalanceFunction, ref state.OldOpeningBalanceDuplicatesChoice, true);
      state.ASieModel.SetSortOrderForClosingBalance((a, b) => TSortSIEFunctions.SortCompareClosingBalance(null, a, b), Borland.Vcl.TDuplicates.dupAccept,
        ref state.OldListSortCompareClosingBalanceFunction, ref state.OldClosingBalanceDuplicatesChoice, true);
    }
  }
}
namespace STAMWaitFormUnit
{
  partial class TSTAMWaitForm { partial class TSTAMWaitFormClassFactory { internal static TSTAMWaitFormClassFactory StaticInstance; } }
}
