/*
 * Orders two ledger data items for the account list report loop. Items are compared by journal
 * entry date only while the shared static flag is set. Ties then fall through to journal id,
 * compared as strings under the user locale, and then to the original journal entry id, compared
 * as numbers. Any remaining tie uses the order number within the journal entry.
 */
namespace AccountListReportLoopIteratorUnit.Units {
	public sealed class AccountListReportLoopIteratorUnit {
		/// <summary>
		/// This flag is read on every comparison, so it must be set before a sort begins.
		/// </summary>
		internal static bool FLedgerDataListSortOnDate;
		internal static int CompareLedgerData(object Item1, object Item2) {
			int res;
			AccountListReportAddressUnit.TAccountListReportAddress.TLedgerData l1 = Item1 as AccountListReportAddressUnit.TAccountListReportAddress.TLedgerData;
			AccountListReportAddressUnit.TAccountListReportAddress.TLedgerData l2 = Item2 as AccountListReportAddressUnit.TAccountListReportAddress.TLedgerData;
			if (FLedgerDataListSortOnDate) {
				res = l1.JournalEntry.GetJournalEntryDate().CompareTo(l2.JournalEntry.GetJournalEntryDate());
			}
			else {
				res = 0;
			}
			if (res == 0) {
				res = Borland.Vcl.Units.SysUtils.CompareStr(l1.Journal.GetJournalId(), l2.Journal.GetJournalId(), Borland.Vcl.TLocaleOptions.loUserLocale);
			}
			if (res == 0) {
				res = CyveviaSystemUtils.TStringUtils.AnsiCompareStrAsNumbers(l1.JournalEntry.GetJournalEntryOriginalId(), l2.JournalEntry.GetJournalEntryOriginalId());
			}
			if (res == 0) {
				// The difference gives the sign directly: order numbers 3 and 5 give -2, so the
				// first item sorts earlier.
				res = (l1.LedgerEntry.GetOrderNumberWithinJournalEntry() - l2.LedgerEntry.GetOrderNumberWithinJournalEntry());
			}
			return res;
		}
	}
}
